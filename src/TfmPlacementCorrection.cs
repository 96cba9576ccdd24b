/*
 * Lets a user adjust the drawing offset of one image in an open library and save it. The
 * constructor loads the image's X and Y into two numeric boxes and then sets UpdateXY. From then
 * on, a change in either box writes both offsets into the image, marks the form unsaved and
 * redraws the preview. Save writes the whole library, so offset edits stay in memory until it is
 * pressed.
 */
using MirLibraryManipulator.Functions;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MirLibraryManipulator
{
    public class TfmPlacementCorrection : Form
    {
        readonly MLibraryV2 _library;
        readonly MLibraryV2.MImage _image;
        /// <summary>
        /// Stays false when the library or image is missing, so the boxes then change nothing.
        /// </summary>
        bool UpdateXY;

        public TfmPlacementCorrection(MLibraryV2 library, int index)
        {
            InitializeComponent();
            _library = library;
            if (_library == null)
            {
                lbStatus.Text = "Open a model library first.";
                return;
            }
            _image = _library.GetMImage(index);
            if (_image == null)
            {
                lbStatus.Text = "The library has no image " + index + ".";
                return;
            }
            // Offsets beyond the boxes' range are only clamped for display; UpdateXY is still
            // false, so loading them does not write the clamped values back.
            X.Value = Math.Max(X.Minimum, Math.Min(X.Maximum, _image.X));
            Y.Value = Math.Max(Y.Minimum, Math.Min(Y.Maximum, _image.Y));
            UpdateXY = true;
            UpdatePreview();
        }

        private void UpdatePreview()
        {
            // A new bitmap sized to the PictureBox is drawn on each redraw, so the preview always
            // reflects the current offsets.
            Bitmap preview = new Bitmap(Preview.ClientSize.Width, Preview.ClientSize.Height);
            // The centre stands for the image's origin: an X of -20 draws the image's left edge 20
            // pixels left of the cross.
            int cx = preview.Width / 2, cy = preview.Height / 2;
            using (Graphics g = Graphics.FromImage(preview))
            {
                g.Clear(Color.Black);
                if (_image.Image != null)
                    g.DrawImage(_image.Image, cx + _image.X, cy + _image.Y, _image.Image.Width, _image.Image.Height);
                // The cross is drawn last so the origin stays visible over the image.
                g.DrawLine(Pens.Red, cx - 10, cy, cx + 10, cy);
                g.DrawLine(Pens.Red, cx, cy - 10, cx, cy + 10);
            }
            // The old bitmap is disposed only after Preview holds the new one, so the control
            // never shows a disposed image.
            Image old = Preview.Image;
            Preview.Image = preview;
            if (old != null)
                old.Dispose();
        }

        /// <summary>
        /// Both boxes are wired to this handler, so it writes both offsets together whichever one
        /// changed.
        /// </summary>
        private void X_ValueChanged(object sender, EventArgs e)
        {
            if (!UpdateXY)
                return;
            _image.X = Convert.ToInt16(X.Value);
            _image.Y = Convert.ToInt16(Y.Value);
            lbStatus.Text = "Not saved.";
            UpdatePreview();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (_library == null)
                return;
            // Writes the whole library, including any other in-memory changes to its images.
            _library.Save();
            lbStatus.Text = "Saved.";
        }

        private IContainer components = null;
        private PictureBox Preview;
        private Label label1;
        private NumericUpDown X;
        private Label label2;
        private NumericUpDown Y;
        private Button btnSave;
        private Label lbStatus;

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
            this.label1 = new Label();
            this.X = new NumericUpDown();
            this.label2 = new Label();
            this.Y = new NumericUpDown();
            this.btnSave = new Button();
            this.lbStatus = new Label();
            ((ISupportInitialize)(this.Preview)).BeginInit();
            ((ISupportInitialize)(this.X)).BeginInit();
            ((ISupportInitialize)(this.Y)).BeginInit();
            this.SuspendLayout();
            // 
            // Preview
            // 
            this.Preview.BackColor = Color.Black;
            this.Preview.BorderStyle = BorderStyle.FixedSingle;
            this.Preview.Location = new Point(12, 12);
            this.Preview.Name = "Preview";
            this.Preview.Size = new Size(400, 400);
            this.Preview.TabIndex = 0;
            this.Preview.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 423);
            this.label1.Name = "label1";
            this.label1.Size = new Size(17, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "X:";
            // 
            // X
            // 
            this.X.Location = new Point(35, 421);
            this.X.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.X.Minimum = new decimal(new int[] { 500, 0, 0, -2147483648 });
            this.X.Name = "X";
            this.X.Size = new Size(78, 20);
            this.X.TabIndex = 2;
            this.X.ValueChanged += new EventHandler(this.X_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(119, 423);
            this.label2.Name = "label2";
            this.label2.Size = new Size(17, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Y:";
            // 
            // Y
            // 
            this.Y.Location = new Point(142, 421);
            this.Y.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.Y.Minimum = new decimal(new int[] { 500, 0, 0, -2147483648 });
            this.Y.Name = "Y";
            this.Y.Size = new Size(78, 20);
            this.Y.TabIndex = 4;
            this.Y.ValueChanged += new EventHandler(this.X_ValueChanged);
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(337, 418);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // lbStatus
            // 
            this.lbStatus.AutoSize = true;
            this.lbStatus.Location = new Point(12, 449);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new Size(0, 13);
            this.lbStatus.TabIndex = 6;
            // 
            // TfmPlacementCorrection
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(424, 471);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.Y);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.X);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Preview);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "TfmPlacementCorrection";
            this.Text = "Placement Correction";
            ((ISupportInitialize)(this.Preview)).EndInit();
            ((ISupportInitialize)(this.X)).EndInit();
            ((ISupportInitialize)(this.Y)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
