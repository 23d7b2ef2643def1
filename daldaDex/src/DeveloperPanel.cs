/*
 * Shows a DevExpress property grid bound to the DeveloperHelper.Instance singleton, so each option
 * row reads and writes the property named by its FieldName. Every task row shares one button
 * editor, and the click handler picks the action by comparing the grid's focused row with the row
 * fields. Rows it does not match fall through to DorvaNiaTasks. UpdateControls shows or hides rows
 * and categories from the LicenseManager flags and runs again on every "SettingsChanged"
 * notification. InitializeComponent must run before anything else touches the fields, because it
 * creates them all.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using daldaDex.Shared;

namespace daldaDex
{
	/// <summary>
	/// DeveloperPanel is a Tab on the MainForm.  It will only be visible on user
	/// names that have been specifically setup to show it.
	/// </summary>
	public class DeveloperPanel : XtraUserControl
	{

    #region Fields
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraVerticalGrid.PropertyGridControl gcDeveloper;
    /// <summary>
    /// The one button editor given to every task row, so a click on any task row raises the same
    /// ButtonClick event.
    /// </summary>
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribeDeveloperTask;
    private DevExpress.XtraVerticalGrid.Rows.CategoryRow catDeveloperTasks;
    private DevExpress.XtraVerticalGrid.Rows.EditorRow grDeleteMotorProfileFiles;
    /// <summary>
    /// The one check editor shared by most option rows; its CheckedChanged handler therefore has to
    /// find out which row it is editing.
    /// </summary>
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riceDeveloperOptions;
    private DevExpress.XtraVerticalGrid.Rows.EditorRow grCreateTrajectoryCSV;
    private DevExpress.XtraVerticalGrid.Rows.EditorRow grViewTrajectoryData;
    private DevExpress.XtraVerticalGrid.Rows.CategoryRow catOptions;
    private DevExpress.XtraVerticalGrid.Rows.EditorRow grUnlockGraphAtStartup;
    private DevExpress.XtraVerticalGrid.Rows.EditorRow grUseLiveViewer;
    private DevExpress.XtraVerticalGrid.Rows.EditorRow grVerboseLogging;
    private DevExpress.XtraVerticalGrid.Rows.CategoryRow catDebugLogging;
    private DevExpress.XtraVerticalGrid.Rows.CategoryRow catNewFeatures;
    private DevExpress.XtraVerticalGrid.Rows.EditorRow grEnableEaseInEaseOut;
    private DevExpress.XtraVerticalGrid.Rows.EditorRow grShowExposureDeciseconds;
    private DevExpress.XtraVerticalGrid.Rows.EditorRow grShowRunTimeDeciseconds;
    private DevExpress.XtraVerticalGrid.Rows.EditorRow grShowTimeWithFrames;
    private DevExpress.XtraVerticalGrid.Rows.CategoryRow catBrainErrorInterface;
    private DevExpress.XtraVerticalGrid.Rows.EditorRow grExportBrainErrors;
    private DevExpress.XtraVerticalGrid.Rows.EditorRow grClearBrainErrors;
    private DevExpress.XtraVerticalGrid.Rows.CategoryRow catIncludeErrors;
    private DevExpress.XtraVerticalGrid.Rows.EditorRow grIncludePVTErrors;
    private DevExpress.XtraVerticalGrid.Rows.EditorRow grIncludeCANBusErrors;
    private DevExpress.XtraVerticalGrid.Rows.EditorRow grIncludeCommErrors;
    private DevExpress.XtraVerticalGrid.Rows.EditorRow grSendGetMotorPosition;
    private DevExpress.XtraVerticalGrid.Rows.EditorRow grSendQueryCalibrationBackup;
    private DevExpress.XtraVerticalGrid.Rows.EditorRow grSendClearCalibrationBackup;
    private DevExpress.XtraVerticalGrid.Rows.CategoryRow catDeleteBrainFiles;
    private DevExpress.XtraVerticalGrid.Rows.EditorRow grDeleteFirmwareFiles;
    private DevExpress.XtraVerticalGrid.Rows.EditorRow grDeleteM32PFiles;
    private DevExpress.XtraVerticalGrid.Rows.EditorRow grDeleteFaulhaberFiles;
    private DevExpress.XtraVerticalGrid.Rows.EditorRow grDeleteReformatDrive;
    private DevExpress.XtraVerticalGrid.Rows.EditorRow grDeleteNetworkSettings;
    private DevExpress.XtraVerticalGrid.Rows.EditorRow grNetworkSendRecv;
    private DevExpress.XtraVerticalGrid.Rows.EditorRow grNetworkKeepAlive;
    private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grNetworkEnabled;
    private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grUseIntervalForTimeLapse;
    private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grShowCloseTabInfo;
    private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grShowKSKXFileInfo;
    private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grUSBSendRecv;
    private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grCreateYouTrackIssue;
    private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grUSBKeepAlive;
    private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grClearLicense;
    private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grResetTrialDate;
    private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grExpireTrialDate;
    private DevExpress.XtraVerticalGrid.Rows.CategoryRow catLicensing;
    private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grExpireCanceledSubscriptions;
    private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grPayPalTestMode;
    private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grUploadPrevProfileFiles;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riUISliderInterval;
    private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grDisableNagle;
    private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grUISliderInterval;
    private DevExpress.XtraVerticalGrid.Rows.CategoryRow catObsoleteFeatures;
    private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grEnableAutoCalibrationSupport;
    private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grUITouchMode;
    private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grTrackbarTouchMode;
    private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grGenerateException;
    private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grIgnoreMaxMotorValues;
    /// <summary>
    /// Spin editor that shows and edits two decimals ("F2"), so a value of 12.5 appears as 12.50.
    /// </summary>
    private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit riSeTurntableRotationDistance;
    private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grTurntableRotationDistance;
    private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grTriggerPlayback;
    private DevExpress.XtraVerticalGrid.Rows.CategoryRow caSliderTweaks;
    private DevExpress.XtraVerticalGrid.Rows.PGridEditorRow grClearFirmwareWarning;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
    private DevExpress.XtraVerticalGrid.Rows.EditorRow grJogWheelSupported;
    #endregion

		#region Initialization
		/// <summary>
		/// Constructor.
		/// </summary>
		public DeveloperPanel()
		{
			// Creates every grid, row and editor field used below, so it has to come first.
			InitializeComponent();
			DevExpressHelper.UpdateStyleSettings( this );

    // From here on the grid reads and writes DeveloperHelper.Instance through each row's
    // FieldName.
    gcDeveloper.SelectedObject = DeveloperHelper.Instance;
    // Set this so the Developer Panel updates display whenever a Note is received.
    NotificationCenterManager.Instance.AddObserver(
      delegate(Notification notification)
      {
        // The constructor does not call UpdateControls itself, so licence-based visibility is
        // first applied on the first "SettingsChanged" note or when another caller invokes it.
        UpdateControls();
      }, "SettingsChanged");

catObsoleteFeatures.Expanded = false;     // Don't automatically expand the Obsolete Features Category.
      caSliderTweaks.Visible = false;           // Don't automatically show the Slider Tweaks Category.
      // Subscribed after InitializeComponent because the repository item only exists from then on;
      // it fires for every row that uses this editor.
      riceDeveloperOptions.CheckedChanged += new EventHandler( ceDeveloperOptionsCheckedChanged );

		}
    #endregion

    #region Properties
    /// <summary>
    /// Read again from MoveManager on every access, so task handlers act on whatever move is
    /// current at click time.
    /// </summary>
    private KCMove currentMove { get { return MoveManager.CurrentMove; } }
    private AxisList axisList { get { return currentMove.AxisList; } }
    #endregion

    #region Public Methods

    /// <summary>
    /// Update the Controls shown in the Developer Panel to the 
    /// current state/variable settings.
    /// </summary>
    public void UpdateControls()
    {
      // Both flags are read once per call, and each visibility line below is derived from them.
      bool isDorvaNia = LicenseManager.Manager.IsDorvaNia;
      bool isSecondShooter = LicenseManager.Manager.IsSecondShooter;

      grUploadPrevProfileFiles.Visible = isDorvaNia;
      grDeleteMotorProfileFiles.Visible = isDorvaNia;

      grUSBKeepAlive.Visible = isSecondShooter;
      grUSBSendRecv.Visible = isSecondShooter;

      // Always hidden; the category is created with no child rows.
      catNewFeatures.Visible = false;

      // Needs both conditions; for example, IsSecondShooter true with IsAutoCam360 true leaves
      // Licensing hidden.
      catLicensing.Visible = ( isSecondShooter && !AppGlobal.IsAutoCam360 );

      catBrainErrorInterface.Visible = isDorvaNia;
      catDeleteBrainFiles.Visible = isDorvaNia;

      // Make sure the Rotation Distance reflects the value from the DeveloperHelper.
      grTurntableRotationDistance.Properties.Value = DeveloperHelper.Instance.TurntableRotationDistance;


      // Obsolete Features.
      catObsoleteFeatures.Visible = false;
      grEnableAutoCalibrationSupport.Visible = isDorvaNia;
      // This row is also created disabled in InitializeComponent.
      grNetworkEnabled.Visible = false;

      // Developer Task to clear the Fimware Warning.
      grClearFirmwareWarning.Visible = isDorvaNia;

      grCreateTrajectoryCSV.Visible = !AppGlobal.IsAutoCam360;

      // Visible only under IsSecondShooter, which matches the one option that
      // ceDeveloperOptionsCheckedChanged writes directly.
      grJogWheelSupported.Visible = isSecondShooter;
    }

    #endregion

    #region Private/Protected Methods

    private void ceDeveloperOptionsCheckedChanged( object sender, EventArgs e )
    {
      // Because the check editor is shared, the focused row identifies the option that changed;
      // only JogWheelSupported is written from this event.
      if ( gcDeveloper.FocusedRow == grJogWheelSupported )
      {
        // Sender is the grid's in-place CheckEdit, so its Checked state is the new value, written
        // straight to the singleton.
        DeveloperHelper.Instance.JogWheelSupported = ((CheckEdit) sender).Checked;
      }
    }


    /// <summary>
    /// These are the DorvaNia-only tasks, reached when ribeDeveloperTaskButtonClick matches no row
    /// of its own. Their rows are hidden unless IsDorvaNia, but the focused-row comparisons do not
    /// check the licence again.
    /// </summary>
    private void DorvaNiaTasks()
    {
      if ( gcDeveloper.FocusedRow == grDeleteMotorProfileFiles )
      {
        // ShowDialog is modal, so this handler waits here until the form closes.
        MotorProfileUploadForm profileForm = new MotorProfileUploadForm( true, true );
        profileForm.ShowDialog();
      }
      else if ( gcDeveloper.FocusedRow == grClearBrainErrors )
      {
        DorvaNiaErrorManager.ClearErrorList();
      }
      else if ( gcDeveloper.FocusedRow == grExportBrainErrors )
      {
        DorvaNiaErrorManager.ExportErrorList();
      }
      else if ( gcDeveloper.FocusedRow == grDeleteFirmwareFiles )
      {
        // Each delete row sends the same request with a different BrainFileType and the same
        // second argument of 0.
        Network.SendDeleteBrainFiles( BrainFileType.Firmware, 0 );
      }
      else if ( gcDeveloper.FocusedRow == grDeleteNetworkSettings )
      {
        Network.SendDeleteBrainFiles( BrainFileType.Network, 0 );
      }
      else if ( gcDeveloper.FocusedRow == grDeleteM32PFiles )
      {
        Network.SendDeleteBrainFiles( BrainFileType.M32P, 0 );
      }
      else if ( gcDeveloper.FocusedRow == grDeleteFaulhaberFiles )
      {
        Network.SendDeleteBrainFiles( BrainFileType.Faulhaber, 0 );
      }
      else if ( gcDeveloper.FocusedRow == grDeleteReformatDrive )
      {
        ( (MainForm) Platform.MainForm ).EnableControls( false, false );

        // Controls are disabled and the HUD shown before the request goes out; only the handler
        // below undoes both.
        ProgressHUD.ShowHUD( "Reformating DorvaNia...", (MainForm) Platform.MainForm );

        // Setup a handler that will execute once the Brain has Reformatting the SDCard.
        Action<byte> oldHandler = Network.BrainFilesDeletedNoteHandler;

        // Installed before the reformat request is sent, so the reply cannot arrive before it is
        // in place. On the first BrainFilesDeleted note it hides the HUD, re-enables controls,
        // resets the device and restores the old handler, so later notes are handled as before.
        Network.BrainFilesDeletedNoteHandler = delegate( byte b )
        {
          ProgressHUD.HideHUD();
          ( (MainForm) Platform.MainForm ).EnableControls( true, false );
          Network.SendResetDevice();
          Network.BrainFilesDeletedNoteHandler = oldHandler;
        };

        // This will start the process of the Brain 
        // reformatting the SDCard.
        Network.SendDeleteBrainFiles( BrainFileType.Reformat, 0 );
      }
      else if ( gcDeveloper.FocusedRow == grClearFirmwareWarning )
      {
        Brain.ClearIncompatibleFirmwareWarning();
      }
    }
    #endregion

    #region UI Event Handlers

    /// <summary>
    /// One button editor is shared by every task row, so the task to run is chosen by comparing the
    /// grid's focused row with each row field. Clicking a row's button focuses that row first, so
    /// the focused row is the one clicked. Rows matched nowhere here fall through to
    /// DorvaNiaTasks.
    /// </summary>
    private void ribeDeveloperTaskButtonClick(
    object sender, ButtonPressedEventArgs e )
    {
      // The markdown is built from the move that is current at click time.
      if ( gcDeveloper.FocusedRow == grViewTrajectoryData )
      {
        // Generate Markdown containing Trajectory data for the current Pan and Tilt Axes.
        var content = currentMove.CreateTrajectoryDataMarkdown();

        // Display the content in the Release Notes Form.
        ReleaseNotesForm.ShowContent( "Trajectory Data", content );
      }
      else if ( gcDeveloper.FocusedRow == grCreateYouTrackIssue )
      {
        YouTrack youTrack = new YouTrack();

        // Modal; the click handler returns only after the dialog closes.
        youTrack.ShowDialog();
      }
    else if ( gcDeveloper.FocusedRow == grCreateTrajectoryCSV )
    {
      // The CSV is written first because the next call sends CSV files.
      axisList.CreateTrajectoryCSV();

      Dropbox.SendCsvFilesToDropbox();
    }
    else if ( gcDeveloper.FocusedRow == grSendClearCalibrationBackup )
    {
      // Clear and Query send the same calibration-backup command and differ only in the
      // KCBackupAction value.
      Brain.SendBackupCalibration( KCBackupAction.Clear );
    }
    else if ( gcDeveloper.FocusedRow == grSendQueryCalibrationBackup )
    {
      Brain.SendBackupCalibration( KCBackupAction.Query );
    }
    else if ( gcDeveloper.FocusedRow == grClearLicense )
    {
      // Clear, reset and expire go straight to LicenseManager, and nothing here asks for
      // confirmation first.
      LicenseManager.Manager.ClearSecondShooterLicense();
    }
    else if ( gcDeveloper.FocusedRow == grResetTrialDate )
    {
      LicenseManager.Manager.ResetTrialModeDate();
    }
    else if ( gcDeveloper.FocusedRow == grExpireTrialDate )
    {
      LicenseManager.Manager.ExpireTrialModeDate();
    }
    else if ( gcDeveloper.FocusedRow == grGenerateException )
    {
      Axis axis = null;
      // Assigning through the null reference throws NullReferenceException out of this click
      // handler; that throw is this row's whole effect, and the return below is never reached.
      axis.AxisName = "Blah";
      return;
    }
    else if ( gcDeveloper.FocusedRow == grTriggerPlayback )
    {
      // Sends the trigger-playback command over Network.
      Network.SendTriggerPlayback();
    }
    else  // DorvaNia Delete Tasks
    {
      // Every row not matched above ends here; a row that DorvaNiaTasks does not match either does
      // nothing.
      DorvaNiaTasks();
    }
    }

    #endregion

    #region Component Framework Code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( bool disposing )
    {
      // Contained components are disposed only on an explicit Dispose and only when the container
      // exists; the base call always runs.
      if ( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Builds the editors and rows, adds them to the grid, and hooks the task button click, all
    /// between the BeginInit and EndInit calls. NoSort keeps rows in the order they are added. The
    /// grid has eight top-level categories, and catDeleteBrainFiles and catIncludeErrors are nested
    /// inside other categories. The button editor hides its text box, so a task row shows only its
    /// "Do It!" button.
    /// </summary>
    private void InitializeComponent()
    {
      DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
      this.gcDeveloper = new DevExpress.XtraVerticalGrid.PropertyGridControl();
      this.ribeDeveloperTask = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
      this.riceDeveloperOptions = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
      this.riUISliderInterval = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.riSeTurntableRotationDistance = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
      this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
      this.catOptions = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
      this.grJogWheelSupported = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
      this.grNetworkEnabled = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
      this.grUnlockGraphAtStartup = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
      this.grShowCloseTabInfo = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
      this.grShowKSKXFileInfo = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
      this.grUploadPrevProfileFiles = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
      this.grIgnoreMaxMotorValues = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
      this.grTurntableRotationDistance = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
      this.caSliderTweaks = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
      this.grUISliderInterval = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
      this.grUITouchMode = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
      this.grTrackbarTouchMode = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
      this.grDisableNagle = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
      this.catDebugLogging = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
      this.grUseLiveViewer = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
      this.grVerboseLogging = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
      this.grNetworkSendRecv = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
      this.grNetworkKeepAlive = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
      this.grUSBSendRecv = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
      this.grUSBKeepAlive = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
      this.catLicensing = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
      this.grClearLicense = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
      this.grResetTrialDate = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
      this.grExpireTrialDate = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
      this.grPayPalTestMode = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
      this.grExpireCanceledSubscriptions = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
      this.catDeveloperTasks = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
      this.grClearFirmwareWarning = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
      this.grCreateYouTrackIssue = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
      this.grDeleteMotorProfileFiles = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
      this.grViewTrajectoryData = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
      this.grCreateTrajectoryCSV = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
      this.grSendQueryCalibrationBackup = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
      this.grSendClearCalibrationBackup = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
      this.grSendGetMotorPosition = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
      this.grGenerateException = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
      this.grTriggerPlayback = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
      this.catDeleteBrainFiles = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
      this.grDeleteFirmwareFiles = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
      this.grDeleteNetworkSettings = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
      this.grDeleteM32PFiles = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
      this.grDeleteFaulhaberFiles = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
      this.grDeleteReformatDrive = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
      this.catBrainErrorInterface = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
      this.grExportBrainErrors = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
      this.grClearBrainErrors = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
      this.catIncludeErrors = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
      this.grIncludePVTErrors = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
      this.grIncludeCANBusErrors = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
      this.grIncludeCommErrors = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
      this.catNewFeatures = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
      this.catObsoleteFeatures = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
      this.grEnableAutoCalibrationSupport = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
      this.grEnableEaseInEaseOut = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
      this.grShowExposureDeciseconds = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
      this.grShowRunTimeDeciseconds = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
      this.grShowTimeWithFrames = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
      this.grUseIntervalForTimeLapse = new DevExpress.XtraVerticalGrid.Rows.PGridEditorRow();
      ( (System.ComponentModel.ISupportInitialize) ( this.gcDeveloper ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize) ( this.ribeDeveloperTask ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize) ( this.riceDeveloperOptions ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize) ( this.riUISliderInterval ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize) ( this.riSeTurntableRotationDistance ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize) ( this.repositoryItemCheckEdit1 ) ).BeginInit();
      this.SuspendLayout();
      // 
      // gcDeveloper
      // 
      this.gcDeveloper.Cursor = System.Windows.Forms.Cursors.Default;
      this.gcDeveloper.DefaultEditors.AddRange(new DevExpress.XtraVerticalGrid.Rows.DefaultEditor[] {
            new DevExpress.XtraVerticalGrid.Rows.DefaultEditor(null, null)});
      this.gcDeveloper.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gcDeveloper.Location = new System.Drawing.Point( 0, 0 );
      this.gcDeveloper.Name = "gcDeveloper";
      this.gcDeveloper.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
      this.gcDeveloper.RecordWidth = 62;
      this.gcDeveloper.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ribeDeveloperTask,
            this.riceDeveloperOptions,
            this.riUISliderInterval,
            this.riSeTurntableRotationDistance,
            this.repositoryItemCheckEdit1} );
      this.gcDeveloper.RowHeaderWidth = 138;
      this.gcDeveloper.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.catOptions,
            this.caSliderTweaks,
            this.catDebugLogging,
            this.catLicensing,
            this.catDeveloperTasks,
            this.catBrainErrorInterface,
            this.catNewFeatures,
            this.catObsoleteFeatures} );
      this.gcDeveloper.Size = new System.Drawing.Size( 260, 498 );
      this.gcDeveloper.TabIndex = 1;
      // 
      // ribeDeveloperTask
      // 
      this.ribeDeveloperTask.AutoHeight = false;
      this.ribeDeveloperTask.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Do It!", -1, true, true, false, editorButtonImageOptions1 )} );
      this.ribeDeveloperTask.Name = "ribeDeveloperTask";
      this.ribeDeveloperTask.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      this.ribeDeveloperTask.ButtonClick += new ButtonPressedEventHandler( this.ribeDeveloperTaskButtonClick );
      // 
      // riceDeveloperOptions
      // 
      this.riceDeveloperOptions.AutoHeight = false;
      this.riceDeveloperOptions.Caption = "Check";
      this.riceDeveloperOptions.Name = "riceDeveloperOptions";
      // 
      // riUISliderInterval
      // 
      this.riUISliderInterval.AutoHeight = false;
      this.riUISliderInterval.DisplayFormat.FormatString = "D";
      this.riUISliderInterval.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.riUISliderInterval.EditFormat.FormatString = "D";
      this.riUISliderInterval.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.riUISliderInterval.Name = "riUISliderInterval";
      // 
      // riSeTurntableRotationDistance
      // 
      this.riSeTurntableRotationDistance.AutoHeight = false;
      this.riSeTurntableRotationDistance.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo )} );
      this.riSeTurntableRotationDistance.DisplayFormat.FormatString = "F2";
      this.riSeTurntableRotationDistance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.riSeTurntableRotationDistance.EditFormat.FormatString = "F2";
      this.riSeTurntableRotationDistance.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.riSeTurntableRotationDistance.Name = "riSeTurntableRotationDistance";
      // 
      // repositoryItemCheckEdit1
      // 
      this.repositoryItemCheckEdit1.AutoHeight = false;
      this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
      // 
      // catOptions
      // 
      this.catOptions.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.grJogWheelSupported,
            this.grNetworkEnabled,
            this.grUnlockGraphAtStartup,
            this.grShowCloseTabInfo,
            this.grShowKSKXFileInfo,
            this.grUploadPrevProfileFiles,
            this.grIgnoreMaxMotorValues,
            this.grTurntableRotationDistance} );
      this.catOptions.Name = "catOptions";
      this.catOptions.Properties.Caption = "Options";
      // 
      // grJogWheelSupported
      // 
      this.grJogWheelSupported.Name = "grJogWheelSupported";
      this.grJogWheelSupported.Properties.Caption = "JogWheel Enabled";
      this.grJogWheelSupported.Properties.FieldName = "JogWheelSupported";
      this.grJogWheelSupported.Properties.RowEdit = this.riceDeveloperOptions;
      // 
      // grNetworkEnabled
      // 
      this.grNetworkEnabled.Enabled = false;
      this.grNetworkEnabled.Name = "grNetworkEnabled";
      this.grNetworkEnabled.Properties.Caption = "Enable Network";
      this.grNetworkEnabled.Properties.FieldName = "NetworkEnabled";
      this.grNetworkEnabled.Properties.RowEdit = this.riceDeveloperOptions;
      // 
      // grUnlockGraphAtStartup
      // 
      this.grUnlockGraphAtStartup.Name = "grUnlockGraphAtStartup";
      this.grUnlockGraphAtStartup.Properties.Caption = "Unlock Graph At Startup";
      this.grUnlockGraphAtStartup.Properties.FieldName = "UnlockGraphAtStartup";
      this.grUnlockGraphAtStartup.Properties.RowEdit = this.riceDeveloperOptions;
      // 
      // grShowCloseTabInfo
      // 
      this.grShowCloseTabInfo.Name = "grShowCloseTabInfo";
      this.grShowCloseTabInfo.Properties.Caption = "Show Close Tab Info";
      this.grShowCloseTabInfo.Properties.FieldName = "ShowCloseTabInfo";
      this.grShowCloseTabInfo.Properties.RowEdit = this.riceDeveloperOptions;
      // 
      // grShowKSKXFileInfo
      // 
      this.grShowKSKXFileInfo.Name = "grShowKSKXFileInfo";
      this.grShowKSKXFileInfo.Properties.Caption = "Show KSLX File Info";
      this.grShowKSKXFileInfo.Properties.FieldName = "ShowKSLXFileInfo";
      this.grShowKSKXFileInfo.Properties.RowEdit = this.riceDeveloperOptions;
      // 
      // grUploadPrevProfileFiles
      // 
      this.grUploadPrevProfileFiles.Name = "grUploadPrevProfileFiles";
      this.grUploadPrevProfileFiles.Properties.Caption = "Upload Prev Profile Files";
      this.grUploadPrevProfileFiles.Properties.FieldName = "UploadPrevProfileFiles";
      this.grUploadPrevProfileFiles.Properties.RowEdit = this.riceDeveloperOptions;
      // 
      // grIgnoreMaxMotorValues
      // 
      this.grIgnoreMaxMotorValues.Name = "grIgnoreMaxMotorValues";
      this.grIgnoreMaxMotorValues.Properties.Caption = "Ignore Max Motor Values";
      this.grIgnoreMaxMotorValues.Properties.FieldName = "IgnoreMaxMotorValues";
      this.grIgnoreMaxMotorValues.Properties.RowEdit = this.riceDeveloperOptions;
      // 
      // grTurntableRotationDistance
      // 
      this.grTurntableRotationDistance.Name = "grTurntableRotationDistance";
      this.grTurntableRotationDistance.Properties.Caption = "Turntable Rotation Distance";
      this.grTurntableRotationDistance.Properties.FieldName = "TurntableRotationDistance";
      this.grTurntableRotationDistance.Properties.RowEdit = this.riSeTurntableRotationDistance;
      // 
      // caSliderTweaks
      // 
      this.caSliderTweaks.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.grUISliderInterval,
            this.grUITouchMode,
            this.grTrackbarTouchMode,
            this.grDisableNagle} );
      this.caSliderTweaks.Name = "caSliderTweaks";
      this.caSliderTweaks.Properties.Caption = "Slider Tweaks";
      // 
      // grUISliderInterval
      // 
      this.grUISliderInterval.Name = "grUISliderInterval";
      this.grUISliderInterval.Properties.Caption = "UI Slider Interval (ms)";
      this.grUISliderInterval.Properties.FieldName = "UISliderInterval";
      this.grUISliderInterval.Properties.RowEdit = this.riUISliderInterval;
      // 
      // grUITouchMode
      // 
      this.grUITouchMode.Name = "grUITouchMode";
      this.grUITouchMode.Properties.Caption = "UITouchMode";
      this.grUITouchMode.Properties.FieldName = "UITouchMode";
      this.grUITouchMode.Properties.RowEdit = this.riceDeveloperOptions;
      // 
      // grTrackbarTouchMode
      // 
      this.grTrackbarTouchMode.Name = "grTrackbarTouchMode";
      this.grTrackbarTouchMode.Properties.Caption = "TrackbarTouchMode";
      this.grTrackbarTouchMode.Properties.FieldName = "TrackbarTouchMode";
      this.grTrackbarTouchMode.Properties.RowEdit = this.riceDeveloperOptions;
      // 
      // grDisableNagle
      // 
      this.grDisableNagle.Name = "grDisableNagle";
      this.grDisableNagle.Properties.Caption = "Diable Nagle";
      this.grDisableNagle.Properties.FieldName = "DisableNagle";
      this.grDisableNagle.Properties.RowEdit = this.riceDeveloperOptions;
      // 
      // catDebugLogging
      // 
      this.catDebugLogging.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.grUseLiveViewer,
            this.grVerboseLogging,
            this.grNetworkSendRecv,
            this.grNetworkKeepAlive,
            this.grUSBSendRecv,
            this.grUSBKeepAlive} );
      this.catDebugLogging.Name = "catDebugLogging";
      this.catDebugLogging.Properties.Caption = "Debug Logging";
      // 
      // grUseLiveViewer
      // 
      this.grUseLiveViewer.Name = "grUseLiveViewer";
      this.grUseLiveViewer.Properties.Caption = "Use Live Viewer";
      this.grUseLiveViewer.Properties.FieldName = "UseLiveViewer";
      this.grUseLiveViewer.Properties.RowEdit = this.riceDeveloperOptions;
      // 
      // grVerboseLogging
      // 
      this.grVerboseLogging.Name = "grVerboseLogging";
      this.grVerboseLogging.Properties.Caption = "Verbose Logging";
      this.grVerboseLogging.Properties.FieldName = "LogVerbose";
      this.grVerboseLogging.Properties.RowEdit = this.riceDeveloperOptions;
      // 
      // grNetworkSendRecv
      // 
      this.grNetworkSendRecv.Name = "grNetworkSendRecv";
      this.grNetworkSendRecv.Properties.Caption = "Network Send/Recv";
      this.grNetworkSendRecv.Properties.FieldName = "LogSendRecv";
      this.grNetworkSendRecv.Properties.RowEdit = this.riceDeveloperOptions;
      // 
      // grNetworkKeepAlive
      // 
      this.grNetworkKeepAlive.Name = "grNetworkKeepAlive";
      this.grNetworkKeepAlive.Properties.Caption = "Network Keep Alive";
      this.grNetworkKeepAlive.Properties.FieldName = "LogKeepAlive";
      this.grNetworkKeepAlive.Properties.RowEdit = this.riceDeveloperOptions;
      // 
      // grUSBSendRecv
      // 
      this.grUSBSendRecv.Name = "grUSBSendRecv";
      this.grUSBSendRecv.Properties.Caption = "USB Send/Recv";
      this.grUSBSendRecv.Properties.FieldName = "LogUSBSendRecv";
      this.grUSBSendRecv.Properties.RowEdit = this.riceDeveloperOptions;
      // 
      // grUSBKeepAlive
      // 
      this.grUSBKeepAlive.Name = "grUSBKeepAlive";
      this.grUSBKeepAlive.Properties.Caption = "USB Keep Alive";
      this.grUSBKeepAlive.Properties.FieldName = "LogUSBKeepAlive";
      this.grUSBKeepAlive.Properties.RowEdit = this.riceDeveloperOptions;
      // 
      // catLicensing
      // 
      this.catLicensing.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.grClearLicense,
            this.grResetTrialDate,
            this.grExpireTrialDate,
            this.grPayPalTestMode,
            this.grExpireCanceledSubscriptions} );
      this.catLicensing.Name = "catLicensing";
      this.catLicensing.Properties.Caption = "Licensing";
      // 
      // grClearLicense
      // 
      this.grClearLicense.Name = "grClearLicense";
      this.grClearLicense.Properties.Caption = "Clear License";
      this.grClearLicense.Properties.FieldName = "ClearLicense";
      this.grClearLicense.Properties.RowEdit = this.ribeDeveloperTask;
      // 
      // grResetTrialDate
      // 
      this.grResetTrialDate.Name = "grResetTrialDate";
      this.grResetTrialDate.Properties.Caption = "Reset Trial Date";
      this.grResetTrialDate.Properties.FieldName = "ResetTrialDate";
      this.grResetTrialDate.Properties.RowEdit = this.ribeDeveloperTask;
      // 
      // grExpireTrialDate
      // 
      this.grExpireTrialDate.Name = "grExpireTrialDate";
      this.grExpireTrialDate.Properties.Caption = "Expire Trial Date";
      this.grExpireTrialDate.Properties.FieldName = "ExpireTrialDate";
      this.grExpireTrialDate.Properties.RowEdit = this.ribeDeveloperTask;
      // 
      // grPayPalTestMode
      // 
      this.grPayPalTestMode.Name = "grPayPalTestMode";
      this.grPayPalTestMode.Properties.Caption = "PayPal Test Mode";
      this.grPayPalTestMode.Properties.FieldName = "PayPalTestMode";
      this.grPayPalTestMode.Properties.RowEdit = this.riceDeveloperOptions;
      // 
      // grExpireCanceledSubscriptions
      // 
      this.grExpireCanceledSubscriptions.Name = "grExpireCanceledSubscriptions";
      this.grExpireCanceledSubscriptions.Properties.Caption = "Expire Canceled Subscriptions";
      this.grExpireCanceledSubscriptions.Properties.FieldName = "ExpireCanceledSubscriptions";
      this.grExpireCanceledSubscriptions.Properties.RowEdit = this.riceDeveloperOptions;
      // 
      // catDeveloperTasks
      // 
      this.catDeveloperTasks.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.grClearFirmwareWarning,
            this.grCreateYouTrackIssue,
            this.grDeleteMotorProfileFiles,
            this.grViewTrajectoryData,
            this.grCreateTrajectoryCSV,
            this.grSendQueryCalibrationBackup,
            this.grSendClearCalibrationBackup,
            this.grSendGetMotorPosition,
            this.grGenerateException,
            this.grTriggerPlayback,
            this.catDeleteBrainFiles} );
      this.catDeveloperTasks.Name = "catDeveloperTasks";
      this.catDeveloperTasks.Properties.Caption = "Tasks";
      // 
      // grClearFirmwareWarning
      // 
      this.grClearFirmwareWarning.Name = "grClearFirmwareWarning";
      this.grClearFirmwareWarning.Properties.Caption = "Clear Firmware Warning";
      this.grClearFirmwareWarning.Properties.FieldName = "ClearFirmwareWarning";
      this.grClearFirmwareWarning.Properties.RowEdit = this.ribeDeveloperTask;
      // 
      // grCreateYouTrackIssue
      // 
      this.grCreateYouTrackIssue.Name = "grCreateYouTrackIssue";
      this.grCreateYouTrackIssue.Properties.Caption = "Create You Track Issue";
      this.grCreateYouTrackIssue.Properties.FieldName = "CreateYouTrackIssue";
      this.grCreateYouTrackIssue.Properties.RowEdit = this.ribeDeveloperTask;
      // 
      // grDeleteMotorProfileFiles
      // 
      this.grDeleteMotorProfileFiles.Name = "grDeleteMotorProfileFiles";
      this.grDeleteMotorProfileFiles.Properties.Caption = "Delete Motor Profile Files";
      this.grDeleteMotorProfileFiles.Properties.FieldName = "DeleteMotorProfileFiles";
      this.grDeleteMotorProfileFiles.Properties.RowEdit = this.ribeDeveloperTask;
      // 
      // grViewTrajectoryData
      // 
      this.grViewTrajectoryData.Name = "grViewTrajectoryData";
      this.grViewTrajectoryData.Properties.Caption = "View Trajectory Data";
      this.grViewTrajectoryData.Properties.FieldName = "ViewTrajectoryData";
      this.grViewTrajectoryData.Properties.RowEdit = this.ribeDeveloperTask;
      // 
      // grCreateTrajectoryCSV
      // 
      this.grCreateTrajectoryCSV.Name = "grCreateTrajectoryCSV";
      this.grCreateTrajectoryCSV.Properties.Caption = "Create Trajectory CSV";
      this.grCreateTrajectoryCSV.Properties.FieldName = "CreateTrajectoryCSV";
      this.grCreateTrajectoryCSV.Properties.RowEdit = this.ribeDeveloperTask;
      // 
      // grSendQueryCalibrationBackup
      // 
      this.grSendQueryCalibrationBackup.Name = "grSendQueryCalibrationBackup";
      this.grSendQueryCalibrationBackup.Properties.Caption = "Query Calibration";
      this.grSendQueryCalibrationBackup.Properties.FieldName = "SendQueryCalibrationBackup";
      this.grSendQueryCalibrationBackup.Properties.RowEdit = this.ribeDeveloperTask;
      // 
      // grSendClearCalibrationBackup
      // 
      this.grSendClearCalibrationBackup.Name = "grSendClearCalibrationBackup";
      this.grSendClearCalibrationBackup.Properties.Caption = "Clear Calibration";
      this.grSendClearCalibrationBackup.Properties.FieldName = "SendClearCalibrationBackup";
      this.grSendClearCalibrationBackup.Properties.RowEdit = this.ribeDeveloperTask;
      // 
      // grSendGetMotorPosition
      // 
      this.grSendGetMotorPosition.Name = "grSendGetMotorPosition";
      this.grSendGetMotorPosition.Properties.Caption = "Get Motor Position";
      this.grSendGetMotorPosition.Properties.FieldName = "SendGetMotorPosition";
      this.grSendGetMotorPosition.Properties.RowEdit = this.ribeDeveloperTask;
      // 
      // grGenerateException
      // 
      this.grGenerateException.Name = "grGenerateException";
      this.grGenerateException.Properties.Caption = "Generate Exception";
      this.grGenerateException.Properties.FieldName = "GenerateException";
      this.grGenerateException.Properties.RowEdit = this.ribeDeveloperTask;
      // 
      // grTriggerPlayback
      // 
      this.grTriggerPlayback.Name = "grTriggerPlayback";
      this.grTriggerPlayback.Properties.Caption = "Trigger Playback";
      this.grTriggerPlayback.Properties.FieldName = "TriggerPlayback";
      this.grTriggerPlayback.Properties.RowEdit = this.ribeDeveloperTask;
      // 
      // catDeleteBrainFiles
      // 
      this.catDeleteBrainFiles.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.grDeleteFirmwareFiles,
            this.grDeleteNetworkSettings,
            this.grDeleteM32PFiles,
            this.grDeleteFaulhaberFiles,
            this.grDeleteReformatDrive} );
      this.catDeleteBrainFiles.Expanded = false;
      this.catDeleteBrainFiles.Name = "catDeleteBrainFiles";
      this.catDeleteBrainFiles.Properties.Caption = "Delete DorvaNia Files";
      // 
      // grDeleteFirmwareFiles
      // 
      this.grDeleteFirmwareFiles.Name = "grDeleteFirmwareFiles";
      this.grDeleteFirmwareFiles.Properties.Caption = "Firmware";
      this.grDeleteFirmwareFiles.Properties.FieldName = "DeleteFirmwareFiles";
      this.grDeleteFirmwareFiles.Properties.RowEdit = this.ribeDeveloperTask;
      // 
      // grDeleteNetworkSettings
      // 
      this.grDeleteNetworkSettings.Name = "grDeleteNetworkSettings";
      this.grDeleteNetworkSettings.Properties.Caption = "Network Settings";
      this.grDeleteNetworkSettings.Properties.FieldName = "DeleteNetworkSettings";
      this.grDeleteNetworkSettings.Properties.RowEdit = this.ribeDeveloperTask;
      // 
      // grDeleteM32PFiles
      // 
      this.grDeleteM32PFiles.Name = "grDeleteM32PFiles";
      this.grDeleteM32PFiles.Properties.Caption = "M32P";
      this.grDeleteM32PFiles.Properties.FieldName = "DeleteM32PFiles";
      this.grDeleteM32PFiles.Properties.RowEdit = this.ribeDeveloperTask;
      // 
      // grDeleteFaulhaberFiles
      // 
      this.grDeleteFaulhaberFiles.Name = "grDeleteFaulhaberFiles";
      this.grDeleteFaulhaberFiles.Properties.Caption = "Faulhaber";
      this.grDeleteFaulhaberFiles.Properties.FieldName = "DeleteFaulhaberFiles";
      this.grDeleteFaulhaberFiles.Properties.RowEdit = this.ribeDeveloperTask;
      // 
      // grDeleteReformatDrive
      // 
      this.grDeleteReformatDrive.Name = "grDeleteReformatDrive";
      this.grDeleteReformatDrive.Properties.Caption = "Reformat";
      this.grDeleteReformatDrive.Properties.FieldName = "DeleteTrajectoryFile";
      this.grDeleteReformatDrive.Properties.RowEdit = this.ribeDeveloperTask;
      // 
      // catBrainErrorInterface
      // 
      this.catBrainErrorInterface.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.grExportBrainErrors,
            this.grClearBrainErrors,
            this.catIncludeErrors} );
      this.catBrainErrorInterface.Expanded = false;
      this.catBrainErrorInterface.Name = "catBrainErrorInterface";
      this.catBrainErrorInterface.Properties.Caption = "DorvaNia Error Logging";
      // 
      // grExportBrainErrors
      // 
      this.grExportBrainErrors.Name = "grExportBrainErrors";
      this.grExportBrainErrors.Properties.Caption = "Export Errors";
      this.grExportBrainErrors.Properties.FieldName = "ExportBrainErrors";
      this.grExportBrainErrors.Properties.RowEdit = this.ribeDeveloperTask;
      // 
      // grClearBrainErrors
      // 
      this.grClearBrainErrors.Name = "grClearBrainErrors";
      this.grClearBrainErrors.Properties.Caption = "Clear Errors";
      this.grClearBrainErrors.Properties.FieldName = "grClearBrainErrors";
      this.grClearBrainErrors.Properties.RowEdit = this.ribeDeveloperTask;
      // 
      // catIncludeErrors
      // 
      this.catIncludeErrors.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.grIncludePVTErrors,
            this.grIncludeCANBusErrors,
            this.grIncludeCommErrors} );
      this.catIncludeErrors.Expanded = false;
      this.catIncludeErrors.Name = "catIncludeErrors";
      this.catIncludeErrors.Properties.Caption = "Include Errors";
      // 
      // grIncludePVTErrors
      // 
      this.grIncludePVTErrors.Name = "grIncludePVTErrors";
      this.grIncludePVTErrors.Properties.Caption = "PVT Errors";
      this.grIncludePVTErrors.Properties.FieldName = "IncludePVTErrors";
      this.grIncludePVTErrors.Properties.RowEdit = this.riceDeveloperOptions;
      // 
      // grIncludeCANBusErrors
      // 
      this.grIncludeCANBusErrors.Name = "grIncludeCANBusErrors";
      this.grIncludeCANBusErrors.Properties.Caption = "CAN Bus Errors";
      this.grIncludeCANBusErrors.Properties.FieldName = "IncludeCANBusErrors";
      this.grIncludeCANBusErrors.Properties.RowEdit = this.riceDeveloperOptions;
      // 
      // grIncludeCommErrors
      // 
      this.grIncludeCommErrors.Name = "grIncludeCommErrors";
      this.grIncludeCommErrors.Properties.Caption = "Comm Errors";
      this.grIncludeCommErrors.Properties.FieldName = "IncludeCommErrors";
      this.grIncludeCommErrors.Properties.RowEdit = this.riceDeveloperOptions;
      // 
      // catNewFeatures
      // 
      this.catNewFeatures.Name = "catNewFeatures";
      this.catNewFeatures.Properties.Caption = "New Features";
      // 
      // catObsoleteFeatures
      // 
      this.catObsoleteFeatures.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.grEnableAutoCalibrationSupport,
            this.grEnableEaseInEaseOut,
            this.grShowExposureDeciseconds,
            this.grShowRunTimeDeciseconds,
            this.grShowTimeWithFrames,
            this.grUseIntervalForTimeLapse} );
      this.catObsoleteFeatures.Name = "catObsoleteFeatures";
      this.catObsoleteFeatures.Properties.Caption = "Obsolete Features";
      // 
      // grEnableAutoCalibrationSupport
      // 
      this.grEnableAutoCalibrationSupport.Name = "grEnableAutoCalibrationSupport";
      this.grEnableAutoCalibrationSupport.Properties.Caption = "Auto Calibration";
      this.grEnableAutoCalibrationSupport.Properties.FieldName = "EnableAutoCalibrationSupport";
      this.grEnableAutoCalibrationSupport.Properties.RowEdit = this.riceDeveloperOptions;
      // 
      // grEnableEaseInEaseOut
      // 
      this.grEnableEaseInEaseOut.Name = "grEnableEaseInEaseOut";
      this.grEnableEaseInEaseOut.Properties.Caption = "Enable \'Ease In Ease Out\'";
      this.grEnableEaseInEaseOut.Properties.FieldName = "EnableEaseInEaseOut";
      this.grEnableEaseInEaseOut.Properties.RowEdit = this.riceDeveloperOptions;
      // 
      // grShowExposureDeciseconds
      // 
      this.grShowExposureDeciseconds.Name = "grShowExposureDeciseconds";
      this.grShowExposureDeciseconds.Properties.Caption = "Exposure Deciseconds";
      this.grShowExposureDeciseconds.Properties.FieldName = "ShowExposureDeciseconds";
      this.grShowExposureDeciseconds.Properties.ReadOnly = false;
      this.grShowExposureDeciseconds.Properties.RowEdit = this.riceDeveloperOptions;
      // 
      // grShowRunTimeDeciseconds
      // 
      this.grShowRunTimeDeciseconds.Name = "grShowRunTimeDeciseconds";
      this.grShowRunTimeDeciseconds.Properties.Caption = "Run Time Deciseconds";
      this.grShowRunTimeDeciseconds.Properties.FieldName = "ShowRunTimeDeciseconds";
      this.grShowRunTimeDeciseconds.Properties.ReadOnly = false;
      this.grShowRunTimeDeciseconds.Properties.RowEdit = this.riceDeveloperOptions;
      // 
      // grShowTimeWithFrames
      // 
      this.grShowTimeWithFrames.Name = "grShowTimeWithFrames";
      this.grShowTimeWithFrames.Properties.Caption = "Show Time with Frames";
      this.grShowTimeWithFrames.Properties.FieldName = "ShowTimeWithFrames";
      this.grShowTimeWithFrames.Properties.ReadOnly = false;
      this.grShowTimeWithFrames.Properties.RowEdit = this.riceDeveloperOptions;
      // 
      // grUseIntervalForTimeLapse
      // 
      this.grUseIntervalForTimeLapse.Expanded = false;
      this.grUseIntervalForTimeLapse.Name = "grUseIntervalForTimeLapse";
      this.grUseIntervalForTimeLapse.Properties.Caption = "Use Interval for Time Lapse";
      this.grUseIntervalForTimeLapse.Properties.FieldName = "UseIntervalForTimeLapse";
      this.grUseIntervalForTimeLapse.Properties.RowEdit = this.riceDeveloperOptions;
      // 
      // DeveloperPanel
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add( this.gcDeveloper );
      this.Name = "DeveloperPanel";
      this.Size = new System.Drawing.Size( 260, 498 );
      ( (System.ComponentModel.ISupportInitialize) ( this.gcDeveloper ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize) ( this.ribeDeveloperTask ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize) ( this.riceDeveloperOptions ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize) ( this.riUISliderInterval ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize) ( this.riSeTurntableRotationDistance ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize) ( this.repositoryItemCheckEdit1 ) ).EndInit();
      this.ResumeLayout( false );

    }

    #endregion
  }
}
