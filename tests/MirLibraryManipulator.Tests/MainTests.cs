/*
 * Exercises the main window and the state window placement form by showing them and invoking their
 * private handlers through reflection, then checking labels, previews and saved libraries.
 * OpenThreeFrames writes a three-frame library, presets the Open dialog's file name and lets
 * Answer accept any dialog, so the chosen handler loads that library. Once a library is open, the
 * frame label reads as current index / last index: three frames show "0 / 2" and an empty library
 * "0 / -1".
 */
using MirLibraryManipulator.Controls;
using MirLibraryManipulator.Functions;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MirLibraryManipulator.Tests
{
    public class MainTests
    {
        // The library a user picks in the Open dialog: three frames of different sizes.
        static TfmMain OpenThreeFrames(string openWith = "openToolStripMenuItem_Click")
        {
            string path = Helpers.WriteLibrary(Path.Combine(Helpers.NewFolder(), "Hum.Lib"), new Size(3, 5), new Size(6, 7), new Size(2, 2));
            TfmMain form = new TfmMain();
            form.Show();
            Helpers.Field<OpenFileDialog>(form, "OFD").FileName = path;
            // The sender is llFile because LinkClick also serves the shadow and glow links, as a
            // later test shows.
            Helpers.Answer(() => Helpers.Call(form, openWith, Helpers.Field<object>(form, "llFile"), null));
            return form;
        }

        static string FrameLabel(TfmMain form)
        {
            return Helpers.Field<ToolStripLabel>(form, "lbFrame").Text;
        }

        static Size Preview(TfmMain form)
        {
            return Helpers.Field<PictureBox>(form, "PreviewImage").Image.Size;
        }

        [Fact]
        public void TheProgramStartsWithItsMainWindow()
        {
            using (TfmMain form = new TfmMain())
            {
                form.Show();
                Assert.True(form.Visible);
                Assert.Equal("0 / 0", FrameLabel(form));
            }
        }

        [Theory]
        [InlineData("openToolStripMenuItem_Click")]
        [InlineData("LinkClick")]
        public void OpeningAModelLibraryShowsItsFirstFrame(string openWith)
        {
            using (TfmMain form = OpenThreeFrames(openWith))
            {
                Assert.Equal(new Size(3, 5), Preview(form));
                Assert.Equal("0 / 2", FrameLabel(form));
                // The link shows only the file name, not its folder.
                Assert.Equal("Hum.Lib", Helpers.Field<LinkLabel>(form, "llFile").Text);
            }
        }

        [Fact]
        public void TheShadowAndGlowLinksShowTheChosenFile()
        {
            using (TfmMain form = OpenThreeFrames())
            {
                foreach (string link in new[] { "llShadow", "llGlow" })
                {
                    // Given llShadow or llGlow as sender, the same handler sets that link's text.
                    // The frame label afterwards shows the model's frame view was left as it was.
                    Helpers.Answer(() => Helpers.Call(form, "LinkClick", Helpers.Field<object>(form, link), null));
                    Assert.Equal("Hum.Lib", Helpers.Field<LinkLabel>(form, link).Text);
                }
                Assert.Equal("0 / 2", FrameLabel(form));
            }
        }

        [Fact]
        public void BackAndNextMoveOneFrameAndStopAtEitherEnd()
        {
            using (TfmMain form = OpenThreeFrames())
            {
                object back = Helpers.Field<object>(form, "btnPreviousFrame"), next = Helpers.Field<object>(form, "btnNextFrame");
                // Back on the first frame does nothing.
                Helpers.Call(form, "FrameNavigate", back, null);
                Assert.Equal("0 / 2", FrameLabel(form));
                Helpers.Call(form, "FrameNavigate", next, null);
                Assert.Equal("1 / 2", FrameLabel(form));
                Assert.Equal(new Size(6, 7), Preview(form));
                Helpers.Call(form, "FrameNavigate", next, null);
                // This second Next is already past the last index and is ignored rather than
                // wrapping.
                Helpers.Call(form, "FrameNavigate", next, null);
                Assert.Equal("2 / 2", FrameLabel(form));
                Helpers.Call(form, "FrameNavigate", back, null);
                Assert.Equal("1 / 2", FrameLabel(form));
            }
        }

        [Fact]
        public void WithNoFrameToShowThePreviewStaysEmptyAndGlowDoesNothing()
        {
            using (TfmMain form = new TfmMain())
            {
                form.Show();
                // Glow with nothing loaded must do nothing.
                Helpers.Click(form, "createToolStripMenuItem1_Click");
                Helpers.Field<OpenFileDialog>(form, "OFD").FileName = Helpers.WriteLibrary(Path.Combine(Helpers.NewFolder(), "Empty.Lib"));
                Helpers.Answer(() => Helpers.Click(form, "openToolStripMenuItem_Click"));
                Helpers.Call(form, "FrameNavigate", Helpers.Field<object>(form, "btnNextFrame"), null);
                Helpers.Click(form, "createToolStripMenuItem1_Click");
                // Next and glow on an empty library leave the preview null.
                Assert.Equal("0 / -1", FrameLabel(form));
                Assert.Null(Helpers.Field<PictureBox>(form, "PreviewImage").Image);
            }
        }

        [Fact]
        public void TheBackgroundButtonsTileBlackenAndWhitenThePreview()
        {
            using (TfmMain form = new TfmMain())
            {
                PictureBox preview = Helpers.Field<PictureBox>(form, "PreviewImage");
                // One handler serves all three buttons, telling them apart by sender.
                Helpers.Call(form, "BGStyleButtonClick", Helpers.Field<object>(form, "BGStyle2"), null);
                Assert.Equal(Color.Black.ToArgb(), preview.BackColor.ToArgb());
                Assert.Null(preview.BackgroundImage);
                Helpers.Call(form, "BGStyleButtonClick", Helpers.Field<object>(form, "BGStyle3"), null);
                Assert.Equal(Color.White.ToArgb(), preview.BackColor.ToArgb());
                Helpers.Call(form, "BGStyleButtonClick", Helpers.Field<object>(form, "BGStyle1"), null);
                Assert.NotNull(preview.BackgroundImage);
            }
        }

        [Fact]
        public void TheViewMenuHidesAndShowsThePanes()
        {
            using (TfmMain form = new TfmMain())
            {
                form.Show();
                // Each menu item toggles its pane: the first click hides it and the second shows
                // it again.
                foreach (string[] pane in new[] { new[] { "detailPaneToolStripMenuItem", "panelInfo" }, new[] { "backgroundPaneToolStripMenuItem", "panelBG" } })
                {
                    ToolStripMenuItem item = Helpers.Field<ToolStripMenuItem>(form, pane[0]);
                    item.PerformClick();
                    Assert.False(Helpers.Field<Panel>(form, pane[1]).Visible);
                    item.PerformClick();
                    Assert.True(Helpers.Field<Panel>(form, pane[1]).Visible);
                }
            }
        }

        [Fact]
        public void StateWindowPlacementsMovesAnImageAndSavesItsPlace()
        {
            string client = Helpers.NewFolder();
            Directory.CreateDirectory(Path.Combine(client, "Data"));
            string path = Helpers.WriteLibrary(Path.Combine(client, "Data", "Stateitem.Lib"), new Size(10, 10), new Size(8, 6));
            using (TfmStateWindowPlacements form = new TfmStateWindowPlacements())
            {
                form.Show();
                // Saving before a client is chosen has nothing to write.
                Helpers.Click(form, "btnSave_Click");
                // FSD's file name is preset and Answer accepts the dialog, so the browse handler
                // takes this folder. The test expects the form to load Data/Stateitem.Lib from it.
                Helpers.Field<FolderSelectDialog>(form, "FSD").FileName = client;
                Helpers.Answer(() => Helpers.Call(form, "llBrowseForClient_LinkClicked", null, null));
                FixedListView list = Helpers.Field<FixedListView>(form, "PreviewListView");
                Assert.Equal(2, list.VirtualListSize);
                // In virtual mode, reading Items[1] makes the list ask the form for that item, so
                // this checks the form can supply it.
                Assert.NotNull(list.Items[1]);
                Assert.Equal(2, Helpers.Field<ImageList>(form, "ImageList").Images.Count);

                list.SelectedIndices.Clear();
                list.Items[1].Selected = true;
                NumericUpDown x = Helpers.Field<NumericUpDown>(form, "X"), y = Helpers.Field<NumericUpDown>(form, "Y");
                // Item 1 shows the values WriteLibrary gave it, (i, -i) with i = 1.
                Assert.Equal(new decimal[] { 1, -1 }, new[] { x.Value, y.Value });

                // A click centres the image on the point, a drag follows the mouse, the arrow keys nudge it.
                Helpers.Call(form, "Preview_Click", null, new MouseEventArgs(MouseButtons.Left, 1, 100, 50, 0));
                // A click centres the 8x6 image on the point: 100 − 8 / 2 = 96 and 50 − 6 / 2 =
                // 47.
                Assert.Equal(new decimal[] { 96, 47 }, new[] { x.Value, y.Value });
                Bitmap panel = (Bitmap)Helpers.Field<PictureBox>(form, "Preview").BackgroundImage;
                // The panel draws image 1, coloured (255, 10 × 1, 20, 30) by WriteLibrary, from
                // (96, 47), so (97, 48) lies inside it.
                Assert.Equal(Color.FromArgb(255, 10, 20, 30), panel.GetPixel(97, 48));
                // Tracing the values: the drag centres on (60, 60), giving 56 and 57. Right adds 1
                // to the first (57), Up takes 1 from the second (56), and the direct edit brings
                // the first to 47.
                Helpers.Call(form, "Preview_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, 60, 60, 0));
                Helpers.Call(form, "AlignmentAdjuster", null, new KeyEventArgs(Keys.Right));
                Helpers.Call(form, "AlignmentAdjuster", null, new KeyEventArgs(Keys.Up));
                x.Value -= 10;
                Assert.Equal(new decimal[] { 47, 56 }, new[] { x.Value, y.Value });

                // Cancelling the folder dialog keeps the unsaved move.
                Helpers.Answer(() => Helpers.Call(form, "llBrowseForClient_LinkClicked", null, null), false);
                // Save is run under Answer, so any confirmation it shows is accepted.
                Helpers.Answer(() => Helpers.Click(form, "btnSave_Click"));
            }
            MLibraryV2 saved = new MLibraryV2(path);
            // Image 0 keeps WriteLibrary's (0, 0) and image 1 holds the moved values, so the
            // cancelled browse neither reloaded nor dropped the edit.
            Assert.Equal(new[] { 0, 0, 47, 56 }, new int[] { saved.Images[0].X, saved.Images[0].Y, saved.Images[1].X, saved.Images[1].Y });
        }
    }
}
