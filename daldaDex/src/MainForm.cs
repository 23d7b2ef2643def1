/*
 * Builds and runs the application's main window. The constructor loads the license, settings, log
 * and motor list, then creates the panels. It puts three panels at the bottom of the form, fills
 * the docked panels, and places an event-mode panel over the graph. It then routes Brain callbacks
 * and named notifications to handler methods on this form and sets up the new-version check.
 * OnLoad starts the network, and the USB link for a SecondShooter license, after a short delay. It
 * then polls once a second until 15 seconds have passed. On closing, the form stops audio sync and
 * runs Brain.Shutdown on a foreground thread.
 */
#region Using Directives

using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using daldaDex.Shared;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;

#endregion

#pragma warning disable 168
#pragma warning disable 219

namespace daldaDex
{
    public partial class MainForm : XtraForm
    {
        /// <summary>
        /// Used only as the default value passed to SettingsStore.ReadValue in the constructor.
        /// </summary>
        private const string kCheckVersionCheckLocation = "http://www.vendor.example/cdupdate/";
        /// <summary>
        /// Both file names are fixed, and the choice between them is made once, from the license at
        /// construction time. A later license change does not switch the file until a new form is
        /// built.
        /// </summary>
        private const string kCheckVersionCheckFileNameCD = "daldaDexWinCD.txt";
        private const string kCheckVersionCheckFileNameSS = "daldaDexWinSS.txt";
        /// <summary>
        /// Assigned without a settings lookup, unlike the check location, so no setting can change
        /// it.
        /// </summary>
        private const string kCheckVersionDownloadLocation = "http://support.vendor.example/hc/en-us/categories/200330645-Firmware";
        
        /// <summary>
        /// Each of these properties reads the shared instance again on every access, so the form
        /// never caches a reference that could go stale.
        /// </summary>
        private Shared.LicenseManager licenseManager { get { return Shared.LicenseManager.Manager; } }
        /// <summary>
        /// Follows MoveManager.CurrentMove. After a move switch, axisList at the next line reads
        /// the new move's list. If CurrentMove is null, reading axisList throws
        /// NullReferenceException.
        /// </summary>
        private KCMove currentMove { get { return MoveManager.CurrentMove; } }
        private AxisList axisList  { get { return currentMove.AxisList; } }
        private MultiLapse multiLapse { get { return Shared.MultiLapse.Instance; } }
        
        #region Properties
        
        /// <summary>
        /// These readonly panels are assigned only in the constructor. The first three are public,
        /// are docked at the bottom of the form, and share graphPanel.
        /// </summary>
        public readonly TimePanel timePanel;
        public readonly PositionPanel positionPanel;
        public readonly AxisPanel axisPanel;
        private readonly GraphOptionsPanel graphOptionsPanel;
        private readonly LiveMotionPanel liveMotionPanel;
        private readonly TimeLapsePanel timeLapsePanel;
        private readonly MultiLapsePanel multiLapsePanel;
        private readonly StopMotionPanel stopMotionPanel;
        private readonly DelayPanel delayPanel;
        private readonly AudioSyncPanel audioSyncPanel;
        private readonly DeveloperPanel developerPanel;
        private readonly SelectedAxisPanel selectedAxisPanel;
        private readonly EventModePanel eventModePanel;
        private DockPanel dockPanelToClose;
        private DelayCountdownPanel delayCountdownPanel;

        /// <summary>
        /// Static, so the timer and its start time belong to the class, not to one form. Each
        /// OnLoad replaces both.
        /// </summary>
        private static System.Windows.Forms.Timer initialSearchTimer;
        private static DateTime lastSearchStartTime;
        /// <summary>
        /// Set to true on closing, just before the shutdown thread starts.
        /// </summary>
        private bool shuttingDown;
        private Point rightClickPoint = Point.Empty;
        #endregion

