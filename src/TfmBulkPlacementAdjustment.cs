/*
 * A small dialog that shifts the offsets of every image in an opened library by the X and Y
 * entered, then saves the library to its file at once. Without a library, Apply does nothing and
 * the status label says so.
 */
using MirLibraryManipulator.Functions;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MirLibraryManipulator
{
    public class TfmBulkPlacementAdjustment : Form
    {
        readonly MLibraryV2 _library;

        public TfmBulkPlacementAdjustment(MLibraryV2 library)
        {
            InitializeComponent();
            _library = library;
            if (_library == null)
                lbStatus.Text = "Open a model library first.";
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            if (_library == null)
                return;
            // The designer limits each box to -500 through 500, so the conversion to short always
            // fits.
            short x = Convert.ToInt16(X.Value), y = Convert.ToInt16(Y.Value);
            foreach (MLibraryV2.MImage image in _library.Images)
            {
                // Wraps like the file's short offsets rather than throwing on overflow.
                image.X = (short)(image.X + x);
                image.Y = (short)(image.Y + y);
            }
            // Save rewrites the whole file at once, so each Apply is kept, and pressing Apply
            // twice shifts the images twice.
            _library.Save();
            lbStatus.Text = string.Format("Moved {0} images by ({1}, {2}) and saved.", _library.Images.Count, x, y);
        }

        private IContainer components = null;
        private Label label1;
        private NumericUpDown X;
        private Label label2;
        private NumericUpDown Y;
        private Button btnApply;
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
            this.label1 = new Label();
            this.X = new NumericUpDown();
            this.label2 = new Label();
            this.Y = new NumericUpDown();
            this.btnApply = new Button();
            this.lbStatus = new Label();
            ((ISupportInitialize)(this.X)).BeginInit();
            ((ISupportInitialize)(this.Y)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new Size(17, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "X:";
            // 
            // X
            // 
            this.X.Location = new Point(35, 12);
            this.X.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.X.Minimum = new decimal(new int[] { 500, 0, 0, -2147483648 });
            this.X.Name = "X";
            this.X.Size = new Size(78, 20);
            this.X.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(119, 14);
            this.label2.Name = "label2";
            this.label2.Size = new Size(17, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Y:";
            // 
            // Y
            // 
            this.Y.Location = new Point(142, 12);
            this.Y.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.Y.Minimum = new decimal(new int[] { 500, 0, 0, -2147483648 });
            this.Y.Name = "Y";
            this.Y.Size = new Size(78, 20);
            this.Y.TabIndex = 3;
            // 
            // btnApply
            // 
            this.btnApply.Location = new Point(226, 10);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new Size(75, 23);
            this.btnApply.TabIndex = 4;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            // 
            // lbStatus
            // 
            this.lbStatus.AutoSize = true;
            this.lbStatus.Location = new Point(12, 44);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new Size(0, 13);
            this.lbStatus.TabIndex = 5;
            // 
            // TfmBulkPlacementAdjustment
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(313, 66);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.Y);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.X);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "TfmBulkPlacementAdjustment";
            this.Text = "Library Placement Adjustment";
            ((ISupportInitialize)(this.X)).EndInit();
            ((ISupportInitialize)(this.Y)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
