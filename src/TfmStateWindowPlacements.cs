/*
 * Loads Stateitem.Lib from a chosen client folder, lists its images in a virtual list, and lets
 * the user set each image's X and Y offset over a state window picture by clicking, dragging,
 * arrow keys or the two number boxes, then save. Picking an item copies its offsets into the
 * boxes. Both boxes share one change handler, which writes the box values back into the selected
 * entry and redraws the preview. The UpdateXY flag keeps that handler from writing while a
 * selection is being loaded.
 */
using MirLibraryManipulator.Controls;
using MirLibraryManipulator.Functions;
using MirLibraryManipulator.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MirLibraryManipulator
{
	public class TfmStateWindowPlacements : Form
    {
        /// <summary>
        /// Maps a list item index to its image's slot in ImageList, so each preview is fetched and
        /// added only once; it is cleared whenever a library is loaded.
        /// </summary>
        readonly Dictionary<int, int> _indexList = new Dictionary<int, int>();
        FolderSelectDialog FSD = new FolderSelectDialog();
        /// <summary>
        /// The base picture is copied once and never drawn on; each preview is drawn onto a fresh
        /// copy of it.
        /// </summary>
        Bitmap stateWindow = new Bitmap(Resources.state);
        MLibraryV2 _library;

        /// <summary>
        /// While false, the next box change is shown but not written into the library.
        /// </summary>
        bool UpdateXY = true;
		public TfmStateWindowPlacements()
		{
			InitializeComponent();
        }

        private void llBrowseForClient_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A cancelled dialog keeps the library loaded, with its unsaved moves.
            if (FSD.ShowDialog() != DialogResult.OK)
                return;
            tbClient.Text = FSD.FileName;
            try
            {
                ImageList.Images.Clear();
                PreviewListView.Items.Clear();
                _indexList.Clear();

                if (_library != null)
                {
                    _library.Close();
                }
                // Any exception from building the path or loading the library ends up in the
                // message box below.
                _library = new MLibraryV2(tbClient.Text + @"\Data\Stateitem.Lib");

                // In virtual mode the list holds no items itself and asks RetrieveVirtualItem for
                // each one as it is shown.
                PreviewListView.VirtualListSize = _library.Images.Count;
                PreviewListView.SelectedIndices.Clear();
                // In virtual mode Items.Count is the virtual size, so this selects the first image
                // when the library has any.
                if (PreviewListView.Items.Count > 0)
                {
                    PreviewListView.Items[0].Selected = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void PreviewListView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            int imageIndex;
            if (_indexList.TryGetValue(e.ItemIndex, out imageIndex)) //already made this image, reference its index in the Listview.Imagelist
            {
                e.Item = new ListViewItem { ImageIndex = imageIndex, Text = e.ItemIndex.ToString() };
                return;
            }

            // A new image takes the next free slot, e.g. with 5 images cached, item 40 is mapped
            // to slot 5.
            imageIndex = ImageList.Images.Count;
            _indexList.Add(e.ItemIndex, imageIndex); //tell it where the next item will be

            ImageList.Images.Add(_library.GetPreview(e.ItemIndex)); //add an image to the imagelist, 
            e.Item = new ListViewItem { ImageIndex = imageIndex, Text = e.ItemIndex.ToString() };
        }

        private void UpdatePreview()
        {
            try
            {
                Bitmap newStateWindow = new Bitmap(stateWindow);

                using (Graphics g = Graphics.FromImage(newStateWindow))
                {
                    g.DrawImage(stateWindow, new Point(0, 0));
                    // The image's X and Y are used directly as pixel coordinates from the top-left
                    // of the state window picture. With no selection, SelectedIndices[0] throws
                    // and the old preview stays.
                    g.DrawImage(_library.Images[PreviewListView.SelectedIndices[0]].Image, new Point(_library.Images[PreviewListView.SelectedIndices[0]].X, _library.Images[PreviewListView.SelectedIndices[0]].Y));
                    // The previous drawing is released; the base bitmap is a separate copy.
                    Preview.BackgroundImage?.Dispose();
                    Preview.BackgroundImage = newStateWindow;
                }
            }
            catch (Exception)
            {

            }
        }

        private void PreviewListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Setting X raises the shared handler before Y is set; without this, the newly
                // selected image would get its own X paired with the previous image's Y.
                UpdateXY = false;
                X.Value = _library.Images[PreviewListView.SelectedIndices[0]].X;
                Y.Value = _library.Images[PreviewListView.SelectedIndices[0]].Y;
            }
            catch
            { }
            // Set again here too, as no change is raised when the new offsets equal the shown ones.
            UpdateXY = true;
            UpdatePreview();
        }

        private void Preview_Click(object sender, EventArgs e)
        {
            // A Click raised by the mouse carries MouseEventArgs, which is where the location
            // comes from.
            Point location = ((MouseEventArgs)e).Location;

            try
            {
                // Centres the image on the point, e.g. a click at (100, 80) with a 40x20 image
                // gives X 80 and Y 70. Each box change writes both offsets, and a value outside
                // the boxes' -500 to 500 range throws and is ignored.
                X.Value = location.X - (_library.Images[PreviewListView.SelectedIndices[0]].Image.Width / 2);
                Y.Value = location.Y - (_library.Images[PreviewListView.SelectedIndices[0]].Image.Height / 2);
            }
            catch
            { }
        }

        private void Preview_MouseMove(object sender, MouseEventArgs e)
        {
            Point location = e.Location;

            // Only a drag with the left button held moves the image.
            if (e.Button == MouseButtons.Left)
            {
                try
                {
                    X.Value = location.X - (_library.Images[PreviewListView.SelectedIndices[0]].Image.Width / 2);
                    Y.Value = location.Y - (_library.Images[PreviewListView.SelectedIndices[0]].Image.Height / 2);
                }
                catch
                { }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (_library == null)
                return;
            _library.Save();

            MessageBox.Show("Saved bro!");
        }

        /// <summary>
        /// Wired to both X and Y, so a change in either box writes both values into the selected
        /// entry.
        /// </summary>
        private void X_ValueChanged(object sender, EventArgs e)
        {
            if (_library != null && PreviewListView.SelectedIndices.Count > 0)
            {
                if (UpdateXY)
                {
                    try
                    {
                        // The boxes are limited to -500 to 500, so the conversion to short cannot
                        // overflow.
                        _library.Images[PreviewListView.SelectedIndices[0]].X = Convert.ToInt16(X.Value);
                        _library.Images[PreviewListView.SelectedIndices[0]].Y = Convert.ToInt16(Y.Value);
                    }
                    catch
                    { }
                }
                else
                {
                    // Consumes the flag set during selection, so the following change writes
                    // again.
                    UpdateXY = true;
                }
            }
            // Runs even when nothing was written, so the preview always follows the boxes.
            UpdatePreview();
        }
        
        /// <summary>
        /// Handles key presses in FocusBox only. KeyData includes modifier keys, so Shift+Up
        /// matches no case, and a step past -500 or 500 throws and is ignored.
        /// </summary>
        private void AlignmentAdjuster(object sender, KeyEventArgs e)
        {
            try
            {
                if (_library != null && PreviewListView.SelectedIndices.Count > 0)
                {
                    switch (e.KeyData)
                    {
                        case Keys.Up:
                            Y.Value -= 1;
                            break;
                        case Keys.Down:
                            Y.Value += 1;
                            break;
                        case Keys.Left:
                            X.Value -= 1;
                            break;
                        case Keys.Right:
                            X.Value += 1;
                            break;
                    }
                }
            }
            catch
            { }
        }

        private IContainer components = null;
        private PictureBox Preview;
        private Label label1;
        private TextBox tbClient;
        private LinkLabel llBrowseForClient;
        private FixedListView PreviewListView;
        private ImageList ImageList;
        private NumericUpDown X;
        private Label label2;
        private Label label3;
        private NumericUpDown Y;
        private Button btnSave;
        private TextBox FocusBox;
        private Label label4;
        private Label label5;

        /// <summary>
        /// Here components holds the ImageList, which is disposed with it.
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
        /// The two number boxes run from -500 to 500 (the set high bit in the Minimum array is the
        /// decimal sign), and Y's ValueChanged is wired to X_ValueChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.Preview = new PictureBox();
            this.label1 = new Label();
            this.tbClient = new TextBox();
            this.llBrowseForClient = new LinkLabel();
            this.ImageList = new ImageList(this.components);
            this.X = new NumericUpDown();
            this.label2 = new Label();
            this.label3 = new Label();
            this.Y = new NumericUpDown();
            this.btnSave = new Button();
            this.FocusBox = new TextBox();
            this.PreviewListView = new FixedListView();
            this.label4 = new Label();
            this.label5 = new Label();
            ((ISupportInitialize)(this.Preview)).BeginInit();
            ((ISupportInitialize)(this.X)).BeginInit();
            ((ISupportInitialize)(this.Y)).BeginInit();
            this.SuspendLayout();
            // 
            // Preview
            // 
            this.Preview.BackColor = Color.Black;
            this.Preview.BackgroundImage = Resources.state;
            this.Preview.BackgroundImageLayout = ImageLayout.Center;
            this.Preview.BorderStyle = BorderStyle.FixedSingle;
            this.Preview.Dock = DockStyle.Left;
            this.Preview.Location = new Point(0, 0);
            this.Preview.Name = "Preview";
            this.Preview.Size = new Size(314, 427);
            this.Preview.TabIndex = 0;
            this.Preview.TabStop = false;
            this.Preview.Click += new EventHandler(this.Preview_Click);
            this.Preview.MouseMove += new MouseEventHandler(this.Preview_MouseMove);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(317, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(36, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Client:";
            // 
            // tbClient
            // 
            this.tbClient.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbClient.Location = new Point(362, 6);
            this.tbClient.Name = "tbClient";
            this.tbClient.ReadOnly = true;
            this.tbClient.Size = new Size(448, 20);
            this.tbClient.TabIndex = 2;
            // 
            // llBrowseForClient
            // 
            this.llBrowseForClient.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.llBrowseForClient.AutoSize = true;
            this.llBrowseForClient.Location = new Point(816, 9);
            this.llBrowseForClient.Name = "llBrowseForClient";
            this.llBrowseForClient.Size = new Size(16, 13);
            this.llBrowseForClient.TabIndex = 3;
            this.llBrowseForClient.TabStop = true;
            this.llBrowseForClient.Text = "...";
            this.llBrowseForClient.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llBrowseForClient_LinkClicked);
            // 
            // ImageList
            // 
            this.ImageList.ColorDepth = ColorDepth.Depth32Bit;
            this.ImageList.ImageSize = new Size(48, 48);
            this.ImageList.TransparentColor = Color.Transparent;
            // 
            // X
            // 
            this.X.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.X.Location = new Point(343, 395);
            this.X.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.X.Minimum = new decimal(new int[] { 500, 0, 0, -2147483648 });
            this.X.Name = "X";
            this.X.Size = new Size(78, 20);
            this.X.TabIndex = 5;
            this.X.ValueChanged += new EventHandler(this.X_ValueChanged);
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(320, 397);
            this.label2.Name = "label2";
            this.label2.Size = new Size(17, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "X:";
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(427, 397);
            this.label3.Name = "label3";
            this.label3.Size = new Size(17, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Y:";
            // 
            // Y
            // 
            this.Y.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Y.Location = new Point(450, 395);
            this.Y.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.Y.Minimum = new decimal(new int[] { 500, 0, 0, -2147483648 });
            this.Y.Name = "Y";
            this.Y.Size = new Size(78, 20);
            this.Y.TabIndex = 7;
            this.Y.ValueChanged += new EventHandler(this.X_ValueChanged);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.Location = new Point(752, 389);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(80, 29);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // FocusBox
            // 
            this.FocusBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.FocusBox.BackColor = Color.Black;
            this.FocusBox.BorderStyle = BorderStyle.FixedSingle;
            this.FocusBox.Location = new Point(534, 395);
            this.FocusBox.MaxLength = 0;
            this.FocusBox.Name = "FocusBox";
            this.FocusBox.Size = new Size(32, 20);
            this.FocusBox.TabIndex = 10;
            this.FocusBox.KeyDown += new KeyEventHandler(this.AlignmentAdjuster);
            // 
            // PreviewListView
            // 
            this.PreviewListView.Activation = ItemActivation.OneClick;
            this.PreviewListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.PreviewListView.LargeImageList = this.ImageList;
            this.PreviewListView.Location = new Point(320, 32);
            this.PreviewListView.Name = "PreviewListView";
            this.PreviewListView.Size = new Size(512, 351);
            this.PreviewListView.TabIndex = 4;
            this.PreviewListView.UseCompatibleStateImageBehavior = false;
            this.PreviewListView.VirtualMode = true;
            this.PreviewListView.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(this.PreviewListView_RetrieveVirtualItem);
            this.PreviewListView.SelectedIndexChanged += new EventHandler(this.PreviewListView_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Enabled = false;
            this.label4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(572, 391);
            this.label4.Name = "label4";
            this.label4.Size = new Size(157, 26);
            this.label4.TabIndex = 11;
            this.label4.Text = "<--\r\n(Click in here to use arrow keys)";
            // 
            // label5
            // 
            this.label5.BackColor = Color.Black;
            this.label5.ForeColor = Color.White;
            this.label5.Location = new Point(1, 2);
            this.label5.Name = "label5";
            this.label5.Size = new Size(311, 21);
            this.label5.TabIndex = 12;
            this.label5.Text = "Click image to select placements, drag to move.";
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // TfmStateWindowPlacements
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(844, 427);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.FocusBox);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Y);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.X);
            this.Controls.Add(this.PreviewListView);
            this.Controls.Add(this.llBrowseForClient);
            this.Controls.Add(this.tbClient);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Preview);
            this.DoubleBuffered = true;
            this.MinimumSize = new Size(860, 465);
            this.Name = "TfmStateWindowPlacements";
            this.Text = "State Window Placement";
            ((ISupportInitialize)(this.Preview)).EndInit();
            ((ISupportInitialize)(this.X)).EndInit();
            ((ISupportInitialize)(this.Y)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
