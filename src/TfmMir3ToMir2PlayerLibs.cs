/*
 * Converts each player library in a chosen folder from a Mir 3 frame layout to a Mir 2 one.
 * Choosing a folder collects the library files. Convert then opens each file and uses the Actions
 * table to pick source frames per action and direction into a fixed 416-slot array. It saves that
 * array to a new file named after the source with ".Mir2" appended. Progress labels are repainted
 * by hand because the whole conversion runs inside the click handler. _OldLibrary and _NewLibrary
 * only hold the pair for the current iteration.
 */
using MirLibraryManipulator.Controls;
using MirLibraryManipulator.Functions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MirLibraryManipulator
{
    public class TfmMir3ToMir2PlayerLibs : Form
    {
        // Per Mir 2 action (Standing, Walking, Running, Stance, Attack1-3, Spell, Harvest, Struck,
        // Die): its start and frames, then the start and frames of the Mir 3 action it comes from.
        static readonly int[,] Actions =
        {
            { 0, 4, 0, 4 }, { 32, 6, 80, 6 }, { 80, 6, 160, 6 }, { 128, 1, 400, 3 }, { 136, 6, 720, 6 }, { 184, 6, 800, 6 },
            { 232, 8, 880, 10 }, { 296, 6, 560, 5 }, { 344, 2, 480, 2 }, { 360, 3, 1840, 3 }, { 384, 4, 1920, 10 }
        };
        /// <summary>
        /// Equals the last action's start plus its eight directions of frames: 384 + 8 * 4.
        /// </summary>
        const int Mir2Count = 416;
        MLibraryV2 _OldLibrary;
        MLibraryV2 _NewLibrary;
        FolderSelectDialog FSD = new FolderSelectDialog();
        /// <summary>
        /// Filled by llLibraries_LinkClicked and cleared on each new folder choice.
        /// </summary>
        List<string> Files = new List<string>();

        public TfmMir3ToMir2PlayerLibs()
        {
            InitializeComponent();
        }

        private void btnConvert_Click(object sender, EventArgs e)
        {
            if (Files.Count == 0)
            {
                lbLibrary.Text = "Choose a folder with libraries first.";
                return;
            }
            int converted = 0;
            for (int l = 0; l < Files.Count; l++)
            {
                lbLibrary.Text = string.Format("Library: {0} / {1} ({2})", l + 1, Files.Count, Path.GetFileName(Files[l]));
                // Invalidate plus Update repaints the label at once; the UI thread is busy in this
                // loop and would otherwise not redraw until it ends.
                lbLibrary.Invalidate();
                lbLibrary.Update();
                try
                {
                    _OldLibrary = new MLibraryV2(Files[l]);
                    // An earlier ".Mir2" output is removed so the new library starts empty.
                    File.Delete(Files[l] + ".Mir2");
                    _NewLibrary = new MLibraryV2(Files[l] + ".Mir2");
                    MLibraryV2.MImage[] frames = new MLibraryV2.MImage[Mir2Count];
                    for (int a = 0; a < Actions.GetLength(0); a++)
                    {
                        // n2 is the Mir 2 frame count per direction and n3 the Mir 3 one; Mir 3
                        // directions sit 10 slots apart, Mir 2 directions n2 apart.
                        int n2 = Actions[a, 1], n3 = Actions[a, 3];
                        for (int d = 0; d < 8; d++)
                        {
                            // Integer division picks the source offset: Spell maps 5 source frames
                            // to 6 with f * 4 / 5, giving 0, 0, 1, 2, 3, 4, and Die maps 10 to 4
                            // with f * 9 / 3, giving 0, 3, 6, 9. Stance has n2 == 1 and takes the
                            // first frame, avoiding a division by zero. Walking direction 2, frame
                            // 3 lands in slot 32 + 12 + 3 = 47.
                            for (int f = 0; f < n2; f++)
                            {
                                // Spreading the frames evenly keeps an action's first and last frames.
                                MLibraryV2.MImage frame = _OldLibrary.GetMImage(Actions[a, 2] + d * 10 + (n2 == 1 ? 0 : f * (n3 - 1) / (n2 - 1)));
                                // Source frames are shared, not copied: one used twice is simply written twice.
                                frames[Actions[a, 0] + d * n2 + f] = frame != null && frame.Image != null ? frame : new MLibraryV2.MImage(new Bitmap(1, 1), true);
                            }
                        }
                        // Shows the slot reached after this action, such as 80 after Walking (32 +
                        // 8 * 6).
                        lbImage.Text = string.Format("Images: {0} / {1}", Actions[a, 0] + 8 * n2, Mir2Count);
                        lbImage.Invalidate();
                        lbImage.Update();
                    }
                    // The table covers all 416 slots, so each holds an image or a placeholder
                    // before AddRange.
                    _NewLibrary.Images.AddRange(frames);
                    _NewLibrary.Save();
                    _OldLibrary.Close();
                    converted++;
                }
                catch (Exception)
                {
                    // A library that cannot be read or written is skipped; the rest still convert.
                }
            }
            // Counts only libraries that reached Save without an exception.
            lbLibrary.Text = string.Format("Converted {0} / {1} libraries.", converted, Files.Count);
        }

        private void llLibraries_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (FSD.ShowDialog() != DialogResult.OK)
                return;

            llLibraries.Text = FSD.FileName;
            Files.Clear();
            // Only names ending in "LIB" in any case are kept, so ".Mir2" outputs are excluded.
            foreach (string file in Directory.GetFiles(FSD.FileName))
            {
                if (file.EndsWith("LIB", StringComparison.OrdinalIgnoreCase))
                    Files.Add(file);
            }
            // Shows how many libraries were found before any conversion.
            lbLibrary.Text = string.Format("Library: {0} ", Files.Count);
        }

        private IContainer components = null;
        private Label label1;
        private LinkLabel llLibraries;
        private Button btnConvert;
        private Label lbLibrary;
        private Label lbImage;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.llLibraries = new LinkLabel();
            this.btnConvert = new Button();
            this.lbLibrary = new Label();
            this.lbImage = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(49, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Libraries:";
            // 
            // llLibraries
            // 
            this.llLibraries.AutoSize = true;
            this.llLibraries.Location = new Point(67, 9);
            this.llLibraries.Name = "llLibraries";
            this.llLibraries.Size = new Size(125, 13);
            this.llLibraries.TabIndex = 1;
            this.llLibraries.TabStop = true;
            this.llLibraries.Text = "Click to select a directory";
            this.llLibraries.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llLibraries_LinkClicked);
            // 
            // btnConvert
            // 
            this.btnConvert.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnConvert.Location = new Point(197, 57);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new Size(75, 23);
            this.btnConvert.TabIndex = 2;
            this.btnConvert.Text = "Convert";
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Click += new EventHandler(this.btnConvert_Click);
            // 
            // lbLibrary
            // 
            this.lbLibrary.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lbLibrary.AutoSize = true;
            this.lbLibrary.Location = new Point(12, 45);
            this.lbLibrary.Name = "lbLibrary";
            this.lbLibrary.Size = new Size(41, 13);
            this.lbLibrary.TabIndex = 3;
            this.lbLibrary.Text = "Library:";
            // 
            // lbImage
            // 
            this.lbImage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lbImage.AutoSize = true;
            this.lbImage.Location = new Point(12, 62);
            this.lbImage.Name = "lbImage";
            this.lbImage.Size = new Size(39, 13);
            this.lbImage.TabIndex = 4;
            this.lbImage.Text = "Image:";
            // 
            // TfmMir3ToMir2PlayerLibs
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 92);
            this.Controls.Add(this.lbImage);
            this.Controls.Add(this.lbLibrary);
            this.Controls.Add(this.btnConvert);
            this.Controls.Add(this.llLibraries);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(500, 130);
            this.MinimumSize = new Size(300, 130);
            this.Name = "TfmMir3ToMir2PlayerLibs";
            this.Text = "Mir 3 to Mir 2 Player Libraries";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