        /// <summary>
        /// The order matters here. Settings, logging and the license must be ready before
        /// InitializeComponent, and the designer controls must exist before any panel is attached
        /// to them.
        /// </summary>
        public MainForm()
        {
            // Shown first so it stays visible during the slow initialization that follows.
            var splash = new SplashScreen();
            splash.Show();

            // The license manager is initialized before settings and logging. It is started only
            // after LogHelper.Initialize has received the app data path, log file name, program
            // name and version.
            licenseManager.InitializeLicenseManager();

            Settings.Initialize();
            LogHelper.Initialize(Platform.AppDataPath, AppGlobal.LogFileName, AppGlobal.ProgramName, Global.ProgramVersion());
            licenseManager.StartLicenseManager();
            MotorList.Inst.InitializeList();
        
            // Settings are read after the motor list is initialized and before any designer
            // control exists.
            Settings.ReadSettings();

            // Must come before the panel setup below, which reads graphPanel, graphContainer and
            // the dock panel containers. Those fields are null until this runs.
            InitializeComponent();
            // The relative path is resolved against the process's current directory, not the
            // folder of the executable. A missing file makes the constructor throw.
            this.Icon = new Icon("Resources\\Debug-CD.ico");

            DevExpressHelper.Initialize();

            // The three bottom panels are added in this order. Docking layout depends on their
            // order in Controls, so reordering these blocks changes how the bars stack.
            timePanel = new TimePanel {GraphPanel = graphPanel, Dock = DockStyle.Bottom};
            // All three bottom panels share the one PanelMouseClick handler.
            timePanel.MouseClick += new MouseEventHandler(PanelMouseClick);
            Controls.Add(timePanel);

            positionPanel = new PositionPanel {GraphPanel = graphPanel, Dock = DockStyle.Bottom};
            positionPanel.MouseClick += new MouseEventHandler(PanelMouseClick);
            Controls.Add(positionPanel);

            axisPanel = new AxisPanel {GraphPanel = graphPanel, Dock = DockStyle.Bottom};
            axisPanel.MouseClick += new MouseEventHandler(PanelMouseClick);
            Controls.Add(axisPanel);

            graphOptionsPanel = new GraphOptionsPanel {GraphPanel = graphPanel, Dock = DockStyle.Fill};
            // Changes to the zoom track bar in the options panel reach the form through
            // tbGraphZoomEditValueChanged.
            graphOptionsPanel.tbGraphZoom.EditValueChanged += new EventHandler(tbGraphZoomEditValueChanged);
            dockPanelGraphOptions.ControlContainer.Controls.Add(graphOptionsPanel);

            // Each remaining panel fills the ControlContainer of its own designer dock panel, not
            // the form.
            liveMotionPanel = new LiveMotionPanel {Dock = DockStyle.Fill};
            dockPanelLiveMotion.ControlContainer.Controls.Add(liveMotionPanel);

            timeLapsePanel = new TimeLapsePanel {Dock = DockStyle.Fill};
            dockPanelTimeLapse.ControlContainer.Controls.Add(timeLapsePanel);
            
            multiLapsePanel = new MultiLapsePanel {Dock = DockStyle.Fill};
            dockPanelMultiLapse.ControlContainer.Controls.Add(multiLapsePanel);

            delayPanel = new DelayPanel {Dock = DockStyle.Fill};
            dockPanelDelay.ControlContainer.Controls.Add(delayPanel);

            stopMotionPanel = new StopMotionPanel {Dock = DockStyle.Fill};
            dockPanelStopMotion.ControlContainer.Controls.Add(stopMotionPanel);

            audioSyncPanel = new AudioSyncPanel {Dock = DockStyle.Fill};
            dockPanelAudioSync.ControlContainer.Controls.Add(audioSyncPanel);

            developerPanel = new DeveloperPanel {Dock = DockStyle.Fill};
            dockPanelDeveloper.ControlContainer.Controls.Add(developerPanel);

            selectedAxisPanel = new SelectedAxisPanel {Dock = DockStyle.Fill};
            dockPanelSelectedAxis.ControlContainer.Controls.Add(selectedAxisPanel);

            // Event mode's tiles take the graph's place while it is the playback mode.
            eventModePanel = new EventModePanel {Dock = DockStyle.Fill, Visible = false};
            graphContainer.Controls.Add(eventModePanel);
            // Puts the hidden panel at the top of graphContainer's z-order, so it covers the graph
            // once Visible is set.
            eventModePanel.BringToFront();

            // Allow restore to AutoHide Container
            dockManager.DockingOptions.AllowRestoreToAutoHideContainer = true;

            // Runs after the three bottom panels are added, so they also get InitializeControl and
            // the style update. Only direct children of the form are visited here.
            foreach (Control control in Controls)
            {
                InitializeControl(control);
                DevExpressHelper.UpdateStyleSettings(control);
            }

            InitializeStatusBar();


            Dropbox.InitializeDropbox();

            //add the webos wireless network profile
            Windows81Helper.AddWirelessProfile(true);

            // Graph locking
            graphPanel.GraphLockEnabled = GraphLockEnabled;

            // Raises graphContainer above the form's other direct children, including the bottom
            // panels just added.
            graphContainer.BringToFront();

            // Callbacks and observers are registered only after every readonly panel field is
            // assigned, so a handler that reaches a panel finds it set.
            AddBrainHandlers();
            AddNotifications();

            // set up NewVersionCheck
            daldaDex.Win.Shared.NewVersionCheck.SyncObject = this;
            // The setting NewVersionCheckLocation (e.g. a file:// or loopback URL ending in "/") replaces the vendor's location.
            daldaDex.Win.Shared.NewVersionCheck.CheckLocation = SettingsStore.ReadValue("NewVersionCheckLocation", kCheckVersionCheckLocation);
            // The version file checked depends on the license: DorvaNia uses one file and every
            // other license uses the other.
            daldaDex.Win.Shared.NewVersionCheck.CheckFileName = licenseManager.IsDorvaNia ? kCheckVersionCheckFileNameCD : kCheckVersionCheckFileNameSS;
            daldaDex.Win.Shared.NewVersionCheck.DownloadLocation = kCheckVersionDownloadLocation;
            
            // Respond to computer suspending/resuming
            Microsoft.Win32.SystemEvents.PowerModeChanged += SystemEventsOnPowerModeChanged;
        }
        
