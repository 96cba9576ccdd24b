/*
 * A small fixed-size dialog for one stored setting. The constructor loads the saved shadow opacity
 * into a number box capped at 255, and Save writes the value back, persists the settings and
 * closes the form.
 */
using MirLibraryManipulator.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MirLibraryManipulator
{
    public class TfmSettings : Form
    {
        public TfmSettings()
        {
            InitializeComponent();
            ShadowOpacity.Value = Settings.Default.ShadowOpacity;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The byte cast stays in range because the designer sets the box's Maximum to 255 and
            // NumericUpDown's default Minimum is 0.
            Settings.Default.ShadowOpacity = (byte)ShadowOpacity.Value;
            Settings.Default.Save();
            Close();
        }

        private IContainer components = null;
        private Label label1;
        private NumericUpDown ShadowOpacity;
        private Button btnSave;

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
            this.ShadowOpacity = new NumericUpDown();
            this.btnSave = new Button();
            ((ISupportInitialize)(this.ShadowOpacity)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new Size(85, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Shadow opacity:";
            // 
            // ShadowOpacity
            // 
            this.ShadowOpacity.Location = new Point(103, 12);
            this.ShadowOpacity.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.ShadowOpacity.Name = "ShadowOpacity";
            this.ShadowOpacity.Size = new Size(78, 20);
            this.ShadowOpacity.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.Location = new Point(197, 46);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // TfmSettings
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 81);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.ShadowOpacity);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TfmSettings";
            this.Text = "Settings";
            ((ISupportInitialize)(this.ShadowOpacity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
