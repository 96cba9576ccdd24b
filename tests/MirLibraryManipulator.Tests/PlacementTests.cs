/*
 * These tests drive the placement-correction and bulk-adjustment forms through private fields and
 * click handlers reached by Helpers. Each test writes a two-image library into a fresh folder,
 * changes the X/Y spinners and invokes the save or apply handler. It then reloads the file from
 * disk, so the assertions check the stored offsets and not in-memory state. The bulk test's
 * 5,-7,6,-8 result shows that the written images start at offsets (0,0) and (1,-1).
 */
using MirLibraryManipulator.Functions;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MirLibraryManipulator.Tests
{
    public class PlacementTests
    {
        [Fact]
        public void CorrectionMovesTheFrameInThePreviewAndSavesItsOffsets()
        {
            string path = Helpers.WriteLibrary(Path.Combine(Helpers.NewFolder(), "a.Lib"), new Size(4, 4), new Size(6, 6));
            MLibraryV2 library = new MLibraryV2(path);
            using (var form = new TfmPlacementCorrection(library, 1))
            {
                // The form opens on index 1, so the Y spinner must show that image's stored -1
                // before anything is edited.
                Assert.Equal(-1, Helpers.Field<NumericUpDown>(form, "Y").Value);
                Helpers.Field<NumericUpDown>(form, "X").Value = 30;
                Helpers.Field<NumericUpDown>(form, "Y").Value = -40;
                Bitmap preview = (Bitmap)Helpers.Field<PictureBox>(form, "Preview").Image;
                // With the frame moved to (30,-40), the checked pixel sits one step right and one
                // step down from that offset, measured from the preview's centre.
                Assert.Equal(Color.FromArgb(255, 10, 20, 30), preview.GetPixel(preview.Width / 2 + 31, preview.Height / 2 - 39));
                Helpers.Click(form, "btnSave_Click");
            }
            MLibraryV2 read = new MLibraryV2(path);
            // Image 0 keeps (0,0), which proves the correction rewrites only the selected index
            // and still saves the whole file.
            Assert.Equal(new[] { 0, 0, 30, -40 }, new int[] { read.Images[0].X, read.Images[0].Y, read.Images[1].X, read.Images[1].Y });
        }

        [Fact]
        public void BulkAdjustmentMovesEveryImageAndSaves()
        {
            string path = Helpers.WriteLibrary(Path.Combine(Helpers.NewFolder(), "a.Lib"), new Size(4, 4), new Size(6, 6));
            using (var form = new TfmBulkPlacementAdjustment(new MLibraryV2(path)))
            {
                Helpers.Field<NumericUpDown>(form, "X").Value = 5;
                Helpers.Field<NumericUpDown>(form, "Y").Value = -7;
                Helpers.Click(form, "btnApply_Click");
            }
            MLibraryV2 read = new MLibraryV2(path);
            // Every image gets the same delta: (0,0) becomes (5,-7) and (1,-1) becomes (6,-8).
            Assert.Equal(new[] { 5, -7, 6, -8 }, new int[] { read.Images[0].X, read.Images[0].Y, read.Images[1].X, read.Images[1].Y });
        }

        [Fact]
        public void WithoutALibraryBothFormsSaySoAndDoNothing()
        {
            using (var correction = new TfmPlacementCorrection(null, 0))
            using (var bulk = new TfmBulkPlacementAdjustment(null))
            {
                // A pending X change is set before each click, so the status check covers a real
                // edit being refused and not a no-op.
                Helpers.Field<NumericUpDown>(correction, "X").Value = 3;
                Helpers.Click(correction, "btnSave_Click");
                Helpers.Field<NumericUpDown>(bulk, "X").Value = 3;
                Helpers.Click(bulk, "btnApply_Click");
                Assert.Equal("Open a model library first.", Helpers.Field<Label>(correction, "lbStatus").Text);
                Assert.Equal("Open a model library first.", Helpers.Field<Label>(bulk, "lbStatus").Text);
            }
        }
    }
}