        #region Brain Handlers
        
        /// <summary>
        /// Each callback is set with plain assignment, not +=, so this form replaces any earlier
        /// receiver and becomes the only one. Nothing is assigned in design mode.
        /// </summary>
        private void AddBrainHandlers()
        {
            if (DesignMode)
                return;

            // The form is given as Brain's sync object before any callback is set.
            Brain.SyncObject = this;
            Brain.OnDeviceInfoQueryStarted = DeviceInfoQueryStarted;
            Brain.OnDeviceInfoQueryCompleted = DeviceInfoQueryCompleted;
            Brain.OnPromptForPassword = PromptForPassword;
            Brain.OnPasswordCheckCompleted = PasswordCheckCompleted;
            Brain.WarnIncompatibleFirmware = WarnIncompatibleFirmware;
            Brain.ConfirmUpdateNewerVersion = ConfirmUpdateNewerVersion;
            Brain.DisplayFirmwareUpdate = DisplayFirmwareUpdate;
            Brain.OnFirmwareCheckCompleted = FirmwareCheckCompleted;
            Brain.OnMotorProfilesUpdateNeeded = MotorProfilesUpdateNeeded;
            Brain.OnDeviceInitializationCompleted = DeviceInitializationCompleted;
            Brain.OnCalibrationBackupRestoreStarted = CalibrationBackupRestoreStarted;
            Brain.OnCalibrationBackupRestoreCompleted = CalibrationBackupRestoreCompleted;
            Brain.OnCalibrationRestoreConfirmationNeeded = CalibrationRestoreConfirmationNeeded;
            Brain.OnCalibrationMotorsNotMovedConfirmationNeeded = CalibrationMotorsNotMovedConfirmationNeeded;
            Brain.OnShowDelayCountdown = OnShowDelayCountdown;
            Brain.OnUpdateDelayCountdown = OnUpdateDelayCountdown;
            Brain.OnHideDelayCountdown = OnHideDelayCountdown;
            Brain.ShouldAllowPlaybackFromCurrentPosition = ShouldAllowPlaybackFromCurrentPosition;
            Brain.OnPlaybackInitStarted = OnPlaybackInitStarted;
            Brain.OnPlaybackInitCompleted = OnPlaybackInitCompleted;
            Brain.OnUpdatePlaybackState = OnUpdatePlaybackState;
            Brain.OnUpdatePlayback = OnUpdatePlayback;
            Brain.OnUpdatePlaybackProgress = OnUpdatePlaybackProgress;
            Brain.OnInitializeFlashMarks = OnInitializeFlashMarks;
            Brain.OnStartFlashMarks = OnStartFlashMarks;
            Brain.OnScrubPositionChanged = OnScrubPositionChanged;
            Brain.OnOnlineStatusChanged = OnlineStatusChanged;
            Brain.OnErrorMessage = ShowErrorMessage;
            Brain.OnInfoMessage = ShowInfoMessage;
            Brain.OnMotorInfoReceived = MotorStatusReceived;
            Brain.OnDeviceInfoReceived = DeviceInfoReceived;
            Brain.OnTrajectoryDataReceived = TrajectoryDataReceived;
            Brain.OnMotorPositionReceived = MotorPositionReceived;
            Brain.OnCurrentInfoReceived = CurrentInfoReceived;
            Brain.OnMotorCalibratedReceived = MotorCalibratedReceived;
            Brain.OnErrorInterfaceStatusReceived =ErrorInterfaceStatusReceived;
            Brain.OnAuxInputStatusReceived = AuxInputStatusReceived;
        }
        
