/*
 * Builds a shadow library that matches a model library image for image. The constructor previews
 * one frame with its generated shadow combined beneath it. The Create button runs
 * GenerateGlow.CreateShadow over every image and saves the results to a new file beside the
 * source, named after it with ".Shadow" appended. Both paths read the same ShadowOpacity setting,
 * so the preview shows what Create will write.
 */
using MirLibraryManipulator.Functions;
using MirLibraryManipulator.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MirLibraryManipulator
{
    public class TfmCreateShadow : Form
    {
        readonly MLibraryV2 _Library;
        readonly GenerateGlow Glow = new GenerateGlow();

        /// <summary>
        /// With no library, only the status text is set and Preview stays empty; Create then
        /// repeats the same check.
        /// </summary>
        public TfmCreateShadow(MLibraryV2 library, int index)
        {
            InitializeComponent();
            _Library = library;
            if (_Library == null)
            {
                lbStatus.Text = "Open a model library first.";
                return;
            }
            try
            {
                MLibraryV2.MImage frame = _Library.GetMImage(index);
                Preview.Image = Glow.Combine(Glow.CreateShadow(frame, Settings.Default.ShadowOpacity), frame).Image;
            }
            catch (Exception)
            {
                // An empty library or a zero-size frame has nothing to preview; Create still works.
            }
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            if (_Library == null)
            {
                lbStatus.Text = "Open a model library first.";
                return;
            }
            // The output sits beside the model library, so "hum.lib" gives "hum.lib.Shadow".
            string path = _Library.FileName + ".Shadow";
            // MLibraryV2 loads an existing file, so a previous output would be appended to.
            File.Delete(path);
            MLibraryV2 shadows = new MLibraryV2(path);
            byte opacity = Settings.Default.ShadowOpacity;
            foreach (MLibraryV2.MImage image in _Library.Images)
            {
                try
                {
                    shadows.Images.Add(Glow.CreateShadow(image, opacity));
                }
                catch (Exception)
                {
                    // A placeholder keeps each shadow at its model image's index.
                    shadows.Images.Add(new MLibraryV2.MImage(new Bitmap(1, 1), true));
                }
            }
            // The saved count equals the model image count, placeholders included, since each
            // iteration adds exactly one entry.
            shadows.Save();
            lbStatus.Text = string.Format("Saved {0} shadows to {1}", shadows.Images.Count, Path.GetFileName(path));
            shadows.Close();
        }

        private IContainer components = null;
        private PictureBox Preview;
        private Label lbStatus;
        private Button btnCreate;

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
            this.Preview = new PictureBox();
            this.lbStatus = new Label();
            this.btnCreate = new Button();
            ((ISupportInitialize)(this.Preview)).BeginInit();
            this.SuspendLayout();
            // 
            // Preview
            // 
            this.Preview.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Preview.BackColor = Color.White;
            this.Preview.BorderStyle = BorderStyle.FixedSingle;
            this.Preview.Location = new Point(12, 12);
            this.Preview.Name = "Preview";
            this.Preview.Size = new Size(260, 200);
            this.Preview.SizeMode = PictureBoxSizeMode.CenterImage;
            this.Preview.TabIndex = 0;
            this.Preview.TabStop = false;
            // 
            // lbStatus
            // 
            this.lbStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lbStatus.AutoSize = true;
            this.lbStatus.Location = new Point(12, 227);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new Size(0, 13);
            this.lbStatus.TabIndex = 1;
            // 
            // btnCreate
            // 
            this.btnCreate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCreate.Location = new Point(197, 222);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new Size(75, 23);
            this.btnCreate.TabIndex = 2;
            this.btnCreate.Text = "Create";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new EventHandler(this.btnCreate_Click);
            // 
            // TfmCreateShadow
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 257);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.Preview);
            this.MinimumSize = new Size(300, 295);
            this.Name = "TfmCreateShadow";
            this.Text = "Create Shadow";
            ((ISupportInitialize)(this.Preview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
