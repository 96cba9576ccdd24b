/*
 * These tests cover the shadow tools: the shadow geometry from GenerateGlow.CreateShadow, and the
 * create, combine and remove forms, which write sibling files ending in .Shadow, .Combined and
 * .NoShadow. They also cover the settings form persisting ShadowOpacity. Forms get their libraries
 * through private fields set by Helpers and run through their click handlers. Each output is
 * reopened from disk before it is asserted. The last test checks that a tool missing an input
 * reports this in its status label and writes no file.
 */
using MirLibraryManipulator.Functions;
using MirLibraryManipulator.Properties;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MirLibraryManipulator.Tests
{
    public class ShadowToolTests
    {
        /// <summary>
        /// A one-pixel bitmap satisfies the constructor, and Image is then cleared, giving an entry
        /// with no pixels that the tools must survive.
        /// </summary>
        static MLibraryV2.MImage Empty()
        {
            return new MLibraryV2.MImage(new Bitmap(1, 1), false) { Image = null };
        }

        static Bitmap Pixels(MLibraryV2.MImage image)
        {
            return (Bitmap)image.Image;
        }

        [Fact]
        public void ShadowLeansRightAtHalfHeightUnderTheFramesBottomRow()
        {
            // The 1×3 frame has its bottom row at Y 20+2=22.
            var frame = new MLibraryV2.MImage(Helpers.Solid(1, 3, Color.White), false) { X = 10, Y = 20 };
            MLibraryV2.MImage shadow = new GenerateGlow().CreateShadow(frame, 77);
            Assert.Equal(new Size(2, 2), shadow.Image.Size);
            // The alpha-77 pixels at (1,0) and (0,1) form a diagonal leaning right, and the passed
            // opacity becomes their alpha.
            Assert.Equal(new[] { 0, 77, 77, 0 }, new int[] { Pixels(shadow).GetPixel(0, 0).A, Pixels(shadow).GetPixel(1, 0).A, Pixels(shadow).GetPixel(0, 1).A, Pixels(shadow).GetPixel(1, 1).A });
            // Y 21 puts the 2-row shadow's lower row at 21+1=22, level with the frame's bottom
            // row, while X is unchanged.
            Assert.Equal(new[] { 10, 21 }, new int[] { shadow.X, shadow.Y });
        }

        [Fact]
        public void CreateWritesEachModelImagesShadowAndAPlaceholderForAFailedOne()
        {
            // The model holds a 1×3 image at (0,0), a 2×2 image at (1,-1) and a third entry with
            // no pixels.
            string path = Helpers.WriteLibrary(Path.Combine(Helpers.NewFolder(), "m.Lib"), new Size(1, 3), new Size(2, 2));
            MLibraryV2 model = new MLibraryV2(path);
            model.Images.Add(Empty());
            using (var form = new TfmCreateShadow(model, 0))
            {
                // The preview is built during construction for index 0, before any button is
                // pressed.
                Assert.NotNull(Helpers.Field<PictureBox>(form, "Preview").Image);
                Helpers.Click(form, "btnCreate_Click");
            }

            MLibraryV2 read = new MLibraryV2(path + ".Shadow");
            Assert.Equal(3, read.Images.Count);
            Assert.Equal(new Size(2, 2), read.Images[0].Image.Size);
            // Without an explicit opacity, the create tool uses the stored ShadowOpacity setting.
            Assert.Equal(Settings.Default.ShadowOpacity, Pixels(read.Images[0]).GetPixel(1, 0).A);
            Assert.Equal(new[] { 0, 1, 1, 0 }, new int[] { read.Images[0].X, read.Images[0].Y, read.Images[1].X, read.Images[1].Y });
            // The pixel-less entry still gets a 1×1 output, so shadow indices stay aligned with
            // model indices.
            Assert.Equal(new Size(1, 1), read.Images[2].Image.Size);
        }

        [Fact]
        public void CombineDrawsModelOverShadowAndCopiesImagesWithoutAShadow()
        {
            string folder = Helpers.NewFolder();
            // The model images are 2×2 at (0,0), 3×1 at (1,-1) and 1×2 at (2,-2). The shadow
            // library has only a 4×1 black bar at (0,1) and an empty second entry.
            string path = Helpers.WriteLibrary(Path.Combine(folder, "m.Lib"), new Size(2, 2), new Size(3, 1), new Size(1, 2));
            MLibraryV2 shadow = new MLibraryV2(Path.Combine(folder, "s.Lib"));
            shadow.AddImage(Helpers.Solid(4, 1, Color.Black), 0, 1);
            shadow.Images.Add(Empty());
            shadow.Save();
            using (var form = new TfmCombine())
            {
                Helpers.SetField(form, "_Model", new MLibraryV2(path));
                Helpers.SetField(form, "_Shadow", new MLibraryV2(shadow.FileName));
                Helpers.Click(form, "btnCombine_Click");
            }

            MLibraryV2 read = new MLibraryV2(path + ".Combined");
            Assert.Equal(3, read.Images.Count);
            Bitmap first = Pixels(read.Images[0]);
            // The result spans both bounds: model columns 0–1 and shadow columns 0–3 give width 4,
            // and rows 0–1 give height 2.
            Assert.Equal(new Size(4, 2), first.Size);
            // At (1,1) the model and shadow overlap, and the model colour wins.
            Assert.Equal(Color.FromArgb(255, 0, 20, 30), first.GetPixel(1, 1));
            // Pixel (3,1) is covered by the shadow bar alone, and (3,0) by neither, so it stays
            // transparent.
            Assert.Equal(Color.FromArgb(255, 0, 0, 0), first.GetPixel(3, 1));
            Assert.Equal(0, first.GetPixel(3, 0).A);
            // Image 1 has an empty shadow entry and image 2 has none at all, so both are copied
            // unchanged in size and offset.
            Assert.Equal(new Size(3, 1), read.Images[1].Image.Size);
            Assert.Equal(new Size(1, 2), read.Images[2].Image.Size);
            Assert.Equal(Color.FromArgb(255, 20, 20, 30), Pixels(read.Images[2]).GetPixel(0, 1));
            Assert.Equal(new[] { 0, 0, 1, -1, 2, -2 }, new int[] { read.Images[0].X, read.Images[0].Y, read.Images[1].X, read.Images[1].Y, read.Images[2].X, read.Images[2].Y });
        }

        [Fact]
        public void RemoveClearsOnlyTranslucentBlackPixels()
        {
            string path = Path.Combine(Helpers.NewFolder(), "m.Lib");
            Bitmap image = new Bitmap(3, 1);
            // The three pixels are translucent black, opaque black and translucent red, and only
            // the first should be cleared.
            image.SetPixel(0, 0, Color.FromArgb(128, 0, 0, 0));
            image.SetPixel(1, 0, Color.Black);
            image.SetPixel(2, 0, Color.FromArgb(128, 255, 0, 0));
            MLibraryV2 library = new MLibraryV2(path);
            library.AddImage(image, 5, -6);
            library.Save();
            using (var form = new TfmRemoveShadow())
            {
                Helpers.SetField(form, "_Library", new MLibraryV2(path));
                Helpers.Click(form, "btnRemove_Click");
            }

            MLibraryV2.MImage read = new MLibraryV2(path + ".NoShadow").Images[0];
            Assert.Equal(new[] { 0, 255, 128 }, new int[] { Pixels(read).GetPixel(0, 0).A, Pixels(read).GetPixel(1, 0).A, Pixels(read).GetPixel(2, 0).A });
            Assert.Equal(new[] { 5, -6 }, new int[] { read.X, read.Y });
        }

        [Fact]
        public void SavedOpacitySurvivesAReload()
        {
            // Settings.Default is persisted and shared, so the old value is restored in finally.
            // Choosing 200 or 201 guarantees the saved value differs from the old one.
            byte old = Settings.Default.ShadowOpacity;
            try
            {
                using (var form = new TfmSettings())
                {
                    NumericUpDown opacity = Helpers.Field<NumericUpDown>(form, "ShadowOpacity");
                    Assert.Equal(old, opacity.Value);
                    opacity.Value = old == 200 ? 201 : 200;
                    Helpers.Click(form, "btnSave_Click");
                }
                // Reload drops the in-memory values, so the assertion passes only if the save
                // reached storage.
                Settings.Default.Reload();
                Assert.Equal(old == 200 ? 201 : 200, Settings.Default.ShadowOpacity);
            }
            finally
            {
                Settings.Default.ShadowOpacity = old;
                Settings.Default.Save();
            }
        }

        [Fact]
        public void ToolsWithoutALibrarySaySoAndWriteNothing()
        {
            using (var form = new TfmCreateShadow(null, 0))
            {
                Helpers.Click(form, "btnCreate_Click");
                Assert.Equal("Open a model library first.", Helpers.Field<Label>(form, "lbStatus").Text);
            }

            string folder = Helpers.NewFolder();
            // Combine gets a model but no shadow here.
            string path = Helpers.WriteLibrary(Path.Combine(folder, "m.Lib"), new Size(1, 1));
            using (var form = new TfmCombine())
            {
                Helpers.SetField(form, "_Model", new MLibraryV2(path));
                Helpers.Click(form, "btnCombine_Click");
                Assert.Equal("Choose a model library and a shadow library first.", Helpers.Field<Label>(form, "lbStatus").Text);
            }
            using (var form = new TfmRemoveShadow())
            {
                Helpers.Click(form, "btnRemove_Click");
                Assert.Equal("Choose a library first.", Helpers.Field<Label>(form, "lbStatus").Text);
            }
            // The folder holding only the model file shows that none of the three tools wrote
            // output.
            Assert.Equal(new[] { path }, Directory.GetFiles(folder));
        }
    }
}
