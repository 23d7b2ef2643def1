namespace daldaDex
{
    partial class MultiLapsePhotoSortForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.ceRenameFiles = new DevExpress.XtraEditors.CheckEdit();
            this.beOutputFolder = new DevExpress.XtraEditors.ButtonEdit();
            this.teFolder3Name = new DevExpress.XtraEditors.TextEdit();
            this.teFolder2Name = new DevExpress.XtraEditors.TextEdit();
            this.teFolder1Name = new DevExpress.XtraEditors.TextEdit();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnSort = new DevExpress.XtraEditors.SimpleButton();
            this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.lblProgressText = new DevExpress.XtraEditors.LabelControl();
            this.lblTotalPhotos = new DevExpress.XtraEditors.LabelControl();
            this.rgFolderCount = new DevExpress.XtraEditors.RadioGroup();
            this.beInputFolder = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgInputFolder = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciProgressText = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcgOutputFolders = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgFolderCount = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTotalPhotos = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgFolder2Name = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgFolder3Name = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgFolder1Name = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcgOutputFolder = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgOutputFiles = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgRenameFiles = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciProgressBar = new DevExpress.XtraLayout.LayoutControlItem();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceRenameFiles.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beOutputFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFolder3Name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFolder2Name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFolder1Name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgFolderCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beInputFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgInputFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProgressText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgOutputFolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFolderCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTotalPhotos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFolder2Name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFolder3Name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFolder1Name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgOutputFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgOutputFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgRenameFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProgressBar)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.ceRenameFiles);
            this.layoutControl.Controls.Add(this.beOutputFolder);
            this.layoutControl.Controls.Add(this.teFolder3Name);
            this.layoutControl.Controls.Add(this.teFolder2Name);
            this.layoutControl.Controls.Add(this.teFolder1Name);
            this.layoutControl.Controls.Add(this.btnClose);
            this.layoutControl.Controls.Add(this.btnSort);
            this.layoutControl.Controls.Add(this.progressBar);
            this.layoutControl.Controls.Add(this.lblProgressText);
            this.layoutControl.Controls.Add(this.lblTotalPhotos);
            this.layoutControl.Controls.Add(this.rgFolderCount);
            this.layoutControl.Controls.Add(this.beInputFolder);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1010, 138, 450, 400);
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new System.Drawing.Size(660, 376);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // ceRenameFiles
            // 
            this.ceRenameFiles.Location = new System.Drawing.Point(24, 241);
            this.ceRenameFiles.Name = "ceRenameFiles";
            this.ceRenameFiles.Properties.Caption = "Rename Files Sequentially (IMG_0001, IMG_0002, ...)";
            this.ceRenameFiles.Size = new System.Drawing.Size(612, 19);
            this.ceRenameFiles.StyleController = this.layoutControl;
            this.ceRenameFiles.TabIndex = 18;
            // 
            // beOutputFolder
            // 
            this.beOutputFolder.Location = new System.Drawing.Point(127, 103);
            this.beOutputFolder.Name = "beOutputFolder";
            this.beOutputFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beOutputFolder.Properties.NullValuePrompt = "Click the button to the right to choose the folder in which the sorted photos shou" +
                "ld be placed";
            this.beOutputFolder.Properties.NullValuePromptShowForEmptyValue = true;
            this.beOutputFolder.Properties.ShowNullValuePromptWhenFocused = true;
            this.beOutputFolder.Size = new System.Drawing.Size(509, 20);
            this.beOutputFolder.StyleController = this.layoutControl;
            this.beOutputFolder.TabIndex = 17;
            this.beOutputFolder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beOutputFolderButtonClick);
            // 
            // teFolder3Name
            // 
            this.teFolder3Name.Location = new System.Drawing.Point(127, 175);
            this.teFolder3Name.Name = "teFolder3Name";
            this.teFolder3Name.Size = new System.Drawing.Size(151, 20);
            this.teFolder3Name.StyleController = this.layoutControl;
            this.teFolder3Name.TabIndex = 13;
            // 
            // teFolder2Name
            // 
            this.teFolder2Name.Location = new System.Drawing.Point(127, 151);
            this.teFolder2Name.Name = "teFolder2Name";
            this.teFolder2Name.Size = new System.Drawing.Size(151, 20);
            this.teFolder2Name.StyleController = this.layoutControl;
            this.teFolder2Name.TabIndex = 12;
            // 
            // teFolder1Name
            // 
            this.teFolder1Name.Location = new System.Drawing.Point(127, 127);
            this.teFolder1Name.Name = "teFolder1Name";
            this.teFolder1Name.Size = new System.Drawing.Size(151, 20);
            this.teFolder1Name.StyleController = this.layoutControl;
            this.teFolder1Name.TabIndex = 11;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(332, 341);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(116, 22);
            this.btnClose.StyleController = this.layoutControl;
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnCloseClick);
            // 
            // btnSort
            // 
            this.btnSort.Location = new System.Drawing.Point(212, 341);
            this.btnSort.Name = "btnSort";
            this.btnSort.Size = new System.Drawing.Size(116, 22);
            this.btnSort.StyleController = this.layoutControl;
            this.btnSort.TabIndex = 9;
            this.btnSort.Text = "Sort";
            this.btnSort.Click += new System.EventHandler(this.btnSortClick);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 286);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(636, 14);
            this.progressBar.StyleController = this.layoutControl;
            this.progressBar.TabIndex = 8;
            // 
            // lblProgressText
            // 
            this.lblProgressText.Appearance.Options.UseTextOptions = true;
            this.lblProgressText.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblProgressText.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblProgressText.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblProgressText.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblProgressText.Location = new System.Drawing.Point(22, 314);
            this.lblProgressText.Name = "lblProgressText";
            this.lblProgressText.Size = new System.Drawing.Size(615, 13);
            this.lblProgressText.StyleController = this.layoutControl;
            this.lblProgressText.TabIndex = 7;
            this.lblProgressText.Text = "labelControl2";
            // 
            // lblTotalPhotos
            // 
            this.lblTotalPhotos.Location = new System.Drawing.Point(256, 76);
            this.lblTotalPhotos.Name = "lblTotalPhotos";
            this.lblTotalPhotos.Size = new System.Drawing.Size(380, 23);
            this.lblTotalPhotos.StyleController = this.layoutControl;
            this.lblTotalPhotos.TabIndex = 6;
            this.lblTotalPhotos.Text = "100 Total Photos";
            // 
            // rgFolderCount
            // 
            this.rgFolderCount.Location = new System.Drawing.Point(127, 76);
            this.rgFolderCount.Name = "rgFolderCount";
            this.rgFolderCount.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Two"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Three")});
            this.rgFolderCount.Size = new System.Drawing.Size(123, 23);
            this.rgFolderCount.StyleController = this.layoutControl;
            this.rgFolderCount.TabIndex = 5;
            this.rgFolderCount.SelectedIndexChanged += new System.EventHandler(this.rgFolderCountSelectedIndexChanged);
            // 
            // beInputFolder
            // 
            this.beInputFolder.EditValue = "";
            this.beInputFolder.Location = new System.Drawing.Point(74, 12);
            this.beInputFolder.Name = "beInputFolder";
            this.beInputFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beInputFolder.Properties.NullValuePrompt = "Click the button to the right to choose the folder containing your photos";
            this.beInputFolder.Properties.NullValuePromptShowForEmptyValue = true;
            this.beInputFolder.Properties.ShowNullValuePromptWhenFocused = true;
            this.beInputFolder.Size = new System.Drawing.Size(574, 20);
            this.beInputFolder.StyleController = this.layoutControl;
            this.beInputFolder.TabIndex = 4;
            this.beInputFolder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beInputFolderButtonClick);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgInputFolder,
            this.lciProgressText,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.emptySpaceItem2,
            this.emptySpaceItem3,
            this.emptySpaceItem4,
            this.lcgOutputFolders,
            this.lcgOutputFiles,
            this.lciProgressBar});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(660, 376);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lcgInputFolder
            // 
            this.lcgInputFolder.Control = this.beInputFolder;
            this.lcgInputFolder.Location = new System.Drawing.Point(0, 0);
            this.lcgInputFolder.Name = "lcgInputFolder";
            this.lcgInputFolder.Size = new System.Drawing.Size(640, 24);
            this.lcgInputFolder.Text = "Input Folder";
            this.lcgInputFolder.TextSize = new System.Drawing.Size(59, 13);
            // 
            // lciProgressText
            // 
            this.lciProgressText.Control = this.lblProgressText;
            this.lciProgressText.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lciProgressText.Location = new System.Drawing.Point(0, 292);
            this.lciProgressText.MaxSize = new System.Drawing.Size(619, 27);
            this.lciProgressText.MinSize = new System.Drawing.Size(619, 27);
            this.lciProgressText.Name = "lciProgressText";
            this.lciProgressText.Size = new System.Drawing.Size(640, 27);
            this.lciProgressText.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciProgressText.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            this.lciProgressText.TextSize = new System.Drawing.Size(0, 0);
            this.lciProgressText.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.btnSort;
            this.layoutControlItem6.Location = new System.Drawing.Point(200, 319);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(120, 36);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(120, 36);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(120, 37);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.btnClose;
            this.layoutControlItem7.Location = new System.Drawing.Point(320, 319);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(120, 36);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(120, 36);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(120, 37);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 24);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(619, 10);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(619, 10);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(640, 10);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 319);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(200, 37);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(440, 319);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(200, 37);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcgOutputFolders
            // 
            this.lcgOutputFolders.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgFolderCount,
            this.lciTotalPhotos,
            this.lcgFolder2Name,
            this.lcgFolder3Name,
            this.lcgFolder1Name,
            this.emptySpaceItem5,
            this.lcgOutputFolder});
            this.lcgOutputFolders.Location = new System.Drawing.Point(0, 34);
            this.lcgOutputFolders.Name = "lcgOutputFolders";
            this.lcgOutputFolders.Size = new System.Drawing.Size(640, 165);
            this.lcgOutputFolders.Text = "Output Folders";
            // 
            // lcgFolderCount
            // 
            this.lcgFolderCount.Control = this.rgFolderCount;
            this.lcgFolderCount.Location = new System.Drawing.Point(0, 0);
            this.lcgFolderCount.MaxSize = new System.Drawing.Size(230, 27);
            this.lcgFolderCount.MinSize = new System.Drawing.Size(230, 27);
            this.lcgFolderCount.Name = "lcgFolderCount";
            this.lcgFolderCount.Size = new System.Drawing.Size(230, 27);
            this.lcgFolderCount.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcgFolderCount.Text = "Folder Count";
            this.lcgFolderCount.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lcgFolderCount.TextSize = new System.Drawing.Size(100, 13);
            this.lcgFolderCount.TextToControlDistance = 3;
            // 
            // lciTotalPhotos
            // 
            this.lciTotalPhotos.Control = this.lblTotalPhotos;
            this.lciTotalPhotos.Location = new System.Drawing.Point(230, 0);
            this.lciTotalPhotos.MinSize = new System.Drawing.Size(85, 17);
            this.lciTotalPhotos.Name = "lciTotalPhotos";
            this.lciTotalPhotos.Size = new System.Drawing.Size(386, 27);
            this.lciTotalPhotos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciTotalPhotos.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 0);
            this.lciTotalPhotos.TextSize = new System.Drawing.Size(0, 0);
            this.lciTotalPhotos.TextVisible = false;
            // 
            // lcgFolder2Name
            // 
            this.lcgFolder2Name.Control = this.teFolder2Name;
            this.lcgFolder2Name.Location = new System.Drawing.Point(0, 75);
            this.lcgFolder2Name.Name = "lcgFolder2Name";
            this.lcgFolder2Name.Size = new System.Drawing.Size(258, 24);
            this.lcgFolder2Name.Text = "Folder 2 Name";
            this.lcgFolder2Name.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lcgFolder2Name.TextSize = new System.Drawing.Size(100, 13);
            this.lcgFolder2Name.TextToControlDistance = 3;
            // 
            // lcgFolder3Name
            // 
            this.lcgFolder3Name.Control = this.teFolder3Name;
            this.lcgFolder3Name.Location = new System.Drawing.Point(0, 99);
            this.lcgFolder3Name.Name = "lcgFolder3Name";
            this.lcgFolder3Name.Size = new System.Drawing.Size(258, 24);
            this.lcgFolder3Name.Text = "Folder 3 Name";
            this.lcgFolder3Name.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lcgFolder3Name.TextSize = new System.Drawing.Size(100, 13);
            this.lcgFolder3Name.TextToControlDistance = 3;
            // 
            // lcgFolder1Name
            // 
            this.lcgFolder1Name.Control = this.teFolder1Name;
            this.lcgFolder1Name.Location = new System.Drawing.Point(0, 51);
            this.lcgFolder1Name.Name = "lcgFolder1Name";
            this.lcgFolder1Name.Size = new System.Drawing.Size(258, 24);
            this.lcgFolder1Name.Text = "Folder 1 Name";
            this.lcgFolder1Name.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lcgFolder1Name.TextSize = new System.Drawing.Size(100, 13);
            this.lcgFolder1Name.TextToControlDistance = 3;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(258, 51);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(358, 72);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcgOutputFolder
            // 
            this.lcgOutputFolder.Control = this.beOutputFolder;
            this.lcgOutputFolder.Location = new System.Drawing.Point(0, 27);
            this.lcgOutputFolder.Name = "lcgOutputFolder";
            this.lcgOutputFolder.Size = new System.Drawing.Size(616, 24);
            this.lcgOutputFolder.Text = "Base Folder";
            this.lcgOutputFolder.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lcgOutputFolder.TextSize = new System.Drawing.Size(100, 13);
            this.lcgOutputFolder.TextToControlDistance = 3;
            // 
            // lcgOutputFiles
            // 
            this.lcgOutputFiles.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgRenameFiles});
            this.lcgOutputFiles.Location = new System.Drawing.Point(0, 199);
            this.lcgOutputFiles.Name = "lcgOutputFiles";
            this.lcgOutputFiles.Size = new System.Drawing.Size(640, 65);
            this.lcgOutputFiles.Text = "Output Files";
            // 
            // lcgRenameFiles
            // 
            this.lcgRenameFiles.Control = this.ceRenameFiles;
            this.lcgRenameFiles.Location = new System.Drawing.Point(0, 0);
            this.lcgRenameFiles.Name = "lcgRenameFiles";
            this.lcgRenameFiles.Size = new System.Drawing.Size(616, 23);
            this.lcgRenameFiles.TextSize = new System.Drawing.Size(0, 0);
            this.lcgRenameFiles.TextVisible = false;
            // 
            // lciProgressBar
            // 
            this.lciProgressBar.Control = this.progressBar;
            this.lciProgressBar.Location = new System.Drawing.Point(0, 264);
            this.lciProgressBar.MaxSize = new System.Drawing.Size(640, 28);
            this.lciProgressBar.MinSize = new System.Drawing.Size(640, 28);
            this.lciProgressBar.Name = "lciProgressBar";
            this.lciProgressBar.Size = new System.Drawing.Size(640, 28);
            this.lciProgressBar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciProgressBar.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            this.lciProgressBar.TextSize = new System.Drawing.Size(0, 0);
            this.lciProgressBar.TextVisible = false;
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.ShowNewFolderButton = false;
            // 
            // MultiLapsePhotoSortForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 376);
            this.Controls.Add(this.layoutControl);
            this.Name = "MultiLapsePhotoSortForm";
            this.Text = "Sort MultiLapse Photos";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceRenameFiles.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beOutputFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFolder3Name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFolder2Name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teFolder1Name.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgFolderCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beInputFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgInputFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProgressText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgOutputFolders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFolderCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTotalPhotos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFolder2Name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFolder3Name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFolder1Name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgOutputFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgOutputFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgRenameFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProgressBar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnSort;
        private DevExpress.XtraEditors.ProgressBarControl progressBar;
        private DevExpress.XtraEditors.LabelControl lblProgressText;
        private DevExpress.XtraEditors.LabelControl lblTotalPhotos;
        private DevExpress.XtraEditors.RadioGroup rgFolderCount;
        private DevExpress.XtraEditors.ButtonEdit beInputFolder;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lcgInputFolder;
        private DevExpress.XtraLayout.LayoutControlItem lcgFolderCount;
        private DevExpress.XtraLayout.LayoutControlItem lciProgressText;
        private DevExpress.XtraLayout.LayoutControlItem lciProgressBar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem lciTotalPhotos;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private DevExpress.XtraEditors.TextEdit teFolder3Name;
        private DevExpress.XtraEditors.TextEdit teFolder2Name;
        private DevExpress.XtraEditors.TextEdit teFolder1Name;
        private DevExpress.XtraLayout.LayoutControlGroup lcgOutputFolders;
        private DevExpress.XtraLayout.LayoutControlItem lcgFolder2Name;
        private DevExpress.XtraLayout.LayoutControlItem lcgFolder3Name;
        private DevExpress.XtraLayout.LayoutControlItem lcgFolder1Name;
        private DevExpress.XtraEditors.ButtonEdit beOutputFolder;
        private DevExpress.XtraLayout.LayoutControlItem lcgOutputFolder;
        private DevExpress.XtraEditors.CheckEdit ceRenameFiles;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.LayoutControlGroup lcgOutputFiles;
        private DevExpress.XtraLayout.LayoutControlItem lcgRenameFiles;
    }
}
