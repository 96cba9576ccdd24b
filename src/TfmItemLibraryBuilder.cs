/*
 * Packs a folder of numbered image files into one library whose image indices match the file
 * numbers. Choosing a folder through the link label stores its path. Build then loads every file
 * whose name without extension parses as a non-negative integer, fills gaps with 1x1 placeholders
 * up to the highest number found, and saves the library next to the folder. Build needs a folder
 * chosen first and reports its outcome only in the status label.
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
    public class TfmItemLibraryBuilder : Form
    {
        FolderSelectDialog FSD = new FolderSelectDialog();
        /// <summary>
        /// Null until a folder is chosen; Build refuses to run while it is null.
        /// </summary>
        string _Folder;

        public TfmItemLibraryBuilder()
        {
            InitializeComponent();
        }

        private void llFolder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (FSD.ShowDialog() != DialogResult.OK)
                return;
            _Folder = FSD.FileName;
            llFolder.Text = _Folder;
        }

        private void btnBuild_Click(object sender, EventArgs e)
        {
            if (_Folder == null)
            {
                lbStatus.Text = "Choose a folder first.";
                return;
            }
            Dictionary<int, Bitmap> images = new Dictionary<int, Bitmap>();
            int last = -1;
            foreach (string file in Directory.GetFiles(_Folder))
            {
                int index;
                // Names such as "7.png" and "007.bmp" both parse to 7; whichever GetFiles returns
                // first is kept and the other is skipped.
                if (!int.TryParse(Path.GetFileNameWithoutExtension(file), out index) || index < 0 || images.ContainsKey(index))
                    continue;
                try
                {
                    images[index] = new Bitmap(file);
                    // Only files that loaded raise last, so a highest number that failed to load
                    // adds no trailing placeholders.
                    last = Math.Max(last, index);
                }
                catch (Exception)
                {
                    // A numbered file that is not an image is ignored like any other file.
                }
            }
            if (last < 0)
            {
                lbStatus.Text = "No numbered images in the folder.";
                return;
            }

            // Trimming a trailing separator keeps the output a sibling of the folder: "C:\Items\"
            // becomes "C:\Items.Lib", not a file inside it.
            string path = _Folder.TrimEnd(Path.DirectorySeparatorChar) + ".Lib";
            // Deleting first means an earlier build of the same folder is replaced rather than
            // loaded and extended.
            File.Delete(path);
            MLibraryV2 library = new MLibraryV2(path);
            // With files 0, 1 and 3, last is 3: indices 0, 1 and 3 get images and 2 gets a
            // placeholder, for four entries.
            for (int i = 0; i <= last; i++)
            {
                Bitmap image;
                if (images.TryGetValue(i, out image))
                {
                    library.AddImage(image, 0, 0);
                    image.Dispose();
                }
                else
                {
                    // A missing number gets a placeholder, so each image's index is its file's name.
                    library.Images.Add(new MLibraryV2.MImage(new Bitmap(1, 1), true));
                }
            }
            library.Save();
            library.Close();
            // The reported count includes placeholders, since it is last + 1.
            lbStatus.Text = string.Format("Built {0} with {1} images.", Path.GetFileName(path), last + 1);
        }

        private IContainer components = null;
        private Label label1;
        private LinkLabel llFolder;
        private Button btnBuild;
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
            this.btnBuild = new Button();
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
            // btnBuild
            // 
            this.btnBuild.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnBuild.Location = new Point(197, 47);
            this.btnBuild.Name = "btnBuild";
            this.btnBuild.Size = new Size(75, 23);
            this.btnBuild.TabIndex = 2;
            this.btnBuild.Text = "Build";
            this.btnBuild.UseVisualStyleBackColor = true;
            this.btnBuild.Click += new EventHandler(this.btnBuild_Click);
            // 
            // lbStatus
            // 
            this.lbStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lbStatus.AutoSize = true;
            this.lbStatus.Location = new Point(12, 52);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new Size(0, 13);
            this.lbStatus.TabIndex = 3;
            // 
            // TfmItemLibraryBuilder
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 82);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.btnBuild);
            this.Controls.Add(this.llFolder);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(500, 120);
            this.MinimumSize = new Size(300, 120);
            this.Name = "TfmItemLibraryBuilder";
            this.Text = "Item Library Builder";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
