/*
 * For every file ending in LIB in one chosen folder, builds a sibling library named with an
 * ".Optimized" suffix. The link handler fills Files and the button handler then walks it, so a
 * folder must be picked first; with an empty list the button does nothing. Each image may have
 * transparent borders and then black borders cropped, with its X and Y offsets moved by the crop.
 * It is then either quantized into the new library or added to it unchanged. Progress labels are
 * repainted by hand because all the work runs inside the click handler.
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
	public class TfmOptimizeLibraries : Form
    {
        /// <summary>
        /// Source and output of the library being processed; both are replaced on every pass of the
        /// loop.
        /// </summary>
        MLibraryV2 _OldLibrary;
        MLibraryV2 _NewLibrary;
        FolderSelectDialog FSD = new FolderSelectDialog();
        /// <summary>
        /// Full paths set by the link handler and read by the button handler.
        /// </summary>
        List<string> Files = new List<string>();

        public TfmOptimizeLibraries()
		{
			InitializeComponent();
		}

        private void btnOptimize_Click(object sender, EventArgs e)
        {
            for (int l = 0; l < Files.Count; l++)
            {
                _OldLibrary = new MLibraryV2(Files[l]);
                // A library reads the file it is named after, so a previous run's output is
                // deleted first rather than added to.
                File.Delete(Files[l] + ".Optimized");
                _NewLibrary = new MLibraryV2(Files[l] + ".Optimized");
                _NewLibrary.Save();
                lbLibrary.Text = string.Format("Library: {0} / {1} ({2})", l + 1, Files.Count, Path.GetFileName(Files[l]));
                // The loop holds the UI thread, so Invalidate plus Update is what makes the new
                // text paint before the work goes on.
                lbLibrary.Invalidate();
                lbLibrary.Update();
                try
                {
                    if (cbCropT.Checked)
                    {
                        for (int i = 0; i < _OldLibrary.Images.Count; i++)
                        {
                            try
                            {
                                lbImage.Text = string.Format("Images: {0} / {1} - CropT", i + 1, _OldLibrary.Images.Count);
                                lbImage.Invalidate();
                                lbImage.Update();
                                // The crop's X and Y are added to the stored offset to keep the
                                // kept pixels where they were drawn, e.g. an offset of 10 with a
                                // crop X of 3 becomes 13; the sum is an int cast back to short. An
                                // image that throws is left as it was and the loop goes on.
                                CropImage.MirImage newImage = CropImage.CropTransparent(_OldLibrary.Images[i].Image);
                                _OldLibrary.Images[i].Image = newImage.Image;
                                _OldLibrary.Images[i].X = (short)(_OldLibrary.Images[i].X + newImage.X);
                                _OldLibrary.Images[i].Y = (short)(_OldLibrary.Images[i].Y + newImage.Y);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    if (cbCropB.Checked)
                    {
                        for (int i = 0; i < _OldLibrary.Images.Count; i++)
                        {
                            try
                            {
                                lbImage.Text = string.Format("Images: {0} / {1} - CropB", i + 1, _OldLibrary.Images.Count);
                                lbImage.Invalidate();
                                lbImage.Update();
                                // When both boxes are checked this crops the output of the
                                // transparency crop, so the two offset shifts add up.
                                CropImage.MirImage newImage = CropImage.CropBlack(_OldLibrary.Images[i].Image);
                                _OldLibrary.Images[i].Image = newImage.Image;
                                _OldLibrary.Images[i].X = (short)(_OldLibrary.Images[i].X + newImage.X);
                                _OldLibrary.Images[i].Y = (short)(_OldLibrary.Images[i].Y + newImage.Y);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    if (cbQuantize.Checked)
                    {
                        for (int i = 0; i < _OldLibrary.Images.Count; i++)
                        {
                            try
                            {
                                lbImage.Text = string.Format("Images: {0} / {1} - Quantize", i + 1, _OldLibrary.Images.Count);
                                lbImage.Invalidate();
                                lbImage.Update();
                                nQuant.WuQuantizer quantizer = new nQuant.WuQuantizer();
                                // The new library takes its own copy of the quantized image,
                                // so both bitmaps can be disposed here.
                                using (Bitmap bitmap = new Bitmap(_OldLibrary.Images[i].Image))
                                {
                                    using (Image quantized = quantizer.QuantizeImage(bitmap))
                                    {
                                        // The offsets carried over already include any crop shifts
                                        // made above.
                                        _NewLibrary.AddImage((Bitmap)quantized, _OldLibrary.Images[i].X, _OldLibrary.Images[i].Y);
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                // A 1x1 placeholder takes the failed image's place, so the new
                                // library keeps one entry per source image and later indices still
                                // line up.
                                _NewLibrary.Images.Add(new MLibraryV2.MImage(new Bitmap(1, 1), true));
                            }
                        }
                    }
                    else
                    {
                        // Without quantizing, the old library's entries, with any crop changes,
                        // are added to the new library as they are.
                        foreach (MLibraryV2.MImage image in _OldLibrary.Images)
                        {
                            try
                            {
                                _NewLibrary.Images.Add(image);
                            }
                            catch (Exception)
                            {
                                _NewLibrary.Images.Add(new MLibraryV2.MImage(new Bitmap(1, 1), true));
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Skips the rest of this library, including the Save and Close below, and
                    // moves on to the next file.
                    continue;
                }
                // Only the ".Optimized" file is saved here; the source library is closed, not
                // saved.
                _NewLibrary.Save();
                _OldLibrary.Close();
            }
        }

        private void llLibraries_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FSD.ShowDialog();
            // A cancelled or empty selection leaves the previous file list in place.
            if (FSD.FileName == null || FSD.FileName == string.Empty)
                return;

            llLibraries.Text = FSD.FileName;
            Files.Clear();
            // GetFiles without a pattern lists only the top folder, not subfolders.
            Files.AddRange(Directory.GetFiles(FSD.FileName));

            // Walks backwards so that removing an entry does not shift the ones still to be
            // checked.
            for (int i = Files.Count - 1; i >= 0; i--)
            {
                // The test is on the name's last three letters, ignoring case, so "a.lib" and a
                // file named "mylib" with no extension both stay.
                if (!Files[i].EndsWith("LIB", StringComparison.OrdinalIgnoreCase))
                    Files.Remove(Files[i]);
            }
            lbLibrary.Text = string.Format("Library: {0} ", Files.Count);
        }

        private IContainer components = null;
        private Label label1;
        private LinkLabel llLibraries;
        private Button btnOptimize;
        private Label lbLibrary;
        private Label lbImage;
        private CheckBox cbCropT;
        private CheckBox cbCropB;
        private CheckBox cbQuantize;

        /// <summary>
        /// This form never assigns components, so in practice only the base Dispose runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All three option boxes start checked, and only the link label and the button get event
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.llLibraries = new LinkLabel();
            this.btnOptimize = new Button();
            this.lbLibrary = new Label();
            this.lbImage = new Label();
            this.cbCropT = new CheckBox();
            this.cbCropB = new CheckBox();
            this.cbQuantize = new CheckBox();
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
            // btnOptimize
            // 
            this.btnOptimize.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOptimize.Location = new Point(197, 127);
            this.btnOptimize.Name = "btnOptimize";
            this.btnOptimize.Size = new Size(75, 23);
            this.btnOptimize.TabIndex = 2;
            this.btnOptimize.Text = "Optimize";
            this.btnOptimize.UseVisualStyleBackColor = true;
            this.btnOptimize.Click += new EventHandler(this.btnOptimize_Click);
            // 
            // lbLibrary
            // 
            this.lbLibrary.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lbLibrary.AutoSize = true;
            this.lbLibrary.Location = new Point(12, 115);
            this.lbLibrary.Name = "lbLibrary";
            this.lbLibrary.Size = new Size(41, 13);
            this.lbLibrary.TabIndex = 3;
            this.lbLibrary.Text = "Library:";
            // 
            // lbImage
            // 
            this.lbImage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lbImage.AutoSize = true;
            this.lbImage.Location = new Point(12, 132);
            this.lbImage.Name = "lbImage";
            this.lbImage.Size = new Size(39, 13);
            this.lbImage.TabIndex = 4;
            this.lbImage.Text = "Image:";
            // 
            // cbCropT
            // 
            this.cbCropT.AutoSize = true;
            this.cbCropT.Checked = true;
            this.cbCropT.CheckState = CheckState.Checked;
            this.cbCropT.Location = new Point(15, 40);
            this.cbCropT.Name = "cbCropT";
            this.cbCropT.Size = new Size(142, 17);
            this.cbCropT.TabIndex = 5;
            this.cbCropT.Text = "Crop PNG Transparency";
            this.cbCropT.UseVisualStyleBackColor = true;
            // 
            // cbCropB
            // 
            this.cbCropB.AutoSize = true;
            this.cbCropB.Checked = true;
            this.cbCropB.CheckState = CheckState.Checked;
            this.cbCropB.Location = new Point(15, 63);
            this.cbCropB.Name = "cbCropB";
            this.cbCropB.Size = new Size(78, 17);
            this.cbCropB.TabIndex = 6;
            this.cbCropB.Text = "Crop Black";
            this.cbCropB.UseVisualStyleBackColor = true;
            // 
            // cbQuantize
            // 
            this.cbQuantize.AutoSize = true;
            this.cbQuantize.Checked = true;
            this.cbQuantize.CheckState = CheckState.Checked;
            this.cbQuantize.Location = new Point(15, 86);
            this.cbQuantize.Name = "cbQuantize";
            this.cbQuantize.Size = new Size(187, 17);
            this.cbQuantize.TabIndex = 7;
            this.cbQuantize.Text = "Quantize Images (Convert to 8-Bit)";
            this.cbQuantize.UseVisualStyleBackColor = true;
            // 
            // TfmOptimizeLibraries
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 162);
            this.Controls.Add(this.cbQuantize);
            this.Controls.Add(this.cbCropB);
            this.Controls.Add(this.cbCropT);
            this.Controls.Add(this.lbImage);
            this.Controls.Add(this.lbLibrary);
            this.Controls.Add(this.btnOptimize);
            this.Controls.Add(this.llLibraries);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(500, 200);
            this.MinimumSize = new Size(300, 200);
            this.Name = "TfmOptimizeLibraries";
            this.Text = "Optimize Libraries";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