        #endregion
        
        /// <summary>
        /// Registers one observer per notification name. Most lambdas ignore the message. Three of
        /// them cast m.Message, to LiveMotionAction or to string, and an object of another type
        /// makes that handler throw InvalidCastException.
        /// </summary>
        private void AddNotifications()
        {
            LogHelper.SendVerbose("** MainForm.AddNotifications");
            
            NotificationCenterManager nc = NotificationCenterManager.Instance;
            nc.AddObserver(OnAudioPlaybackStarted, "AudioPlaybackStarted");
            nc.AddObserver((m) => { OnAudioPlaybackStopped(); }, "AudioPlaybackStopped");
            nc.AddObserver((m) => { OnAudioSyncEnabledChanged(); }, "AudioSyncEnabledChanged");
            nc.AddObserver((m) => { OnAudioSyncTimeChanged(); }, "AudioSyncTimeChanged");
            nc.AddObserver((m) => { OnAudioSyncSourceNameChanged(); }, "AudioSyncSourceNameChanged");
            nc.AddObserver((m) => { CalibrationStarted(); }, "CalibrationStarted");
            nc.AddObserver((m) => { CalibrationCompleted(); }, "CalibrationCompleted");
            nc.AddObserver((m) => { OnGraphChanged(); }, "GraphChanged");
            // The message must be a LiveMotionAction.
            nc.AddObserver((m) => { OnLiveMotionActionRequested((LiveMotionAction)m.Message); }, "LiveMotionActionRequested");
            nc.AddObserver((m) => { OnMotorsInMotion(); }, "MotorsInMotion");
            nc.AddObserver((m) => { OnMotorsStopped(); }, "MotorsStopped");
            nc.AddObserver(OnPanoramaCalibrationCompleted, "PanoramaCalibrationCompleted");
            nc.AddObserver(OnPlaybackModeChanged, "PlaybackModeChanged");
            // The error and info notifications both expect a string message and reuse the same
            // display methods as Brain's OnErrorMessage and OnInfoMessage.
            nc.AddObserver((m) => { ShowErrorMessage((string)m.Message); }, "PostErrorMessage");
            nc.AddObserver((m) => { ShowInfoMessage((string)m.Message); }, "PostInfoMessage");
            nc.AddObserver(OnSettingsChanged, "SettingsChanged");
            nc.AddObserver(OnStopMotionSettingsRequested, "StopMotionSettingsRequested");
            nc.AddObserver(OnTimeLapseSettingsRequested, "TimeLapseSettingsRequested");
            nc.AddObserver(OnMultiLapseSettingsRequested, "MultiLapseSettingsRequested");
            nc.AddObserver(OnTimeViewUpdateNeeded, "TimePanelUpdateNeeded");
            nc.AddObserver((m) => { OnUndoChanged(); }, "UndoChanged");
            // An UpdateCurrentAxis notification refreshes every control, not just the axis views.
            nc.AddObserver((m) => { UpdateAllControls(); }, "UpdateCurrentAxis");
            nc.AddObserver(OnAxisTypeUpdateNeeded, "AxisTypeUpdateNeeded");
            nc.AddObserver((m) => { TCPConnectionDelayed(); }, "TCPConnectionDelayed");
            nc.AddObserver((m) => { StuckOnAutoIPAddress(); }, "StuckOnAutoIPAddress");
            nc.AddObserver((m) => { ListeningForDevice(); }, "ListeningForDevice");
            // Called once directly so the undo state is applied without waiting for the first
            // UndoChanged notification.
            OnUndoChanged();
        }
        
