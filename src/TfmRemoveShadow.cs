/*
 * Writes a copy of a chosen library with translucent black pixels made transparent. Selecting a
 * file through the link label loads it. Remove then copies each image pixel by pixel, clears the
 * matching pixels and keeps each image's X and Y offsets. It saves the results to a new file named
 * after the source with ".NoShadow" appended.
 */
using MirLibraryManipulator.Functions;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MirLibraryManipulator
{
    public class TfmRemoveShadow : Form
    {
        /// <summary>
        /// Replaced on each file choice; Remove needs it set.
        /// </summary>
        MLibraryV2 _Library;
        OpenFileDialog OFD = new OpenFileDialog();

        public TfmRemoveShadow()
        {
            InitializeComponent();
        }

        private void llLibrary_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (OFD.ShowDialog() != DialogResult.OK)
                return;
            _Library = new MLibraryV2(OFD.FileName);
            llLibrary.Text = OFD.SafeFileName;
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (_Library == null)
            {
                lbStatus.Text = "Choose a library first.";
                return;
            }
            string path = _Library.FileName + ".NoShadow";
            // MLibraryV2 loads an existing file, so a previous output would be appended to.
            File.Delete(path);
            MLibraryV2 output = new MLibraryV2(path);
            foreach (MLibraryV2.MImage image in _Library.Images)
            {
                try
                {
                    // Working on a copy leaves the loaded library's bitmaps untouched.
                    Bitmap bitmap = new Bitmap(image.Image);
                    for (int y = 0; y < bitmap.Height; y++)
                        for (int x = 0; x < bitmap.Width; x++)
                        {
                            // Shadows are drawn as translucent black; opaque black is outline.
                            Color c = bitmap.GetPixel(x, y);
                            // A pixel with RGB 0 and alpha 128 is cleared; one with alpha 255, or
                            // with alpha 128 and any non-zero channel, stays.
                            if (c.R == 0 && c.G == 0 && c.B == 0 && c.A > 0 && c.A < 255)
                                bitmap.SetPixel(x, y, Color.Transparent);
                        }
                    // Offsets are copied so the stripped image draws where the source did.
                    output.Images.Add(new MLibraryV2.MImage(bitmap, false) { X = image.X, Y = image.Y });
                }
                catch (Exception)
                {
                    // A placeholder keeps the later images at their source indices.
                    output.Images.Add(new MLibraryV2.MImage(new Bitmap(1, 1), true));
                }
            }
            // Each source image yields one entry, so output indices match the source.
            output.Save();
            lbStatus.Text = string.Format("Saved {0} images to {1}", output.Images.Count, Path.GetFileName(path));
            output.Close();
        }

        private IContainer components = null;
        private Label label1;
        private LinkLabel llLibrary;
        private Label lbStatus;
        private Button btnRemove;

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
            this.llLibrary = new LinkLabel();
            this.lbStatus = new Label();
            this.btnRemove = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Library:";
            // 
            // llLibrary
            // 
            this.llLibrary.AutoSize = true;
            this.llLibrary.Location = new Point(59, 9);
            this.llLibrary.Name = "llLibrary";
            this.llLibrary.Size = new Size(120, 13);
            this.llLibrary.TabIndex = 1;
            this.llLibrary.TabStop = true;
            this.llLibrary.Text = "Click to select a library";
            this.llLibrary.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llLibrary_LinkClicked);
            // 
            // lbStatus
            // 
            this.lbStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lbStatus.AutoSize = true;
            this.lbStatus.Location = new Point(12, 41);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new Size(0, 13);
            this.lbStatus.TabIndex = 2;
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnRemove.Location = new Point(197, 56);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new Size(75, 23);
            this.btnRemove.TabIndex = 3;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            // 
            // TfmRemoveShadow
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 91);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.llLibrary);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimumSize = new Size(300, 129);
            this.Name = "TfmRemoveShadow";
            this.Text = "Remove Shadow";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
