namespace daldaDex {
	partial class EventModePanel {
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		private void InitializeComponent() {
			DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel1 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
			DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel2 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
			DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement1 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
			DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement2 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
			DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement3 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
			DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement4 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			this.tvcTileLabel = new DevExpress.XtraGrid.Columns.TileViewColumn();
			this.tvcMoveName = new DevExpress.XtraGrid.Columns.TileViewColumn();
			this.tvcPhotosTaken = new DevExpress.XtraGrid.Columns.TileViewColumn();
			this.tvcPhotoVideoProgress = new DevExpress.XtraGrid.Columns.TileViewColumn();
			this.riProgressBar = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
			this.bottomPanel = new DevExpress.XtraEditors.PanelControl();
			this.btnWizard = new DevExpress.XtraEditors.SimpleButton();
			this.btnStartSequencer = new DevExpress.XtraEditors.SimpleButton();
			this.btnPlay = new DevExpress.XtraEditors.SimpleButton();
			this.btnStop = new DevExpress.XtraEditors.SimpleButton();
			this.btnConfigure = new DevExpress.XtraEditors.SimpleButton();
			this.btnGoLive = new DevExpress.XtraEditors.SimpleButton();
			this.btnAddNewTile = new DevExpress.XtraEditors.SimpleButton();
			this.topPanel = new DevExpress.XtraEditors.PanelControl();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.lblElapsedPhotosPercent = new DevExpress.XtraEditors.LabelControl();
			this.lblElapsedPhotosValue = new DevExpress.XtraEditors.LabelControl();
			this.lblTotalPhotosValue = new DevExpress.XtraEditors.LabelControl();
			this.lblElapsedPhotosLabel = new DevExpress.XtraEditors.LabelControl();
			this.lblTotalPhotosLabel = new DevExpress.XtraEditors.LabelControl();
			this.lblElapsedTimeValue = new DevExpress.XtraEditors.LabelControl();
			this.lblTotalTimeValue = new DevExpress.XtraEditors.LabelControl();
			this.lblElapsedTimeLabel = new DevExpress.XtraEditors.LabelControl();
			this.lblTotalTimeLabel = new DevExpress.XtraEditors.LabelControl();
			this.btnMoveRight = new DevExpress.XtraEditors.SimpleButton();
			this.btnMoveLeft = new DevExpress.XtraEditors.SimpleButton();
			this.btnClose = new DevExpress.XtraEditors.SimpleButton();
			this.btnSelectAll = new DevExpress.XtraEditors.SimpleButton();
			this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
			this.btnSelectNone = new DevExpress.XtraEditors.SimpleButton();
			this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
			this.lblEventMode = new DevExpress.XtraEditors.LabelControl();
			this.rightPanel = new DevExpress.XtraEditors.PanelControl();
			this.timeSlider = new DevExpress.XtraEditors.TrackBarControl();
			this.lblTransitionTime = new DevExpress.XtraEditors.LabelControl();
			this.xtraTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.gridControl = new DevExpress.XtraGrid.GridControl();
			this.tileView = new DevExpress.XtraGrid.Views.Tile.TileView();
			this.tvcSelected = new DevExpress.XtraGrid.Columns.TileViewColumn();
			this.tvcEnabled = new DevExpress.XtraGrid.Columns.TileViewColumn();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.tabControl = new DevExpress.XtraTab.XtraTabControl();
			((System.ComponentModel.ISupportInitialize)(this.riProgressBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).BeginInit();
			this.bottomPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.topPanel)).BeginInit();
			this.topPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rightPanel)).BeginInit();
			this.rightPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.timeSlider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timeSlider.Properties)).BeginInit();
			this.xtraTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tileView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// tvcTileLabel
			// 
			this.tvcTileLabel.Caption = "Tile Label";
			this.tvcTileLabel.FieldName = "TileLabel";
			this.tvcTileLabel.Name = "tvcTileLabel";
			this.tvcTileLabel.Visible = true;
			this.tvcTileLabel.VisibleIndex = 0;
			// 
			// tvcMoveName
			// 
			this.tvcMoveName.Caption = "Move Name";
			this.tvcMoveName.FieldName = "MoveNameLabel";
			this.tvcMoveName.Name = "tvcMoveName";
			this.tvcMoveName.Visible = true;
			this.tvcMoveName.VisibleIndex = 3;
			// 
			// tvcPhotosTaken
			// 
			this.tvcPhotosTaken.Caption = "Photos Taken";
			this.tvcPhotosTaken.DisplayFormat.FormatString = "Photos Taken: {0:d}";
			this.tvcPhotosTaken.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.tvcPhotosTaken.FieldName = "PhotosTaken";
			this.tvcPhotosTaken.Name = "tvcPhotosTaken";
			this.tvcPhotosTaken.Visible = true;
			this.tvcPhotosTaken.VisibleIndex = 4;
			// 
			// tvcPhotoVideoProgress
			// 
			this.tvcPhotoVideoProgress.Caption = "Photo/Video Progress";
			this.tvcPhotoVideoProgress.ColumnEdit = this.riProgressBar;
			this.tvcPhotoVideoProgress.FieldName = "PhotoVideoProgress";
			this.tvcPhotoVideoProgress.Name = "tvcPhotoVideoProgress";
			this.tvcPhotoVideoProgress.Visible = true;
			this.tvcPhotoVideoProgress.VisibleIndex = 5;
			// 
			// riProgressBar
			// 
			this.riProgressBar.Name = "riProgressBar";
			this.riProgressBar.ProgressKind = DevExpress.XtraEditors.Controls.ProgressKind.Vertical;
			this.riProgressBar.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
			this.riProgressBar.StartColor = System.Drawing.SystemColors.HighlightText;
			this.riProgressBar.Step = 1;
			// 
			// bottomPanel
			// 
			this.bottomPanel.Controls.Add(this.btnWizard);
			this.bottomPanel.Controls.Add(this.btnStartSequencer);
			this.bottomPanel.Controls.Add(this.btnPlay);
			this.bottomPanel.Controls.Add(this.btnStop);
			this.bottomPanel.Controls.Add(this.btnConfigure);
			this.bottomPanel.Controls.Add(this.btnGoLive);
			this.bottomPanel.Controls.Add(this.btnAddNewTile);
			this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bottomPanel.Location = new System.Drawing.Point(0, 429);
			this.bottomPanel.Name = "bottomPanel";
			this.bottomPanel.Size = new System.Drawing.Size(1052, 46);
			this.bottomPanel.TabIndex = 0;
			// 
			// btnWizard
			// 
			this.btnWizard.Location = new System.Drawing.Point(260, 12);
			this.btnWizard.Name = "btnWizard";
			this.btnWizard.Size = new System.Drawing.Size(120, 23);
			this.btnWizard.TabIndex = 10;
			this.btnWizard.Text = "Tile Wizard";
			this.btnWizard.Visible = false;
			this.btnWizard.Click += new System.EventHandler(this.btnWizardClick);
			// 
			// btnStartSequencer
			// 
			this.btnStartSequencer.AppearanceDisabled.ForeColor = System.Drawing.Color.White;
			this.btnStartSequencer.AppearanceDisabled.Options.UseForeColor = true;
			this.btnStartSequencer.Enabled = false;
			this.btnStartSequencer.Location = new System.Drawing.Point(134, 12);
			this.btnStartSequencer.Name = "btnStartSequencer";
			this.btnStartSequencer.Size = new System.Drawing.Size(120, 23);
			this.btnStartSequencer.TabIndex = 9;
			this.btnStartSequencer.Text = "Start Sequencer";
			this.btnStartSequencer.Click += new System.EventHandler(this.btnStartSequencerClick);
			// 
			// btnPlay
			// 
			this.btnPlay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPlay.Location = new System.Drawing.Point(812, 12);
			this.btnPlay.Name = "btnPlay";
			this.btnPlay.Size = new System.Drawing.Size(75, 23);
			this.btnPlay.TabIndex = 8;
			this.btnPlay.Text = "Play";
			this.btnPlay.Click += new System.EventHandler(this.btnPlayClick);
			// 
			// btnStop
			// 
			this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnStop.Location = new System.Drawing.Point(893, 12);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(75, 23);
			this.btnStop.TabIndex = 4;
			this.btnStop.Text = "Stop";
			this.btnStop.Click += new System.EventHandler(this.btnStopClick);
			// 
			// btnConfigure
			// 
			this.btnConfigure.Location = new System.Drawing.Point(551, 12);
			this.btnConfigure.Name = "btnConfigure";
			this.btnConfigure.Size = new System.Drawing.Size(120, 23);
			this.btnConfigure.TabIndex = 3;
			this.btnConfigure.Text = "Setup Event";
			this.btnConfigure.Click += new System.EventHandler(this.btnConfigureClick);
			// 
			// btnGoLive
			// 
			this.btnGoLive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnGoLive.Location = new System.Drawing.Point(974, 12);
			this.btnGoLive.Name = "btnGoLive";
			this.btnGoLive.Size = new System.Drawing.Size(75, 23);
			this.btnGoLive.TabIndex = 2;
			this.btnGoLive.Text = "Go Live";
			this.btnGoLive.Click += new System.EventHandler(this.btnGoLiveClick);
			// 
			// btnAddNewTile
			// 
			this.btnAddNewTile.Location = new System.Drawing.Point(8, 12);
			this.btnAddNewTile.Name = "btnAddNewTile";
			this.btnAddNewTile.Size = new System.Drawing.Size(120, 23);
			this.btnAddNewTile.TabIndex = 0;
			this.btnAddNewTile.Text = "Add New Tile";
			this.btnAddNewTile.Click += new System.EventHandler(this.btnAddNewTileClick);
			// 
			// topPanel
			// 
			this.topPanel.Controls.Add(this.panelControl1);
			this.topPanel.Controls.Add(this.btnMoveRight);
			this.topPanel.Controls.Add(this.btnMoveLeft);
			this.topPanel.Controls.Add(this.btnClose);
			this.topPanel.Controls.Add(this.btnSelectAll);
			this.topPanel.Controls.Add(this.btnSelect);
			this.topPanel.Controls.Add(this.btnSelectNone);
			this.topPanel.Controls.Add(this.btnDelete);
			this.topPanel.Controls.Add(this.lblEventMode);
			this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.topPanel.Location = new System.Drawing.Point(0, 0);
			this.topPanel.Name = "topPanel";
			this.topPanel.Size = new System.Drawing.Size(1052, 46);
			this.topPanel.TabIndex = 1;
			// 
			// panelControl1
			// 
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.lblElapsedPhotosPercent);
			this.panelControl1.Controls.Add(this.lblElapsedPhotosValue);
			this.panelControl1.Controls.Add(this.lblTotalPhotosValue);
			this.panelControl1.Controls.Add(this.lblElapsedPhotosLabel);
			this.panelControl1.Controls.Add(this.lblTotalPhotosLabel);
			this.panelControl1.Controls.Add(this.lblElapsedTimeValue);
			this.panelControl1.Controls.Add(this.lblTotalTimeValue);
			this.panelControl1.Controls.Add(this.lblElapsedTimeLabel);
			this.panelControl1.Controls.Add(this.lblTotalTimeLabel);
			this.panelControl1.Location = new System.Drawing.Point(0, 2);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(326, 42);
			this.panelControl1.TabIndex = 16;
			// 
			// lblElapsedPhotosPercent
			// 
			this.lblElapsedPhotosPercent.Appearance.Options.UseTextOptions = true;
			this.lblElapsedPhotosPercent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblElapsedPhotosPercent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblElapsedPhotosPercent.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.lblElapsedPhotosPercent.Location = new System.Drawing.Point(278, 4);
			this.lblElapsedPhotosPercent.Name = "lblElapsedPhotosPercent";
			this.lblElapsedPhotosPercent.Size = new System.Drawing.Size(35, 15);
			this.lblElapsedPhotosPercent.TabIndex = 24;
			this.lblElapsedPhotosPercent.Tag = "2";
			this.lblElapsedPhotosPercent.Text = "100%";
			// 
			// lblElapsedPhotosValue
			// 
			this.lblElapsedPhotosValue.Appearance.Options.UseTextOptions = true;
			this.lblElapsedPhotosValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblElapsedPhotosValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblElapsedPhotosValue.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.lblElapsedPhotosValue.Location = new System.Drawing.Point(242, 4);
			this.lblElapsedPhotosValue.Name = "lblElapsedPhotosValue";
			this.lblElapsedPhotosValue.Size = new System.Drawing.Size(30, 15);
			this.lblElapsedPhotosValue.TabIndex = 23;
			this.lblElapsedPhotosValue.Tag = "2";
			this.lblElapsedPhotosValue.Text = "9999";
			// 
			// lblTotalPhotosValue
			// 
			this.lblTotalPhotosValue.Appearance.Options.UseTextOptions = true;
			this.lblTotalPhotosValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblTotalPhotosValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblTotalPhotosValue.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.lblTotalPhotosValue.Location = new System.Drawing.Point(242, 23);
			this.lblTotalPhotosValue.Name = "lblTotalPhotosValue";
			this.lblTotalPhotosValue.Size = new System.Drawing.Size(30, 15);
			this.lblTotalPhotosValue.TabIndex = 22;
			this.lblTotalPhotosValue.Tag = "2";
			this.lblTotalPhotosValue.Text = "9999";
			// 
			// lblElapsedPhotosLabel
			// 
			this.lblElapsedPhotosLabel.Appearance.Options.UseTextOptions = true;
			this.lblElapsedPhotosLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblElapsedPhotosLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblElapsedPhotosLabel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lblElapsedPhotosLabel.Cursor = System.Windows.Forms.Cursors.SizeAll;
			this.lblElapsedPhotosLabel.Location = new System.Drawing.Point(152, 4);
			this.lblElapsedPhotosLabel.Name = "lblElapsedPhotosLabel";
			this.lblElapsedPhotosLabel.Size = new System.Drawing.Size(84, 15);
			this.lblElapsedPhotosLabel.TabIndex = 21;
			this.lblElapsedPhotosLabel.Text = "Photos Taken";
			// 
			// lblTotalPhotosLabel
			// 
			this.lblTotalPhotosLabel.Appearance.Options.UseTextOptions = true;
			this.lblTotalPhotosLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblTotalPhotosLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblTotalPhotosLabel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lblTotalPhotosLabel.Location = new System.Drawing.Point(152, 23);
			this.lblTotalPhotosLabel.Name = "lblTotalPhotosLabel";
			this.lblTotalPhotosLabel.Size = new System.Drawing.Size(84, 15);
			this.lblTotalPhotosLabel.TabIndex = 20;
			this.lblTotalPhotosLabel.Text = "Total Photos";
			// 
			// lblElapsedTimeValue
			// 
			this.lblElapsedTimeValue.Appearance.Options.UseTextOptions = true;
			this.lblElapsedTimeValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblElapsedTimeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblElapsedTimeValue.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.lblElapsedTimeValue.Location = new System.Drawing.Point(84, 4);
			this.lblElapsedTimeValue.Name = "lblElapsedTimeValue";
			this.lblElapsedTimeValue.Size = new System.Drawing.Size(60, 15);
			this.lblElapsedTimeValue.TabIndex = 18;
			this.lblElapsedTimeValue.Tag = "2";
			this.lblElapsedTimeValue.Text = "00:00:00";
			// 
			// lblTotalTimeValue
			// 
			this.lblTotalTimeValue.Appearance.Options.UseTextOptions = true;
			this.lblTotalTimeValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblTotalTimeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblTotalTimeValue.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.lblTotalTimeValue.Location = new System.Drawing.Point(84, 23);
			this.lblTotalTimeValue.Name = "lblTotalTimeValue";
			this.lblTotalTimeValue.Size = new System.Drawing.Size(60, 15);
			this.lblTotalTimeValue.TabIndex = 17;
			this.lblTotalTimeValue.Tag = "2";
			this.lblTotalTimeValue.Text = "00:00:00";
			// 
			// lblElapsedTimeLabel
			// 
			this.lblElapsedTimeLabel.Appearance.Options.UseTextOptions = true;
			this.lblElapsedTimeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblElapsedTimeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblElapsedTimeLabel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lblElapsedTimeLabel.Location = new System.Drawing.Point(8, 4);
			this.lblElapsedTimeLabel.Name = "lblElapsedTimeLabel";
			this.lblElapsedTimeLabel.Size = new System.Drawing.Size(70, 15);
			this.lblElapsedTimeLabel.TabIndex = 16;
			this.lblElapsedTimeLabel.Text = "Time Left";
			this.lblElapsedTimeLabel.UseMnemonic = false;
			// 
			// lblTotalTimeLabel
			// 
			this.lblTotalTimeLabel.Appearance.Options.UseTextOptions = true;
			this.lblTotalTimeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblTotalTimeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblTotalTimeLabel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lblTotalTimeLabel.Location = new System.Drawing.Point(8, 23);
			this.lblTotalTimeLabel.Name = "lblTotalTimeLabel";
			this.lblTotalTimeLabel.Size = new System.Drawing.Size(70, 15);
			this.lblTotalTimeLabel.TabIndex = 15;
			this.lblTotalTimeLabel.Text = "Total Time";
			// 
			// btnMoveRight
			// 
			this.btnMoveRight.ImageOptions.Image = global::daldaDex.Properties.Resources.arrow_blue_right_16;
			this.btnMoveRight.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.btnMoveRight.Location = new System.Drawing.Point(238, 12);
			this.btnMoveRight.Name = "btnMoveRight";
			this.btnMoveRight.Size = new System.Drawing.Size(31, 23);
			this.btnMoveRight.TabIndex = 9;
			this.btnMoveRight.ToolTip = "Move the focused tile one column to the right";
			this.btnMoveRight.Visible = false;
			this.btnMoveRight.Click += new System.EventHandler(this.btnMoveRightClick);
			// 
			// btnMoveLeft
			// 
			this.btnMoveLeft.ImageOptions.Image = global::daldaDex.Properties.Resources.arrow_blue_left_16;
			this.btnMoveLeft.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.btnMoveLeft.Location = new System.Drawing.Point(201, 12);
			this.btnMoveLeft.Name = "btnMoveLeft";
			this.btnMoveLeft.Size = new System.Drawing.Size(31, 23);
			this.btnMoveLeft.TabIndex = 6;
			this.btnMoveLeft.ToolTip = "Move the focused tile one column to the left";
			this.btnMoveLeft.Visible = false;
			this.btnMoveLeft.Click += new System.EventHandler(this.btnMoveLeftClick);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.Location = new System.Drawing.Point(974, 12);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = "Close";
			this.btnClose.ToolTip = "Close Event Manager";
			this.btnClose.Click += new System.EventHandler(this.btnCloseClick);
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelectAll.Location = new System.Drawing.Point(725, 12);
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Size = new System.Drawing.Size(80, 23);
			this.btnSelectAll.TabIndex = 4;
			this.btnSelectAll.Text = "Select All";
			this.btnSelectAll.ToolTip = "Select all tiles";
			this.btnSelectAll.Visible = false;
			this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAllClick);
			// 
			// btnSelect
			// 
			this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelect.Location = new System.Drawing.Point(893, 12);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Size = new System.Drawing.Size(75, 23);
			this.btnSelect.TabIndex = 3;
			this.btnSelect.Text = "Select";
			this.btnSelect.ToolTip = "Toggle selection mode";
			this.btnSelect.Click += new System.EventHandler(this.btnSelectClick);
			// 
			// btnSelectNone
			// 
			this.btnSelectNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelectNone.Location = new System.Drawing.Point(809, 12);
			this.btnSelectNone.Name = "btnSelectNone";
			this.btnSelectNone.Size = new System.Drawing.Size(80, 23);
			this.btnSelectNone.TabIndex = 2;
			this.btnSelectNone.Text = "Select None";
			this.btnSelectNone.ToolTip = "Clear selection on all tiles";
			this.btnSelectNone.Visible = false;
			this.btnSelectNone.Click += new System.EventHandler(this.btnSelectNoneClick);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(3, 12);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(75, 23);
			this.btnDelete.TabIndex = 1;
			this.btnDelete.Text = "Delete";
			this.btnDelete.ToolTip = "Delete selected tiles";
			this.btnDelete.Visible = false;
			this.btnDelete.Click += new System.EventHandler(this.btnDeleteClick);
			// 
			// lblEventMode
			// 
			this.lblEventMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lblEventMode.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
			this.lblEventMode.Appearance.Options.UseFont = true;
			this.lblEventMode.Appearance.Options.UseTextOptions = true;
			this.lblEventMode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.lblEventMode.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.lblEventMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblEventMode.Location = new System.Drawing.Point(432, 14);
			this.lblEventMode.Name = "lblEventMode";
			this.lblEventMode.Size = new System.Drawing.Size(188, 19);
			this.lblEventMode.TabIndex = 0;
			this.lblEventMode.Tag = "5";
			this.lblEventMode.Text = "Event Manager";
			// 
			// rightPanel
			// 
			this.rightPanel.Controls.Add(this.timeSlider);
			this.rightPanel.Controls.Add(this.lblTransitionTime);
			this.rightPanel.Dock = System.Windows.Forms.DockStyle.Right;
			this.rightPanel.Location = new System.Drawing.Point(986, 46);
			this.rightPanel.Name = "rightPanel";
			this.rightPanel.Size = new System.Drawing.Size(66, 383);
			this.rightPanel.TabIndex = 3;
			// 
			// timeSlider
			// 
			this.timeSlider.Dock = System.Windows.Forms.DockStyle.Left;
			this.timeSlider.EditValue = null;
			this.timeSlider.Location = new System.Drawing.Point(2, 2);
			this.timeSlider.Name = "timeSlider";
			this.timeSlider.Properties.AutoSize = false;
			this.timeSlider.Properties.LabelAppearance.ForeColor = System.Drawing.Color.White;
			this.timeSlider.Properties.LabelAppearance.Options.UseForeColor = true;
			this.timeSlider.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.timeSlider.Properties.LabelAppearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
			trackBarLabel1.Label = "30";
			trackBarLabel2.Label = "0";
			trackBarLabel2.Value = 100;
			this.timeSlider.Properties.Labels.AddRange(new DevExpress.XtraEditors.Repository.TrackBarLabel[] {
			trackBarLabel1,
			trackBarLabel2});
			this.timeSlider.Properties.Maximum = 100;
			this.timeSlider.Properties.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.timeSlider.Properties.ShowLabels = true;
			this.timeSlider.Properties.ShowValueToolTip = true;
			this.timeSlider.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
			this.timeSlider.Size = new System.Drawing.Size(41, 379);
			this.timeSlider.TabIndex = 0;
			this.timeSlider.ToolTip = "Transition Time (Seconds)";
			this.timeSlider.BeforeShowValueToolTip += new DevExpress.XtraEditors.TrackBarValueToolTipEventHandler(this.timeSliderBeforeShowValueToolTip);
			this.timeSlider.EditValueChanged += new System.EventHandler(this.timeSliderEditValueChanged);
			// 
			// lblTransitionTime
			// 
			this.lblTransitionTime.Location = new System.Drawing.Point(49, 185);
			this.lblTransitionTime.Name = "lblTransitionTime";
			this.lblTransitionTime.Size = new System.Drawing.Size(12, 13);
			this.lblTransitionTime.TabIndex = 6;
			this.lblTransitionTime.Text = "00";
			// 
			// xtraTabPage
			// 
			this.xtraTabPage.Controls.Add(this.gridControl);
			this.xtraTabPage.Name = "xtraTabPage";
			this.xtraTabPage.ShowCloseButton = DevExpress.Utils.DefaultBoolean.True;
			this.xtraTabPage.Size = new System.Drawing.Size(980, 355);
			this.xtraTabPage.Text = "Event";
			// 
			// gridControl
			// 
			this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl.Location = new System.Drawing.Point(0, 0);
			this.gridControl.MainView = this.tileView;
			this.gridControl.Name = "gridControl";
			this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.riProgressBar});
			this.gridControl.Size = new System.Drawing.Size(980, 355);
			this.gridControl.TabIndex = 2;
			this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.tileView,
			this.gridView1});
			this.gridControl.DragDrop += new System.Windows.Forms.DragEventHandler(this.gridDragDrop);
			this.gridControl.DragOver += new System.Windows.Forms.DragEventHandler(this.gridDragOver);
			this.gridControl.DragLeave += new System.EventHandler(this.gridDragLeave);
			this.gridControl.Paint += new System.Windows.Forms.PaintEventHandler(this.gridPaint);
			this.gridControl.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.gridControlQueryContinueDrag);
			this.gridControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridControlKeyDown);
			this.gridControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tileViewMouseUp);
			// 
			// tileView
			// 
			this.tileView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.tvcTileLabel,
			this.tvcSelected,
			this.tvcEnabled,
			this.tvcMoveName,
			this.tvcPhotosTaken,
			this.tvcPhotoVideoProgress});
			this.tileView.ColumnSet.CheckedColumn = this.tvcSelected;
			this.tileView.ColumnSet.EnabledColumn = this.tvcEnabled;
			this.tileView.GridControl = this.gridControl;
			this.tileView.Name = "tileView";
			this.tileView.OptionsTiles.HorizontalContentAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.tileView.OptionsTiles.ItemSize = new System.Drawing.Size(200, 100);
			this.tileView.OptionsTiles.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.tileView.OptionsTiles.ShowGroupText = false;
			this.tileView.OptionsTiles.VerticalContentAlignment = DevExpress.Utils.VertAlignment.Top;
			tileViewItemElement1.Appearance.Normal.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			tileViewItemElement1.Appearance.Normal.Options.UseFont = true;
			tileViewItemElement1.Column = this.tvcTileLabel;
			tileViewItemElement1.Text = "tvcTileLabel";
			tileViewItemElement1.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
			tileViewItemElement2.Appearance.Normal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			tileViewItemElement2.Appearance.Normal.Options.UseFont = true;
			tileViewItemElement2.Column = this.tvcMoveName;
			tileViewItemElement2.Text = "tvcMoveName";
			tileViewItemElement2.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
			tileViewItemElement3.Column = this.tvcPhotosTaken;
			tileViewItemElement3.Text = "tvcPhotosTaken";
			tileViewItemElement3.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopLeft;
			tileViewItemElement4.Column = this.tvcPhotoVideoProgress;
			tileViewItemElement4.Text = "tvcPhotoVideoProgress";
			tileViewItemElement4.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopRight;
			this.tileView.TileTemplate.Add(tileViewItemElement1);
			this.tileView.TileTemplate.Add(tileViewItemElement2);
			this.tileView.TileTemplate.Add(tileViewItemElement3);
			this.tileView.TileTemplate.Add(tileViewItemElement4);
			this.tileView.ItemClick += new DevExpress.XtraGrid.Views.Tile.TileViewItemClickEventHandler(this.tileViewItemClick);
			this.tileView.ItemRightClick += new DevExpress.XtraGrid.Views.Tile.TileViewItemClickEventHandler(this.tileViewItemRightClick);
			this.tileView.ItemCustomize += new DevExpress.XtraGrid.Views.Tile.TileViewItemCustomizeEventHandler(this.tileViewItemCustomize);
			this.tileView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.tileViewCustomColumnDisplayText);
			this.tileView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tileViewMouseDown);
			this.tileView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tileViewMouseMove);
			// 
			// tvcSelected
			// 
			this.tvcSelected.Caption = "Selected";
			this.tvcSelected.FieldName = "Selected";
			this.tvcSelected.Name = "tvcSelected";
			this.tvcSelected.Visible = true;
			this.tvcSelected.VisibleIndex = 1;
			// 
			// tvcEnabled
			// 
			this.tvcEnabled.Caption = "Enabled";
			this.tvcEnabled.FieldName = "Enabled";
			this.tvcEnabled.Name = "tvcEnabled";
			this.tvcEnabled.Visible = true;
			this.tvcEnabled.VisibleIndex = 2;
			// 
			// gridView1
			// 
			this.gridView1.GridControl = this.gridControl;
			this.gridView1.Name = "gridView1";
			// 
			// tabControl
			// 
			this.tabControl.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InActiveTabPageHeaderAndOnMouseHover;
			this.tabControl.CustomHeaderButtons.AddRange(new DevExpress.XtraTab.Buttons.CustomHeaderButton[] {
			new DevExpress.XtraTab.Buttons.CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines.SpinLeft, "", -1, true, true, editorButtonImageOptions1, serializableAppearanceObject1, "", "0", ((DevExpress.Utils.SuperToolTip)(null))),
			new DevExpress.XtraTab.Buttons.CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines.SpinRight, "", -1, true, true, editorButtonImageOptions2, serializableAppearanceObject2, "", "1", ((DevExpress.Utils.SuperToolTip)(null))),
			new DevExpress.XtraTab.Buttons.CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, editorButtonImageOptions3, serializableAppearanceObject3, "", "2", ((DevExpress.Utils.SuperToolTip)(null)))});
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.HeaderButtons = DevExpress.XtraTab.TabButtons.None;
			this.tabControl.HeaderButtonsShowMode = DevExpress.XtraTab.TabButtonShowMode.Always;
			this.tabControl.Location = new System.Drawing.Point(0, 46);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedTabPage = this.xtraTabPage;
			this.tabControl.Size = new System.Drawing.Size(986, 383);
			this.tabControl.TabIndex = 4;
			this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.xtraTabPage});
			this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControlSelectedPageChanged);
			this.tabControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.tabControlSelectedPageChanging);
			this.tabControl.CloseButtonClick += new System.EventHandler(this.TabControlCloseButtonClick);
			this.tabControl.CustomHeaderButtonClick += new DevExpress.XtraTab.ViewInfo.CustomHeaderButtonEventHandler(this.TabControlCustomHeaderButtonClick);
			this.tabControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabControlMouseDown);
			// 
			// EventModePanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.rightPanel);
			this.Controls.Add(this.bottomPanel);
			this.Controls.Add(this.topPanel);
			this.Name = "EventModePanel";
			this.Size = new System.Drawing.Size(1052, 475);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.gridDragDrop);
			this.DragOver += new System.Windows.Forms.DragEventHandler(this.gridDragOver);
			((System.ComponentModel.ISupportInitialize)(this.riProgressBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).EndInit();
			this.bottomPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.topPanel)).EndInit();
			this.topPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.rightPanel)).EndInit();
			this.rightPanel.ResumeLayout(false);
			this.rightPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.timeSlider.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timeSlider)).EndInit();
			this.xtraTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tileView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraEditors.PanelControl bottomPanel;
		private DevExpress.XtraEditors.PanelControl topPanel;
		private DevExpress.XtraEditors.SimpleButton btnDelete;
		public DevExpress.XtraEditors.LabelControl lblEventMode;
		public DevExpress.XtraEditors.SimpleButton btnSelectAll;
		public DevExpress.XtraEditors.SimpleButton btnSelect;
		public DevExpress.XtraEditors.SimpleButton btnSelectNone;
		private DevExpress.XtraEditors.SimpleButton btnAddNewTile;
		private DevExpress.XtraEditors.SimpleButton btnStop;
		private DevExpress.XtraEditors.SimpleButton btnConfigure;
		private DevExpress.XtraEditors.SimpleButton btnGoLive;
		public DevExpress.XtraEditors.SimpleButton btnClose;
		private DevExpress.XtraEditors.SimpleButton btnPlay;
		private DevExpress.XtraEditors.PanelControl rightPanel;
		private DevExpress.XtraEditors.TrackBarControl timeSlider;
		private DevExpress.XtraEditors.SimpleButton btnMoveRight;
		private DevExpress.XtraEditors.SimpleButton btnMoveLeft;
		private DevExpress.XtraEditors.LabelControl lblTransitionTime;
		private DevExpress.XtraEditors.SimpleButton btnStartSequencer;
		private DevExpress.XtraEditors.SimpleButton btnWizard;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage;
		private DevExpress.XtraGrid.GridControl gridControl;
		private DevExpress.XtraGrid.Views.Tile.TileView tileView;
		private DevExpress.XtraGrid.Columns.TileViewColumn tvcTileLabel;
		private DevExpress.XtraGrid.Columns.TileViewColumn tvcSelected;
		private DevExpress.XtraGrid.Columns.TileViewColumn tvcEnabled;
		private DevExpress.XtraGrid.Columns.TileViewColumn tvcMoveName;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraTab.XtraTabControl tabControl;
		private DevExpress.XtraGrid.Columns.TileViewColumn tvcPhotosTaken;
		private DevExpress.XtraGrid.Columns.TileViewColumn tvcPhotoVideoProgress;
		private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar riProgressBar;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.LabelControl lblElapsedPhotosPercent;
		private DevExpress.XtraEditors.LabelControl lblElapsedPhotosValue;
		private DevExpress.XtraEditors.LabelControl lblTotalPhotosValue;
		private DevExpress.XtraEditors.LabelControl lblElapsedPhotosLabel;
		private DevExpress.XtraEditors.LabelControl lblTotalPhotosLabel;
		private DevExpress.XtraEditors.LabelControl lblElapsedTimeValue;
		private DevExpress.XtraEditors.LabelControl lblTotalTimeValue;
		private DevExpress.XtraEditors.LabelControl lblElapsedTimeLabel;
		private DevExpress.XtraEditors.LabelControl lblTotalTimeLabel;
	}
}