        /// <summary>
        /// Stops the active transport on suspend and restarts it on resume, choosing USB or network
        /// from Brain.IsUSB each time. Other power modes, such as StatusChange, fall through the
        /// switch and are ignored.
        /// </summary>
        private void SystemEventsOnPowerModeChanged(object sender, Microsoft.Win32.PowerModeChangedEventArgs powerModeChangedEventArgs)
        {
            switch (powerModeChangedEventArgs.Mode)
            {
                case Microsoft.Win32.PowerModes.Resume:
                    LogHelper.SendMsg("Power mode changed: resume");
                    if (Brain.IsUSB)
                    {
                        USBController.Start();
                    }
                    else
                    {
                        // Resume restarts the network through InitializeUDP(null), not through the
                        // StartNetwork call used in OnLoad.
                        Network.InitializeUDP(null);
                    }
                    break;

                case Microsoft.Win32.PowerModes.Suspend:
                    LogHelper.SendMsg("Power mode changed: suspend");
                    if (Brain.IsUSB)
                    {
                        USBController.Stop();
                    }
                    else
                    {
                        Network.StopNetwork();
                    }
                    break;
            }
        }

        #region Form Overrides

        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event first. The dock layout is saved right after,
            // before the user can move any panel, so the registry copy holds the layout as it is
            // at startup.
            base.OnLoad(e);
            dockManager.SaveLayoutToRegistry(AppGlobal.RegistryKey);
            
            LogHelper.SendVerbose("** MainForm.OnLoad");

            // The tab control is set up here and not in the constructor. The string passed names
            // the caller.
            InitializeTabControl("OnLoad");

            Network.SyncObject = this;
            // Global.Perform delays the start by 0.1 s. Its argument b is ignored.
            Global.Perform(TimeSpan.FromSeconds(0.1), (b) => Network.StartNetwork());
            
            // USB is started only for a SecondShooter license, and also with a 0.1 s delay. The
            // network is started for every license.
            if (licenseManager.IsSecondShooter)
            {
                USBController.SyncObject = this;
                Global.Perform(TimeSpan.FromSeconds(0.1), (b) => USBController.Start());
            }
            
            SetWindowCaption();
            // The purchase button is shown only for a SecondShooter license.
            bbPurchase.Visibility = licenseManager.IsSecondShooter ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;

            OnAudioSyncEnabledChanged();
            OnAudioSyncSourceNameChanged();

            // Polls once a second, not as a one-shot 15 s timer. Suppose the timer starts at
            // 12:00:00. Ticks near 12:00:01 through 12:00:15 fail the strict > test. The first
            // tick after 12:00:15, about the 16th, stops the timer and runs the checks.
            initialSearchTimer = new System.Windows.Forms.Timer();
            initialSearchTimer.Interval = 1000;
            lastSearchStartTime = DateTime.Now;
            // A Windows Forms timer raises Tick on the UI thread, so CheckShowReleaseNotes and the
            // license validation run there.
            initialSearchTimer.Tick += (sender, args) =>
            {
                if (DateTime.Now > lastSearchStartTime.AddSeconds(15))
                {
                    // Stopped before the work so the release-notes check and the license
                    // validation run only once.
                    initialSearchTimer.Stop();
                    CheckShowReleaseNotes();

                    if (licenseManager.IsSecondShooter)
                    {
                        // Validate password now if we've been running for 15+ seconds
                        licenseManager.ProcessSecondShooterLicenseValidationIfNeeded();
                    }
                }
            };

            initialSearchTimer.Start();

            // Set at the end of OnLoad, so it applies to the window from now on and not to
            // anything sized earlier.
            MinimumSize = new Size(1260, 660);
        }

