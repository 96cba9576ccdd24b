namespace MirLibraryManipulator
{
    partial class TfmMain
    {
        private System.ComponentModel.IContainer components = null;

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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.converyLibraryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shadowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.combineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.combineToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.createCombineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mir2StleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.woOOLStyleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.glowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.convertToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.wZLLibToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.weMadeTextureLibraryWTLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.weMadeZippedLibraryWZLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mirImageLibraryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.crystalLibraryLIBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.marbleImaeLibraryMILToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zirconImageLibraryZILToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zentaurXImageLibraryPILToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tikkysMirLibraryTMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.imageFormatsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.mir3Mir2PlayerLibsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colourToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitAlphaColourChannelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.placementCorrectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.libraryPlacementAdjustmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trimTransparencyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detailPaneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundPaneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stateWindowPlacementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optimizeLibrariesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemLibraryBuilderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.btnPreviousFrame = new System.Windows.Forms.ToolStripButton();
            this.lbFrame = new System.Windows.Forms.ToolStripLabel();
            this.btnNextFrame = new System.Windows.Forms.ToolStripButton();
            this.lbFile = new System.Windows.Forms.Label();
            this.lbShadow = new System.Windows.Forms.Label();
            this.lbGlow = new System.Windows.Forms.Label();
            this.llFile = new System.Windows.Forms.LinkLabel();
            this.llShadow = new System.Windows.Forms.LinkLabel();
            this.llGlow = new System.Windows.Forms.LinkLabel();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.CustomBG = new System.Windows.Forms.LinkLabel();
            this.panelBG = new System.Windows.Forms.Panel();
            this.BGStyle3 = new System.Windows.Forms.PictureBox();
            this.BGStyle2 = new System.Windows.Forms.PictureBox();
            this.BGStyle1 = new System.Windows.Forms.PictureBox();
            this.PreviewImage = new System.Windows.Forms.PictureBox();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panelInfo.SuspendLayout();
            this.panelBG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BGStyle3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BGStyle2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BGStyle1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PreviewImage)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.shadowToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.glowToolStripMenuItem,
            this.convertToolStripMenuItem1,
            this.modifyToolStripMenuItem,
            this.imageToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(721, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.toolStripMenuItem1,
            this.converyLibraryToolStripMenuItem,
            this.toolStripMenuItem4,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.openToolStripMenuItem.Text = "Open Model Library";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(176, 6);
            // 
            // converyLibraryToolStripMenuItem
            // 
            this.converyLibraryToolStripMenuItem.Name = "converyLibraryToolStripMenuItem";
            this.converyLibraryToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.converyLibraryToolStripMenuItem.Text = "Convert Library";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(176, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            // 
            // shadowToolStripMenuItem
            // 
            this.shadowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createToolStripMenuItem,
            this.convertToolStripMenuItem,
            this.combineToolStripMenuItem,
            this.toolStripMenuItem2,
            this.removeToolStripMenuItem});
            this.shadowToolStripMenuItem.Name = "shadowToolStripMenuItem";
            this.shadowToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.shadowToolStripMenuItem.Text = "Shadow";
            // 
            // createToolStripMenuItem
            // 
            this.createToolStripMenuItem.Name = "createToolStripMenuItem";
            this.createToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.createToolStripMenuItem.Text = "Create";
            this.createToolStripMenuItem.Click += new System.EventHandler(this.createToolStripMenuItem_Click);
            // 
            // convertToolStripMenuItem
            // 
            this.convertToolStripMenuItem.Name = "convertToolStripMenuItem";
            this.convertToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.convertToolStripMenuItem.Text = "Convert";
            this.convertToolStripMenuItem.Click += new System.EventHandler(this.convertToolStripMenuItem_Click);
            // 
            // combineToolStripMenuItem
            // 
            this.combineToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.combineToolStripMenuItem1,
            this.createCombineToolStripMenuItem});
            this.combineToolStripMenuItem.Name = "combineToolStripMenuItem";
            this.combineToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.combineToolStripMenuItem.Text = "Combine";
            // 
            // combineToolStripMenuItem1
            // 
            this.combineToolStripMenuItem1.Name = "combineToolStripMenuItem1";
            this.combineToolStripMenuItem1.Size = new System.Drawing.Size(173, 22);
            this.combineToolStripMenuItem1.Text = "Combine";
            this.combineToolStripMenuItem1.Click += new System.EventHandler(this.combineToolStripMenuItem1_Click);
            // 
            // createCombineToolStripMenuItem
            // 
            this.createCombineToolStripMenuItem.Name = "createCombineToolStripMenuItem";
            this.createCombineToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.createCombineToolStripMenuItem.Text = "Create && Combine";
            this.createCombineToolStripMenuItem.Click += new System.EventHandler(this.createCombineToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(120, 6);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mir2StleToolStripMenuItem,
            this.woOOLStyleToolStripMenuItem});
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.removeToolStripMenuItem.Text = "Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // mir2StleToolStripMenuItem
            // 
            this.mir2StleToolStripMenuItem.Name = "mir2StleToolStripMenuItem";
            this.mir2StleToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.mir2StleToolStripMenuItem.Text = "Mir 2 Style";
            // 
            // woOOLStyleToolStripMenuItem
            // 
            this.woOOLStyleToolStripMenuItem.Name = "woOOLStyleToolStripMenuItem";
            this.woOOLStyleToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.woOOLStyleToolStripMenuItem.Text = "WoOOL Style";
            this.woOOLStyleToolStripMenuItem.Click += new System.EventHandler(this.woOOLStyleToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.aboutToolStripMenuItem.Text = "About";
            // 
            // glowToolStripMenuItem
            // 
            this.glowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createToolStripMenuItem1});
            this.glowToolStripMenuItem.Name = "glowToolStripMenuItem";
            this.glowToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.glowToolStripMenuItem.Text = "Glow";
            // 
            // createToolStripMenuItem1
            // 
            this.createToolStripMenuItem1.Name = "createToolStripMenuItem1";
            this.createToolStripMenuItem1.Size = new System.Drawing.Size(108, 22);
            this.createToolStripMenuItem1.Text = "Create";
            this.createToolStripMenuItem1.Click += new System.EventHandler(this.createToolStripMenuItem1_Click);
            // 
            // convertToolStripMenuItem1
            // 
            this.convertToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wZLLibToolStripMenuItem,
            this.weMadeTextureLibraryWTLToolStripMenuItem,
            this.weMadeZippedLibraryWZLToolStripMenuItem,
            this.mirImageLibraryToolStripMenuItem,
            this.crystalLibraryLIBToolStripMenuItem,
            this.marbleImaeLibraryMILToolStripMenuItem,
            this.zirconImageLibraryZILToolStripMenuItem,
            this.zentaurXImageLibraryPILToolStripMenuItem,
            this.tikkysMirLibraryTMLToolStripMenuItem,
            this.toolStripMenuItem5,
            this.imageFormatsToolStripMenuItem,
            this.toolStripMenuItem6,
            this.mir3Mir2PlayerLibsToolStripMenuItem});
            this.convertToolStripMenuItem1.Name = "convertToolStripMenuItem1";
            this.convertToolStripMenuItem1.Size = new System.Drawing.Size(61, 20);
            this.convertToolStripMenuItem1.Text = "Convert";
            // 
            // wZLLibToolStripMenuItem
            // 
            this.wZLLibToolStripMenuItem.Name = "wZLLibToolStripMenuItem";
            this.wZLLibToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.wZLLibToolStripMenuItem.Text = "WeMade Image Library (*.WIL)";
            // 
            // weMadeTextureLibraryWTLToolStripMenuItem
            // 
            this.weMadeTextureLibraryWTLToolStripMenuItem.Name = "weMadeTextureLibraryWTLToolStripMenuItem";
            this.weMadeTextureLibraryWTLToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.weMadeTextureLibraryWTLToolStripMenuItem.Text = "WeMade Texture Library (*.WTL)";
            // 
            // weMadeZippedLibraryWZLToolStripMenuItem
            // 
            this.weMadeZippedLibraryWZLToolStripMenuItem.Name = "weMadeZippedLibraryWZLToolStripMenuItem";
            this.weMadeZippedLibraryWZLToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.weMadeZippedLibraryWZLToolStripMenuItem.Text = "WeMade Zipped Library (*.WZL)";
            // 
            // mirImageLibraryToolStripMenuItem
            // 
            this.mirImageLibraryToolStripMenuItem.Name = "mirImageLibraryToolStripMenuItem";
            this.mirImageLibraryToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.mirImageLibraryToolStripMenuItem.Text = "Mir Image Zip (*.MIZ)";
            // 
            // crystalLibraryLIBToolStripMenuItem
            // 
            this.crystalLibraryLIBToolStripMenuItem.Name = "crystalLibraryLIBToolStripMenuItem";
            this.crystalLibraryLIBToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.crystalLibraryLIBToolStripMenuItem.Text = "Crystal Library (*.LIB)";
            // 
            // marbleImaeLibraryMILToolStripMenuItem
            // 
            this.marbleImaeLibraryMILToolStripMenuItem.Name = "marbleImaeLibraryMILToolStripMenuItem";
            this.marbleImaeLibraryMILToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.marbleImaeLibraryMILToolStripMenuItem.Text = "Marble Imae Library (*.MIL)";
            // 
            // zirconImageLibraryZILToolStripMenuItem
            // 
            this.zirconImageLibraryZILToolStripMenuItem.Name = "zirconImageLibraryZILToolStripMenuItem";
            this.zirconImageLibraryZILToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.zirconImageLibraryZILToolStripMenuItem.Text = "Zircon Image Library (*.ZIL)";
            // 
            // zentaurXImageLibraryPILToolStripMenuItem
            // 
            this.zentaurXImageLibraryPILToolStripMenuItem.Name = "zentaurXImageLibraryPILToolStripMenuItem";
            this.zentaurXImageLibraryPILToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.zentaurXImageLibraryPILToolStripMenuItem.Text = "ZentaurX Image Library (*.PIL)";
            // 
            // tikkysMirLibraryTMLToolStripMenuItem
            // 
            this.tikkysMirLibraryTMLToolStripMenuItem.Name = "tikkysMirLibraryTMLToolStripMenuItem";
            this.tikkysMirLibraryTMLToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.tikkysMirLibraryTMLToolStripMenuItem.Text = "Tikky's Mir Library (*.TML)";
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(240, 6);
            // 
            // imageFormatsToolStripMenuItem
            // 
            this.imageFormatsToolStripMenuItem.Name = "imageFormatsToolStripMenuItem";
            this.imageFormatsToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.imageFormatsToolStripMenuItem.Text = "Image Formats";
            this.imageFormatsToolStripMenuItem.Click += new System.EventHandler(this.imageFormatsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(240, 6);
            // 
            // mir3Mir2PlayerLibsToolStripMenuItem
            // 
            this.mir3Mir2PlayerLibsToolStripMenuItem.Name = "mir3Mir2PlayerLibsToolStripMenuItem";
            this.mir3Mir2PlayerLibsToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.mir3Mir2PlayerLibsToolStripMenuItem.Text = "Mir 3 -> Mir 2 Player Libs";
            this.mir3Mir2PlayerLibsToolStripMenuItem.Click += new System.EventHandler(this.mir3Mir2PlayerLibsToolStripMenuItem_Click);
            // 
            // modifyToolStripMenuItem
            // 
            this.modifyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.colourToolStripMenuItem});
            this.modifyToolStripMenuItem.Name = "modifyToolStripMenuItem";
            this.modifyToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.modifyToolStripMenuItem.Text = "Modify";
            // 
            // colourToolStripMenuItem
            // 
            this.colourToolStripMenuItem.Name = "colourToolStripMenuItem";
            this.colourToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.colourToolStripMenuItem.Text = "Colour";
            this.colourToolStripMenuItem.Click += new System.EventHandler(this.colourToolStripMenuItem_Click);
            // 
            // imageToolStripMenuItem
            // 
            this.imageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.splitAlphaColourChannelsToolStripMenuItem,
            this.placementCorrectionToolStripMenuItem,
            this.libraryPlacementAdjustmentToolStripMenuItem,
            this.trimTransparencyToolStripMenuItem});
            this.imageToolStripMenuItem.Name = "imageToolStripMenuItem";
            this.imageToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.imageToolStripMenuItem.Text = "Image";
            // 
            // splitAlphaColourChannelsToolStripMenuItem
            // 
            this.splitAlphaColourChannelsToolStripMenuItem.Name = "splitAlphaColourChannelsToolStripMenuItem";
            this.splitAlphaColourChannelsToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.splitAlphaColourChannelsToolStripMenuItem.Text = "Split Alpha / Colour Channels";
            this.splitAlphaColourChannelsToolStripMenuItem.Click += new System.EventHandler(this.splitAlphaColourChannelsToolStripMenuItem_Click);
            // 
            // placementCorrectionToolStripMenuItem
            // 
            this.placementCorrectionToolStripMenuItem.Name = "placementCorrectionToolStripMenuItem";
            this.placementCorrectionToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.placementCorrectionToolStripMenuItem.Text = "Placement Correction";
            this.placementCorrectionToolStripMenuItem.Click += new System.EventHandler(this.placementCorrectionToolStripMenuItem_Click);
            // 
            // libraryPlacementAdjustmentToolStripMenuItem
            // 
            this.libraryPlacementAdjustmentToolStripMenuItem.Name = "libraryPlacementAdjustmentToolStripMenuItem";
            this.libraryPlacementAdjustmentToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.libraryPlacementAdjustmentToolStripMenuItem.Text = "Library Placement Adjustment";
            this.libraryPlacementAdjustmentToolStripMenuItem.Click += new System.EventHandler(this.libraryPlacementAdjustmentToolStripMenuItem_Click);
            // 
            // trimTransparencyToolStripMenuItem
            // 
            this.trimTransparencyToolStripMenuItem.Name = "trimTransparencyToolStripMenuItem";
            this.trimTransparencyToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.trimTransparencyToolStripMenuItem.Text = "Trim Transparency";
            this.trimTransparencyToolStripMenuItem.Click += new System.EventHandler(this.trimTransparencyToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.detailPaneToolStripMenuItem,
            this.backgroundPaneToolStripMenuItem,
            this.toolStripMenuItem3,
            this.settingsToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // detailPaneToolStripMenuItem
            // 
            this.detailPaneToolStripMenuItem.Checked = true;
            this.detailPaneToolStripMenuItem.CheckOnClick = true;
            this.detailPaneToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.detailPaneToolStripMenuItem.Name = "detailPaneToolStripMenuItem";
            this.detailPaneToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.detailPaneToolStripMenuItem.Text = "Details Pane";
            this.detailPaneToolStripMenuItem.Click += new System.EventHandler(this.detailPaneToolStripMenuItem_Click);
            // 
            // backgroundPaneToolStripMenuItem
            // 
            this.backgroundPaneToolStripMenuItem.Checked = true;
            this.backgroundPaneToolStripMenuItem.CheckOnClick = true;
            this.backgroundPaneToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.backgroundPaneToolStripMenuItem.Name = "backgroundPaneToolStripMenuItem";
            this.backgroundPaneToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.backgroundPaneToolStripMenuItem.Text = "Background Pane";
            this.backgroundPaneToolStripMenuItem.Click += new System.EventHandler(this.backgroundPaneToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(164, 6);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stateWindowPlacementsToolStripMenuItem,
            this.optimizeLibrariesToolStripMenuItem,
            this.itemLibraryBuilderToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // stateWindowPlacementsToolStripMenuItem
            // 
            this.stateWindowPlacementsToolStripMenuItem.Name = "stateWindowPlacementsToolStripMenuItem";
            this.stateWindowPlacementsToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.stateWindowPlacementsToolStripMenuItem.Text = "State Window Placements";
            this.stateWindowPlacementsToolStripMenuItem.Click += new System.EventHandler(this.stateWindowPlacementsToolStripMenuItem_Click);
            // 
            // optimizeLibrariesToolStripMenuItem
            // 
            this.optimizeLibrariesToolStripMenuItem.Name = "optimizeLibrariesToolStripMenuItem";
            this.optimizeLibrariesToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.optimizeLibrariesToolStripMenuItem.Text = "Optimize Libraries";
            this.optimizeLibrariesToolStripMenuItem.Click += new System.EventHandler(this.optimizeLibrariesToolStripMenuItem_Click);
            // 
            // itemLibraryBuilderToolStripMenuItem
            // 
            this.itemLibraryBuilderToolStripMenuItem.Name = "itemLibraryBuilderToolStripMenuItem";
            this.itemLibraryBuilderToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.itemLibraryBuilderToolStripMenuItem.Text = "Item Library Builder";
            this.itemLibraryBuilderToolStripMenuItem.Click += new System.EventHandler(this.itemLibraryBuilderToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.btnPreviousFrame,
            this.lbFrame,
            this.btnNextFrame});
            this.toolStrip1.Location = new System.Drawing.Point(0, 425);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(721, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(43, 22);
            this.toolStripLabel2.Text = "Frame:";
            // 
            // btnPreviousFrame
            // 
            this.btnPreviousFrame.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPreviousFrame.Image = global::MirLibraryManipulator.Properties.Resources.back;
            this.btnPreviousFrame.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPreviousFrame.Name = "btnPreviousFrame";
            this.btnPreviousFrame.Size = new System.Drawing.Size(23, 22);
            this.btnPreviousFrame.Text = "Back";
            this.btnPreviousFrame.Click += new System.EventHandler(this.FrameNavigate);
            // 
            // lbFrame
            // 
            this.lbFrame.Name = "lbFrame";
            this.lbFrame.Size = new System.Drawing.Size(30, 22);
            this.lbFrame.Text = "0 / 0";
            // 
            // btnNextFrame
            // 
            this.btnNextFrame.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNextFrame.Image = global::MirLibraryManipulator.Properties.Resources.next;
            this.btnNextFrame.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNextFrame.Name = "btnNextFrame";
            this.btnNextFrame.Size = new System.Drawing.Size(23, 22);
            this.btnNextFrame.Text = "Next";
            this.btnNextFrame.Click += new System.EventHandler(this.FrameNavigate);
            // 
            // lbFile
            // 
            this.lbFile.AutoSize = true;
            this.lbFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFile.Location = new System.Drawing.Point(3, 3);
            this.lbFile.Name = "lbFile";
            this.lbFile.Size = new System.Drawing.Size(34, 12);
            this.lbFile.TabIndex = 0;
            this.lbFile.Text = "Model:";
            // 
            // lbShadow
            // 
            this.lbShadow.AutoSize = true;
            this.lbShadow.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbShadow.Location = new System.Drawing.Point(3, 15);
            this.lbShadow.Name = "lbShadow";
            this.lbShadow.Size = new System.Drawing.Size(42, 12);
            this.lbShadow.TabIndex = 1;
            this.lbShadow.Text = "Shadow:";
            // 
            // lbGlow
            // 
            this.lbGlow.AutoSize = true;
            this.lbGlow.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbGlow.Location = new System.Drawing.Point(3, 27);
            this.lbGlow.Name = "lbGlow";
            this.lbGlow.Size = new System.Drawing.Size(30, 12);
            this.lbGlow.TabIndex = 4;
            this.lbGlow.Text = "Glow:";
            // 
            // llFile
            // 
            this.llFile.AutoSize = true;
            this.llFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llFile.Location = new System.Drawing.Point(35, 3);
            this.llFile.Name = "llFile";
            this.llFile.Size = new System.Drawing.Size(27, 12);
            this.llFile.TabIndex = 5;
            this.llFile.TabStop = true;
            this.llFile.Tag = "Model";
            this.llFile.Text = "None";
            this.llFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClick);
            // 
            // llShadow
            // 
            this.llShadow.AutoSize = true;
            this.llShadow.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llShadow.Location = new System.Drawing.Point(43, 15);
            this.llShadow.Name = "llShadow";
            this.llShadow.Size = new System.Drawing.Size(27, 12);
            this.llShadow.TabIndex = 6;
            this.llShadow.TabStop = true;
            this.llShadow.Tag = "Shadow";
            this.llShadow.Text = "None";
            this.llShadow.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClick);
            // 
            // llGlow
            // 
            this.llGlow.AutoSize = true;
            this.llGlow.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llGlow.Location = new System.Drawing.Point(31, 27);
            this.llGlow.Name = "llGlow";
            this.llGlow.Size = new System.Drawing.Size(27, 12);
            this.llGlow.TabIndex = 7;
            this.llGlow.TabStop = true;
            this.llGlow.Tag = "Glow";
            this.llGlow.Text = "None";
            this.llGlow.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClick);
            // 
            // panelInfo
            // 
            this.panelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelInfo.Controls.Add(this.llGlow);
            this.panelInfo.Controls.Add(this.llShadow);
            this.panelInfo.Controls.Add(this.llFile);
            this.panelInfo.Controls.Add(this.lbGlow);
            this.panelInfo.Controls.Add(this.lbShadow);
            this.panelInfo.Controls.Add(this.lbFile);
            this.panelInfo.Location = new System.Drawing.Point(603, 27);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new System.Drawing.Size(115, 44);
            this.panelInfo.TabIndex = 3;
            // 
            // CustomBG
            // 
            this.CustomBG.AutoSize = true;
            this.CustomBG.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CustomBG.Location = new System.Drawing.Point(60, 4);
            this.CustomBG.Name = "CustomBG";
            this.CustomBG.Size = new System.Drawing.Size(50, 12);
            this.CustomBG.TabIndex = 3;
            this.CustomBG.TabStop = true;
            this.CustomBG.Text = "Custom >>";
            // 
            // panelBG
            // 
            this.panelBG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBG.Controls.Add(this.CustomBG);
            this.panelBG.Controls.Add(this.BGStyle3);
            this.panelBG.Controls.Add(this.BGStyle2);
            this.panelBG.Controls.Add(this.BGStyle1);
            this.panelBG.Location = new System.Drawing.Point(603, 397);
            this.panelBG.Name = "panelBG";
            this.panelBG.Size = new System.Drawing.Size(115, 24);
            this.panelBG.TabIndex = 4;
            // 
            // BGStyle3
            // 
            this.BGStyle3.BackColor = System.Drawing.Color.White;
            this.BGStyle3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BGStyle3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BGStyle3.Location = new System.Drawing.Point(37, 3);
            this.BGStyle3.Name = "BGStyle3";
            this.BGStyle3.Size = new System.Drawing.Size(16, 16);
            this.BGStyle3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.BGStyle3.TabIndex = 2;
            this.BGStyle3.TabStop = false;
            this.BGStyle3.Tag = "White";
            this.BGStyle3.Click += new System.EventHandler(this.BGStyleButtonClick);
            // 
            // BGStyle2
            // 
            this.BGStyle2.BackColor = System.Drawing.Color.Black;
            this.BGStyle2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BGStyle2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BGStyle2.Location = new System.Drawing.Point(20, 3);
            this.BGStyle2.Name = "BGStyle2";
            this.BGStyle2.Size = new System.Drawing.Size(16, 16);
            this.BGStyle2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.BGStyle2.TabIndex = 1;
            this.BGStyle2.TabStop = false;
            this.BGStyle2.Tag = "Black";
            this.BGStyle2.Click += new System.EventHandler(this.BGStyleButtonClick);
            // 
            // BGStyle1
            // 
            this.BGStyle1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BGStyle1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BGStyle1.Image = global::MirLibraryManipulator.Properties.Resources.BG_Tile;
            this.BGStyle1.Location = new System.Drawing.Point(3, 3);
            this.BGStyle1.Name = "BGStyle1";
            this.BGStyle1.Size = new System.Drawing.Size(16, 16);
            this.BGStyle1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.BGStyle1.TabIndex = 0;
            this.BGStyle1.TabStop = false;
            this.BGStyle1.Tag = "Tile";
            this.BGStyle1.Click += new System.EventHandler(this.BGStyleButtonClick);
            // 
            // PreviewImage
            // 
            this.PreviewImage.BackgroundImage = global::MirLibraryManipulator.Properties.Resources.BG_Tile;
            this.PreviewImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PreviewImage.Location = new System.Drawing.Point(0, 24);
            this.PreviewImage.Name = "PreviewImage";
            this.PreviewImage.Size = new System.Drawing.Size(721, 401);
            this.PreviewImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PreviewImage.TabIndex = 1;
            this.PreviewImage.TabStop = false;
            // 
            // TfmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(721, 450);
            this.Controls.Add(this.panelBG);
            this.Controls.Add(this.panelInfo);
            this.Controls.Add(this.PreviewImage);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "TfmMain";
            this.Text = "Mir Library Manipulator v3 Libs";
            this.Load += new System.EventHandler(this.TfmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panelInfo.ResumeLayout(false);
            this.panelInfo.PerformLayout();
            this.panelBG.ResumeLayout(false);
            this.panelBG.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BGStyle3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BGStyle2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BGStyle1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PreviewImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem shadowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convertToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel lbFrame;
        private System.Windows.Forms.ToolStripButton btnPreviousFrame;
        private System.Windows.Forms.ToolStripButton btnNextFrame;
        private System.Windows.Forms.ToolStripMenuItem combineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem combineToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem createCombineToolStripMenuItem;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem detailPaneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backgroundPaneToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem glowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mir2StleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem woOOLStyleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem splitAlphaColourChannelsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem placementCorrectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem libraryPlacementAdjustmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modifyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem colourToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem trimTransparencyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem converyLibraryToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem convertToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem wZLLibToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem weMadeTextureLibraryWTLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem weMadeZippedLibraryWZLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mirImageLibraryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem crystalLibraryLIBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem marbleImaeLibraryMILToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zirconImageLibraryZILToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zentaurXImageLibraryPILToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tikkysMirLibraryTMLToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem imageFormatsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stateWindowPlacementsToolStripMenuItem;
        private System.Windows.Forms.PictureBox PreviewImage;
        private System.Windows.Forms.Label lbFile;
        private System.Windows.Forms.Label lbShadow;
        private System.Windows.Forms.Label lbGlow;
        private System.Windows.Forms.LinkLabel llFile;
        private System.Windows.Forms.LinkLabel llShadow;
        private System.Windows.Forms.LinkLabel llGlow;
        private System.Windows.Forms.Panel panelInfo;
        private System.Windows.Forms.PictureBox BGStyle1;
        private System.Windows.Forms.PictureBox BGStyle2;
        private System.Windows.Forms.PictureBox BGStyle3;
        private System.Windows.Forms.LinkLabel CustomBG;
        private System.Windows.Forms.Panel panelBG;
        private System.Windows.Forms.ToolStripMenuItem optimizeLibrariesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem itemLibraryBuilderToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem mir3Mir2PlayerLibsToolStripMenuItem;
    }
}
