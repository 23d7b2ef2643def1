/*
 * Event handlers for the main form's menus, tab strip, dock panels and device notifications, each
 * of which refreshes the panels (time, position, axis, graph) that the event affects. Device
 * callbacks such as online status, motor position and calibration pass through here, and each one
 * redraws only the controls it affects, persisting settings where calibration changed. Tools and
 * Support popups recompute captions, check states and visibility every time they open, so they
 * follow the current license, connection and developer mode. Tab handlers keep the tab pages in
 * step with MoveManager's move list: every add, close or reorder of a tab is paired with the
 * matching MoveManager call.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using daldaDex.Resources;
using daldaDex.Shared;

namespace daldaDex
{
	public partial class MainForm : XtraForm
	{
		/// <summary>
		/// Drives the time slider and, for a suitable selected axis, its position while the user
		/// previews playback. The time is clamped first, so a request of 1.3 becomes 1 and -0.2
		/// becomes 0 before any panel sees it.
		/// </summary>
		private void OnUpdatePlayback(float timePosition)
		{
			// Show what the position and timer would look like with live motion.
			timePosition = Global.ConstrainValue(timePosition, 0, 1);
			timePanel.UpdateTimeSliderGraphAndProgress(timePosition);

			// The axis position is moved only when this flag holds; otherwise only the time graph
			// follows the preview and the position slider stays where it is.
			if (axisList.SelectedAxis.OnlineEnabledCalibratedWithKeyFrames)
			{
				axisList.SelectedAxis.UpdatePositionForTime(timePosition);
				positionPanel.UpdatePositionSlider();
			}
		}

		private void OnUpdatePlaybackProgress()
		{
			timePanel.UpdateLiveMotionProgress();
		}

		/// <summary>
		/// A scrub changes both time and position, so the play button, time graph and position
		/// slider are all refreshed together.
		/// </summary>
		private void OnScrubPositionChanged()
		{
			timePanel.UpdatePlayButton();
			timePanel.UpdateTimeGraphAndProgress();
			positionPanel.UpdatePositionSlider();
		}

		private void OnLiveMotionActionRequested(LiveMotionAction action)
		{
			// Disable slider scrubbing.
			timePanel.EnableScrub(false);

			// The live motion dock panel is hidden before the action is sent, so it is out of the
			// way while the motion runs.
			dockPanelLiveMotion.HideSliding();

			Brain.PerformLiveMotionAction(action);

			// A rapid to the first frame corresponds to time 0, so the slider is set there at
			// once.
			if (action == LiveMotionAction.RapidToFirst)
				timePanel.UpdateTimeSliderGraphAndProgress(0.0f);
		}

		private void TCPConnectionDelayed()
		{
			// StuckOnAutoIPAddress shows the reset Wi-Fi message; this check keeps a later delay
			// notice from replacing it.
			if (bsStatusMessage.Caption != Strings.kNeedToResetWiFi)	// StuckOnAutoIPAddress has already been called.
				ShowStatusMessage(Strings.kDorvaNiaWaitingToConnect);
		}

		private void StuckOnAutoIPAddress()
		{
			ShowStatusMessage(Strings.kNeedToResetWiFi, true);
		}

		private void ListeningForDevice()
		{
			// While a slave update result is awaited, the waiting message is not shown.
			if (!Brain.SlaveUpdateResultRequested)
				ShowStatusMessage(Strings.kWaitForkOSDevice, true);
		}

		private void OnlineStatusChanged(bool status)
		{
			LogHelper.SendMsg("MainForm.OnlineStatusChanged=" + status);
			UpdateNetworkStatus();
			axisPanel.UpdateControls();
			graphPanel.UpdateGraph();

			// Going online stops the initial search timer and clears any waiting message; going
			// offline shows a waiting message only for a second shooter license with no slave
			// update result pending.
			if (status)
			{
				initialSearchTimer.Stop();
				ClearStatusMessage();
			}
			else if (LicenseManager.Manager.IsSecondShooter && !Brain.SlaveUpdateResultRequested)
			{
				ShowStatusMessage(Strings.kWaitForSecondShooter, true);
			}
		}

		private void MotorStatusReceived()
		{
			// Selecting the first discovered axis before the full refresh means the controls are
			// drawn for an axis that exists.
			axisList.SelectFirstDiscoveredAxis();
			UpdateAllControls();
		}

		private void DeviceInfoReceived()
		{
			// One of the device infos for a DorvaNia indicates a time that goes beyond the number of tabs shown.
			if (tabControl.TabPages.Count != MoveManager.ActiveMoveList.Count)
				InitializeTabControl("OnDeviceInfoReceived");	// This can cause a time cursor update (and send RapidToTime) if there is only one tab and a time cursor.

			// Runs whether or not the tabs were rebuilt, so network status and developer panels
			// follow every device info.
			UpdateNetworkStatus();
			UpdateDeveloperPanels();
		}

		private void TrajectoryDataReceived()
		{
			UpdateAllControls();
		}

		private void ErrorInterfaceStatusReceived(byte status)
		{
			if (DeveloperHelper.DeveloperMode)
				UpdateDeveloperPanels();
		}

		private void MotorPositionReceived(byte motorAddr)
		{
			// Positions for axes other than the selected one are ignored, because the position
			// slider shows only the selected axis.
			if (motorAddr != axisList.SelectedAxis.MotorAddr)
				return;

			positionPanel.UpdatePositionSlider();
		}

		private void CurrentInfoReceived()
		{
			positionPanel.UpdateCurrentLevel();
		}

		private void MotorCalibratedReceived(byte motorAddr)
		{
			UpdateAllControls();
			// Calibration changes are saved to settings at once, after the controls show the new
			// state.
			Settings.WriteSettings();
		}

		private void AuxInputStatusReceived(AuxInputStatus status)
		{
		}

		#region File Menu

		private void bbImportGlobalSettingsClick(object sender, ItemClickEventArgs e)
		{
			openFileDialog.Title = "Import daldaDex Settings File";
			openFileDialog.Filter = "daldaDex Settings Files (*.json) | *.json";
			openFileDialog.DefaultExt = ".json";
			openFileDialog.RestoreDirectory = true;

			// On import the device is asked for motor info again and the controls are refreshed; a
			// SettingsImported notification then tells listeners of the change. Cancelling the
			// dialog does nothing.
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				Settings.ImportSettings(openFileDialog.FileName);
				Brain.SendGetMotorInfo();
				UpdateAllControls();
				NotificationCenterManager.Instance.PostNotification("SettingsChanged", new Notification(this, (int)NotificationType.SettingsImported));
			}
		}

		private void bbExportGlobalSettingsClick(object sender, ItemClickEventArgs e)
		{
			saveFileDialog.Title = "Export daldaDex Settings File";
			saveFileDialog.Filter = "daldaDex Settings Files (*.json) | *.json";
			saveFileDialog.DefaultExt = ".json";
			saveFileDialog.RestoreDirectory = true;
			saveFileDialog.AddExtension = true;

			// Settings are written only when the user confirms a file name; AddExtension appends
			// .json when it is left off.
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
				Settings.ExportSettings(saveFileDialog.FileName);
		}

		private void bbExitItemClick(object sender, ItemClickEventArgs e)
		{
			Close();
		}

		#endregion

		#region Edit Menu

		private void miUndoItemClick(object sender, ItemClickEventArgs e)
		{
			// Undo and redo are ignored while the move can't be edited, so key frame state is not
			// changed during those times.
			if (!Brain.MoveCanBeEdited)
				return;

			UndoManager.PopKeyFrameState();
		}

		private void miRedoItemClick(object sender, ItemClickEventArgs e)
		{
			if (!Brain.MoveCanBeEdited)
				return;

			UndoManager.RedoKeyFrameState();
		}

		#endregion

		#region Tools Menu

		/// <summary>
		/// Maps a flag to the bar item states used here: shown always when true, never when false.
		/// </summary>
		private BarItemVisibility BarItemVisible(bool visible)
		{
			return visible ? BarItemVisibility.Always : BarItemVisibility.Never;
		}

		/// <summary>
		/// Runs each time the Tools menu opens, so captions and visibility follow the current
		/// license, connection and device. Items that talk to the device are enabled only while the
		/// brain is online.
		/// </summary>
		private void bsToolsPopup(object sender, EventArgs e)
		{
			bool bDorvaNia = licenseManager.IsDorvaNia;
			bool bOnline = Brain.Online;
			bool bSlaveLedSupported = Network.SlaveLedSupported;
			string controllerType = Brain.DeviceName;

			bbResetDevice.Caption = string.Format("Reset {0}", controllerType);
			bbResetDevice.Enabled = bOnline;

			// Caption choice: DorvaNia gets its own wording; otherwise, with slave LED support,
			// the first light is the master flashlight; failing both, it is named after the
			// controller.
			bcEnableLED1.Caption = bDorvaNia ? "Enable DorvaNia LED" : (bSlaveLedSupported ? "Enable Master Flashlight" : string.Format("Enable {0} Flashlight", controllerType));
			bcEnableLED1.Checked = Brain.LedStatus1;
			bcEnableLED1.Enabled = bOnline;
			bcEnableLED2.Caption = bDorvaNia ? "Enable DorvaNia Light" : "Enable Slave Flashlight";
			bcEnableLED2.Checked = Brain.LedStatus2;
			// The second light item is shown only for DorvaNia or when slave LEDs are supported.
			// The first item's caption follows the same split.
			bcEnableLED2.Visibility = BarItemVisible(bDorvaNia || bSlaveLedSupported);
			bcEnableLED2.Enabled = bOnline;

			// Firmware update is offered for DorvaNia or any device that supports file uploads;
			// the caption uses the controller name.
			bbUpdateFirmware.Visibility = BarItemVisible(bDorvaNia || Brain.FileUploadsSupported);
			bbUpdateFirmware.Caption = string.Format("Update {0} Firmware...", controllerType);
			bbUpdateFirmware.Enabled = bOnline;

			bbUploadMotorProfiles.Visibility = BarItemVisible(bDorvaNia);
			bbUploadMotorProfiles.Enabled = bOnline;

			bbBackupCalibration.Visibility = BarItemVisible(bDorvaNia);
			bbRestoreCalibration.Visibility = BarItemVisible(bDorvaNia);
			bbBackupCalibration.Enabled = bOnline;
			bbRestoreCalibration.Enabled = bOnline;

			// The Wi-Fi connect item appears only on Windows 8.1 or later, for DorvaNia, while
			// the network is offline.
			bbMakeWiFiConnection.Visibility = BarItemVisible(Windows81Helper.IsWindows81OrGreater() && bDorvaNia && !Network.Online);
			// Sorting multi-lapse photos is offered only when the brain reports multi-lapse
			// support.
			bbSortMultiLapsePhotos.Visibility = BarItemVisible(Brain.MultiLapseSupported);

			// These three items appear only in developer mode.
			bbRamperProControl.Visibility = BarItemVisible(DeveloperHelper.DeveloperMode);
			bbRamperProLiveView.Visibility = BarItemVisible(DeveloperHelper.DeveloperMode);
			bbRovoCam.Visibility = BarItemVisible(DeveloperHelper.DeveloperMode);
		}

		private void bbMotorConfigurationItemClick(object sender, ItemClickEventArgs e)
		{
			// The curve points and last motor values are rebuilt whatever the dialog result, since
			// the configuration may have been changed before closing.
			MotorConfiguration motorConfiguration = new MotorConfiguration();
			motorConfiguration.ShowDialog();
			axisList.ResetLastMotorValues();
			axisList.CreateCurvePoints();	// Because Lens Type may have changed.
			UpdateAllControls();
		}

		private void bbResetDeviceItemClick(object sender, ItemClickEventArgs e)
		{
			// Offline reset is refused with an error; online reset still needs the user's
			// confirmation before the command is sent.
			if (!Brain.Online)
			{
				ZaldaTix.DisplayError("This Device must be online in order to reset.");
				return;
			}

			if (ZaldaTix.DisplayConfirm("Are you sure you want to reset this Device?"))
				Brain.SendResetDevice();
		}

		private void bbUpdateFirmwareItemClick(object sender, ItemClickEventArgs e)
		{
			if (!Brain.Online)
			{
				ZaldaTix.DisplayError("Updating firmware can only be done when a device is online.");
				return;
			}

			UpdateFirmware updateFirmware = new UpdateFirmware();
			// Settings are written only when the firmware dialog returns OK.
			if (updateFirmware.ShowDialog() == DialogResult.OK)
				Settings.WriteSettings();
		}

		private void bbUpdateMotorProfilesItemClick(object sender, ItemClickEventArgs e)
		{
			if (!Brain.Online)
			{
				ZaldaTix.DisplayError("Updating motor profile files can only be done when DorvaNia is online.");
				return;
			}

			// Developer mode skips the confirmation, and the form is created with the inverse of
			// developer mode as its argument.
			if (DeveloperHelper.DeveloperMode || ZaldaTix.DisplayConfirm("Are you sure you want to upload new motor profile files?"))
			{
				MotorProfileUploadForm form = new MotorProfileUploadForm(!DeveloperHelper.DeveloperMode);
				form.ShowDialog();
			}
		}

		private void bcEnableLED1ItemClick(object sender, ItemClickEventArgs e)
		{
			// The menu check state is copied straight to the brain; the popup reads it back from
			// LedStatus1 the next time it opens.
			Brain.LedStatus1 = bcEnableLED1.Checked;
		}

		private void bcEnableLED2CheckedChanged(object sender, ItemClickEventArgs e)
		{
			Brain.LedStatus2 = bcEnableLED2.Checked;
		}

		private void bbBackupCalibrationItemClick(object sender, ItemClickEventArgs e)
		{
			// The manual flag is set before the request is sent, so it is already in place when
			// the backup or restore runs.
			Brain.ManualBackupRestore = true;
			Brain.SendBackupCalibration(KCBackupAction.Backup);
		}

		private void bbRestoreCalibrationItemClick(object sender, ItemClickEventArgs e)
		{
			Brain.ManualBackupRestore = true;
			Brain.SendBackupCalibration(KCBackupAction.Restore);
		}

		private void bbMakeWiFiConnectionItemClick(object sender, ItemClickEventArgs e)
		{
			Windows81Helper.ConnectToDorvaNia();
		}

		private void bbSortMultiLapsePhotosItemClick(object sender, ItemClickEventArgs e)
		{
			MultiLapsePhotoSortForm form = new MultiLapsePhotoSortForm();
			form.ShowDialog();
		}

		private void bbRovoCamItemClick(object sender, ItemClickEventArgs e)
		{
			// Only one instance of this window is kept: the Closed handler clears the field, so
			// the next click creates a new form, while a click on an open one only brings it to
			// the front. The two windows below follow the same pattern.
			if (rovoCamForm == null)
			{
				rovoCamForm = new RovoCamForm();
				rovoCamForm.Closed += (o, args) => rovoCamForm = null;
				rovoCamForm.Show();
			}

			rovoCamForm.BringToFront();
		}

		private void bbRamperProControlItemClick(object sender, ItemClickEventArgs e)
		{
			if (rpControlForm == null)
			{
				rpControlForm = new RPControlForm();
				rpControlForm.Closed += (o, args) => rpControlForm = null;
				rpControlForm.Show();
			}

			rpControlForm.BringToFront();
		}

		private void bbRamperProLiveViewItemClick(object sender, ItemClickEventArgs e)
		{
			if (rpLiveForm == null)
			{
				rpLiveForm = new RPLiveViewForm();
				rpLiveForm.Closed += (o, args) => rpLiveForm = null;
				rpLiveForm.Show();
			}

			rpLiveForm.BringToFront();
		}

		private void bbProgramSettingsItemClick(object sender, ItemClickEventArgs e)
		{
			ProgramSettings programSettings = new ProgramSettings();

			// Panels, controls and settings are refreshed only when the user accepts the dialog.
			if (programSettings.ShowDialog() == DialogResult.OK)
			{
				UpdateDeveloperPanels();
				timePanel.UpdateControls();
				UpdateAllControls();
				Settings.WriteSettings();
			}
		}

		#endregion

		#region Help Menu

		private void bbContentsItemClick(object sender, ItemClickEventArgs e)
		{
			Help.ShowHelp(this, AppGlobal.HelpFile, HelpNavigator.TableOfContents);
		}

		private void bbTutorialItemClick(object sender, ItemClickEventArgs e)
		{
			Help.ShowHelp(this, AppGlobal.HelpFile, HelpNavigator.Topic, "quickstart_guide.htm");
		}

		private void bbReleaseNotesItemClick(object sender, ItemClickEventArgs e)
		{
			ReleaseNotesForm.ShowReleaseNotes();
		}

		#endregion

		#region Support Menu

		/// <summary>
		/// Runs each time the Support menu opens. The motor current and error logging items are
		/// shown only for DorvaNia; the jog wheel item only for other devices that support it.
		/// </summary>
		private void bsSupportPopup(object sender, EventArgs e)
		{
			bool bDorvaNia = licenseManager.IsDorvaNia;

			bcDisplayMotorCurrent.Enabled = bDorvaNia;

			// The same check item reads as encoder counts on DorvaNia and as rotations otherwise;
			// both toggle GUIGlobal.DisplayEncoderCounts.
			bcDisplayEncoderCounts.Caption = bDorvaNia ? "Display Encoder Counts" : "Display Rotations";
			bcDisplayEncoderCounts.Checked = GUIGlobal.DisplayEncoderCounts;
			bcDisplayMotorCurrent.Checked = Brain.DisplayMotorCurrent;
			// Logging counts as on whenever any error interface bit is set, not just the
			// combination that the click handler sets.
			bcLogMotorErrors.Checked = (Brain.ErrorInterfaceStatus != 0);

			bcDisplayMotorCurrent.Visibility = DevExpressHelper.BarItemVisible(bDorvaNia);

			bcLogMotorErrors.Visibility = DevExpressHelper.BarItemVisible(bDorvaNia);

			bbJogWheelWiFiConfig.Visibility = DevExpressHelper.BarItemVisible(!bDorvaNia && DeveloperHelper.Instance.JogWheelSupported);
		}

		private void bbSupportItemClick(object sender, ItemClickEventArgs e)
		{
			Help.ShowHelp(this, AppGlobal.HelpFile, HelpNavigator.Topic, "quickstart_guide_08.htm");
		}

		private void bbZipLogFilesItemClick(object sender, ItemClickEventArgs e)
		{
			// The log files are zipped first, then sent.
			ZipHelper.ZipLogFiles();
			Dropbox.SendLogFilesToDropbox();
		}

		private void bbOpenDataFolderItemClick(object sender, ItemClickEventArgs e)
		{
			Process.Start(Platform.AppDataPath);
		}

		private void bbAdvancedMotorConfigurationItemClick(object sender, ItemClickEventArgs e)
		{
			// Developer mode skips the warning; otherwise the user must confirm before the
			// advanced dialog opens.
			if (DeveloperHelper.DeveloperMode ||
			 ZaldaTix.DisplayConfirm("Advanced Motor Configuration should only be performed with the assistance of technical support.\nAre you sure you want to continue?"))
			{
				MotorAdvConfiguration motorConfigurationAdv = new MotorAdvConfiguration();
				motorConfigurationAdv.ShowDialog();
				axisList.CreateCurvePoints();
				UpdateAllControls();
			}
		}

		private void bcDisplayMotorCurrentItemClick(object sender, ItemClickEventArgs e)
		{
			Brain.DisplayMotorCurrent = bcDisplayMotorCurrent.Checked;
			positionPanel.UpdateControls();
		}

		private void bcDisplayEncoderCountsItemClick(object sender, ItemClickEventArgs e)
		{
			GUIGlobal.DisplayEncoderCounts = bcDisplayEncoderCounts.Checked;
			positionPanel.UpdateControls();
		}

		private void bcLogMotorErrorsItemClick(object sender, ItemClickEventArgs e)
		{
			// Turning logging on needs confirmation; if it is declined, the check is cleared again
			// and nothing is sent. On acceptance, logging to file, reporting to the GUI and
			// message boxes are enabled together. Turning it off sends NoReporting. In both cases
			// the new status is stored on the brain and sent over the network.
			if (bcLogMotorErrors.Checked)
			{
				if (!ZaldaTix.DisplayConfirm(Strings.kConfirmLogMotorErrors))
				{
					bcLogMotorErrors.Checked = false;
					return;
				}

				Brain.ErrorInterfaceStatus = (byte)(ErrorInterfaceStatus.LogToFile | ErrorInterfaceStatus.ReportToGUI | ErrorInterfaceStatus.MessageBox);
				Network.SendSetErrorInterfaceStatus(Brain.ErrorInterfaceStatus);
			}
			else
			{
				Brain.ErrorInterfaceStatus = (byte)ErrorInterfaceStatus.NoReporting;
				Network.SendSetErrorInterfaceStatus(Brain.ErrorInterfaceStatus);
			}
		}

		private void bbDisplayTrajectoryDataItemClick(object sender, ItemClickEventArgs e)
		{
			string markdown = currentMove.CreateTrajectoryDataMarkdown();
			ReleaseNotesForm.ShowContent("Trajectory Data", markdown);
		}

		private void bbJogWheelWiFiConfigItemClick(object sender, ItemClickEventArgs e)
		{
			JogWheelUpdateForm jogWheelUpdateForm = new JogWheelUpdateForm();
			jogWheelUpdateForm.ShowDialog();
		}

		#endregion

		#region About Menu

		private void bbVisitWebSiteItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{
				// Any exception from starting the browser is caught, shown to the user with its
				// message and logged, so a missing browser does not end the program.
				Process.Start(kVelbelioWebSite);
			}
			catch (Exception exception)
			{
				ZaldaTix.DisplayError(string.Format(Strings.kNoWebBrowserAvailable, exception.Message));
				LogHelper.SendError("Visit Web Site failed: ", exception.Message);
			}
		}

		private void bbPurchaseItemClick(object sender, ItemClickEventArgs e)
		{
			PurchaseForm.DisplayPayPalPurchase();
		}

		private void bbCheckVersionItemClick(object sender, ItemClickEventArgs e)
		{
			Win.Shared.NewVersionCheck.CheckForNewVersion(true);
		}

		private void bbAboutItemClick(object sender, ItemClickEventArgs e)
		{
			About aboutForm = new About();
			aboutForm.ShowDialog();
			UpdateDeveloperPanels();
		}

		#endregion

		#region Notes TextEdit

		private void meNotesEditValueChanged(object sender, EventArgs e)
		{
			// Notes belong to the current move when playback is a move; otherwise they go to the
			// global notes.
			if (Brain.PlaybackIsMove)
				currentMove.Notes = meNotes.Text;
			else
				GUIGlobal.Notes = meNotes.Text;
		}

		#endregion

		#region Tab Control

		private void GraphPanelMouseClick(object sender, MouseEventArgs e)
		{
			// Show the Graph Options dock panel if mouse was right clicked.
			if (e.Button == MouseButtons.Right &&
				graphPanel.GraphEnabled &&
				Brain.MoveCanBeEdited &&
				!graphPanel.HandleGraphRightMouseClick(e))
			{
				dockPanelGraphOptions.ShowSliding();
				dockPanelToClose = dockPanelGraphOptions;
			}

			// Passed on to the shared handler, which acts only on left clicks, so the right click
			// above does not hide the panel it just showed.
			PanelMouseClick(sender, e);
		}

		private void PanelMouseClick(object sender, MouseEventArgs e)
		{
			// Hide any show panel on left click.
			if (e.Button == MouseButtons.Left && dockPanelToClose != null)
			{
				dockPanelToClose.HideSliding();
				dockPanelToClose = null;
			}
		}

		#endregion

		#region Graph Options

		private void GraphLockEnabled(object sender, EventArgs e)
		{
			graphOptionsPanel.UpdateControls();
		}

		private void GraphOptionsPanelExpanding(object sender, DockPanelCancelEventArgs e)
		{
			// The graph lock timer is stopped while the options panel is open and restarted when
			// it collapses.
			graphOptionsPanel.UpdateControls();
			graphPanel.StopGraphLockTimer();
		}

		private void GraphOptionsPanelCollapsing(object sender, DockPanelEventArgs e)
		{
			graphPanel.StartGraphLockTimer();
		}

		#endregion

		#region Developer methods

		private void DockPanelVisible(DockPanel panel, bool visible)
		{
			// Visible means AutoHide, not Docked; the property is assigned only when it differs
			// from the target state.
			if (visible && panel.Visibility != DockVisibility.AutoHide)
			{
				panel.Visibility = DockVisibility.AutoHide;
			}
			else if (!visible && panel.Visibility != DockVisibility.Hidden)
				panel.Visibility = DockVisibility.Hidden;
		}

		private void UpdateDeveloperPanels()
		{
			// Both developer panels follow developer mode, and their contents are refreshed only
			// when they are shown.
			DockPanelVisible(dockPanelDeveloper, DeveloperHelper.DeveloperMode);
			DockPanelVisible(dockPanelSelectedAxis, DeveloperHelper.DeveloperMode);

			if (DeveloperHelper.DeveloperMode)
			{
				developerPanel.UpdateControls();
				selectedAxisPanel.UpdateControls();
			}

			// The toolbar is hidden on every call, whatever the mode.
			Toolbar.Visible = false;
		}
		#endregion

		#region Tab Control methods

		private void AddTab(string tabName, bool selectNewPage)
		{
			XtraTabPage tabPage = tabControl.TabPages.Add(tabName);
			tabPage.TabPageWidth = 100;

			if (selectNewPage)
				tabControl.SelectedTabPage = tabPage;
		}

		private void tabControlSelectedPageChanging(object sender, TabPageChangingEventArgs e)
		{
			// Changes with no previous page, no new page or an already cancelled change leave
			// MoveManager's current index alone; otherwise it is set to the new page's position,
			// so the tab index and move index match.
			if (e.PrevPage == null || e.Page == null || e.Cancel)
				return;

			MoveManager.CurrentMoveIndex = tabControl.TabPages.IndexOf(e.Page);
		}

		private void tabControlSelectedPageChanged(object sender, TabPageChangedEventArgs e)
		{
			if (e.PrevPage == null || e.Page == null)
				return;

			DevExpressHelper.UpdateTabControlButtons(tabControl, MoveManager.MaxMoves, !Brain.PlaybackIsMultiLapse);
			UpdateAllControls();

			// A right click on an unselected header stores a point instead of showing the menu;
			// once the page change completes, the menu is shown there.
			if (rightClickPoint != Point.Empty)
				tabMenu.ShowPopup(rightClickPoint);
		}

		private void tabControlCloseButtonClick(object sender, EventArgs e)
		{
			// The move is closed in MoveManager, and then the selected tab page is removed, which
			// keeps the move list and tab pages the same length.
			MoveManager.CloseMove();
			tabControl.TabPages.RemoveAt(tabControl.SelectedTabPageIndex);

			DevExpressHelper.UpdateTabControlButtons(tabControl, MoveManager.MaxMoves, !Brain.PlaybackIsMultiLapse);
			UpdateAllControls();
		}

		private void tabControlCustomButtonClick(object sender, CustomHeaderButtonEventArgs e)
		{
			// All tab reordering and adding is ignored while a multi-lapse is in progress.
			if (Brain.MultiLapseInProgress)
				return;

			if (e.Button.Kind == ButtonPredefines.Left)
			{
				int selectedTab = tabControl.SelectedTabPageIndex;

				// The first tab can't move further left; for index 2 the page moves to 1, and
				// moves 2 and 1 swap.
				if (selectedTab > 0)
				{
					// Move selected page left.
					tabControl.TabPages.Move(selectedTab - 1, tabControl.SelectedTabPage);

					// Swap moves.
					MoveManager.MoveMove(selectedTab, selectedTab - 1);

					DevExpressHelper.UpdateTabControlButtons(tabControl, MoveManager.MaxMoves, !Brain.PlaybackIsMultiLapse);
				}
			}
			else if (e.Button.Kind == ButtonPredefines.Right)
			{
				int selectedTab = tabControl.SelectedTabPageIndex;

				// The last tab can't move right. The page is moved with index selectedTab + 2,
				// while the moves swap with selectedTab + 1; for tab 0 of 3 the Move call gets 2
				// and moves 0 and 1 swap.
				if (selectedTab < tabControl.TabPages.Count - 1)
				{
					// Move selected page right.
					tabControl.TabPages.Move(selectedTab + 2, tabControl.SelectedTabPage);

					// Swap moves.
					MoveManager.MoveMove(selectedTab, selectedTab + 1);

					DevExpressHelper.UpdateTabControlButtons(tabControl, MoveManager.MaxMoves, !Brain.PlaybackIsMultiLapse);
				}
			}
			else if (e.Button.Kind == ButtonPredefines.Plus)
			{
				// User is trying to add another tab past the limit.
				if (tabControl.TabPages.Count >= MoveManager.MaxMoves)
					return;

				// Create a new move list.
				MoveManager.AddNewMove();
				// The new tab is named from currentMove after AddNewMove and is selected.
				AddTab(currentMove.MoveName, true);

				DevExpressHelper.UpdateTabControlButtons(tabControl, MoveManager.MaxMoves, !Brain.PlaybackIsMultiLapse);
				UpdateAllControls();
			}
		}

		private void tabControlMouseDown(object sender, MouseEventArgs e)
		{
			// Without premium mode, every mouse button only shows the lite mode message.
			if (!LicenseManager.Manager.PremiumMode)
			{
				ZaldaTix.DisplayLiteModeMessage("Move Tabs");
				return;
			}

			if (e.Button == MouseButtons.Right)
			{
				if (Brain.MultiLapseInProgress)
					return;

				XtraTabHitInfo hitInfo = tabControl.CalcHitInfo(e.Location);

				if (hitInfo.HitTest == XtraTabHitTest.PageHeader)
				{
					// The menu opens 20 pixels below the click, in screen coordinates.
					Point menuPos = tabControl.PointToScreen(new Point(e.X, e.Y + 20));

					// On the selected tab the menu opens at once; on another tab, the point is
					// stored and the menu opens after the page change.
					if (hitInfo.Page == tabControl.SelectedTabPage)
						tabMenu.ShowPopup(menuPos);
					else
						rightClickPoint = menuPos;
				}
			}
		}

		#endregion
	}
}