        /// <summary>
        /// Maximizes the window when it does not fit on its screen. For example, Top 100 and Height
        /// 700 give 800. Against a working area 680 high, 800 &gt; 680, so the window is maximized.
        /// The same test applies to Left + Width against the working area width.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            LogHelper.SendVerbose("** MainForm.OnShown");
            
            Screen scr = Screen.FromHandle(this.Handle);

            if (Top + Height > scr.WorkingArea.Height) {
                WindowState = FormWindowState.Maximized;
            } else if (Left + Width > scr.WorkingArea.Width) {
                WindowState = FormWindowState.Maximized;
            }

            // Network status and controls are refreshed after any maximize, so they use the final
            // window size.
            UpdateNetworkStatus();
            UpdateAllControls();
        }

        /// <summary>
        /// e.Cancel is never set, so closing always goes ahead. The power handler is removed first,
        /// then audio sync stops, then Brain.Shutdown runs on a separate thread.
        /// </summary>
        private void MainFormFormClosing(object sender, FormClosingEventArgs e)
        {
            Microsoft.Win32.SystemEvents.PowerModeChanged -= SystemEventsOnPowerModeChanged;
            MoveManager.CurrentAudioSync.StopAudioSync();
            Thread thread = new Thread(Brain.Shutdown);
            // A foreground thread keeps the process alive until Brain.Shutdown returns, even after
            // the form has closed.
            thread.IsBackground = false;
            thread.Name = "ShutDownThread";
            // Set before thread.Start, so the flag already reads true when Brain.Shutdown begins.
            shuttingDown = true;
            thread.Start();
        }

        private void MainFormResize(object sender, EventArgs e)
        {
            // Every resize recomputes the graph size.
            UpdateGraphSize();
        }
        #endregion

        #region Graph Overrides
        private bool firstInitialization = true;
        private const float kDefaultZoom = 1f;
        /// <summary>
        /// graphZoom starts at kDefaultZoom (1). saveGraphZoom keeps the float default of 0 until
        /// it is assigned.
        /// </summary>
        private float graphZoom = kDefaultZoom;
        private float saveGraphZoom;

        #endregion
        
        #region Rovo-Cam
        
        /// <summary>
        /// These form references start as null, and neither the constructor nor OnLoad assigns
        /// them.
        /// </summary>
        private RovoCamForm rovoCamForm;
        private RPLiveViewForm rpLiveForm;
        private RPControlForm rpControlForm;
        private const string kVelbelioWebSite = "http://www.vendor.example";

        #endregion

        #region Designer Fields

        /// <summary>
        /// Each designer field is null until assigned. The constructor reads them only after
        /// InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar MainMenu;
        private DevExpress.XtraBars.Bar StatusBar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarSubItem miFile;
        private DevExpress.XtraBars.BarSubItem bbHelp;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel;
        private DevExpress.XtraBars.BarSubItem miTools;
        private DevExpress.XtraBars.BarButtonItem bbImportSettings;
        private DevExpress.XtraBars.BarButtonItem bbExportSettings;
        private DevExpress.XtraBars.BarButtonItem bbExit;
        private DevExpress.XtraBars.BarButtonItem bbMotorConfiguration;
        private DevExpress.XtraBars.BarButtonItem bbUpdateFirmware;
        private DevExpress.XtraBars.BarButtonItem bbContents;
        private DevExpress.XtraBars.BarButtonItem bbTutorial;
        private DevExpress.XtraBars.BarButtonItem bbSupport;
        private DevExpress.XtraBars.Bar Toolbar;
        private DevExpress.XtraBars.BarButtonItem bbStatusBar;
        private DevExpress.XtraBars.BarStaticItem bsFirmwareVersion;
        private DevExpress.XtraBars.Docking.DockManager dockManager;
        private DevExpress.XtraBars.BarButtonItem bbVisitWebSite;
        private DevExpress.XtraBars.BarButtonItem bbCheckVersion;
        private DevExpress.XtraBars.BarButtonItem bbAbout;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelLiveMotion;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanelLiveMotionContainer;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelDelay;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanelDelayContainer;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelTimeLapse;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanelTimeLapseContainer;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelStopMotion;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanelStopMotionContainer;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelNotes;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanelNotesContainer;
        private DevExpress.XtraEditors.MemoEdit meNotes;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private DevExpress.XtraBars.BarButtonItem bbProgramSettings;
        private DevExpress.XtraBars.BarStaticItem bsStatusMessage;
        private DevExpress.XtraEditors.StyleController styleController;
        private DevExpress.XtraBars.BarButtonItem bbResetDevice;
        private DevExpress.XtraBars.Docking.AutoHideContainer hideContainerRight;
        private DevExpress.XtraBars.BarButtonItem bbOpenDataFolder;
        private DevExpress.XtraBars.BarButtonItem bbUploadMotorProfiles;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelGraphOptions;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanelGraphOptionsContainer;
        private DevExpress.XtraBars.BarButtonItem bbNetworkStatus;
        private DevExpress.XtraBars.BarSubItem miEdit;
        private DevExpress.XtraBars.BarButtonItem miUndo;
        private DevExpress.XtraBars.BarButtonItem miRedo;
        private DevExpress.XtraBars.BarSubItem bsSupport;
        private DevExpress.XtraBars.BarButtonItem bbZipLogFiles;
        private DevExpress.XtraBars.BarButtonItem bbAdvancedMotorConfiguration;
        private DevExpress.XtraBars.BarButtonItem bbBackupCalibration;
        private DevExpress.XtraBars.BarButtonItem bbRestoreCalibration;
        private DevExpress.XtraBars.BarButtonItem bbMakeWiFiConnection;
        private DevExpress.XtraBars.BarButtonItem bbReleaseNotes;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelDeveloper;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanelDeveloperContainer;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelSelectedAxis;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanelSelectedAxisContainer;
        private DevExpress.XtraBars.BarCheckItem bcDisplayMotorCurrent;
        private DevExpress.XtraBars.BarCheckItem bcDisplayEncoderCounts;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        /// <summary>
        /// Public. The constructor hands it to the time, position, axis and graph-options panels as
        /// their GraphPanel.
        /// </summary>
        public GraphPanel graphPanel;
        private DevExpress.XtraBars.PopupMenu tabMenu;
        private DevExpress.XtraBars.BarButtonItem bbRenameMove;
        private DevExpress.XtraBars.BarButtonItem bbResetMove;
        private DevExpress.XtraBars.BarButtonItem bbImportMoveDevice;
        private DevExpress.XtraBars.BarSubItem bbImportMoveFile;
        private DevExpress.XtraBars.BarEditItem beRenameMove;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit;
        private DevExpress.XtraBars.BarButtonItem bbDuplicateMove;
        private DevExpress.XtraBars.BarButtonItem bbDeleteMove;
        private DevExpress.XtraBars.BarButtonItem bbShareMove;
        private DevExpress.XtraBars.BarButtonItem bbDisplayTrajectoryData;
        private DevExpress.XtraBars.BarCheckItem bcEnableLED1;
        private DevExpress.XtraBars.BarCheckItem bcEnableLED2;
        /// <summary>
        /// Its visibility is set in OnLoad from the license type.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem bbPurchase;
        private DevExpress.XtraEditors.Repository.RepositoryItemTrackBar repositoryItemTrackBar;
        private DevExpress.XtraEditors.XtraScrollableControl graphContainer;
        private DevExpress.XtraBars.BarCheckItem bcLogMotorErrors;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelAudioSync;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanelAudioSyncContainer;
        private DevExpress.XtraBars.BarButtonItem bbRovoCam;
        private DevExpress.XtraBars.BarButtonItem bbRamperProLiveView;
        private DevExpress.XtraBars.BarButtonItem bbRamperProControl;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelMultiLapse;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanelMultiLapseContainer;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riceIncludeInMultiLapse;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarEditItem beIncludeInMultiLapse;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraBars.BarButtonItem bbJogWheelWiFiConfig;
        private DevExpress.XtraBars.BarButtonItem bbSortMultiLapsePhotos;
        private DevExpress.XtraBars.BarSubItem bsCopyMoveTo;
        private DevExpress.XtraBars.BarSubItem bsCopyMoveFrom;

        #endregion
    }
}
