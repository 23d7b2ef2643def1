namespace daldaDex
{
	partial class EventSetupForm2
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose( );
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent( )
		{
			this.EventSetupLayoutControl = new DevExpress.XtraLayout.LayoutControl( );
			this.tseDefaultDelay = new DevExpress.XtraEditors.TimeSpanEdit( );
			this.lblAutoConfiguration = new DevExpress.XtraEditors.LabelControl( );
			this.btnDefaults = new DevExpress.XtraEditors.SimpleButton( );
			this.btnClose = new DevExpress.XtraEditors.SimpleButton( );
			this.teEventName = new DevExpress.XtraEditors.TextEdit( );
			this.btnExportEvent = new DevExpress.XtraEditors.SimpleButton( );
			this.lblExportEvent = new DevExpress.XtraEditors.LabelControl( );
			this.btnImportEvent = new DevExpress.XtraEditors.SimpleButton( );
			this.lblImportEvent = new DevExpress.XtraEditors.LabelControl( );
			this.gcDMXChannelNames = new DevExpress.XtraGrid.GridControl( );
			this.gvDMXChannelNames = new DevExpress.XtraGrid.Views.Grid.GridView( );
			this.gcDMXChannel = new DevExpress.XtraGrid.Columns.GridColumn( );
			this.seDMXChannel = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit( );
			this.gcChannelName = new DevExpress.XtraGrid.Columns.GridColumn( );
			this.seDampingSeconds = new DevExpress.XtraEditors.SpinEdit( );
			this.seMaxSpeed = new DevExpress.XtraEditors.SpinEdit( );
			this.rgTurntableMotor = new DevExpress.XtraEditors.RadioGroup( );
			this.ceReverseDirection = new DevExpress.XtraEditors.CheckEdit( );
			this.seMaxTransitionTime = new DevExpress.XtraEditors.SpinEdit( );
			this.seMinTransitionTime = new DevExpress.XtraEditors.SpinEdit( );
			this.cePhotoModeEnabled = new DevExpress.XtraEditors.CheckEdit( );
			this.sePhotoModePhotos = new DevExpress.XtraEditors.SpinEdit( );
			this.tsePhotoModeExposure = new DevExpress.XtraEditors.TimeSpanEdit( );
			this.ceRepeatContinuously = new DevExpress.XtraEditors.CheckEdit( );
			this.ceVideoModeEnabled = new DevExpress.XtraEditors.CheckEdit( );
			this.seVideoModeTurntableSpeed = new DevExpress.XtraEditors.SpinEdit( );
			this.seVideoModeTurntableRotations = new DevExpress.XtraEditors.SpinEdit( );
			this.ceDMXControlEnabled = new DevExpress.XtraEditors.CheckEdit( );
			this.ceTriggerCameraEnabled = new DevExpress.XtraEditors.CheckEdit( );
			this.btnAutoConfigure = new DevExpress.XtraEditors.SimpleButton( );
			this.ceSelectEvent = new DevExpress.XtraEditors.ComboBoxEdit( );
			this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup( );
			this.tabbedControlGroup = new DevExpress.XtraLayout.TabbedControlGroup( );
			this.layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup( );
			this.lcgPhotoMode = new DevExpress.XtraLayout.LayoutControlGroup( );
			this.lciPhotoModeEnabled = new DevExpress.XtraLayout.LayoutControlItem( );
			this.lciPhotoModePhotos = new DevExpress.XtraLayout.LayoutControlItem( );
			this.lciPhotoModeExposure = new DevExpress.XtraLayout.LayoutControlItem( );
			this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem( );
			this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem( );
			this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup( );
			this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem( );
			this.lcgVideoMode = new DevExpress.XtraLayout.LayoutControlGroup( );
			this.lciVideoModeEnabled = new DevExpress.XtraLayout.LayoutControlItem( );
			this.lciVideoModeTurntableSpeed = new DevExpress.XtraLayout.LayoutControlItem( );
			this.lciVideoModeTurntableRotations = new DevExpress.XtraLayout.LayoutControlItem( );
			this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem( );
			this.gcTransitionTimeitem = new DevExpress.XtraLayout.LayoutControlGroup( );
			this.seMaxTransitionTimeitem = new DevExpress.XtraLayout.LayoutControlItem( );
			this.seMinTransitionTimeitem = new DevExpress.XtraLayout.LayoutControlItem( );
			this.lcgSequencer = new DevExpress.XtraLayout.LayoutControlGroup( );
			this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem( );
			this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem( );
			this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem( );
			this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup( );
			this.lciEventName = new DevExpress.XtraLayout.LayoutControlItem( );
			this.lcgAutoConfiguration = new DevExpress.XtraLayout.LayoutControlGroup( );
			this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem( );
			this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem( );
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem( );
			this.layoutControlGroup10 = new DevExpress.XtraLayout.LayoutControlGroup( );
			this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup( );
			this.lciDMXChannelNames = new DevExpress.XtraLayout.LayoutControlItem( );
			this.layoutControlGroup9 = new DevExpress.XtraLayout.LayoutControlGroup( );
			this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup( );
			this.lciMaxSpeed = new DevExpress.XtraLayout.LayoutControlItem( );
			this.seDampingSecondsitem = new DevExpress.XtraLayout.LayoutControlItem( );
			this.lcgTurntableMotor = new DevExpress.XtraLayout.LayoutControlGroup( );
			this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem( );
			this.layoutControlGroup12 = new DevExpress.XtraLayout.LayoutControlGroup( );
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem( );
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem( );
			this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem( );
			this.layoutControlGroup11 = new DevExpress.XtraLayout.LayoutControlGroup( );
			this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem( );
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup( );
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem( );
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem( );
			this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem( );
			this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup( );
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem( );
			this.lciExportEventText = new DevExpress.XtraLayout.LayoutControlItem( );
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem( );
			this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem( );
			this.esiRight = new DevExpress.XtraLayout.EmptySpaceItem( );
			this.esiLeft = new DevExpress.XtraLayout.EmptySpaceItem( );
			this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.EventSetupLayoutControl ) ).BeginInit( );
			this.EventSetupLayoutControl.SuspendLayout( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.tseDefaultDelay.Properties ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.teEventName.Properties ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.gcDMXChannelNames ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.gvDMXChannelNames ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.seDMXChannel ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.seDampingSeconds.Properties ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.seMaxSpeed.Properties ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.rgTurntableMotor.Properties ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.ceReverseDirection.Properties ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.seMaxTransitionTime.Properties ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.seMinTransitionTime.Properties ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.cePhotoModeEnabled.Properties ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.sePhotoModePhotos.Properties ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.tsePhotoModeExposure.Properties ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.ceRepeatContinuously.Properties ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.ceVideoModeEnabled.Properties ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.seVideoModeTurntableSpeed.Properties ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.seVideoModeTurntableRotations.Properties ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.ceDMXControlEnabled.Properties ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.ceTriggerCameraEnabled.Properties ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.ceSelectEvent.Properties ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlGroup ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.tabbedControlGroup ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlGroup8 ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.lcgPhotoMode ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.lciPhotoModeEnabled ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.lciPhotoModePhotos ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.lciPhotoModeExposure ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.emptySpaceItem6 ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.emptySpaceItem3 ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlGroup5 ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlItem10 ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.lcgVideoMode ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.lciVideoModeEnabled ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.lciVideoModeTurntableSpeed ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.lciVideoModeTurntableRotations ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.emptySpaceItem5 ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.gcTransitionTimeitem ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.seMaxTransitionTimeitem ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.seMinTransitionTimeitem ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.lcgSequencer ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlItem8 ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlItem15 ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.emptySpaceItem8 ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlGroup7 ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.lciEventName ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.lcgAutoConfiguration ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlItem12 ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlItem13 ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.emptySpaceItem1 ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlGroup10 ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlGroup4 ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.lciDMXChannelNames ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlGroup9 ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlGroup2 ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.lciMaxSpeed ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.seDampingSecondsitem ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.lcgTurntableMotor ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlItem9 ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlGroup12 ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlItem1 ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlItem3 ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.emptySpaceItem7 ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlGroup11 ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.emptySpaceItem2 ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlGroup1 ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlItem6 ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlItem2 ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlItem14 ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlGroup3 ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlItem4 ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.lciExportEventText ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlItem5 ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlItem11 ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.esiRight ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.esiLeft ) ).BeginInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.emptySpaceItem4 ) ).BeginInit( );
			this.SuspendLayout( );
			// 
			// EventSetupLayoutControl
			// 
			this.EventSetupLayoutControl.Controls.Add( this.tseDefaultDelay );
			this.EventSetupLayoutControl.Controls.Add( this.lblAutoConfiguration );
			this.EventSetupLayoutControl.Controls.Add( this.btnDefaults );
			this.EventSetupLayoutControl.Controls.Add( this.btnClose );
			this.EventSetupLayoutControl.Controls.Add( this.teEventName );
			this.EventSetupLayoutControl.Controls.Add( this.btnExportEvent );
			this.EventSetupLayoutControl.Controls.Add( this.lblExportEvent );
			this.EventSetupLayoutControl.Controls.Add( this.btnImportEvent );
			this.EventSetupLayoutControl.Controls.Add( this.lblImportEvent );
			this.EventSetupLayoutControl.Controls.Add( this.gcDMXChannelNames );
			this.EventSetupLayoutControl.Controls.Add( this.seDampingSeconds );
			this.EventSetupLayoutControl.Controls.Add( this.seMaxSpeed );
			this.EventSetupLayoutControl.Controls.Add( this.rgTurntableMotor );
			this.EventSetupLayoutControl.Controls.Add( this.ceReverseDirection );
			this.EventSetupLayoutControl.Controls.Add( this.seMaxTransitionTime );
			this.EventSetupLayoutControl.Controls.Add( this.seMinTransitionTime );
			this.EventSetupLayoutControl.Controls.Add( this.cePhotoModeEnabled );
			this.EventSetupLayoutControl.Controls.Add( this.sePhotoModePhotos );
			this.EventSetupLayoutControl.Controls.Add( this.tsePhotoModeExposure );
			this.EventSetupLayoutControl.Controls.Add( this.ceRepeatContinuously );
			this.EventSetupLayoutControl.Controls.Add( this.ceVideoModeEnabled );
			this.EventSetupLayoutControl.Controls.Add( this.seVideoModeTurntableSpeed );
			this.EventSetupLayoutControl.Controls.Add( this.seVideoModeTurntableRotations );
			this.EventSetupLayoutControl.Controls.Add( this.ceDMXControlEnabled );
			this.EventSetupLayoutControl.Controls.Add( this.ceTriggerCameraEnabled );
			this.EventSetupLayoutControl.Controls.Add( this.btnAutoConfigure );
			this.EventSetupLayoutControl.Controls.Add( this.ceSelectEvent );
			this.EventSetupLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.EventSetupLayoutControl.Location = new System.Drawing.Point( 0, 0 );
			this.EventSetupLayoutControl.Name = "EventSetupLayoutControl";
			this.EventSetupLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle( -1053, 195, 450, 400 );
			this.EventSetupLayoutControl.Root = this.layoutControlGroup;
			this.EventSetupLayoutControl.Size = new System.Drawing.Size( 680, 471 );
			this.EventSetupLayoutControl.TabIndex = 1;
			this.EventSetupLayoutControl.Text = "QzpcVXNlcnNcUHVibGljXERvY3VtZW50c1xEZXZFeHByZXNzXFh0cmFMYXlvdXRcVXNlclRlbXBsYXRlc1xDb3B5VGVtcGxhdGVzXERldkV4cHJlc3NDb3B5UGFzdGVUZW1wbGF0ZS54bWw=";
			// 
			// tseDefaultDelay
			// 
			this.tseDefaultDelay.EditValue = System.TimeSpan.Parse( "00:00:00" );
			this.tseDefaultDelay.Location = new System.Drawing.Point( 526, 84 );
			this.tseDefaultDelay.Name = "tseDefaultDelay";
			this.tseDefaultDelay.Properties.AllowEditDays = false;
			this.tseDefaultDelay.Properties.Appearance.Options.UseTextOptions = true;
			this.tseDefaultDelay.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.tseDefaultDelay.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo )} );
			this.tseDefaultDelay.Size = new System.Drawing.Size( 110, 20 );
			this.tseDefaultDelay.StyleController = this.EventSetupLayoutControl;
			this.tseDefaultDelay.TabIndex = 25;
			this.tseDefaultDelay.EditValueChanged += new System.EventHandler( this.tseDefaultDelayEditValueChanged );
			// 
			// lblAutoConfiguration
			// 
			this.lblAutoConfiguration.Location = new System.Drawing.Point( 54, 136 );
			this.lblAutoConfiguration.MaximumSize = new System.Drawing.Size( 0, 200 );
			this.lblAutoConfiguration.MinimumSize = new System.Drawing.Size( 0, 200 );
			this.lblAutoConfiguration.Name = "lblAutoConfiguration";
			this.lblAutoConfiguration.Size = new System.Drawing.Size( 572, 200 );
			this.lblAutoConfiguration.StyleController = this.EventSetupLayoutControl;
			this.lblAutoConfiguration.TabIndex = 24;
			this.lblAutoConfiguration.Text = "A few options here (e.g. # of rows, # of photos, etc) to use for autoconfiguring tiles.\r\n\r\nWhat exactly should go here?\r\n";
			// 
			// btnDefaults
			// 
			this.btnDefaults.Location = new System.Drawing.Point( 344, 435 );
			this.btnDefaults.MaximumSize = new System.Drawing.Size( 120, 0 );
			this.btnDefaults.MinimumSize = new System.Drawing.Size( 120, 0 );
			this.btnDefaults.Name = "btnDefaults";
			this.btnDefaults.Size = new System.Drawing.Size( 120, 22 );
			this.btnDefaults.StyleController = this.EventSetupLayoutControl;
			this.btnDefaults.TabIndex = 22;
			this.btnDefaults.Text = "Defaults";
			this.btnDefaults.Click += new System.EventHandler( this.btnDefaultsClick );
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point( 210, 435 );
			this.btnClose.MaximumSize = new System.Drawing.Size( 120, 0 );
			this.btnClose.MinimumSize = new System.Drawing.Size( 120, 0 );
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size( 120, 22 );
			this.btnClose.StyleController = this.EventSetupLayoutControl;
			this.btnClose.TabIndex = 21;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler( this.btnCloseClick );
			// 
			// teEventName
			// 
			this.teEventName.Location = new System.Drawing.Point( 110, 64 );
			this.teEventName.MaximumSize = new System.Drawing.Size( 200, 0 );
			this.teEventName.MinimumSize = new System.Drawing.Size( 200, 0 );
			this.teEventName.Name = "teEventName";
			this.teEventName.Size = new System.Drawing.Size( 200, 20 );
			this.teEventName.StyleController = this.EventSetupLayoutControl;
			this.teEventName.TabIndex = 5;
			this.teEventName.EditValueChanged += new System.EventHandler( this.teEventNameEditValueChanged );
			// 
			// btnExportEvent
			// 
			this.btnExportEvent.Location = new System.Drawing.Point( 84, 302 );
			this.btnExportEvent.MaximumSize = new System.Drawing.Size( 120, 0 );
			this.btnExportEvent.Name = "btnExportEvent";
			this.btnExportEvent.Size = new System.Drawing.Size( 120, 22 );
			this.btnExportEvent.StyleController = this.EventSetupLayoutControl;
			this.btnExportEvent.TabIndex = 9;
			this.btnExportEvent.Text = "Export";
			this.btnExportEvent.Click += new System.EventHandler( this.btnExportEventClick );
			// 
			// lblExportEvent
			// 
			this.lblExportEvent.AllowHtmlString = true;
			this.lblExportEvent.Appearance.Options.UseTextOptions = true;
			this.lblExportEvent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.lblExportEvent.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.lblExportEvent.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.lblExportEvent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.lblExportEvent.Location = new System.Drawing.Point( 84, 258 );
			this.lblExportEvent.Name = "lblExportEvent";
			this.lblExportEvent.Size = new System.Drawing.Size( 512, 30 );
			this.lblExportEvent.StyleController = this.EventSetupLayoutControl;
			this.lblExportEvent.TabIndex = 10;
			this.lblExportEvent.Text = "Click <b>Export</b> to save this Event to the AutoCam360 data folder. \r\nThe file will be named <b>{fileName}.keve</b>.";
			// 
			// btnImportEvent
			// 
			this.btnImportEvent.Location = new System.Drawing.Point( 84, 172 );
			this.btnImportEvent.MaximumSize = new System.Drawing.Size( 120, 0 );
			this.btnImportEvent.Name = "btnImportEvent";
			this.btnImportEvent.Size = new System.Drawing.Size( 120, 22 );
			this.btnImportEvent.StyleController = this.EventSetupLayoutControl;
			this.btnImportEvent.TabIndex = 8;
			this.btnImportEvent.Text = "Import";
			this.btnImportEvent.Click += new System.EventHandler( this.btnImportEventClick );
			// 
			// lblImportEvent
			// 
			this.lblImportEvent.AllowHtmlString = true;
			this.lblImportEvent.Appearance.Options.UseTextOptions = true;
			this.lblImportEvent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.lblImportEvent.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.lblImportEvent.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.lblImportEvent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.lblImportEvent.Location = new System.Drawing.Point( 84, 94 );
			this.lblImportEvent.Name = "lblImportEvent";
			this.lblImportEvent.Size = new System.Drawing.Size( 512, 30 );
			this.lblImportEvent.StyleController = this.EventSetupLayoutControl;
			this.lblImportEvent.TabIndex = 11;
			this.lblImportEvent.Text = "Select an existing Event file and click <b>Import</b>. \r\nThe Event on this tab will be completely replaced by the Event selected. ";
			// 
			// gcDMXChannelNames
			// 
			this.gcDMXChannelNames.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
			this.gcDMXChannelNames.EmbeddedNavigator.Buttons.Edit.Visible = false;
			this.gcDMXChannelNames.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
			this.gcDMXChannelNames.EmbeddedNavigator.Buttons.First.Visible = false;
			this.gcDMXChannelNames.EmbeddedNavigator.Buttons.Last.Visible = false;
			this.gcDMXChannelNames.EmbeddedNavigator.Buttons.Next.Visible = false;
			this.gcDMXChannelNames.EmbeddedNavigator.Buttons.NextPage.Visible = false;
			this.gcDMXChannelNames.EmbeddedNavigator.Buttons.Prev.Visible = false;
			this.gcDMXChannelNames.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
			this.gcDMXChannelNames.EmbeddedNavigator.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
			this.gcDMXChannelNames.EmbeddedNavigator.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.None;
			this.gcDMXChannelNames.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler( this.gcDMXChannelNamesEmbeddedNavigatorButtonClick );
			this.gcDMXChannelNames.Location = new System.Drawing.Point( 54, 94 );
			this.gcDMXChannelNames.MainView = this.gvDMXChannelNames;
			this.gcDMXChannelNames.Name = "gcDMXChannelNames";
			this.gcDMXChannelNames.RepositoryItems.AddRange( new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.seDMXChannel} );
			this.gcDMXChannelNames.Size = new System.Drawing.Size( 572, 293 );
			this.gcDMXChannelNames.TabIndex = 5;
			this.gcDMXChannelNames.UseEmbeddedNavigator = true;
			this.gcDMXChannelNames.ViewCollection.AddRange( new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gvDMXChannelNames} );
			// 
			// gvDMXChannelNames
			// 
			this.gvDMXChannelNames.Columns.AddRange( new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gcDMXChannel,
			this.gcChannelName} );
			this.gvDMXChannelNames.GridControl = this.gcDMXChannelNames;
			this.gvDMXChannelNames.Name = "gvDMXChannelNames";
			this.gvDMXChannelNames.OptionsCustomization.AllowColumnMoving = false;
			this.gvDMXChannelNames.OptionsCustomization.AllowColumnResizing = false;
			this.gvDMXChannelNames.OptionsCustomization.AllowFilter = false;
			this.gvDMXChannelNames.OptionsCustomization.AllowGroup = false;
			this.gvDMXChannelNames.OptionsCustomization.AllowQuickHideColumns = false;
			this.gvDMXChannelNames.OptionsCustomization.AllowSort = false;
			this.gvDMXChannelNames.OptionsView.ShowGroupPanel = false;
			this.gvDMXChannelNames.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler( this.gvDMXChannelNamesInitNewRow );
			// 
			// gcDMXChannel
			// 
			this.gcDMXChannel.Caption = "Channel";
			this.gcDMXChannel.ColumnEdit = this.seDMXChannel;
			this.gcDMXChannel.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gcDMXChannel.FieldName = "DMXChannel";
			this.gcDMXChannel.MaxWidth = 80;
			this.gcDMXChannel.Name = "gcDMXChannel";
			this.gcDMXChannel.OptionsColumn.AllowEdit = false;
			this.gcDMXChannel.Visible = true;
			this.gcDMXChannel.VisibleIndex = 0;
			this.gcDMXChannel.Width = 60;
			// 
			// seDMXChannel
			// 
			this.seDMXChannel.AutoHeight = false;
			this.seDMXChannel.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo )} );
			this.seDMXChannel.MaxValue = new decimal( new int[] { 256, 0, 0, 0 } );
			this.seDMXChannel.MinValue = new decimal( new int[] { 1, 0, 0, 0 } );
			this.seDMXChannel.Name = "seDMXChannel";
			// 
			// gcChannelName
			// 
			this.gcChannelName.Caption = "Name";
			this.gcChannelName.FieldName = "ChannelName";
			this.gcChannelName.Name = "gcChannelName";
			this.gcChannelName.Visible = true;
			this.gcChannelName.VisibleIndex = 1;
			this.gcChannelName.Width = 166;
			// 
			// seDampingSeconds
			// 
			this.seDampingSeconds.EditValue = new decimal( new int[] { 10, 0, 0, 65536 } );
			this.seDampingSeconds.Location = new System.Drawing.Point( 223, 118 );
			this.seDampingSeconds.MaximumSize = new System.Drawing.Size( 100, 0 );
			this.seDampingSeconds.MinimumSize = new System.Drawing.Size( 100, 0 );
			this.seDampingSeconds.Name = "seDampingSeconds";
			this.seDampingSeconds.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo )} );
			this.seDampingSeconds.Properties.Increment = new decimal( new int[] { 1, 0, 0, 65536 } );
			this.seDampingSeconds.Properties.Mask.EditMask = "f1";
			this.seDampingSeconds.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.seDampingSeconds.Properties.MaxValue = new decimal( new int[] { 25, 0, 0, 65536 } );
			this.seDampingSeconds.Properties.MinValue = new decimal( new int[] { 5, 0, 0, 65536 } );
			this.seDampingSeconds.Size = new System.Drawing.Size( 100, 20 );
			this.seDampingSeconds.StyleController = this.EventSetupLayoutControl;
			this.seDampingSeconds.TabIndex = 1;
			// 
			// seMaxSpeed
			// 
			this.seMaxSpeed.EditValue = new decimal( new int[] { 100, 0, 0, 0 } );
			this.seMaxSpeed.Location = new System.Drawing.Point( 223, 94 );
			this.seMaxSpeed.MaximumSize = new System.Drawing.Size( 100, 0 );
			this.seMaxSpeed.MinimumSize = new System.Drawing.Size( 100, 0 );
			this.seMaxSpeed.Name = "seMaxSpeed";
			this.seMaxSpeed.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo )} );
			this.seMaxSpeed.Properties.IsFloatValue = false;
			this.seMaxSpeed.Properties.Mask.EditMask = "D";
			this.seMaxSpeed.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.seMaxSpeed.Properties.MaxValue = new decimal( new int[] { 12000, 0, 0, 0 } );
			this.seMaxSpeed.Properties.MinValue = new decimal( new int[] { 100, 0, 0, 0 } );
			this.seMaxSpeed.Size = new System.Drawing.Size( 100, 20 );
			this.seMaxSpeed.StyleController = this.EventSetupLayoutControl;
			this.seMaxSpeed.TabIndex = 0;
			// 
			// rgTurntableMotor
			// 
			this.rgTurntableMotor.Location = new System.Drawing.Point( 52, 218 );
			this.rgTurntableMotor.Name = "rgTurntableMotor";
			this.rgTurntableMotor.Properties.Columns = 3;
			this.rgTurntableMotor.Properties.Items.AddRange( new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			new DevExpress.XtraEditors.Controls.RadioGroupItem( 0, "High Speed Motor" ),
			new DevExpress.XtraEditors.Controls.RadioGroupItem( 1, "High Torque Motor" )} );
			this.rgTurntableMotor.Size = new System.Drawing.Size( 576, 23 );
			this.rgTurntableMotor.StyleController = this.EventSetupLayoutControl;
			this.rgTurntableMotor.TabIndex = 19;
			this.rgTurntableMotor.SelectedIndexChanged += new System.EventHandler( this.rgTurntableMotorSelectedIndexChanged );
			// 
			// ceReverseDirection
			// 
			this.ceReverseDirection.Location = new System.Drawing.Point( 44, 313 );
			this.ceReverseDirection.Name = "ceReverseDirection";
			this.ceReverseDirection.Properties.Caption = "Reverse Turntable Direction";
			this.ceReverseDirection.Size = new System.Drawing.Size( 219, 19 );
			this.ceReverseDirection.StyleController = this.EventSetupLayoutControl;
			this.ceReverseDirection.TabIndex = 20;
			// 
			// seMaxTransitionTime
			// 
			this.seMaxTransitionTime.EditValue = new decimal( new int[] { 5, 0, 0, 0 } );
			this.seMaxTransitionTime.Location = new System.Drawing.Point( 220, 108 );
			this.seMaxTransitionTime.Name = "seMaxTransitionTime";
			this.seMaxTransitionTime.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo )} );
			this.seMaxTransitionTime.Properties.IsFloatValue = false;
			this.seMaxTransitionTime.Properties.Mask.EditMask = "D";
			this.seMaxTransitionTime.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.seMaxTransitionTime.Properties.MaxValue = new decimal( new int[] { 30, 0, 0, 0 } );
			this.seMaxTransitionTime.Properties.MinValue = new decimal( new int[] { 5, 0, 0, 0 } );
			this.seMaxTransitionTime.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.seMaxTransitionTime.Size = new System.Drawing.Size( 93, 20 );
			this.seMaxTransitionTime.StyleController = this.EventSetupLayoutControl;
			this.seMaxTransitionTime.TabIndex = 3;
			this.seMaxTransitionTime.EditValueChanged += new System.EventHandler( this.seMaxTransitionTimeEditValueChanged );
			// 
			// seMinTransitionTime
			// 
			this.seMinTransitionTime.EditValue = new decimal( new int[] { 0, 0, 0, 0 } );
			this.seMinTransitionTime.Location = new System.Drawing.Point( 220, 84 );
			this.seMinTransitionTime.Name = "seMinTransitionTime";
			this.seMinTransitionTime.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo )} );
			this.seMinTransitionTime.Properties.IsFloatValue = false;
			this.seMinTransitionTime.Properties.Mask.EditMask = "D";
			this.seMinTransitionTime.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.seMinTransitionTime.Properties.MaxValue = new decimal( new int[] { 25, 0, 0, 0 } );
			this.seMinTransitionTime.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.seMinTransitionTime.Size = new System.Drawing.Size( 93, 20 );
			this.seMinTransitionTime.StyleController = this.EventSetupLayoutControl;
			this.seMinTransitionTime.TabIndex = 2;
			this.seMinTransitionTime.EditValueChanged += new System.EventHandler( this.seMinTransitionTimeEditValueChanged );
			// 
			// cePhotoModeEnabled
			// 
			this.cePhotoModeEnabled.Location = new System.Drawing.Point( 44, 182 );
			this.cePhotoModeEnabled.Name = "cePhotoModeEnabled";
			this.cePhotoModeEnabled.Properties.Caption = "Enabled";
			this.cePhotoModeEnabled.Size = new System.Drawing.Size( 264, 19 );
			this.cePhotoModeEnabled.StyleController = this.EventSetupLayoutControl;
			this.cePhotoModeEnabled.TabIndex = 6;
			this.cePhotoModeEnabled.EditValueChanged += new System.EventHandler( this.cePhotoModeEnabledEditValueChanged );
			// 
			// sePhotoModePhotos
			// 
			this.sePhotoModePhotos.EditValue = new decimal( new int[] { 1, 0, 0, 0 } );
			this.sePhotoModePhotos.Location = new System.Drawing.Point( 208, 205 );
			this.sePhotoModePhotos.MaximumSize = new System.Drawing.Size( 100, 0 );
			this.sePhotoModePhotos.MinimumSize = new System.Drawing.Size( 100, 0 );
			this.sePhotoModePhotos.Name = "sePhotoModePhotos";
			this.sePhotoModePhotos.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo )} );
			this.sePhotoModePhotos.Properties.IsFloatValue = false;
			this.sePhotoModePhotos.Properties.Mask.EditMask = "D";
			this.sePhotoModePhotos.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.sePhotoModePhotos.Properties.MaxValue = new decimal( new int[] { 30000, 0, 0, 0 } );
			this.sePhotoModePhotos.Properties.MinValue = new decimal( new int[] { 1, 0, 0, 0 } );
			this.sePhotoModePhotos.Size = new System.Drawing.Size( 100, 20 );
			this.sePhotoModePhotos.StyleController = this.EventSetupLayoutControl;
			this.sePhotoModePhotos.TabIndex = 7;
			this.sePhotoModePhotos.EditValueChanged += new System.EventHandler( this.sePhotoModePhotosEditValueChanged );
			// 
			// tsePhotoModeExposure
			// 
			this.tsePhotoModeExposure.EditValue = System.TimeSpan.Parse( "00:00:00" );
			this.tsePhotoModeExposure.Location = new System.Drawing.Point( 208, 229 );
			this.tsePhotoModeExposure.MaximumSize = new System.Drawing.Size( 100, 0 );
			this.tsePhotoModeExposure.MinimumSize = new System.Drawing.Size( 100, 0 );
			this.tsePhotoModeExposure.Name = "tsePhotoModeExposure";
			this.tsePhotoModeExposure.Properties.AllowEditDays = false;
			this.tsePhotoModeExposure.Properties.Appearance.Options.UseTextOptions = true;
			this.tsePhotoModeExposure.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.tsePhotoModeExposure.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo )} );
			this.tsePhotoModeExposure.Size = new System.Drawing.Size( 100, 20 );
			this.tsePhotoModeExposure.StyleController = this.EventSetupLayoutControl;
			this.tsePhotoModeExposure.TabIndex = 8;
			// 
			// ceRepeatContinuously
			// 
			this.ceRepeatContinuously.Location = new System.Drawing.Point( 357, 108 );
			this.ceRepeatContinuously.Name = "ceRepeatContinuously";
			this.ceRepeatContinuously.Properties.Caption = "Repeat Continuously";
			this.ceRepeatContinuously.Size = new System.Drawing.Size( 279, 19 );
			this.ceRepeatContinuously.StyleController = this.EventSetupLayoutControl;
			this.ceRepeatContinuously.TabIndex = 18;
			this.ceRepeatContinuously.ToolTip = "Repeat the sequence continuously, but pause after each time through";
			// 
			// ceVideoModeEnabled
			// 
			this.ceVideoModeEnabled.Location = new System.Drawing.Point( 352, 182 );
			this.ceVideoModeEnabled.Name = "ceVideoModeEnabled";
			this.ceVideoModeEnabled.Properties.Caption = "Enabled";
			this.ceVideoModeEnabled.Size = new System.Drawing.Size( 284, 19 );
			this.ceVideoModeEnabled.StyleController = this.EventSetupLayoutControl;
			this.ceVideoModeEnabled.TabIndex = 11;
			this.ceVideoModeEnabled.EditValueChanged += new System.EventHandler( this.ceVideoModeEnabledEditValueChanged );
			// 
			// seVideoModeTurntableSpeed
			// 
			this.seVideoModeTurntableSpeed.EditValue = new decimal( new int[] { 100, 0, 0, 0 } );
			this.seVideoModeTurntableSpeed.Location = new System.Drawing.Point( 536, 229 );
			this.seVideoModeTurntableSpeed.MaximumSize = new System.Drawing.Size( 100, 0 );
			this.seVideoModeTurntableSpeed.MinimumSize = new System.Drawing.Size( 100, 0 );
			this.seVideoModeTurntableSpeed.Name = "seVideoModeTurntableSpeed";
			this.seVideoModeTurntableSpeed.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo )} );
			this.seVideoModeTurntableSpeed.Properties.IsFloatValue = false;
			this.seVideoModeTurntableSpeed.Properties.Mask.EditMask = "D";
			this.seVideoModeTurntableSpeed.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.seVideoModeTurntableSpeed.Properties.MaxValue = new decimal( new int[] { 12000, 0, 0, 0 } );
			this.seVideoModeTurntableSpeed.Properties.MinValue = new decimal( new int[] { 100, 0, 0, 0 } );
			this.seVideoModeTurntableSpeed.Size = new System.Drawing.Size( 100, 20 );
			this.seVideoModeTurntableSpeed.StyleController = this.EventSetupLayoutControl;
			this.seVideoModeTurntableSpeed.TabIndex = 13;
			this.seVideoModeTurntableSpeed.EditValueChanged += new System.EventHandler( this.seVideoModeSpeedEditValueChanged );
			// 
			// seVideoModeTurntableRotations
			// 
			this.seVideoModeTurntableRotations.EditValue = new decimal( new int[] { 1, 0, 0, 0 } );
			this.seVideoModeTurntableRotations.Location = new System.Drawing.Point( 536, 205 );
			this.seVideoModeTurntableRotations.MaximumSize = new System.Drawing.Size( 100, 0 );
			this.seVideoModeTurntableRotations.MinimumSize = new System.Drawing.Size( 100, 0 );
			this.seVideoModeTurntableRotations.Name = "seVideoModeTurntableRotations";
			this.seVideoModeTurntableRotations.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo )} );
			this.seVideoModeTurntableRotations.Properties.Increment = new decimal( new int[] { 1, 0, 0, 65536 } );
			this.seVideoModeTurntableRotations.Properties.Mask.EditMask = "f1";
			this.seVideoModeTurntableRotations.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.seVideoModeTurntableRotations.Properties.MaxValue = new decimal( new int[] { 999, 0, 0, 0 } );
			this.seVideoModeTurntableRotations.Properties.MinValue = new decimal( new int[] { 1, 0, 0, 65536 } );
			this.seVideoModeTurntableRotations.Size = new System.Drawing.Size( 100, 20 );
			this.seVideoModeTurntableRotations.StyleController = this.EventSetupLayoutControl;
			this.seVideoModeTurntableRotations.TabIndex = 12;
			this.seVideoModeTurntableRotations.EditValueChanged += new System.EventHandler( this.seVideoModeRotationsEditValueChanged );
			// 
			// ceDMXControlEnabled
			// 
			this.ceDMXControlEnabled.Location = new System.Drawing.Point( 54, 328 );
			this.ceDMXControlEnabled.Name = "ceDMXControlEnabled";
			this.ceDMXControlEnabled.Properties.Caption = "DMX Control Enabled";
			this.ceDMXControlEnabled.Size = new System.Drawing.Size( 572, 19 );
			this.ceDMXControlEnabled.StyleController = this.EventSetupLayoutControl;
			this.ceDMXControlEnabled.TabIndex = 17;
			// 
			// ceTriggerCameraEnabled
			// 
			this.ceTriggerCameraEnabled.Location = new System.Drawing.Point( 54, 305 );
			this.ceTriggerCameraEnabled.Name = "ceTriggerCameraEnabled";
			this.ceTriggerCameraEnabled.Properties.Caption = "Trigger Camera Enabled";
			this.ceTriggerCameraEnabled.Size = new System.Drawing.Size( 572, 19 );
			this.ceTriggerCameraEnabled.StyleController = this.EventSetupLayoutControl;
			this.ceTriggerCameraEnabled.TabIndex = 16;
			// 
			// btnAutoConfigure
			// 
			this.btnAutoConfigure.Location = new System.Drawing.Point( 54, 340 );
			this.btnAutoConfigure.MaximumSize = new System.Drawing.Size( 120, 0 );
			this.btnAutoConfigure.MinimumSize = new System.Drawing.Size( 120, 0 );
			this.btnAutoConfigure.Name = "btnAutoConfigure";
			this.btnAutoConfigure.Size = new System.Drawing.Size( 120, 22 );
			this.btnAutoConfigure.StyleController = this.EventSetupLayoutControl;
			this.btnAutoConfigure.TabIndex = 23;
			this.btnAutoConfigure.Text = "Auto Configure";
			// 
			// ceSelectEvent
			// 
			this.ceSelectEvent.Location = new System.Drawing.Point( 145, 138 );
			this.ceSelectEvent.Name = "ceSelectEvent";
			this.ceSelectEvent.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo )} );
			this.ceSelectEvent.Size = new System.Drawing.Size( 451, 20 );
			this.ceSelectEvent.StyleController = this.EventSetupLayoutControl;
			this.ceSelectEvent.TabIndex = 7;
			// 
			// layoutControlGroup
			// 
			this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup.GroupBordersVisible = false;
			this.layoutControlGroup.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.tabbedControlGroup,
			this.layoutControlItem5,
			this.layoutControlItem11,
			this.esiRight,
			this.esiLeft} );
			this.layoutControlGroup.Location = new System.Drawing.Point( 0, 0 );
			this.layoutControlGroup.Name = "Root";
			this.layoutControlGroup.Size = new System.Drawing.Size( 680, 471 );
			this.layoutControlGroup.TextVisible = false;
			// 
			// tabbedControlGroup
			// 
			this.tabbedControlGroup.Location = new System.Drawing.Point( 0, 0 );
			this.tabbedControlGroup.Name = "tabbedControlGroup";
			this.tabbedControlGroup.SelectedTabPage = this.layoutControlGroup8;
			this.tabbedControlGroup.SelectedTabPageIndex = 1;
			this.tabbedControlGroup.Size = new System.Drawing.Size( 660, 421 );
			this.tabbedControlGroup.TabPages.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlGroup7,
			this.layoutControlGroup8,
			this.layoutControlGroup10,
			this.layoutControlGroup9,
			this.layoutControlGroup11} );
			// 
			// layoutControlGroup8
			// 
			this.layoutControlGroup8.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.lcgPhotoMode,
			this.emptySpaceItem3,
			this.layoutControlGroup5,
			this.lcgVideoMode,
			this.gcTransitionTimeitem,
			this.lcgSequencer,
			this.emptySpaceItem8} );
			this.layoutControlGroup8.Location = new System.Drawing.Point( 0, 0 );
			this.layoutControlGroup8.Name = "layoutControlGroup8";
			this.layoutControlGroup8.Size = new System.Drawing.Size( 636, 375 );
			this.layoutControlGroup8.Text = "General";
			// 
			// lcgPhotoMode
			// 
			this.lcgPhotoMode.CustomizationFormText = "Photo Mode";
			this.lcgPhotoMode.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.lciPhotoModeEnabled,
			this.lciPhotoModePhotos,
			this.lciPhotoModeExposure,
			this.emptySpaceItem6} );
			this.lcgPhotoMode.Location = new System.Drawing.Point( 0, 98 );
			this.lcgPhotoMode.Name = "lcgPhotoMode";
			this.lcgPhotoMode.Size = new System.Drawing.Size( 308, 131 );
			this.lcgPhotoMode.Spacing = new DevExpress.XtraLayout.Utils.Padding( 10, 10, 10, 2 );
			this.lcgPhotoMode.Text = "Photo Mode";
			// 
			// lciPhotoModeEnabled
			// 
			this.lciPhotoModeEnabled.Control = this.cePhotoModeEnabled;
			this.lciPhotoModeEnabled.CustomizationFormText = "lciPhotoModeEnabled";
			this.lciPhotoModeEnabled.Location = new System.Drawing.Point( 0, 0 );
			this.lciPhotoModeEnabled.Name = "lciPhotoModeEnabled";
			this.lciPhotoModeEnabled.Size = new System.Drawing.Size( 268, 23 );
			this.lciPhotoModeEnabled.TextSize = new System.Drawing.Size( 0, 0 );
			this.lciPhotoModeEnabled.TextVisible = false;
			// 
			// lciPhotoModePhotos
			// 
			this.lciPhotoModePhotos.Control = this.sePhotoModePhotos;
			this.lciPhotoModePhotos.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lciPhotoModePhotos.CustomizationFormText = "Photos for One Rotation (1-)";
			this.lciPhotoModePhotos.Location = new System.Drawing.Point( 0, 23 );
			this.lciPhotoModePhotos.Name = "lciPhotoModePhotos";
			this.lciPhotoModePhotos.Size = new System.Drawing.Size( 268, 24 );
			this.lciPhotoModePhotos.Text = "Photos per Rotation (2-30000)";
			this.lciPhotoModePhotos.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.lciPhotoModePhotos.TextSize = new System.Drawing.Size( 147, 13 );
			this.lciPhotoModePhotos.TextToControlDistance = 10;
			// 
			// lciPhotoModeExposure
			// 
			this.lciPhotoModeExposure.Control = this.tsePhotoModeExposure;
			this.lciPhotoModeExposure.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lciPhotoModeExposure.CustomizationFormText = "Exposure";
			this.lciPhotoModeExposure.Location = new System.Drawing.Point( 0, 47 );
			this.lciPhotoModeExposure.Name = "lciPhotoModeExposure";
			this.lciPhotoModeExposure.Size = new System.Drawing.Size( 268, 24 );
			this.lciPhotoModeExposure.Text = "Exposure (up to 24 hours)";
			this.lciPhotoModeExposure.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.lciPhotoModeExposure.TextSize = new System.Drawing.Size( 126, 13 );
			this.lciPhotoModeExposure.TextToControlDistance = 10;
			// 
			// emptySpaceItem6
			// 
			this.emptySpaceItem6.AllowHotTrack = false;
			this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
			this.emptySpaceItem6.Location = new System.Drawing.Point( 0, 71 );
			this.emptySpaceItem6.MaxSize = new System.Drawing.Size( 268, 10 );
			this.emptySpaceItem6.MinSize = new System.Drawing.Size( 268, 10 );
			this.emptySpaceItem6.Name = "emptySpaceItem6";
			this.emptySpaceItem6.Size = new System.Drawing.Size( 268, 10 );
			this.emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.emptySpaceItem6.TextSize = new System.Drawing.Size( 0, 0 );
			// 
			// emptySpaceItem3
			// 
			this.emptySpaceItem3.AllowHotTrack = false;
			this.emptySpaceItem3.Location = new System.Drawing.Point( 0, 302 );
			this.emptySpaceItem3.MinSize = new System.Drawing.Size( 1, 1 );
			this.emptySpaceItem3.Name = "emptySpaceItem3";
			this.emptySpaceItem3.Size = new System.Drawing.Size( 636, 73 );
			this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.emptySpaceItem3.TextSize = new System.Drawing.Size( 0, 0 );
			// 
			// layoutControlGroup5
			// 
			this.layoutControlGroup5.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem10} );
			this.layoutControlGroup5.Location = new System.Drawing.Point( 0, 229 );
			this.layoutControlGroup5.Name = "layoutControlGroup5";
			this.layoutControlGroup5.Size = new System.Drawing.Size( 263, 73 );
			this.layoutControlGroup5.Spacing = new DevExpress.XtraLayout.Utils.Padding( 10, 10, 10, 2 );
			this.layoutControlGroup5.Text = "Photo/Video Mode";
			// 
			// layoutControlItem10
			// 
			this.layoutControlItem10.Control = this.ceReverseDirection;
			this.layoutControlItem10.CustomizationFormText = "layoutControlItem10";
			this.layoutControlItem10.Location = new System.Drawing.Point( 0, 0 );
			this.layoutControlItem10.Name = "layoutControlItem10";
			this.layoutControlItem10.Size = new System.Drawing.Size( 223, 23 );
			this.layoutControlItem10.TextSize = new System.Drawing.Size( 0, 0 );
			this.layoutControlItem10.TextVisible = false;
			// 
			// lcgVideoMode
			// 
			this.lcgVideoMode.CustomizationFormText = "Video Mode";
			this.lcgVideoMode.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.lciVideoModeEnabled,
			this.lciVideoModeTurntableSpeed,
			this.lciVideoModeTurntableRotations,
			this.emptySpaceItem5} );
			this.lcgVideoMode.Location = new System.Drawing.Point( 308, 98 );
			this.lcgVideoMode.Name = "lcgVideoMode";
			this.lcgVideoMode.Size = new System.Drawing.Size( 328, 131 );
			this.lcgVideoMode.Spacing = new DevExpress.XtraLayout.Utils.Padding( 10, 10, 10, 2 );
			this.lcgVideoMode.Text = "Video Mode";
			// 
			// lciVideoModeEnabled
			// 
			this.lciVideoModeEnabled.Control = this.ceVideoModeEnabled;
			this.lciVideoModeEnabled.CustomizationFormText = "lciVideoModeEnabled";
			this.lciVideoModeEnabled.Location = new System.Drawing.Point( 0, 0 );
			this.lciVideoModeEnabled.Name = "lciVideoModeEnabled";
			this.lciVideoModeEnabled.Size = new System.Drawing.Size( 288, 23 );
			this.lciVideoModeEnabled.TextSize = new System.Drawing.Size( 0, 0 );
			this.lciVideoModeEnabled.TextVisible = false;
			// 
			// lciVideoModeTurntableSpeed
			// 
			this.lciVideoModeTurntableSpeed.Control = this.seVideoModeTurntableSpeed;
			this.lciVideoModeTurntableSpeed.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lciVideoModeTurntableSpeed.CustomizationFormText = "Turntable Speed (100-12000 RPM)";
			this.lciVideoModeTurntableSpeed.Location = new System.Drawing.Point( 0, 47 );
			this.lciVideoModeTurntableSpeed.Name = "lciVideoModeTurntableSpeed";
			this.lciVideoModeTurntableSpeed.Size = new System.Drawing.Size( 288, 24 );
			this.lciVideoModeTurntableSpeed.Text = "Turntable Speed (100-10000 RPM)";
			this.lciVideoModeTurntableSpeed.TextSize = new System.Drawing.Size( 166, 13 );
			// 
			// lciVideoModeTurntableRotations
			// 
			this.lciVideoModeTurntableRotations.Control = this.seVideoModeTurntableRotations;
			this.lciVideoModeTurntableRotations.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.lciVideoModeTurntableRotations.CustomizationFormText = "Turntable Rotations (0.1-999)";
			this.lciVideoModeTurntableRotations.Location = new System.Drawing.Point( 0, 23 );
			this.lciVideoModeTurntableRotations.Name = "lciVideoModeTurntableRotations";
			this.lciVideoModeTurntableRotations.Size = new System.Drawing.Size( 288, 24 );
			this.lciVideoModeTurntableRotations.Text = "Turntable Rotations (0.1-999)";
			this.lciVideoModeTurntableRotations.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.lciVideoModeTurntableRotations.TextSize = new System.Drawing.Size( 144, 13 );
			this.lciVideoModeTurntableRotations.TextToControlDistance = 10;
			// 
			// emptySpaceItem5
			// 
			this.emptySpaceItem5.AllowHotTrack = false;
			this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
			this.emptySpaceItem5.Location = new System.Drawing.Point( 0, 71 );
			this.emptySpaceItem5.MaxSize = new System.Drawing.Size( 269, 10 );
			this.emptySpaceItem5.MinSize = new System.Drawing.Size( 269, 10 );
			this.emptySpaceItem5.Name = "emptySpaceItem5";
			this.emptySpaceItem5.Size = new System.Drawing.Size( 288, 10 );
			this.emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.emptySpaceItem5.TextSize = new System.Drawing.Size( 0, 0 );
			// 
			// gcTransitionTimeitem
			// 
			this.gcTransitionTimeitem.CustomizationFormText = "Transition Time";
			this.gcTransitionTimeitem.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.seMaxTransitionTimeitem,
			this.seMinTransitionTimeitem} );
			this.gcTransitionTimeitem.Location = new System.Drawing.Point( 0, 0 );
			this.gcTransitionTimeitem.Name = "gcTransitionTimeitem";
			this.gcTransitionTimeitem.Size = new System.Drawing.Size( 313, 98 );
			this.gcTransitionTimeitem.Spacing = new DevExpress.XtraLayout.Utils.Padding( 10, 10, 10, 2 );
			this.gcTransitionTimeitem.Text = "Transition Time";
			// 
			// seMaxTransitionTimeitem
			// 
			this.seMaxTransitionTimeitem.Control = this.seMaxTransitionTime;
			this.seMaxTransitionTimeitem.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.seMaxTransitionTimeitem.CustomizationFormText = "Maximum (5-30 sec)";
			this.seMaxTransitionTimeitem.Location = new System.Drawing.Point( 0, 24 );
			this.seMaxTransitionTimeitem.MaxSize = new System.Drawing.Size( 0, 24 );
			this.seMaxTransitionTimeitem.MinSize = new System.Drawing.Size( 133, 24 );
			this.seMaxTransitionTimeitem.Name = "seMaxTransitionTimeitem";
			this.seMaxTransitionTimeitem.Size = new System.Drawing.Size( 273, 24 );
			this.seMaxTransitionTimeitem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.seMaxTransitionTimeitem.Text = "Maximum (5-30 sec)";
			this.seMaxTransitionTimeitem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.seMaxTransitionTimeitem.TextSize = new System.Drawing.Size( 166, 13 );
			this.seMaxTransitionTimeitem.TextToControlDistance = 10;
			// 
			// seMinTransitionTimeitem
			// 
			this.seMinTransitionTimeitem.Control = this.seMinTransitionTime;
			this.seMinTransitionTimeitem.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.seMinTransitionTimeitem.CustomizationFormText = "Minimum (0-25 sec)";
			this.seMinTransitionTimeitem.Location = new System.Drawing.Point( 0, 0 );
			this.seMinTransitionTimeitem.MaxSize = new System.Drawing.Size( 0, 24 );
			this.seMinTransitionTimeitem.MinSize = new System.Drawing.Size( 174, 24 );
			this.seMinTransitionTimeitem.Name = "seMinTransitionTimeitem";
			this.seMinTransitionTimeitem.Size = new System.Drawing.Size( 273, 24 );
			this.seMinTransitionTimeitem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.seMinTransitionTimeitem.Text = "Minimum (0-25 sec)";
			this.seMinTransitionTimeitem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.seMinTransitionTimeitem.TextSize = new System.Drawing.Size( 166, 13 );
			this.seMinTransitionTimeitem.TextToControlDistance = 10;
			// 
			// lcgSequencer
			// 
			this.lcgSequencer.CustomizationFormText = "Sequencer (Event)";
			this.lcgSequencer.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem8,
			this.layoutControlItem15} );
			this.lcgSequencer.Location = new System.Drawing.Point( 313, 0 );
			this.lcgSequencer.Name = "lcgSequencer";
			this.lcgSequencer.Size = new System.Drawing.Size( 323, 98 );
			this.lcgSequencer.Spacing = new DevExpress.XtraLayout.Utils.Padding( 10, 10, 10, 2 );
			this.lcgSequencer.Text = "Sequencer";
			// 
			// layoutControlItem8
			// 
			this.layoutControlItem8.Control = this.ceRepeatContinuously;
			this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
			this.layoutControlItem8.Location = new System.Drawing.Point( 0, 24 );
			this.layoutControlItem8.Name = "layoutControlItem8";
			this.layoutControlItem8.Size = new System.Drawing.Size( 283, 24 );
			this.layoutControlItem8.TextSize = new System.Drawing.Size( 0, 0 );
			this.layoutControlItem8.TextVisible = false;
			// 
			// layoutControlItem15
			// 
			this.layoutControlItem15.Control = this.tseDefaultDelay;
			this.layoutControlItem15.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.layoutControlItem15.Location = new System.Drawing.Point( 0, 0 );
			this.layoutControlItem15.Name = "layoutControlItem15";
			this.layoutControlItem15.Size = new System.Drawing.Size( 283, 24 );
			this.layoutControlItem15.Text = "Default Delay (up to 24 hours)";
			this.layoutControlItem15.TextSize = new System.Drawing.Size( 166, 13 );
			// 
			// emptySpaceItem8
			// 
			this.emptySpaceItem8.AllowHotTrack = false;
			this.emptySpaceItem8.Location = new System.Drawing.Point( 263, 229 );
			this.emptySpaceItem8.Name = "emptySpaceItem8";
			this.emptySpaceItem8.Size = new System.Drawing.Size( 373, 73 );
			this.emptySpaceItem8.TextSize = new System.Drawing.Size( 0, 0 );
			// 
			// layoutControlGroup7
			// 
			this.layoutControlGroup7.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.lciEventName,
			this.lcgAutoConfiguration,
			this.emptySpaceItem1} );
			this.layoutControlGroup7.Location = new System.Drawing.Point( 0, 0 );
			this.layoutControlGroup7.Name = "layoutControlGroup7";
			this.layoutControlGroup7.Size = new System.Drawing.Size( 636, 375 );
			this.layoutControlGroup7.Text = "General";
			this.layoutControlGroup7.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			// 
			// lciEventName
			// 
			this.lciEventName.Control = this.teEventName;
			this.lciEventName.CustomizationFormText = "Event Name";
			this.lciEventName.Location = new System.Drawing.Point( 0, 0 );
			this.lciEventName.Name = "lciEventName";
			this.lciEventName.Padding = new DevExpress.XtraLayout.Utils.Padding( 20, 20, 20, 2 );
			this.lciEventName.Size = new System.Drawing.Size( 636, 42 );
			this.lciEventName.Text = "Event Name";
			this.lciEventName.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.lciEventName.TextSize = new System.Drawing.Size( 58, 13 );
			this.lciEventName.TextToControlDistance = 10;
			// 
			// lcgAutoConfiguration
			// 
			this.lcgAutoConfiguration.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem12,
			this.layoutControlItem13} );
			this.lcgAutoConfiguration.Location = new System.Drawing.Point( 0, 42 );
			this.lcgAutoConfiguration.Name = "lcgAutoConfiguration";
			this.lcgAutoConfiguration.Size = new System.Drawing.Size( 636, 308 );
			this.lcgAutoConfiguration.Spacing = new DevExpress.XtraLayout.Utils.Padding( 20, 20, 20, 20 );
			this.lcgAutoConfiguration.Text = "Auto Configuration";
			// 
			// layoutControlItem12
			// 
			this.layoutControlItem12.Control = this.btnAutoConfigure;
			this.layoutControlItem12.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.layoutControlItem12.Location = new System.Drawing.Point( 0, 204 );
			this.layoutControlItem12.Name = "layoutControlItem12";
			this.layoutControlItem12.Size = new System.Drawing.Size( 576, 26 );
			this.layoutControlItem12.TextSize = new System.Drawing.Size( 0, 0 );
			this.layoutControlItem12.TextVisible = false;
			// 
			// layoutControlItem13
			// 
			this.layoutControlItem13.Control = this.lblAutoConfiguration;
			this.layoutControlItem13.Location = new System.Drawing.Point( 0, 0 );
			this.layoutControlItem13.Name = "layoutControlItem13";
			this.layoutControlItem13.Size = new System.Drawing.Size( 576, 204 );
			this.layoutControlItem13.TextSize = new System.Drawing.Size( 0, 0 );
			this.layoutControlItem13.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new System.Drawing.Point( 0, 350 );
			this.emptySpaceItem1.MinSize = new System.Drawing.Size( 1, 1 );
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size( 636, 25 );
			this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.emptySpaceItem1.TextSize = new System.Drawing.Size( 0, 0 );
			// 
			// layoutControlGroup10
			// 
			this.layoutControlGroup10.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlGroup4} );
			this.layoutControlGroup10.Location = new System.Drawing.Point( 0, 0 );
			this.layoutControlGroup10.Name = "layoutControlGroup10";
			this.layoutControlGroup10.Size = new System.Drawing.Size( 636, 375 );
			this.layoutControlGroup10.Text = "DMX";
			// 
			// layoutControlGroup4
			// 
			this.layoutControlGroup4.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.lciDMXChannelNames} );
			this.layoutControlGroup4.Location = new System.Drawing.Point( 0, 0 );
			this.layoutControlGroup4.Name = "layoutControlGroup4";
			this.layoutControlGroup4.Size = new System.Drawing.Size( 636, 375 );
			this.layoutControlGroup4.Spacing = new DevExpress.XtraLayout.Utils.Padding( 20, 20, 20, 20 );
			this.layoutControlGroup4.Text = "DMX Channel Names";
			// 
			// lciDMXChannelNames
			// 
			this.lciDMXChannelNames.Control = this.gcDMXChannelNames;
			this.lciDMXChannelNames.CustomizationFormText = "lciDMXChannelNames";
			this.lciDMXChannelNames.Location = new System.Drawing.Point( 0, 0 );
			this.lciDMXChannelNames.MinSize = new System.Drawing.Size( 5, 5 );
			this.lciDMXChannelNames.Name = "lciDMXChannelNames";
			this.lciDMXChannelNames.Size = new System.Drawing.Size( 576, 297 );
			this.lciDMXChannelNames.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lciDMXChannelNames.TextSize = new System.Drawing.Size( 0, 0 );
			this.lciDMXChannelNames.TextVisible = false;
			// 
			// layoutControlGroup9
			// 
			this.layoutControlGroup9.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlGroup2,
			this.lcgTurntableMotor,
			this.layoutControlGroup12,
			this.emptySpaceItem7} );
			this.layoutControlGroup9.Location = new System.Drawing.Point( 0, 0 );
			this.layoutControlGroup9.Name = "layoutControlGroup9";
			this.layoutControlGroup9.Size = new System.Drawing.Size( 636, 375 );
			this.layoutControlGroup9.Text = "Global";
			// 
			// layoutControlGroup2
			// 
			this.layoutControlGroup2.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.lciMaxSpeed,
			this.seDampingSecondsitem} );
			this.layoutControlGroup2.Location = new System.Drawing.Point( 0, 0 );
			this.layoutControlGroup2.Name = "layoutControlGroup2";
			this.layoutControlGroup2.Size = new System.Drawing.Size( 636, 108 );
			this.layoutControlGroup2.Spacing = new DevExpress.XtraLayout.Utils.Padding( 20, 20, 20, 2 );
			this.layoutControlGroup2.Text = "Motor Control";
			// 
			// lciMaxSpeed
			// 
			this.lciMaxSpeed.Control = this.seMaxSpeed;
			this.lciMaxSpeed.CustomizationFormText = "Max Speed (100-12000 RPM)";
			this.lciMaxSpeed.Location = new System.Drawing.Point( 0, 0 );
			this.lciMaxSpeed.Name = "lciMaxSpeed";
			this.lciMaxSpeed.Size = new System.Drawing.Size( 576, 24 );
			this.lciMaxSpeed.Text = "Max Speed (100-10000 RPM)";
			this.lciMaxSpeed.TextSize = new System.Drawing.Size( 166, 13 );
			// 
			// seDampingSecondsitem
			// 
			this.seDampingSecondsitem.Control = this.seDampingSeconds;
			this.seDampingSecondsitem.CustomizationFormText = "Damping (0.5-2.5 sec)";
			this.seDampingSecondsitem.Location = new System.Drawing.Point( 0, 24 );
			this.seDampingSecondsitem.Name = "seDampingSecondsitem";
			this.seDampingSecondsitem.Size = new System.Drawing.Size( 576, 24 );
			this.seDampingSecondsitem.Text = "Damping (0.5-2.5 sec)";
			this.seDampingSecondsitem.TextSize = new System.Drawing.Size( 166, 13 );
			// 
			// lcgTurntableMotor
			// 
			this.lcgTurntableMotor.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem9} );
			this.lcgTurntableMotor.Location = new System.Drawing.Point( 0, 108 );
			this.lcgTurntableMotor.Name = "lcgTurntableMotor";
			this.lcgTurntableMotor.Size = new System.Drawing.Size( 636, 103 );
			this.lcgTurntableMotor.Spacing = new DevExpress.XtraLayout.Utils.Padding( 20, 20, 20, 2 );
			this.lcgTurntableMotor.Text = "Photo/Video Mode";
			// 
			// layoutControlItem9
			// 
			this.layoutControlItem9.Control = this.rgTurntableMotor;
			this.layoutControlItem9.CustomizationFormText = "Turntable Motor Type";
			this.layoutControlItem9.Location = new System.Drawing.Point( 0, 0 );
			this.layoutControlItem9.MaxSize = new System.Drawing.Size( 500, 43 );
			this.layoutControlItem9.MinSize = new System.Drawing.Size( 1, 43 );
			this.layoutControlItem9.Name = "layoutControlItem9";
			this.layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding( 0, 0, 2, 2 );
			this.layoutControlItem9.Size = new System.Drawing.Size( 576, 43 );
			this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem9.Text = "Turntable Motor Type";
			this.layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem9.TextSize = new System.Drawing.Size( 166, 13 );
			// 
			// layoutControlGroup12
			// 
			this.layoutControlGroup12.CustomizationFormText = "New Tile Defaults";
			this.layoutControlGroup12.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem1,
			this.layoutControlItem3} );
			this.layoutControlGroup12.Location = new System.Drawing.Point( 0, 211 );
			this.layoutControlGroup12.Name = "layoutControlGroup12";
			this.layoutControlGroup12.Size = new System.Drawing.Size( 636, 106 );
			this.layoutControlGroup12.Spacing = new DevExpress.XtraLayout.Utils.Padding( 20, 20, 20, 2 );
			this.layoutControlGroup12.Text = "New Tile Defaults";
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.ceDMXControlEnabled;
			this.layoutControlItem1.CustomizationFormText = "layoutControlItem4";
			this.layoutControlItem1.Location = new System.Drawing.Point( 0, 23 );
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size( 576, 23 );
			this.layoutControlItem1.Text = "layoutControlItem4";
			this.layoutControlItem1.TextSize = new System.Drawing.Size( 0, 0 );
			this.layoutControlItem1.TextVisible = false;
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.ceTriggerCameraEnabled;
			this.layoutControlItem3.CustomizationFormText = "layoutControlItem1";
			this.layoutControlItem3.Location = new System.Drawing.Point( 0, 0 );
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size( 576, 23 );
			this.layoutControlItem3.Text = "layoutControlItem1";
			this.layoutControlItem3.TextSize = new System.Drawing.Size( 0, 0 );
			this.layoutControlItem3.TextVisible = false;
			// 
			// emptySpaceItem7
			// 
			this.emptySpaceItem7.AllowHotTrack = false;
			this.emptySpaceItem7.CustomizationFormText = "emptySpaceItem7";
			this.emptySpaceItem7.Location = new System.Drawing.Point( 0, 317 );
			this.emptySpaceItem7.MinSize = new System.Drawing.Size( 1, 1 );
			this.emptySpaceItem7.Name = "emptySpaceItem7";
			this.emptySpaceItem7.Size = new System.Drawing.Size( 636, 58 );
			this.emptySpaceItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.emptySpaceItem7.TextSize = new System.Drawing.Size( 0, 0 );
			// 
			// layoutControlGroup11
			// 
			this.layoutControlGroup11.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.emptySpaceItem2,
			this.layoutControlGroup1,
			this.layoutControlGroup3} );
			this.layoutControlGroup11.Location = new System.Drawing.Point( 0, 0 );
			this.layoutControlGroup11.Name = "layoutControlGroup11";
			this.layoutControlGroup11.Size = new System.Drawing.Size( 636, 375 );
			this.layoutControlGroup11.Text = "Import/Export";
			this.layoutControlGroup11.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			// 
			// emptySpaceItem2
			// 
			this.emptySpaceItem2.AllowHotTrack = false;
			this.emptySpaceItem2.Location = new System.Drawing.Point( 0, 294 );
			this.emptySpaceItem2.MinSize = new System.Drawing.Size( 1, 1 );
			this.emptySpaceItem2.Name = "emptySpaceItem2";
			this.emptySpaceItem2.Size = new System.Drawing.Size( 636, 81 );
			this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.emptySpaceItem2.TextSize = new System.Drawing.Size( 0, 0 );
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem6,
			this.layoutControlItem2,
			this.layoutControlItem14} );
			this.layoutControlGroup1.Location = new System.Drawing.Point( 0, 0 );
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Size = new System.Drawing.Size( 636, 164 );
			this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding( 50, 50, 20, 2 );
			this.layoutControlGroup1.Text = "Import";
			// 
			// layoutControlItem6
			// 
			this.layoutControlItem6.Control = this.lblImportEvent;
			this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
			this.layoutControlItem6.Location = new System.Drawing.Point( 0, 0 );
			this.layoutControlItem6.MaxSize = new System.Drawing.Size( 0, 34 );
			this.layoutControlItem6.MinSize = new System.Drawing.Size( 14, 34 );
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.Size = new System.Drawing.Size( 516, 34 );
			this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem6.TextSize = new System.Drawing.Size( 0, 0 );
			this.layoutControlItem6.TextVisible = false;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.btnImportEvent;
			this.layoutControlItem2.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
			this.layoutControlItem2.Location = new System.Drawing.Point( 0, 78 );
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size( 516, 26 );
			this.layoutControlItem2.TextSize = new System.Drawing.Size( 0, 0 );
			this.layoutControlItem2.TextVisible = false;
			// 
			// layoutControlItem14
			// 
			this.layoutControlItem14.Control = this.ceSelectEvent;
			this.layoutControlItem14.CustomizationFormText = "Event Name";
			this.layoutControlItem14.Location = new System.Drawing.Point( 0, 34 );
			this.layoutControlItem14.Name = "layoutControlItem14";
			this.layoutControlItem14.Size = new System.Drawing.Size( 516, 44 );
			this.layoutControlItem14.Spacing = new DevExpress.XtraLayout.Utils.Padding( 0, 0, 10, 10 );
			this.layoutControlItem14.Text = "Event Name";
			this.layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem14.TextSize = new System.Drawing.Size( 58, 13 );
			this.layoutControlItem14.TextToControlDistance = 3;
			// 
			// layoutControlGroup3
			// 
			this.layoutControlGroup3.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem4,
			this.lciExportEventText} );
			this.layoutControlGroup3.Location = new System.Drawing.Point( 0, 164 );
			this.layoutControlGroup3.Name = "layoutControlGroup3";
			this.layoutControlGroup3.Size = new System.Drawing.Size( 636, 130 );
			this.layoutControlGroup3.Spacing = new DevExpress.XtraLayout.Utils.Padding( 50, 50, 20, 2 );
			this.layoutControlGroup3.Text = "Export";
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.btnExportEvent;
			this.layoutControlItem4.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
			this.layoutControlItem4.Location = new System.Drawing.Point( 0, 34 );
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new System.Drawing.Size( 516, 36 );
			this.layoutControlItem4.Spacing = new DevExpress.XtraLayout.Utils.Padding( 0, 0, 10, 0 );
			this.layoutControlItem4.TextSize = new System.Drawing.Size( 0, 0 );
			this.layoutControlItem4.TextVisible = false;
			// 
			// lciExportEventText
			// 
			this.lciExportEventText.Control = this.lblExportEvent;
			this.lciExportEventText.CustomizationFormText = "lciExportEventText";
			this.lciExportEventText.Location = new System.Drawing.Point( 0, 0 );
			this.lciExportEventText.MaxSize = new System.Drawing.Size( 0, 34 );
			this.lciExportEventText.MinSize = new System.Drawing.Size( 14, 34 );
			this.lciExportEventText.Name = "lciExportEventText";
			this.lciExportEventText.Size = new System.Drawing.Size( 516, 34 );
			this.lciExportEventText.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.lciExportEventText.TextSize = new System.Drawing.Size( 0, 0 );
			this.lciExportEventText.TextVisible = false;
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.Control = this.btnClose;
			this.layoutControlItem5.Location = new System.Drawing.Point( 196, 421 );
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new System.Drawing.Size( 131, 30 );
			this.layoutControlItem5.Spacing = new DevExpress.XtraLayout.Utils.Padding( 2, 5, 2, 2 );
			this.layoutControlItem5.TextSize = new System.Drawing.Size( 0, 0 );
			this.layoutControlItem5.TextVisible = false;
			// 
			// layoutControlItem11
			// 
			this.layoutControlItem11.Control = this.btnDefaults;
			this.layoutControlItem11.Location = new System.Drawing.Point( 327, 421 );
			this.layoutControlItem11.Name = "layoutControlItem11";
			this.layoutControlItem11.Size = new System.Drawing.Size( 131, 30 );
			this.layoutControlItem11.Spacing = new DevExpress.XtraLayout.Utils.Padding( 5, 2, 2, 2 );
			this.layoutControlItem11.TextSize = new System.Drawing.Size( 0, 0 );
			this.layoutControlItem11.TextVisible = false;
			// 
			// esiRight
			// 
			this.esiRight.AllowHotTrack = false;
			this.esiRight.Location = new System.Drawing.Point( 458, 421 );
			this.esiRight.MinSize = new System.Drawing.Size( 104, 24 );
			this.esiRight.Name = "esiRight";
			this.esiRight.Size = new System.Drawing.Size( 202, 30 );
			this.esiRight.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.esiRight.TextSize = new System.Drawing.Size( 0, 0 );
			// 
			// esiLeft
			// 
			this.esiLeft.AllowHotTrack = false;
			this.esiLeft.Location = new System.Drawing.Point( 0, 421 );
			this.esiLeft.Name = "esiLeft";
			this.esiLeft.Size = new System.Drawing.Size( 196, 30 );
			this.esiLeft.TextSize = new System.Drawing.Size( 0, 0 );
			// 
			// emptySpaceItem4
			// 
			this.emptySpaceItem4.AllowHotTrack = false;
			this.emptySpaceItem4.Location = new System.Drawing.Point( 318, 229 );
			this.emptySpaceItem4.Name = "emptySpaceItem4";
			this.emptySpaceItem4.Size = new System.Drawing.Size( 318, 73 );
			this.emptySpaceItem4.TextSize = new System.Drawing.Size( 0, 0 );
			// 
			// EventSetupForm2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 680, 471 );
			this.Controls.Add( this.EventSetupLayoutControl );
			this.Name = "EventSetupForm2";
			this.Text = "Event Setup";
			( ( System.ComponentModel.ISupportInitialize ) ( this.EventSetupLayoutControl ) ).EndInit( );
			this.EventSetupLayoutControl.ResumeLayout( false );
			( ( System.ComponentModel.ISupportInitialize ) ( this.tseDefaultDelay.Properties ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.teEventName.Properties ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.gcDMXChannelNames ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.gvDMXChannelNames ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.seDMXChannel ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.seDampingSeconds.Properties ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.seMaxSpeed.Properties ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.rgTurntableMotor.Properties ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.ceReverseDirection.Properties ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.seMaxTransitionTime.Properties ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.seMinTransitionTime.Properties ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.cePhotoModeEnabled.Properties ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.sePhotoModePhotos.Properties ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.tsePhotoModeExposure.Properties ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.ceRepeatContinuously.Properties ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.ceVideoModeEnabled.Properties ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.seVideoModeTurntableSpeed.Properties ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.seVideoModeTurntableRotations.Properties ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.ceDMXControlEnabled.Properties ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.ceTriggerCameraEnabled.Properties ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.ceSelectEvent.Properties ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlGroup ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.tabbedControlGroup ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlGroup8 ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.lcgPhotoMode ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.lciPhotoModeEnabled ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.lciPhotoModePhotos ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.lciPhotoModeExposure ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.emptySpaceItem6 ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.emptySpaceItem3 ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlGroup5 ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlItem10 ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.lcgVideoMode ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.lciVideoModeEnabled ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.lciVideoModeTurntableSpeed ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.lciVideoModeTurntableRotations ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.emptySpaceItem5 ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.gcTransitionTimeitem ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.seMaxTransitionTimeitem ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.seMinTransitionTimeitem ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.lcgSequencer ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlItem8 ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlItem15 ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.emptySpaceItem8 ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlGroup7 ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.lciEventName ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.lcgAutoConfiguration ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlItem12 ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlItem13 ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.emptySpaceItem1 ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlGroup10 ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlGroup4 ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.lciDMXChannelNames ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlGroup9 ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlGroup2 ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.lciMaxSpeed ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.seDampingSecondsitem ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.lcgTurntableMotor ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlItem9 ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlGroup12 ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlItem1 ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlItem3 ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.emptySpaceItem7 ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlGroup11 ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.emptySpaceItem2 ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlGroup1 ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlItem6 ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlItem2 ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlItem14 ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlGroup3 ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlItem4 ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.lciExportEventText ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlItem5 ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.layoutControlItem11 ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.esiRight ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.esiLeft ) ).EndInit( );
			( ( System.ComponentModel.ISupportInitialize ) ( this.emptySpaceItem4 ) ).EndInit( );
			this.ResumeLayout( false );
		}

		private DevExpress.XtraLayout.LayoutControl EventSetupLayoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
		private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup11;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup10;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraEditors.TextEdit teEventName;
		private DevExpress.XtraLayout.LayoutControlItem lciEventName;
		private DevExpress.XtraEditors.SimpleButton btnExportEvent;
		private DevExpress.XtraEditors.LabelControl lblExportEvent;
		private DevExpress.XtraEditors.SimpleButton btnImportEvent;
		private DevExpress.XtraEditors.LabelControl lblImportEvent;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraLayout.LayoutControlItem lciExportEventText;
		private DevExpress.XtraGrid.GridControl gcDMXChannelNames;
		private DevExpress.XtraGrid.Views.Grid.GridView gvDMXChannelNames;
		private DevExpress.XtraGrid.Columns.GridColumn gcDMXChannel;
		private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit seDMXChannel;
		private DevExpress.XtraGrid.Columns.GridColumn gcChannelName;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
		private DevExpress.XtraLayout.LayoutControlItem lciDMXChannelNames;
		private DevExpress.XtraEditors.SpinEdit seDampingSeconds;
		private DevExpress.XtraEditors.SpinEdit seMaxSpeed;
		private DevExpress.XtraEditors.RadioGroup rgTurntableMotor;
		private DevExpress.XtraEditors.CheckEdit ceReverseDirection;
		private DevExpress.XtraEditors.SpinEdit seMaxTransitionTime;
		private DevExpress.XtraEditors.SpinEdit seMinTransitionTime;
		private DevExpress.XtraEditors.CheckEdit cePhotoModeEnabled;
		private DevExpress.XtraEditors.SpinEdit sePhotoModePhotos;
		private DevExpress.XtraEditors.TimeSpanEdit tsePhotoModeExposure;
		private DevExpress.XtraEditors.CheckEdit ceRepeatContinuously;
		private DevExpress.XtraEditors.CheckEdit ceVideoModeEnabled;
		private DevExpress.XtraEditors.SpinEdit seVideoModeTurntableSpeed;
		private DevExpress.XtraEditors.SpinEdit seVideoModeTurntableRotations;
		private DevExpress.XtraLayout.LayoutControlGroup gcTransitionTimeitem;
		private DevExpress.XtraLayout.LayoutControlItem seMaxTransitionTimeitem;
		private DevExpress.XtraLayout.LayoutControlItem seMinTransitionTimeitem;
		private DevExpress.XtraLayout.LayoutControlGroup lcgSequencer;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
		private DevExpress.XtraLayout.LayoutControlGroup lcgPhotoMode;
		private DevExpress.XtraLayout.LayoutControlItem lciPhotoModeEnabled;
		private DevExpress.XtraLayout.LayoutControlItem lciPhotoModePhotos;
		private DevExpress.XtraLayout.LayoutControlItem lciPhotoModeExposure;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
		private DevExpress.XtraLayout.LayoutControlGroup lcgVideoMode;
		private DevExpress.XtraLayout.LayoutControlItem lciVideoModeEnabled;
		private DevExpress.XtraLayout.LayoutControlItem lciVideoModeTurntableSpeed;
		private DevExpress.XtraLayout.LayoutControlItem lciVideoModeTurntableRotations;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
		private DevExpress.XtraEditors.CheckEdit ceDMXControlEnabled;
		private DevExpress.XtraEditors.CheckEdit ceTriggerCameraEnabled;
		private DevExpress.XtraEditors.LabelControl lblAutoConfiguration;
		private DevExpress.XtraEditors.SimpleButton btnDefaults;
		private DevExpress.XtraEditors.SimpleButton btnClose;
		private DevExpress.XtraEditors.SimpleButton btnAutoConfigure;
		private DevExpress.XtraLayout.LayoutControlGroup lcgAutoConfiguration;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup9;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
		private DevExpress.XtraLayout.LayoutControlItem lciMaxSpeed;
		private DevExpress.XtraLayout.LayoutControlItem seDampingSecondsitem;
		private DevExpress.XtraLayout.LayoutControlGroup lcgTurntableMotor;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup12;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
		private DevExpress.XtraLayout.EmptySpaceItem esiRight;
		private DevExpress.XtraLayout.EmptySpaceItem esiLeft;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
		private DevExpress.XtraEditors.ComboBoxEdit ceSelectEvent;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
		private DevExpress.XtraEditors.TimeSpanEdit tseDefaultDelay;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
	}
}
