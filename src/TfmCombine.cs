/*
 * Lets the user pick a model library and a shadow library, then writes a third library next to the
 * model, under the model's name with ".Combined" added. In it, each image is the shadow at the
 * same index drawn under the model image. A model image with no shadow image at its index, or an
 * empty one, is copied over as it is. The output has one entry per model image, and shadow images
 * past the model's count are ignored.
 */
using MirLibraryManipulator.Functions;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MirLibraryManipulator
{
    public class TfmCombine : Form
    {
        MLibraryV2 _Model;
        MLibraryV2 _Shadow;
        OpenFileDialog OFD = new OpenFileDialog();

        public TfmCombine()
        {
            InitializeComponent();
        }

        private void llModel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (OFD.ShowDialog() != DialogResult.OK)
                return;
            // The whole file is read into memory here, and choosing again replaces the library
            // loaded before.
            _Model = new MLibraryV2(OFD.FileName);
            llModel.Text = OFD.SafeFileName;
        }

        private void llShadow_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (OFD.ShowDialog() != DialogResult.OK)
                return;
            _Shadow = new MLibraryV2(OFD.FileName);
            llShadow.Text = OFD.SafeFileName;
        }

        private void btnCombine_Click(object sender, EventArgs e)
        {
            if (_Model == null || _Shadow == null)
            {
                lbStatus.Text = "Choose a model library and a shadow library first.";
                return;
            }
            string path = _Model.FileName + ".Combined";
            // MLibraryV2 loads an existing file, so a previous output would be appended to.
            File.Delete(path);
            MLibraryV2 combined = new MLibraryV2(path);
            GenerateGlow glow = new GenerateGlow();
            for (int i = 0; i < _Model.Images.Count; i++)
            {
                // GetMImage gives null past the end of the shadow library, so a shorter shadow
                // library falls into the copy branch.
                MLibraryV2.MImage model = _Model.Images[i], shadow = _Shadow.GetMImage(i);
                if (shadow == null || shadow.Image == null)
                {
                    // The copied entry keeps the model's own shadow values and mask.
                    combined.Images.Add(model);
                    continue;
                }
                try
                {
                    // The result sits at the top-left of both images' joint bounds. For example, a
                    // 40x20 shadow at (-10, 5) and a 30x50 model at (0, 0) give a 40x50 bitmap at
                    // (-10, 0), with no shadow values or mask carried over.
                    combined.Images.Add(glow.Combine(shadow, model));
                }
                catch (Exception)
                {
                    // A placeholder keeps the later images at their model indices.
                    combined.Images.Add(new MLibraryV2.MImage(new Bitmap(1, 1), true));
                }
            }
            // Save writes the new file only, and leaves the model and shadow files untouched.
            combined.Save();
            // Not closed: the copied entries are the model library's own images.
            lbStatus.Text = string.Format("Saved {0} images to {1}", combined.Images.Count, Path.GetFileName(path));
        }

        private IContainer components = null;
        private Label label1;
        private LinkLabel llModel;
        private Label label2;
        private LinkLabel llShadow;
        private Label lbStatus;
        private Button btnCombine;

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
            this.llModel = new LinkLabel();
            this.label2 = new Label();
            this.llShadow = new LinkLabel();
            this.lbStatus = new Label();
            this.btnCombine = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(39, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Model:";
            // 
            // llModel
            // 
            this.llModel.AutoSize = true;
            this.llModel.Location = new Point(67, 9);
            this.llModel.Name = "llModel";
            this.llModel.Size = new Size(120, 13);
            this.llModel.TabIndex = 1;
            this.llModel.TabStop = true;
            this.llModel.Text = "Click to select a library";
            this.llModel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llModel_LinkClicked);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 32);
            this.label2.Name = "label2";
            this.label2.Size = new Size(49, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Shadow:";
            // 
            // llShadow
            // 
            this.llShadow.AutoSize = true;
            this.llShadow.Location = new Point(67, 32);
            this.llShadow.Name = "llShadow";
            this.llShadow.Size = new Size(120, 13);
            this.llShadow.TabIndex = 3;
            this.llShadow.TabStop = true;
            this.llShadow.Text = "Click to select a library";
            this.llShadow.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llShadow_LinkClicked);
            // 
            // lbStatus
            // 
            this.lbStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lbStatus.AutoSize = true;
            this.lbStatus.Location = new Point(12, 64);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new Size(0, 13);
            this.lbStatus.TabIndex = 4;
            // 
            // btnCombine
            // 
            this.btnCombine.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCombine.Location = new Point(197, 79);
            this.btnCombine.Name = "btnCombine";
            this.btnCombine.Size = new Size(75, 23);
            this.btnCombine.TabIndex = 5;
            this.btnCombine.Text = "Combine";
            this.btnCombine.UseVisualStyleBackColor = true;
            this.btnCombine.Click += new EventHandler(this.btnCombine_Click);
            // 
            // TfmCombine
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 114);
            this.Controls.Add(this.btnCombine);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.llShadow);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.llModel);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimumSize = new Size(300, 152);
            this.Name = "TfmCombine";
            this.Text = "Combine Shadow";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
