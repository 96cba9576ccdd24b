/*
 * Main window of the library tool. It opens one model library at a time, previews one of its
 * frames, and launches the other tool forms. A single OpenFileDialog is shared by all handlers: a
 * handler shows it, and OpenModelLibrary then reads the chosen file name from it, so
 * OpenModelLibrary must run only after ShowDialog returns OK. Opening a library sets ModelLibrary
 * and resets the frame counters. FrameNavigate moves CurrentFrameIndex within
 * 0..MaximumFrameIndex, and UpdateFrameIndex redraws the preview and the counter from those
 * fields. Many menu items open a separate form and pass it the current library and frame where
 * that tool needs them.
 */
using MirLibraryManipulator.Functions;
using MirLibraryManipulator.Properties;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MirLibraryManipulator
{
    public partial class TfmMain : Form
    {
        // General
        private readonly OpenFileDialog OFD = new OpenFileDialog();

        // Libraries
        private MLibraryV2 ModelLibrary;
        private MLibraryV2 ShadowLibrary;
        private MLibraryV2 GlowLibrary;

        // Library Images
        private MLibraryV2.MImage ModelLibraryImage;
        private MLibraryV2.MImage ShadowLibraryImage;
        private MLibraryV2.MImage GlowLibraryImage;

        // Library Frames
        private int CurrentFrameIndex;
        /// <summary>
        /// Highest valid frame index, which is Images.Count - 1. For a 10-image library it is 9.
        /// For an empty library it is -1, so "Next" can never advance. It stays 0 until a library
        /// is opened.
        /// </summary>
        private int MaximumFrameIndex;

        // Generators
        private readonly GenerateGlow GenerateGlow = new GenerateGlow();
        private readonly SplitAlpha SplitAlpha = new SplitAlpha();

        public TfmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each argument that is null leaves its label unchanged, so a caller can update one entry
        /// without touching the others. OpenModelLibrary passes only the file name, so the Shadow
        /// and Glow labels keep their text.
        /// </summary>
        private void UpdateInfoBox(string FileName = null, string Shadow = null, string Glow = null)
        {
            if (FileName != null)
            {
                llFile.Text = FileName;
            }
            if (Shadow != null)
            {
                llShadow.Text = Shadow;
            }
            if (Glow != null)
            {
                llGlow.Text = Glow;
            }
        }

        /// <summary>
        /// Requires ModelLibrary to be set. An empty library has no frame 0, so the preview is
        /// left empty.
        /// </summary>
        private void UpdateFrameIndex()
        {
            ModelLibraryImage = ModelLibrary.GetMImage(CurrentFrameIndex);
            PreviewImage.Image = ModelLibraryImage == null ? null : ModelLibraryImage.Image;
            // The counter shows zero-based indices. Frame 3 of a 10-image library reads "3 / 9".
            lbFrame.Text = string.Format("{0} / {1}", CurrentFrameIndex, MaximumFrameIndex);
        }

        private void BGStyleButtonClick(object sender, EventArgs e)
        {
            // The Tag strings "Tile", "Black" and "White" are set on the three swatches in the
            // designer. A tag with no matching case does nothing.
            string BGStyle = ((PictureBox)sender).Tag as string;
            if (BGStyle != null)
            {
                switch (BGStyle)
                {
                    case "Tile":
                        // BackColor is left as it is because the tile image covers it.
                        PreviewImage.BackgroundImage = Resources.BG_Tile;
                        break;
                    case "Black":
                        PreviewImage.BackColor = Color.Black;
                        // The background image must be cleared, or the tile would hide the new
                        // BackColor.
                        PreviewImage.BackgroundImage = null;
                        break;
                    case "White":
                        PreviewImage.BackColor = Color.White;
                        PreviewImage.BackgroundImage = null;
                        break;
                }
            }
        }

        public void OpenModelLibrary()
        {
            // The preview is cleared before the old library is closed, so it does not keep showing
            // an image taken from that library.
            PreviewImage.Image = null;
            if (ModelLibrary != null)
            {
                ModelLibrary.Close();
            }
            // Reads the path chosen in the shared dialog, so the caller must have just shown it
            // with an OK result.
            ModelLibrary = new MLibraryV2(OFD.FileName);

            CurrentFrameIndex = 0;
            MaximumFrameIndex = ModelLibrary.Images.Count - 1;
            UpdateFrameIndex();
            UpdateInfoBox(OFD.SafeFileName);
        }

        /// <summary>
        /// Cancelling the dialog returns before the sender's Tag is read, so the labels keep their
        /// text. The tags "Model", "Shadow" and "Glow" come from the three link labels in the
        /// designer.
        /// </summary>
        private void LinkClick(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (OFD.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string LibraryType = ((LinkLabel)sender).Tag as string;
            if (LibraryType != null)
            {
                switch (LibraryType)
                {
                    case "Model":
                        llFile.Text = OFD.SafeFileName;
                        // llFile is set again by OpenModelLibrary through UpdateInfoBox, with the
                        // same SafeFileName.
                        OpenModelLibrary();
                        break;
                    case "Shadow":
                        // For Shadow and Glow only the label text changes here.
                        llShadow.Text = OFD.SafeFileName;
                        break;
                    case "Glow":
                        llGlow.Text = OFD.SafeFileName;
                        break;
                }
            }
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OFD.ShowDialog() == DialogResult.OK)
            {
                OpenModelLibrary();
            }
        }

        private void createToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes ModelLibrary as it is, and it is null if no library has been opened yet.
            var frm = new TfmCreateShadow(ModelLibrary, CurrentFrameIndex);
            frm.ShowDialog();
        }

        private void combineToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            var frm = new TfmCombine();
            frm.ShowDialog();
        }

        private void convertToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void createToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Only the preview is replaced; the library is untouched, and the next frame
            // navigation shows the plain frame again. With no frame shown there is nothing to glow.
            if (ModelLibraryImage == null || ModelLibraryImage.Image == null)
            {
                return;
            }
            PreviewImage.Image = GenerateGlow.CreateFrameGlow(ModelLibraryImage.Image, Color.Wheat, Color.Wheat, 5, true);
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frm = new TfmSettings();
            frm.ShowDialog();
        }

        private void woOOLStyleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OFD.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Unlike the folder variant below, this call has no try/catch, so an exception from
            // the split reaches the event handler.
            SplitAlpha.SplitPngFileIntoRGBandAlpha(OFD.FileName);
        }

        private void woOOLMirToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void placementCorrectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frm = new TfmPlacementCorrection(ModelLibrary, CurrentFrameIndex);
            frm.ShowDialog();
        }

        private void libraryPlacementAdjustmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frm = new TfmBulkPlacementAdjustment(ModelLibrary);
            frm.ShowDialog();
        }

        private void splitAlphaColourChannelsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var fbd = new FolderBrowserDialog();
            if (fbd.ShowDialog() != DialogResult.OK || string.IsNullOrEmpty(fbd.SelectedPath)) return;
            // Lists only the top level of the chosen folder and applies no extension filter, so
            // every file is handed to the splitter.
            var files = Directory.GetFiles(fbd.SelectedPath);
            foreach (var item in files)
            {
                try
                {
                    SplitAlpha.SplitPngFileIntoRGBandAlpha(item);
                }
                catch (Exception)
                {
                    // A file that throws is skipped silently and the loop goes on with the rest,
                    // so a failed file leaves no message.
                    continue;
                }
            }
        }

        private void imageFormatsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var form = new TfmConvertImageFormats();
            // Show is used here instead of ShowDialog, so this form is modeless and the main
            // window stays usable while it is open.
            form.Show();
        }

        private void stateWindowPlacementsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var form = new TfmStateWindowPlacements();
            form.ShowDialog();
        }

        private void colourToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void trimTransparencyToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void optimizeLibrariesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var form = new TfmOptimizeLibraries();
            form.ShowDialog();
        }

        private void itemLibraryBuilderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var form = new TfmItemLibraryBuilder();
            form.ShowDialog();
        }

        private void mir3Mir2PlayerLibsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var form = new TfmMir3ToMir2PlayerLibs();
            form.ShowDialog();
        }


        private void TfmMain_Load(object sender, EventArgs e)
        {
        }

        private void createCombineToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frm = new TfmRemoveShadow();
            frm.ShowDialog();
        }

        private void detailPaneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // CheckOnClick flips Checked before Click fires, so the pane follows the item's new
            // state. Both items start checked, matching the panels' initial visibility.
            panelInfo.Visible = detailPaneToolStripMenuItem.Checked;
        }

        private void backgroundPaneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            panelBG.Visible = backgroundPaneToolStripMenuItem.Checked;
        }

        private void FrameNavigate(object sender, EventArgs e)
        {
            // Dispatches on the button's Text, "Back" or "Next", as set in the designer. Renaming
            // either Text would make the click fall through and only redraw the current frame.
            switch (((ToolStripButton)sender).Text)
            {
                case "Back":
                    if (CurrentFrameIndex == 0)
                    {
                        return;
                    }
                    else
                    {
                        CurrentFrameIndex--;
                    }
                    break;
                case "Next":
                    // Before any library is opened both indices are 0, so both buttons return here
                    // and UpdateFrameIndex is not reached while ModelLibrary is null.
                    if (CurrentFrameIndex >= MaximumFrameIndex)
                    {
                        return;
                    }
                    else
                    {
                        CurrentFrameIndex++;
                    }
                    break;
            }
            UpdateFrameIndex();
        }
    }
}
