/*
 * Converts the files in one chosen folder, without its subfolders, to the format picked in the
 * combo box, writing each copy next to its source with the new extension. Files that already have
 * that extension are skipped. Files that fail to load or save are passed over silently, and the
 * status label counts only the copies written.
 */
using MirLibraryManipulator.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace MirLibraryManipulator
{
    public class TfmConvertImageFormats : Form
    {
        // In the order of the cbFormat items; each item's lower-cased name is its extension.
        static readonly ImageFormat[] Formats = { ImageFormat.Png, ImageFormat.Bmp, ImageFormat.Jpeg, ImageFormat.Gif };
        FolderSelectDialog FSD = new FolderSelectDialog();
        string _Folder;

        public TfmConvertImageFormats()
        {
            InitializeComponent();
            // Index 0 is PNG, so the form opens with a format chosen, and Formats and the
            // extension always have a selection to match.
            cbFormat.SelectedIndex = 0;
        }

        private void llFolder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (FSD.ShowDialog() != DialogResult.OK)
                return;
            _Folder = FSD.FileName;
            llFolder.Text = _Folder;
        }

        private void btnConvert_Click(object sender, EventArgs e)
        {
            if (_Folder == null)
            {
                lbStatus.Text = "Choose a folder first.";
                return;
            }
            // For example, "JPEG" gives ".jpeg", so ".jpg" files are not skipped and each gets a
            // ".jpeg" copy.
            string extension = "." + cbFormat.Text.ToLowerInvariant();
            int converted = 0;
            // GetFiles lists only the folder's top level, so files in subfolders are not
            // converted.
            foreach (string file in Directory.GetFiles(_Folder))
            {
                if (string.Equals(Path.GetExtension(file), extension, StringComparison.OrdinalIgnoreCase))
                    continue;
                try
                {
                    // Saved from a 32-bit copy: libgdiplus writes broken BMPs from paletted (e.g. GIF) images.
                    using (Image image = Image.FromFile(file))
                    using (Bitmap bitmap = new Bitmap(image))
                        bitmap.Save(Path.ChangeExtension(file, extension), Formats[cbFormat.SelectedIndex]);
                    // The count goes up only after Save returns without throwing.
                    converted++;
                }
                catch (Exception)
                {
                    // Not an image (or not writable in this format): left as it is.
                }
            }
            // Skipped files and failed files both go uncounted, so the total can be lower than the
            // number of files in the folder.
            lbStatus.Text = string.Format("Converted {0} images.", converted);
        }

        private IContainer components = null;
        private Label label1;
        private LinkLabel llFolder;
        private Label label2;
        private ComboBox cbFormat;
        private Button btnConvert;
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
            this.llFolder = new LinkLabel();
            this.label2 = new Label();
            this.cbFormat = new ComboBox();
            this.btnConvert = new Button();
            this.lbStatus = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(39, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Folder:";
            // 
            // llFolder
            // 
            this.llFolder.AutoSize = true;
            this.llFolder.Location = new Point(57, 9);
            this.llFolder.Name = "llFolder";
            this.llFolder.Size = new Size(125, 13);
            this.llFolder.TabIndex = 1;
            this.llFolder.TabStop = true;
            this.llFolder.Text = "Click to select a directory";
            this.llFolder.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llFolder_LinkClicked);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 40);
            this.label2.Name = "label2";
            this.label2.Size = new Size(42, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Format:";
            // 
            // cbFormat
            // 
            this.cbFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFormat.FormattingEnabled = true;
            this.cbFormat.Items.AddRange(new object[] { "PNG", "BMP", "JPEG", "GIF" });
            this.cbFormat.Location = new Point(60, 37);
            this.cbFormat.Name = "cbFormat";
            this.cbFormat.Size = new Size(80, 21);
            this.cbFormat.TabIndex = 3;
            // 
            // btnConvert
            // 
            this.btnConvert.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnConvert.Location = new Point(197, 77);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new Size(75, 23);
            this.btnConvert.TabIndex = 4;
            this.btnConvert.Text = "Convert";
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Click += new EventHandler(this.btnConvert_Click);
            // 
            // lbStatus
            // 
            this.lbStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lbStatus.AutoSize = true;
            this.lbStatus.Location = new Point(12, 82);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new Size(0, 13);
            this.lbStatus.TabIndex = 5;
            // 
            // TfmConvertImageFormats
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 112);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.btnConvert);
            this.Controls.Add(this.cbFormat);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.llFolder);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(500, 150);
            this.MinimumSize = new Size(300, 150);
            this.Name = "TfmConvertImageFormats";
            this.Text = "Convert Image Formats";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
