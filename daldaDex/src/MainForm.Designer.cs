namespace daldaDex
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraBars.Docking2010;
    using DevExpress.XtraBars.Docking2010.Customization;
    using DevExpress.XtraBars.Docking2010.Views.WindowsUI;
    using DevExpress.XtraBars.Docking2010.Views;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using DevExpress.XtraTab;
    using DevExpress.XtraVerticalGrid;
    using DevExpress.XtraVerticalGrid.Rows;

    public partial class MainForm : XtraForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();

            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.MainMenu = new DevExpress.XtraBars.Bar();
            this.miFile = new DevExpress.XtraBars.BarSubItem();
            this.bbImportSettings = new DevExpress.XtraBars.BarButtonItem();
            this.bbExportSettings = new DevExpress.XtraBars.BarButtonItem();
            this.bbExit = new DevExpress.XtraBars.BarButtonItem();
            this.miEdit = new DevExpress.XtraBars.BarSubItem();
            this.miUndo = new DevExpress.XtraBars.BarButtonItem();
            this.miRedo = new DevExpress.XtraBars.BarButtonItem();
            this.miTools = new DevExpress.XtraBars.BarSubItem();
            this.bbMotorConfiguration = new DevExpress.XtraBars.BarButtonItem();
            this.bbResetDevice = new DevExpress.XtraBars.BarButtonItem();
            this.bbUpdateFirmware = new DevExpress.XtraBars.BarButtonItem();
            this.bbUploadMotorProfiles = new DevExpress.XtraBars.BarButtonItem();
            this.bcEnableLED1 = new DevExpress.XtraBars.BarCheckItem();
            this.bcEnableLED2 = new DevExpress.XtraBars.BarCheckItem();
            this.bbBackupCalibration = new DevExpress.XtraBars.BarButtonItem();
            this.bbRestoreCalibration = new DevExpress.XtraBars.BarButtonItem();
            this.bbSortMultiLapsePhotos = new DevExpress.XtraBars.BarButtonItem();
            this.bbRovoCam = new DevExpress.XtraBars.BarButtonItem();
            this.bbRamperProControl = new DevExpress.XtraBars.BarButtonItem();
            this.bbRamperProLiveView = new DevExpress.XtraBars.BarButtonItem();
            this.bbMakeWiFiConnection = new DevExpress.XtraBars.BarButtonItem();
            this.bbProgramSettings = new DevExpress.XtraBars.BarButtonItem();
            this.bbHelp = new DevExpress.XtraBars.BarSubItem();
            this.bbContents = new DevExpress.XtraBars.BarButtonItem();
            this.bbTutorial = new DevExpress.XtraBars.BarButtonItem();
            this.bbReleaseNotes = new DevExpress.XtraBars.BarButtonItem();
            this.bsSupport = new DevExpress.XtraBars.BarSubItem();
            this.bbSupport = new DevExpress.XtraBars.BarButtonItem();
            this.bbZipLogFiles = new DevExpress.XtraBars.BarButtonItem();
            this.bbOpenDataFolder = new DevExpress.XtraBars.BarButtonItem();
            this.bbAdvancedMotorConfiguration = new DevExpress.XtraBars.BarButtonItem();
            this.bcDisplayMotorCurrent = new DevExpress.XtraBars.BarCheckItem();
            this.bcDisplayEncoderCounts = new DevExpress.XtraBars.BarCheckItem();
            this.bcLogMotorErrors = new DevExpress.XtraBars.BarCheckItem();
            this.bbDisplayTrajectoryData = new DevExpress.XtraBars.BarButtonItem();
            this.bbJogWheelWiFiConfig = new DevExpress.XtraBars.BarButtonItem();
            this.bbVisitWebSite = new DevExpress.XtraBars.BarButtonItem();
            this.bbPurchase = new DevExpress.XtraBars.BarButtonItem();
            this.bbCheckVersion = new DevExpress.XtraBars.BarButtonItem();
            this.bbAbout = new DevExpress.XtraBars.BarButtonItem();
            this.StatusBar = new DevExpress.XtraBars.Bar();
            this.bbNetworkStatus = new DevExpress.XtraBars.BarButtonItem();
            this.bsFirmwareVersion = new DevExpress.XtraBars.BarStaticItem();
            this.bsStatusMessage = new DevExpress.XtraBars.BarStaticItem();
            this.Toolbar = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.hideContainerRight = new DevExpress.XtraBars.Docking.AutoHideContainer();
            this.dockPanelGraphOptions = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelGraphOptionsContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockPanelLiveMotion = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelLiveMotionContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockPanelStopMotion = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelStopMotionContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockPanelTimeLapse = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelTimeLapseContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockPanelMultiLapse = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelMultiLapseContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockPanelDelay = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelDelayContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockPanelAudioSync = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelAudioSyncContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockPanelNotes = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelNotesContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.meNotes = new DevExpress.XtraEditors.MemoEdit();
            this.dockPanelDeveloper = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelDeveloperContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockPanelSelectedAxis = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelSelectedAxisContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.bbStatusBar = new DevExpress.XtraBars.BarButtonItem();
            this.bbRenameMove = new DevExpress.XtraBars.BarButtonItem();
            this.bbResetMove = new DevExpress.XtraBars.BarButtonItem();
            this.bbImportMoveDevice = new DevExpress.XtraBars.BarButtonItem();
            this.bbImportMoveFile = new DevExpress.XtraBars.BarSubItem();
            this.beRenameMove = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.bbDuplicateMove = new DevExpress.XtraBars.BarButtonItem();
            this.bbDeleteMove = new DevExpress.XtraBars.BarButtonItem();
            this.bbShareMove = new DevExpress.XtraBars.BarButtonItem();
            this.beIncludeInMultiLapse = new DevExpress.XtraBars.BarEditItem();
            this.riceIncludeInMultiLapse = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.bsCopyMoveTo = new DevExpress.XtraBars.BarSubItem();
            this.bsCopyMoveFrom = new DevExpress.XtraBars.BarSubItem();
            this.repositoryItemTrackBar = new DevExpress.XtraEditors.Repository.RepositoryItemTrackBar();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.defaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.styleController = new DevExpress.XtraEditors.StyleController(this.components);
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.graphContainer = new DevExpress.XtraEditors.XtraScrollableControl();
            this.graphPanel = new GraphPanel();
            this.tabMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.hideContainerRight.SuspendLayout();
            this.dockPanelGraphOptions.SuspendLayout();
            this.dockPanelLiveMotion.SuspendLayout();
            this.dockPanelStopMotion.SuspendLayout();
            this.dockPanelTimeLapse.SuspendLayout();
            this.dockPanelMultiLapse.SuspendLayout();
            this.dockPanelDelay.SuspendLayout();
            this.dockPanelAudioSync.SuspendLayout();
            this.dockPanelNotes.SuspendLayout();
            this.dockPanelNotesContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meNotes.Properties)).BeginInit();
            this.dockPanelDeveloper.SuspendLayout();
            this.dockPanelSelectedAxis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riceIncludeInMultiLapse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.styleController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.graphContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.AutoSaveInRegistry = true;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.MainMenu,
            this.StatusBar,
            this.Toolbar});
            this.barManager.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("File", new System.Guid("f3736c40-a1a5-4c2e-9c12-b647396b72e0")),
            new DevExpress.XtraBars.BarManagerCategory("Edit", new System.Guid("f5e92f1e-3490-4aa1-895a-fb17c6522cb1")),
            new DevExpress.XtraBars.BarManagerCategory("Setup", new System.Guid("5fcfc27e-0e24-4e03-901e-e96916c4ea61")),
            new DevExpress.XtraBars.BarManagerCategory("Help", new System.Guid("db1dff51-844f-4484-9b20-16a62396b2c2")),
            new DevExpress.XtraBars.BarManagerCategory("Support", new System.Guid("701c42da-9b44-4b59-a73f-6845925f8bc9")),
            new DevExpress.XtraBars.BarManagerCategory("Status Bar", new System.Guid("d7a3669d-841c-4d8d-b71b-385490fef457")),
            new DevExpress.XtraBars.BarManagerCategory("Toolbar", new System.Guid("be089b08-feea-426a-a6a9-687002da9eac")),
            new DevExpress.XtraBars.BarManagerCategory("Tools", new System.Guid("00aacc93-0344-4ac3-b41c-ba7245502402"))});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockManager = this.dockManager;
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.miFile,
            this.bbHelp,
            this.miTools,
            this.bbMotorConfiguration,
            this.bbImportSettings,
            this.bbExportSettings,
            this.bbExit,
            this.bbResetDevice,
            this.bbUpdateFirmware,
            this.bbUploadMotorProfiles,
            this.bbContents,
            this.bbTutorial,
            this.bbReleaseNotes,
            this.bsSupport,
            this.bbVisitWebSite,
            this.bbSupport,
            this.bbStatusBar,
            this.bbNetworkStatus,
            this.bsFirmwareVersion,
            this.bbPurchase,
            this.bbCheckVersion,
            this.bbAbout,
            this.bsStatusMessage,
            this.bbZipLogFiles,
            this.bbOpenDataFolder,
            this.miEdit,
            this.miUndo,
            this.miRedo,
            this.bbAdvancedMotorConfiguration,
            this.bcEnableLED1,
            this.bcEnableLED2,
            this.bbBackupCalibration,
            this.bbRestoreCalibration,
            this.bbMakeWiFiConnection,
            this.bcDisplayMotorCurrent,
            this.bcDisplayEncoderCounts,
            this.bbRenameMove,
            this.bbResetMove,
            this.bbImportMoveDevice,
            this.bbImportMoveFile,
            this.beRenameMove,
            this.bbDuplicateMove,
            this.bbDeleteMove,
            this.bbShareMove,
            this.bbDisplayTrajectoryData,
            this.bbProgramSettings,
            this.bcLogMotorErrors,
            this.bbRovoCam,
            this.bbRamperProLiveView,
            this.bbRamperProControl,
            this.beIncludeInMultiLapse,
            this.bbJogWheelWiFiConfig,
            this.bbSortMultiLapsePhotos,
            this.bsCopyMoveTo,
            this.bsCopyMoveFrom});
            this.barManager.MainMenu = this.MainMenu;
            this.barManager.MaxItemId = 200;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit,
            this.repositoryItemTrackBar,
            this.repositoryItemTextEdit1,
            this.riceIncludeInMultiLapse,
            this.repositoryItemTextEdit2});
            this.barManager.StatusBar = this.StatusBar;
            // 
            // MainMenu
            // 
            this.MainMenu.BarName = "MainMenu";
            this.MainMenu.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.MainMenu.DockCol = 0;
            this.MainMenu.DockRow = 0;
            this.MainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.MainMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.miFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.miEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.miTools),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbHelp)});
            this.MainMenu.OptionsBar.AllowQuickCustomization = false;
            this.MainMenu.OptionsBar.DisableClose = true;
            this.MainMenu.OptionsBar.DisableCustomization = true;
            this.MainMenu.OptionsBar.DrawDragBorder = false;
            this.MainMenu.OptionsBar.UseWholeRow = true;
            this.MainMenu.Text = "Main Menu";
            // 
            // miFile
            // 
            this.miFile.Caption = "&File";
            this.miFile.CategoryGuid = new System.Guid("f3736c40-a1a5-4c2e-9c12-b647396b72e0");
            this.miFile.Id = 1;
            this.miFile.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbImportSettings),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbExportSettings),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbExit, true)});
            this.miFile.Name = "miFile";
            // 
            // bbImportSettings
            // 
            this.bbImportSettings.Caption = "&Import Global Settings...";
            this.bbImportSettings.CategoryGuid = new System.Guid("f3736c40-a1a5-4c2e-9c12-b647396b72e0");
            this.bbImportSettings.Id = 16;
            this.bbImportSettings.Name = "bbImportSettings";
            this.bbImportSettings.ItemClick += new ItemClickEventHandler(this.bbImportGlobalSettingsClick);
            // 
            // bbExportSettings
            // 
            this.bbExportSettings.Caption = "&Export Global Settings...";
            this.bbExportSettings.CategoryGuid = new System.Guid("f3736c40-a1a5-4c2e-9c12-b647396b72e0");
            this.bbExportSettings.Id = 17;
            this.bbExportSettings.Name = "bbExportSettings";
            this.bbExportSettings.ItemClick += new ItemClickEventHandler(this.bbExportGlobalSettingsClick);
            // 
            // bbExit
            // 
            this.bbExit.Caption = "Exit";
            this.bbExit.CategoryGuid = new System.Guid("f3736c40-a1a5-4c2e-9c12-b647396b72e0");
            this.bbExit.Id = 18;
            this.bbExit.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt));
            this.bbExit.Name = "bbExit";
            this.bbExit.ItemClick += new ItemClickEventHandler(this.bbExitItemClick);
            // 
            // miEdit
            // 
            this.miEdit.Caption = "Edit";
            this.miEdit.CategoryGuid = new System.Guid("f5e92f1e-3490-4aa1-895a-fb17c6522cb1");
            this.miEdit.Id = 72;
            this.miEdit.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.miUndo),
            new DevExpress.XtraBars.LinkPersistInfo(this.miRedo)});
            this.miEdit.Name = "miEdit";
            // 
            // miUndo
            // 
            this.miUndo.Caption = "Undo";
            this.miUndo.CategoryGuid = new System.Guid("f5e92f1e-3490-4aa1-895a-fb17c6522cb1");
            this.miUndo.Enabled = false;
            this.miUndo.Id = 73;
            this.miUndo.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Control));
            this.miUndo.Name = "miUndo";
            this.miUndo.ItemClick += new ItemClickEventHandler(this.miUndoItemClick);
            // 
            // miRedo
            // 
            this.miRedo.Caption = "Redo";
            this.miRedo.CategoryGuid = new System.Guid("f5e92f1e-3490-4aa1-895a-fb17c6522cb1");
            this.miRedo.Enabled = false;
            this.miRedo.Id = 74;
            this.miRedo.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Y | System.Windows.Forms.Keys.Control));
            this.miRedo.Name = "miRedo";
            this.miRedo.ItemClick += new ItemClickEventHandler(this.miRedoItemClick);
            // 
            // miTools
            // 
            this.miTools.Caption = "&Tools";
            this.miTools.CategoryGuid = new System.Guid("00aacc93-0344-4ac3-b41c-ba7245502402");
            this.miTools.Id = 5;
            this.miTools.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbMotorConfiguration, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbResetDevice),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbUpdateFirmware, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbUploadMotorProfiles),
            new DevExpress.XtraBars.LinkPersistInfo(this.bcEnableLED1, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bcEnableLED2),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbBackupCalibration, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbRestoreCalibration),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbSortMultiLapsePhotos, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbRovoCam, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbRamperProControl, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbRamperProLiveView),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbMakeWiFiConnection, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbProgramSettings, true)});
            this.miTools.Name = "miTools";
            this.miTools.Popup += new EventHandler(this.bsToolsPopup);
            // 
            // bbMotorConfiguration
            // 
            this.bbMotorConfiguration.Caption = "Motor Configuration...";
            this.bbMotorConfiguration.CategoryGuid = new System.Guid("5fcfc27e-0e24-4e03-901e-e96916c4ea61");
            this.bbMotorConfiguration.Id = 20;
            this.bbMotorConfiguration.Name = "bbMotorConfiguration";
            this.bbMotorConfiguration.ItemClick += new ItemClickEventHandler(this.bbMotorConfigurationItemClick);
            // 
            // bbResetDevice
            // 
            this.bbResetDevice.Caption = "Reset Device";
            this.bbResetDevice.CategoryGuid = new System.Guid("5fcfc27e-0e24-4e03-901e-e96916c4ea61");
            this.bbResetDevice.Id = 52;
            this.bbResetDevice.Name = "bbResetDevice";
            this.bbResetDevice.ItemClick += new ItemClickEventHandler(this.bbResetDeviceItemClick);
            // 
            // bbUpdateFirmware
            // 
            this.bbUpdateFirmware.Caption = "Update DorvaNia Firmware...";
            this.bbUpdateFirmware.CategoryGuid = new System.Guid("5fcfc27e-0e24-4e03-901e-e96916c4ea61");
            this.bbUpdateFirmware.Id = 22;
            this.bbUpdateFirmware.Name = "bbUpdateFirmware";
            this.bbUpdateFirmware.ItemClick += new ItemClickEventHandler(this.bbUpdateFirmwareItemClick);
            // 
            // bbUploadMotorProfiles
            // 
            this.bbUploadMotorProfiles.Caption = "Upload DorvaNia Motor Profiles...";
            this.bbUploadMotorProfiles.CategoryGuid = new System.Guid("5fcfc27e-0e24-4e03-901e-e96916c4ea61");
            this.bbUploadMotorProfiles.Id = 55;
            this.bbUploadMotorProfiles.Name = "bbUploadMotorProfiles";
            this.bbUploadMotorProfiles.ItemClick += new ItemClickEventHandler(this.bbUpdateMotorProfilesItemClick);
            // 
            // bcEnableLED1
            // 
            this.bcEnableLED1.Caption = "Enable DorvaNia LED";
            this.bcEnableLED1.CategoryGuid = new System.Guid("5fcfc27e-0e24-4e03-901e-e96916c4ea61");
            this.bcEnableLED1.Id = 174;
            this.bcEnableLED1.Name = "bcEnableLED1";
            this.bcEnableLED1.ItemClick += new ItemClickEventHandler(this.bcEnableLED1ItemClick);
            // 
            // bcEnableLED2
            // 
            this.bcEnableLED2.Caption = "Enable DorvaNia Light";
            this.bcEnableLED2.CategoryGuid = new System.Guid("5fcfc27e-0e24-4e03-901e-e96916c4ea61");
            this.bcEnableLED2.Id = 175;
            this.bcEnableLED2.Name = "bcEnableLED2";
            this.bcEnableLED2.CheckedChanged += new ItemClickEventHandler(this.bcEnableLED2CheckedChanged);
            // 
            // bbBackupCalibration
            // 
            this.bbBackupCalibration.Caption = "Backup Calibration";
            this.bbBackupCalibration.CategoryGuid = new System.Guid("5fcfc27e-0e24-4e03-901e-e96916c4ea61");
            this.bbBackupCalibration.Id = 84;
            this.bbBackupCalibration.Name = "bbBackupCalibration";
            this.bbBackupCalibration.ItemClick += new ItemClickEventHandler(this.bbBackupCalibrationItemClick);
            // 
            // bbRestoreCalibration
            // 
            this.bbRestoreCalibration.Caption = "Restore Calibration";
            this.bbRestoreCalibration.CategoryGuid = new System.Guid("5fcfc27e-0e24-4e03-901e-e96916c4ea61");
            this.bbRestoreCalibration.Id = 85;
            this.bbRestoreCalibration.Name = "bbRestoreCalibration";
            this.bbRestoreCalibration.ItemClick += new ItemClickEventHandler(this.bbRestoreCalibrationItemClick);
            // 
            // bbSortMultiLapsePhotos
            // 
            this.bbSortMultiLapsePhotos.Caption = "Sort MultiLapse Photos";
            this.bbSortMultiLapsePhotos.Id = 194;
            this.bbSortMultiLapsePhotos.Name = "bbSortMultiLapsePhotos";
            this.bbSortMultiLapsePhotos.ItemClick += new ItemClickEventHandler(this.bbSortMultiLapsePhotosItemClick);
            // 
            // bbRovoCam
            // 
            this.bbRovoCam.Caption = "RovoCam";
            this.bbRovoCam.CategoryGuid = new System.Guid("00aacc93-0344-4ac3-b41c-ba7245502402");
            this.bbRovoCam.Id = 185;
            this.bbRovoCam.Name = "bbRovoCam";
            this.bbRovoCam.ItemClick += new ItemClickEventHandler(this.bbRovoCamItemClick);
            // 
            // bbRamperProControl
            // 
            this.bbRamperProControl.Caption = "RamperPro Control";
            this.bbRamperProControl.CategoryGuid = new System.Guid("00aacc93-0344-4ac3-b41c-ba7245502402");
            this.bbRamperProControl.Id = 187;
            this.bbRamperProControl.Name = "bbRamperProControl";
            this.bbRamperProControl.ItemClick += new ItemClickEventHandler(this.bbRamperProControlItemClick);
            // 
            // bbRamperProLiveView
            // 
            this.bbRamperProLiveView.Caption = "RamperPro Live View";
            this.bbRamperProLiveView.CategoryGuid = new System.Guid("00aacc93-0344-4ac3-b41c-ba7245502402");
            this.bbRamperProLiveView.Id = 186;
            this.bbRamperProLiveView.Name = "bbRamperProLiveView";
            this.bbRamperProLiveView.ItemClick += new ItemClickEventHandler(this.bbRamperProLiveViewItemClick);
            // 
            // bbMakeWiFiConnection
            // 
            this.bbMakeWiFiConnection.Caption = "Make Wi-Fi Connection to DorvaNia";
            this.bbMakeWiFiConnection.CategoryGuid = new System.Guid("5fcfc27e-0e24-4e03-901e-e96916c4ea61");
            this.bbMakeWiFiConnection.Id = 128;
            this.bbMakeWiFiConnection.Name = "bbMakeWiFiConnection";
            this.bbMakeWiFiConnection.ItemClick += new ItemClickEventHandler(this.bbMakeWiFiConnectionItemClick);
            // 
            // bbProgramSettings
            // 
            this.bbProgramSettings.Caption = "Options...";
            this.bbProgramSettings.CategoryGuid = new System.Guid("5fcfc27e-0e24-4e03-901e-e96916c4ea61");
            this.bbProgramSettings.Id = 49;
            this.bbProgramSettings.Name = "bbProgramSettings";
            this.bbProgramSettings.ItemClick += new ItemClickEventHandler(this.bbProgramSettingsItemClick);
            // 
            // bbHelp
            // 
            this.bbHelp.Caption = "&Help";
            this.bbHelp.CategoryGuid = new System.Guid("db1dff51-844f-4484-9b20-16a62396b2c2");
            this.bbHelp.Id = 3;
            this.bbHelp.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbContents),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbTutorial),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbReleaseNotes),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsSupport, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbVisitWebSite),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbPurchase),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbCheckVersion),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbAbout, true)});
            this.bbHelp.Name = "bbHelp";
            // 
            // bbContents
            // 
            this.bbContents.Caption = "Contents";
            this.bbContents.CategoryGuid = new System.Guid("db1dff51-844f-4484-9b20-16a62396b2c2");
            this.bbContents.Id = 23;
            this.bbContents.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F1);
            this.bbContents.Name = "bbContents";
            this.bbContents.ItemClick += new ItemClickEventHandler(this.bbContentsItemClick);
            // 
            // bbTutorial
            // 
            this.bbTutorial.Caption = "Tutorial";
            this.bbTutorial.CategoryGuid = new System.Guid("db1dff51-844f-4484-9b20-16a62396b2c2");
            this.bbTutorial.Id = 24;
            this.bbTutorial.Name = "bbTutorial";
            this.bbTutorial.ItemClick += new ItemClickEventHandler(this.bbTutorialItemClick);
            // 
            // bbReleaseNotes
            // 
            this.bbReleaseNotes.Caption = "Release Notes...";
            this.bbReleaseNotes.CategoryGuid = new System.Guid("db1dff51-844f-4484-9b20-16a62396b2c2");
            this.bbReleaseNotes.Id = 136;
            this.bbReleaseNotes.Name = "bbReleaseNotes";
            this.bbReleaseNotes.ItemClick += new ItemClickEventHandler(this.bbReleaseNotesItemClick);      
            // 
            // bsSupport
            // 
            this.bsSupport.Caption = "Support";
            this.bsSupport.CategoryGuid = new System.Guid("db1dff51-844f-4484-9b20-16a62396b2c2");
            this.bsSupport.Id = 75;
            this.bsSupport.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbSupport),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbZipLogFiles),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbOpenDataFolder),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbAdvancedMotorConfiguration),
            new DevExpress.XtraBars.LinkPersistInfo(this.bcDisplayMotorCurrent, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bcDisplayEncoderCounts),
            new DevExpress.XtraBars.LinkPersistInfo(this.bcLogMotorErrors),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbDisplayTrajectoryData, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbJogWheelWiFiConfig),
            });
            this.bsSupport.Name = "bsSupport";
            this.bsSupport.Popup += new EventHandler(this.bsSupportPopup);
            // 
            // bbSupport
            // 
            this.bbSupport.Caption = "Online Support";
            this.bbSupport.CategoryGuid = new System.Guid("701c42da-9b44-4b59-a73f-6845925f8bc9");
            this.bbSupport.Id = 25;
            this.bbSupport.Name = "bbSupport";
            this.bbSupport.ItemClick += new ItemClickEventHandler(this.bbSupportItemClick);
            // 
            // bbZipLogFiles
            // 
            this.bbZipLogFiles.Caption = "Zip Log Files to Desktop";
            this.bbZipLogFiles.CategoryGuid = new System.Guid("701c42da-9b44-4b59-a73f-6845925f8bc9");
            this.bbZipLogFiles.Id = 76;
            this.bbZipLogFiles.Name = "bbZipLogFiles";
            this.bbZipLogFiles.ItemClick += new ItemClickEventHandler(this.bbZipLogFilesItemClick);
            // 
            // bbOpenDataFolder
            // 
            this.bbOpenDataFolder.Caption = "Open Data Folder in Explorer";
            this.bbOpenDataFolder.CategoryGuid = new System.Guid("701c42da-9b44-4b59-a73f-6845925f8bc9");
            this.bbOpenDataFolder.Id = 53;
            this.bbOpenDataFolder.Name = "bbOpenDataFolder";
            this.bbOpenDataFolder.ItemClick += new ItemClickEventHandler(this.bbOpenDataFolderItemClick);
            // 
            // bbAdvancedMotorConfiguration
            // 
            this.bbAdvancedMotorConfiguration.Caption = "Advanced Motor Configuration...";
            this.bbAdvancedMotorConfiguration.CategoryGuid = new System.Guid("701c42da-9b44-4b59-a73f-6845925f8bc9");
            this.bbAdvancedMotorConfiguration.Id = 77;
            this.bbAdvancedMotorConfiguration.Name = "bbAdvancedMotorConfiguration";
            this.bbAdvancedMotorConfiguration.ItemClick += new ItemClickEventHandler(this.bbAdvancedMotorConfigurationItemClick);
            // 
            // bcDisplayMotorCurrent
            // 
            this.bcDisplayMotorCurrent.Caption = "Display DorvaNia Motor Current";
            this.bcDisplayMotorCurrent.CategoryGuid = new System.Guid("701c42da-9b44-4b59-a73f-6845925f8bc9");
            this.bcDisplayMotorCurrent.Id = 162;
            this.bcDisplayMotorCurrent.Name = "bcDisplayMotorCurrent";
            this.bcDisplayMotorCurrent.ItemClick += new ItemClickEventHandler(this.bcDisplayMotorCurrentItemClick);
            // 
            // bcDisplayEncoderCounts
            // 
            this.bcDisplayEncoderCounts.Caption = "Display Encoder Counts";
            this.bcDisplayEncoderCounts.CategoryGuid = new System.Guid("701c42da-9b44-4b59-a73f-6845925f8bc9");
            this.bcDisplayEncoderCounts.Id = 163;
            this.bcDisplayEncoderCounts.Name = "bcDisplayEncoderCounts";
            this.bcDisplayEncoderCounts.ItemClick += new ItemClickEventHandler(this.bcDisplayEncoderCountsItemClick);
            // 
            // bcLogMotorErrors
            // 
            this.bcLogMotorErrors.Caption = "Log DorvaNia Motor Errors";
            this.bcLogMotorErrors.CategoryGuid = new System.Guid("00aacc93-0344-4ac3-b41c-ba7245502402");
            this.bcLogMotorErrors.Id = 183;
            this.bcLogMotorErrors.Name = "bcLogMotorErrors";
            this.bcLogMotorErrors.ItemClick += new ItemClickEventHandler(this.bcLogMotorErrorsItemClick);
            // 
            // bbDisplayTrajectoryData
            // 
            this.bbDisplayTrajectoryData.Caption = "Display Trajectory Data";
            this.bbDisplayTrajectoryData.CategoryGuid = new System.Guid("701c42da-9b44-4b59-a73f-6845925f8bc9");
            this.bbDisplayTrajectoryData.Id = 172;
            this.bbDisplayTrajectoryData.Name = "bbDisplayTrajectoryData";
            this.bbDisplayTrajectoryData.ItemClick += new ItemClickEventHandler(this.bbDisplayTrajectoryDataItemClick);
            // 
            // bbJogWheelWiFiConfig
            // 
            this.bbJogWheelWiFiConfig.Caption = "&JogWheel Wi-Fi Configuration";
            this.bbJogWheelWiFiConfig.Id = 193;
            this.bbJogWheelWiFiConfig.Name = "bbJogWheelWiFiConfig";
            this.bbJogWheelWiFiConfig.ItemClick += new ItemClickEventHandler(this.bbJogWheelWiFiConfigItemClick);
            // 
            // bbVisitWebSite
            // 
            this.bbVisitWebSite.Caption = "Visit Velbelio on the Web";
            this.bbVisitWebSite.CategoryGuid = new System.Guid("db1dff51-844f-4484-9b20-16a62396b2c2");
            this.bbVisitWebSite.Id = 47;
            this.bbVisitWebSite.Name = "bbVisitWebSite";
            this.bbVisitWebSite.ItemClick += new ItemClickEventHandler(this.bbVisitWebSiteItemClick);
            // 
            // bbPurchase
            // 
            this.bbPurchase.Caption = "Purchase Premium Edition...";
            this.bbPurchase.CategoryGuid = new System.Guid("db1dff51-844f-4484-9b20-16a62396b2c2");
            this.bbPurchase.Id = 181;
            this.bbPurchase.Name = "bbPurchase";
            this.bbPurchase.ItemClick += new ItemClickEventHandler(this.bbPurchaseItemClick);
            // 
            // bbCheckVersion
            // 
            this.bbCheckVersion.Caption = "Check For New Version";
            this.bbCheckVersion.CategoryGuid = new System.Guid("db1dff51-844f-4484-9b20-16a62396b2c2");
            this.bbCheckVersion.Id = 48;
            this.bbCheckVersion.Name = "bbCheckVersion";
            this.bbCheckVersion.ItemClick += new ItemClickEventHandler(this.bbCheckVersionItemClick);
            // 
            // bbAbout
            // 
            this.bbAbout.Caption = "About...";
            this.bbAbout.CategoryGuid = new System.Guid("db1dff51-844f-4484-9b20-16a62396b2c2");
            this.bbAbout.Id = 46;
            this.bbAbout.Name = "bbAbout";
            this.bbAbout.ItemClick += new ItemClickEventHandler(this.bbAboutItemClick);
            // 
            // StatusBar
            // 
            this.StatusBar.BarName = "StatusBar";
            this.StatusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.StatusBar.DockCol = 0;
            this.StatusBar.DockRow = 0;
            this.StatusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.StatusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbNetworkStatus),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsFirmwareVersion),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsStatusMessage)});
            this.StatusBar.OptionsBar.AllowQuickCustomization = false;
            this.StatusBar.OptionsBar.DisableClose = true;
            this.StatusBar.OptionsBar.DisableCustomization = true;
            this.StatusBar.OptionsBar.DrawDragBorder = false;
            this.StatusBar.OptionsBar.UseWholeRow = true;
            this.StatusBar.Text = "Status Bar";
            // 
            // bbNetworkStatus
            // 
            this.bbNetworkStatus.Caption = "Online";
            this.bbNetworkStatus.CategoryGuid = new System.Guid("d7a3669d-841c-4d8d-b71b-385490fef457");
            this.bbNetworkStatus.Id = 56;
            this.bbNetworkStatus.Name = "bbNetworkStatus";
            this.bbNetworkStatus.ItemClick += new ItemClickEventHandler(this.bbNetworkStatusClick);
            // 
            // bsFirmwareVersion
            // 
            this.bsFirmwareVersion.Caption = "Firmware Version:   0.0.0.0";
            this.bsFirmwareVersion.CategoryGuid = new System.Guid("d7a3669d-841c-4d8d-b71b-385490fef457");
            this.bsFirmwareVersion.Id = 36;
            this.bsFirmwareVersion.LeftIndent = 10;
            this.bsFirmwareVersion.Name = "bsFirmwareVersion";
            this.bsFirmwareVersion.RightIndent = 10;
            // 
            // bsStatusMessage
            // 
            this.bsStatusMessage.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
            this.bsStatusMessage.Caption = "Error Message";
            this.bsStatusMessage.CategoryGuid = new System.Guid("d7a3669d-841c-4d8d-b71b-385490fef457");
            this.bsStatusMessage.Id = 50;
            this.bsStatusMessage.ItemAppearance.Normal.ForeColor = System.Drawing.Color.Red;
            this.bsStatusMessage.ItemAppearance.Normal.Options.UseForeColor = true;
            this.bsStatusMessage.LeftIndent = 10;
            this.bsStatusMessage.Name = "bsStatusMessage";
            this.bsStatusMessage.Size = new System.Drawing.Size(32, 0);
            this.bsStatusMessage.Width = 32;
            // 
            // Toolbar
            // 
            this.Toolbar.BarName = "Toolbar";
            this.Toolbar.DockCol = 0;
            this.Toolbar.DockRow = 1;
            this.Toolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.Toolbar.OptionsBar.AllowQuickCustomization = false;
            this.Toolbar.OptionsBar.DisableCustomization = true;
            this.Toolbar.OptionsBar.DrawDragBorder = false;
            this.Toolbar.OptionsBar.UseWholeRow = true;
            this.Toolbar.Text = "Toolbar";
            this.Toolbar.Visible = false;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(1184, 51);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 728);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(1184, 25);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 51);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 677);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1184, 51);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 677);
            // 
            // dockManager
            // 
            this.dockManager.AutoHideContainers.AddRange(new DevExpress.XtraBars.Docking.AutoHideContainer[] {
            this.hideContainerRight});
            this.dockManager.DockingOptions.ShowMaximizeButton = false;
            this.dockManager.DockMode = DevExpress.XtraBars.Docking.Helpers.DockMode.VS2005;
            this.dockManager.Form = this;
            this.dockManager.MenuManager = this.barManager;
            this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            this.dockManager.ClosingPanel += new DockPanelCancelEventHandler(this.dockManagerClosingPanel);
            this.dockManager.Expanding += new DockPanelCancelEventHandler(this.dockManagerExpanding);
            this.dockManager.Collapsed += new DockPanelEventHandler(this.dockManagerCollapsed);
            this.dockManager.EndSizing += new EndSizingEventHandler(this.dockManagerEndSizing);
            // 
            // hideContainerRight
            // 
            this.hideContainerRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.hideContainerRight.Controls.Add(this.dockPanelGraphOptions);
            this.hideContainerRight.Controls.Add(this.dockPanelLiveMotion);
            this.hideContainerRight.Controls.Add(this.dockPanelStopMotion);
            this.hideContainerRight.Controls.Add(this.dockPanelTimeLapse);
            this.hideContainerRight.Controls.Add(this.dockPanelMultiLapse);
            this.hideContainerRight.Controls.Add(this.dockPanelDelay);
            this.hideContainerRight.Controls.Add(this.dockPanelAudioSync);
            this.hideContainerRight.Controls.Add(this.dockPanelNotes);
            this.hideContainerRight.Controls.Add(this.dockPanelDeveloper);
            this.hideContainerRight.Controls.Add(this.dockPanelSelectedAxis);
            this.hideContainerRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.hideContainerRight.Location = new System.Drawing.Point(1165, 51);
            this.hideContainerRight.Name = "hideContainerRight";
            this.hideContainerRight.Size = new System.Drawing.Size(19, 677);
            // 
            // dockPanelGraphOptions
            // 
            this.dockPanelGraphOptions.Controls.Add(this.dockPanelGraphOptionsContainer);
            this.dockPanelGraphOptions.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelGraphOptions.ID = new System.Guid("ce1685e9-64b5-405f-bc22-30b634b707f6");
            this.dockPanelGraphOptions.Location = new System.Drawing.Point(0, 0);
            this.dockPanelGraphOptions.Name = "dockPanelGraphOptions";
            this.dockPanelGraphOptions.Options.AllowDockBottom = false;
            this.dockPanelGraphOptions.Options.AllowDockFill = false;
            this.dockPanelGraphOptions.Options.AllowDockTop = false;
            this.dockPanelGraphOptions.OriginalSize = new System.Drawing.Size(338, 200);
            this.dockPanelGraphOptions.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelGraphOptions.SavedIndex = 0;
            this.dockPanelGraphOptions.Size = new System.Drawing.Size(290, 644);
            this.dockPanelGraphOptions.Text = "Graph Options";
            this.dockPanelGraphOptions.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            this.dockPanelGraphOptions.Expanding += new DockPanelCancelEventHandler(this.GraphOptionsPanelExpanding);
            this.dockPanelGraphOptions.Collapsing += new DockPanelEventHandler(this.GraphOptionsPanelCollapsing);
            // 
            // dockPanelGraphOptionsContainer
            // 
            this.dockPanelGraphOptionsContainer.Location = new System.Drawing.Point(7, 27);
            this.dockPanelGraphOptionsContainer.Name = "dockPanelGraphOptionsContainer";
            this.dockPanelGraphOptionsContainer.Size = new System.Drawing.Size(277, 610);
            this.dockPanelGraphOptionsContainer.TabIndex = 0;
            // 
            // dockPanelLiveMotion
            // 
            this.dockPanelLiveMotion.Controls.Add(this.dockPanelLiveMotionContainer);
            this.dockPanelLiveMotion.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelLiveMotion.ID = new System.Guid("28509a17-4a5c-4777-b491-ea0e6928e032");
            this.dockPanelLiveMotion.Location = new System.Drawing.Point(0, 0);
            this.dockPanelLiveMotion.Name = "dockPanelLiveMotion";
            this.dockPanelLiveMotion.Options.AllowDockBottom = false;
            this.dockPanelLiveMotion.Options.AllowDockFill = false;
            this.dockPanelLiveMotion.Options.AllowDockTop = false;
            this.dockPanelLiveMotion.OriginalSize = new System.Drawing.Size(276, 518);
            this.dockPanelLiveMotion.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelLiveMotion.SavedIndex = 1;
            this.dockPanelLiveMotion.Size = new System.Drawing.Size(237, 644);
            this.dockPanelLiveMotion.Text = "Live Motion";
            this.dockPanelLiveMotion.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            // 
            // dockPanelLiveMotionContainer
            // 
            this.dockPanelLiveMotionContainer.Location = new System.Drawing.Point(7, 27);
            this.dockPanelLiveMotionContainer.Name = "dockPanelLiveMotionContainer";
            this.dockPanelLiveMotionContainer.Size = new System.Drawing.Size(224, 610);
            this.dockPanelLiveMotionContainer.TabIndex = 0;
            // 
            // dockPanelStopMotion
            // 
            this.dockPanelStopMotion.Controls.Add(this.dockPanelStopMotionContainer);
            this.dockPanelStopMotion.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelStopMotion.ID = new System.Guid("235594d4-3e3e-4a42-983f-de226260d300");
            this.dockPanelStopMotion.Location = new System.Drawing.Point(0, 0);
            this.dockPanelStopMotion.Name = "dockPanelStopMotion";
            this.dockPanelStopMotion.Options.AllowDockBottom = false;
            this.dockPanelStopMotion.Options.AllowDockFill = false;
            this.dockPanelStopMotion.Options.AllowDockTop = false;
            this.dockPanelStopMotion.OriginalSize = new System.Drawing.Size(239, 518);
            this.dockPanelStopMotion.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelStopMotion.SavedIndex = 0;
            this.dockPanelStopMotion.Size = new System.Drawing.Size(239, 677);
            this.dockPanelStopMotion.Text = "Stop Motion";
            this.dockPanelStopMotion.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            // 
            // dockPanelStopMotionContainer
            // 
            this.dockPanelStopMotionContainer.Location = new System.Drawing.Point(5, 23);
            this.dockPanelStopMotionContainer.Name = "dockPanelStopMotionContainer";
            this.dockPanelStopMotionContainer.Size = new System.Drawing.Size(230, 650);
            this.dockPanelStopMotionContainer.TabIndex = 0;
            // 
            // dockPanelTimeLapse
            // 
            this.dockPanelTimeLapse.Controls.Add(this.dockPanelTimeLapseContainer);
            this.dockPanelTimeLapse.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelTimeLapse.ID = new System.Guid("0d3c2716-2b6a-4c2e-b9b1-1d43b39966a1");
            this.dockPanelTimeLapse.Location = new System.Drawing.Point(0, 0);
            this.dockPanelTimeLapse.Name = "dockPanelTimeLapse";
            this.dockPanelTimeLapse.Options.AllowDockBottom = false;
            this.dockPanelTimeLapse.Options.AllowDockFill = false;
            this.dockPanelTimeLapse.Options.AllowDockTop = false;
            this.dockPanelTimeLapse.OriginalSize = new System.Drawing.Size(302, 200);
            this.dockPanelTimeLapse.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelTimeLapse.SavedIndex = 1;
            this.dockPanelTimeLapse.Size = new System.Drawing.Size(302, 677);
            this.dockPanelTimeLapse.Text = "Time Lapse";
            this.dockPanelTimeLapse.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            // 
            // dockPanelTimeLapseContainer
            // 
            this.dockPanelTimeLapseContainer.Location = new System.Drawing.Point(5, 23);
            this.dockPanelTimeLapseContainer.Name = "dockPanelTimeLapseContainer";
            this.dockPanelTimeLapseContainer.Size = new System.Drawing.Size(293, 650);
            this.dockPanelTimeLapseContainer.TabIndex = 0;
            // 
            // dockPanelMultiLapse
            // 
            this.dockPanelMultiLapse.Controls.Add(this.dockPanelMultiLapseContainer);
            this.dockPanelMultiLapse.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelMultiLapse.ID = new System.Guid("52816ad6-8c16-4e69-9a68-b563b03d972b");
            this.dockPanelMultiLapse.Location = new System.Drawing.Point(0, 0);
            this.dockPanelMultiLapse.Name = "dockPanelMultiLapse";
            this.dockPanelMultiLapse.Options.AllowDockBottom = false;
            this.dockPanelMultiLapse.Options.AllowDockFill = false;
            this.dockPanelMultiLapse.Options.AllowDockTop = false;
            this.dockPanelMultiLapse.OriginalSize = new System.Drawing.Size(280, 200);
            this.dockPanelMultiLapse.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelMultiLapse.SavedIndex = 0;
            this.dockPanelMultiLapse.Size = new System.Drawing.Size(240, 644);
            this.dockPanelMultiLapse.Text = "MultiLapse";
            this.dockPanelMultiLapse.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            // 
            // dockPanelMultiLapseContainer
            // 
            this.dockPanelMultiLapseContainer.Location = new System.Drawing.Point(7, 27);
            this.dockPanelMultiLapseContainer.Name = "dockPanelMultiLapseContainer";
            this.dockPanelMultiLapseContainer.Size = new System.Drawing.Size(227, 610);
            this.dockPanelMultiLapseContainer.TabIndex = 0;
            // 
            // dockPanelDelay
            // 
            this.dockPanelDelay.Controls.Add(this.dockPanelDelayContainer);
            this.dockPanelDelay.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelDelay.ID = new System.Guid("5739d28b-5824-4eac-954d-a15cd74927c8");
            this.dockPanelDelay.Location = new System.Drawing.Point(0, 0);
            this.dockPanelDelay.Name = "dockPanelDelay";
            this.dockPanelDelay.Options.AllowDockBottom = false;
            this.dockPanelDelay.Options.AllowDockFill = false;
            this.dockPanelDelay.Options.AllowDockTop = false;
            this.dockPanelDelay.OriginalSize = new System.Drawing.Size(278, 518);
            this.dockPanelDelay.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelDelay.SavedIndex = 0;
            this.dockPanelDelay.Size = new System.Drawing.Size(238, 644);
            this.dockPanelDelay.Text = "Delay";
            this.dockPanelDelay.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            // 
            // dockPanelDelayContainer
            // 
            this.dockPanelDelayContainer.AutoScroll = true;
            this.dockPanelDelayContainer.Location = new System.Drawing.Point(7, 27);
            this.dockPanelDelayContainer.Name = "dockPanelDelayContainer";
            this.dockPanelDelayContainer.Size = new System.Drawing.Size(225, 610);
            this.dockPanelDelayContainer.TabIndex = 0;
            // 
            // dockPanelAudioSync
            // 
            this.dockPanelAudioSync.Controls.Add(this.dockPanelAudioSyncContainer);
            this.dockPanelAudioSync.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelAudioSync.ID = new System.Guid("70dd578f-b161-45b8-87ff-7cb63442a617");
            this.dockPanelAudioSync.Location = new System.Drawing.Point(0, 0);
            this.dockPanelAudioSync.Name = "dockPanelAudioSync";
            this.dockPanelAudioSync.Options.AllowDockBottom = false;
            this.dockPanelAudioSync.Options.AllowDockFill = false;
            this.dockPanelAudioSync.Options.AllowDockTop = false;
            this.dockPanelAudioSync.OriginalSize = new System.Drawing.Size(271, 200);
            this.dockPanelAudioSync.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelAudioSync.SavedIndex = 0;
            this.dockPanelAudioSync.Size = new System.Drawing.Size(271, 640);
            this.dockPanelAudioSync.Text = "Audio Sync";
            this.dockPanelAudioSync.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            // 
            // dockPanelAudioSyncContainer
            // 
            this.dockPanelAudioSyncContainer.Location = new System.Drawing.Point(4, 23);
            this.dockPanelAudioSyncContainer.Name = "dockPanelAudioSyncContainer";
            this.dockPanelAudioSyncContainer.Size = new System.Drawing.Size(263, 613);
            this.dockPanelAudioSyncContainer.TabIndex = 0;
            // 
            // dockPanelNotes
            // 
            this.dockPanelNotes.Controls.Add(this.dockPanelNotesContainer);
            this.dockPanelNotes.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelNotes.ID = new System.Guid("9b7d677c-053a-4273-921f-c74273773105");
            this.dockPanelNotes.Location = new System.Drawing.Point(0, 0);
            this.dockPanelNotes.Name = "dockPanelNotes";
            this.dockPanelNotes.Options.AllowDockBottom = false;
            this.dockPanelNotes.Options.AllowDockFill = false;
            this.dockPanelNotes.Options.AllowDockTop = false;
            this.dockPanelNotes.OriginalSize = new System.Drawing.Size(239, 260);
            this.dockPanelNotes.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelNotes.SavedIndex = 0;
            this.dockPanelNotes.Size = new System.Drawing.Size(205, 644);
            this.dockPanelNotes.Text = "Notes";
            this.dockPanelNotes.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            // 
            // dockPanelNotesContainer
            // 
            this.dockPanelNotesContainer.Controls.Add(this.meNotes);
            this.dockPanelNotesContainer.Location = new System.Drawing.Point(7, 27);
            this.dockPanelNotesContainer.Name = "dockPanelNotesContainer";
            this.dockPanelNotesContainer.Size = new System.Drawing.Size(192, 610);
            this.dockPanelNotesContainer.TabIndex = 0;
            // 
            // meNotes
            // 
            this.meNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.meNotes.Location = new System.Drawing.Point(0, 0);
            this.meNotes.MenuManager = this.barManager;
            this.meNotes.Name = "meNotes";
            this.meNotes.Size = new System.Drawing.Size(192, 610);
            this.meNotes.TabIndex = 0;
            this.meNotes.EditValueChanged += new System.EventHandler(this.meNotesEditValueChanged);
            // 
            // dockPanelDeveloper
            // 
            this.dockPanelDeveloper.Controls.Add(this.dockPanelDeveloperContainer);
            this.dockPanelDeveloper.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelDeveloper.ID = new System.Guid("fc532f72-8bc3-4d78-8e14-d1ab5deee163");
            this.dockPanelDeveloper.Location = new System.Drawing.Point(0, 0);
            this.dockPanelDeveloper.Name = "dockPanelDeveloper";
            this.dockPanelDeveloper.Options.AllowDockBottom = false;
            this.dockPanelDeveloper.Options.AllowDockFill = false;
            this.dockPanelDeveloper.Options.AllowDockTop = false;
            this.dockPanelDeveloper.OriginalSize = new System.Drawing.Size(281, 200);
            this.dockPanelDeveloper.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelDeveloper.SavedIndex = 0;
            this.dockPanelDeveloper.Size = new System.Drawing.Size(241, 644);
            this.dockPanelDeveloper.Text = "Developer";
            this.dockPanelDeveloper.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            // 
            // dockPanelDeveloperContainer
            // 
            this.dockPanelDeveloperContainer.Location = new System.Drawing.Point(7, 27);
            this.dockPanelDeveloperContainer.Name = "dockPanelDeveloperContainer";
            this.dockPanelDeveloperContainer.Size = new System.Drawing.Size(228, 610);
            this.dockPanelDeveloperContainer.TabIndex = 0;
            // 
            // dockPanelSelectedAxis
            // 
            this.dockPanelSelectedAxis.Controls.Add(this.dockPanelSelectedAxisContainer);
            this.dockPanelSelectedAxis.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelSelectedAxis.ID = new System.Guid("3df8fcfd-c319-48fb-8520-bf19fe7e3e09");
            this.dockPanelSelectedAxis.Location = new System.Drawing.Point(0, 0);
            this.dockPanelSelectedAxis.Name = "dockPanelSelectedAxis";
            this.dockPanelSelectedAxis.Options.AllowDockBottom = false;
            this.dockPanelSelectedAxis.Options.AllowDockFill = false;
            this.dockPanelSelectedAxis.Options.AllowDockTop = false;
            this.dockPanelSelectedAxis.OriginalSize = new System.Drawing.Size(286, 200);
            this.dockPanelSelectedAxis.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelSelectedAxis.SavedIndex = 0;
            this.dockPanelSelectedAxis.Size = new System.Drawing.Size(286, 666);
            this.dockPanelSelectedAxis.TabText = "Sel Axis";
            this.dockPanelSelectedAxis.Text = "Selected Axis";
            this.dockPanelSelectedAxis.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            // 
            // dockPanelSelectedAxisContainer
            // 
            this.dockPanelSelectedAxisContainer.Location = new System.Drawing.Point(8, 27);
            this.dockPanelSelectedAxisContainer.Name = "dockPanelSelectedAxisContainer";
            this.dockPanelSelectedAxisContainer.Size = new System.Drawing.Size(271, 632);
            this.dockPanelSelectedAxisContainer.TabIndex = 0;
            //
            // bbStatusBar
            // 
            this.bbStatusBar.Caption = "Status Bar";
            this.bbStatusBar.CategoryGuid = new System.Guid("d7a3669d-841c-4d8d-b71b-385490fef457");
            this.bbStatusBar.Id = 29;
            this.bbStatusBar.Name = "bbStatusBar";
            // 
            // bbRenameMove
            // 
            this.bbRenameMove.Caption = "Rename Move";
            this.bbRenameMove.Id = 164;
            this.bbRenameMove.Name = "bbRenameMove";
            // 
            // bbResetMove
            // 
            this.bbResetMove.Caption = "Reset Move";
            this.bbResetMove.Hint = "Remove all curves and reset all settings to their default values.";
            this.bbResetMove.Id = 165;
            this.bbResetMove.Name = "bbResetMove";
            this.bbResetMove.ItemClick += new ItemClickEventHandler(this.bbResetMoveItemClick);
            // 
            // bbImportMoveDevice
            // 
            this.bbImportMoveDevice.Caption = "Import Move From Device";
            this.bbImportMoveDevice.Hint = "Import the last move loaded to the Brain.";
            this.bbImportMoveDevice.Id = 166;
            this.bbImportMoveDevice.Name = "bbImportMoveDevice";
            this.bbImportMoveDevice.ItemClick += new ItemClickEventHandler(this.bbImportMoveBrainItemClick);
            // 
            // bbImportMoveFile
            // 
            this.bbImportMoveFile.Caption = "Import Move From File";
            this.bbImportMoveFile.Hint = "Import a move file representing a previously closed move.";
            this.bbImportMoveFile.Id = 167;
            this.bbImportMoveFile.Name = "bbImportMoveFile";
            // 
            // beRenameMove
            // 
            this.beRenameMove.Caption = "Rename Move";
            this.beRenameMove.Edit = this.repositoryItemTextEdit;
            this.beRenameMove.EditWidth = 100;
            this.beRenameMove.Id = 168;
            this.beRenameMove.Name = "beRenameMove";
            this.beRenameMove.EditValueChanged += beRenameMoveEditValueChanged;
            // 
            // repositoryItemTextEdit
            // 
            this.repositoryItemTextEdit.AutoHeight = false;
            this.repositoryItemTextEdit.Name = "repositoryItemTextEdit";
            // 
            // bbDuplicateMove
            // 
            this.bbDuplicateMove.Caption = "Duplicate Move";
            this.bbDuplicateMove.Hint = "Create a new move by duplicating the selected move.";
            this.bbDuplicateMove.Id = 169;
            this.bbDuplicateMove.Name = "bbDuplicateMove";
            this.bbDuplicateMove.ItemClick += bbDuplicateMoveItemClick;
            // 
            // bbDeleteMove
            // 
            this.bbDeleteMove.Caption = "Delete Move";
            this.bbDeleteMove.Hint = "Close the current tab and remove the corresponding file.";
            this.bbDeleteMove.Id = 170;
            this.bbDeleteMove.Name = "bbDeleteMove";
            this.bbDeleteMove.ItemClick += bbDeleteMoveItemClick;
            // 
            // bbShareMove
            // 
            this.bbShareMove.Caption = "Share Move (not implemented)";
            this.bbShareMove.Enabled = false;
            this.bbShareMove.Hint = "Export the current move.";
            this.bbShareMove.Id = 171;
            this.bbShareMove.Name = "bbShareMove";
            // 
            // beIncludeInMultiLapse
            // 
            this.beIncludeInMultiLapse.Caption = "Include in MultiLapse";
            this.beIncludeInMultiLapse.CaptionAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.beIncludeInMultiLapse.Edit = this.riceIncludeInMultiLapse;
            this.beIncludeInMultiLapse.Id = 191;
            this.beIncludeInMultiLapse.Name = "beIncludeInMultiLapse";
            this.beIncludeInMultiLapse.EditValueChanged += beIncludeInMultiLapseEditValueChanged;
            // 
            // riceIncludeInMultiLapse
            // 
            this.riceIncludeInMultiLapse.AutoHeight = false;
            this.riceIncludeInMultiLapse.Name = "riceIncludeInMultiLapse";
            // 
            // bsCopyMoveTo
            // 
            this.bsCopyMoveTo.Caption = "Copy Move to Tab";
            this.bsCopyMoveTo.Id = 198;
            this.bsCopyMoveTo.Name = "bsCopyMoveTo";
            // 
            // bsCopyMoveFrom
            // 
            this.bsCopyMoveFrom.Caption = "Copy Move From Tab";
            this.bsCopyMoveFrom.Id = 199;
            this.bsCopyMoveFrom.Name = "bsCopyMoveFrom";
            // 
            // repositoryItemTrackBar
            // 
            this.repositoryItemTrackBar.LabelAppearance.Options.UseTextOptions = true;
            this.repositoryItemTrackBar.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemTrackBar.Maximum = 400;
            this.repositoryItemTrackBar.Minimum = 100;
            this.repositoryItemTrackBar.Name = "repositoryItemTrackBar";
            this.repositoryItemTrackBar.ShowValueToolTip = true;
            this.repositoryItemTrackBar.TickFrequency = 100;
            this.repositoryItemTrackBar.BeforeShowValueToolTip += new DevExpress.XtraEditors.TrackBarValueToolTipEventHandler(this.repositoryItemTrackBarBeforeShowValueToolTip);
            this.repositoryItemTrackBar.EditValueChanged += new System.EventHandler(this.tbGraphZoomEditValueChanged);
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // defaultLookAndFeel
            // 
            this.defaultLookAndFeel.LookAndFeel.SkinName = "daldaDex-Darkroom";
            // 
            // tabControl
            // 
            this.tabControl.ClosePageButtonShowMode = ClosePageButtonShowMode.InAllTabPagesAndTabControlHeader;
            this.tabControl.CustomHeaderButtons.AddRange(new DevExpress.XtraTab.Buttons.CustomHeaderButton[] {
            new DevExpress.XtraTab.Buttons.CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Left, "", -1, true, true, editorButtonImageOptions1, serializableAppearanceObject1, "Reorder tabs by moving the selected tab to the left", "0", null),
            new DevExpress.XtraTab.Buttons.CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right, "", -1, true, true, editorButtonImageOptions2, serializableAppearanceObject2, "Reorder tabs by moving the selected tab to the right", "1", null),
            new DevExpress.XtraTab.Buttons.CustomHeaderButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, editorButtonImageOptions3, serializableAppearanceObject3, "Add a new tab", "2", superToolTip1)});
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl.HeaderButtons = DevExpress.XtraTab.TabButtons.None;
            this.tabControl.HeaderButtonsShowMode = DevExpress.XtraTab.TabButtonShowMode.Always;
            this.tabControl.Location = new System.Drawing.Point(0, 51);
            this.tabControl.Name = "tabControl";
            this.tabControl.Size = new System.Drawing.Size(1165, 21);
            this.tabControl.TabIndex = 6;
            this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControlSelectedPageChanged);
            this.tabControl.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.tabControlSelectedPageChanging);
            this.tabControl.CloseButtonClick += new EventHandler(this.tabControlCloseButtonClick);
            this.tabControl.CustomHeaderButtonClick += new DevExpress.XtraTab.ViewInfo.CustomHeaderButtonEventHandler(this.tabControlCustomButtonClick);
            this.tabControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabControlMouseDown);
            // 
            // graphContainer
            // 
            this.graphContainer.Controls.Add(this.graphPanel);
            this.graphContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphContainer.Location = new System.Drawing.Point(0, 51);
            this.graphContainer.Name = "graphContainer";
            this.graphContainer.Size = new System.Drawing.Size(1165, 677);
            this.graphContainer.TabIndex = 12;
            // 
            // graphPanel
            // 
            this.graphPanel.Appearance.BackColor = Color.Black;
            this.graphPanel.Appearance.Options.UseBackColor = true;
            this.graphPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphPanel.GraphEnabled = true;
            this.graphPanel.Location = new System.Drawing.Point(0, 0);
            this.graphPanel.Margin = new System.Windows.Forms.Padding(6);
            this.graphPanel.Name = "graphPanel";
            this.graphPanel.Size = new System.Drawing.Size(1165, 677);
            this.graphPanel.TabIndex = 1;
            this.graphPanel.MouseClick += new MouseEventHandler(this.GraphPanelMouseClick);
            // 
            // tabMenu
            // 
            this.tabMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.beIncludeInMultiLapse, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.beRenameMove, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbImportMoveFile, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbImportMoveDevice),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbResetMove, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.FullRow, this.bbDeleteMove, "", false, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.Standard, "", ""),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbDuplicateMove, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsCopyMoveFrom),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsCopyMoveTo),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbShareMove)});
            this.tabMenu.Manager = this.barManager;
            this.tabMenu.Name = "tabMenu";
            this.tabMenu.CloseUp += new EventHandler(this.tabMenuCloseUp);
            this.tabMenu.Popup += new EventHandler(this.tabMenuPopup);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 753);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.graphContainer);
            this.Controls.Add(this.hideContainerRight);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.Text = "Velbelio daldaDex";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormFormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainFormKeyDown);
            this.Resize += new System.EventHandler(this.MainFormResize);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.hideContainerRight.ResumeLayout(false);
            this.dockPanelGraphOptions.ResumeLayout(false);
            this.dockPanelLiveMotion.ResumeLayout(false);
            this.dockPanelStopMotion.ResumeLayout(false);
            this.dockPanelTimeLapse.ResumeLayout(false);
            this.dockPanelMultiLapse.ResumeLayout(false);
            this.dockPanelDelay.ResumeLayout(false);
            this.dockPanelAudioSync.ResumeLayout(false);
            this.dockPanelNotes.ResumeLayout(false);
            this.dockPanelNotesContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.meNotes.Properties)).EndInit();
            this.dockPanelDeveloper.ResumeLayout(false);
            this.dockPanelSelectedAxis.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riceIncludeInMultiLapse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.styleController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.graphContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
