/*
 * Keeps the main window in step with the playback engine (Brain), the move list and the license
 * state. It routes keyboard shortcuts to the time and axis panels and governs how the docked side
 * panels expand, collapse and close. It also reacts to notifications and callbacks by refreshing
 * panels, the tab strip, the status bar and modal dialogs. Most "Started" handlers disable the
 * form and show a progress HUD, and the matching "Completed" handler re-enables controls and hides
 * it, so the two must arrive in pairs. Shared fields such as dockPanelToClose,
 * delayCountdownPanel, saveGraphZoom and firstInitialization carry state from one handler to the
 * next.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using DevExpress.XtraLayout;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.XtraVerticalGrid.Painters;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using daldaDex.Shared;
using NAudio.Wave;
using System.Web;

namespace daldaDex
{
    public partial class MainForm : XtraForm
    {
        /// <summary>
        /// Global shortcuts. Space always stops playback. Ctrl+L, G, P and R all call the same play
        /// button handler, each guarded by a different playback state, so one toggle button covers
        /// start, go, pause and resume. The edit shortcuts (A, F, M) work only while playback is
        /// stopped. Setting SuppressKeyPress keeps the key from also reaching the focused editor.
        /// The handler is also attached to the progress HUD in OnPlaybackInitStarted.
        /// </summary>
        private void MainFormKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                timePanel.btnStopClick(null, null);
                e.SuppressKeyPress = e.Handled = true;
                return;
            }
            if (e.Control)
            {
                // Ctrl+L starts from stopped, Ctrl+G from Ready, Ctrl+P pauses only when pausing
                // is supported and playback is running, and Ctrl+R resumes from Paused. Any other
                // state lets the key pass through unhandled.
                if (e.KeyCode == Keys.L && Brain.PlaybackIsStopped)
                {
                    timePanel.btnPlayClick(null, null);
                    e.SuppressKeyPress = e.Handled = true;
                    return;
                }
                if (e.KeyCode == Keys.G && Brain.PlaybackState == KCPlaybackState.Ready)
                {
                    timePanel.btnPlayClick(null, null);
                    e.SuppressKeyPress = e.Handled = true;
                    return;
                }
                if (e.KeyCode == Keys.P && Brain.CanPausePlayback && Brain.PlaybackState == KCPlaybackState.Playing)
                {
                    timePanel.btnPlayClick(null, null);
                    e.SuppressKeyPress = e.Handled = true;
                    return;
                }
                if (e.KeyCode == Keys.R && Brain.PlaybackState == KCPlaybackState.Paused)
                {
                    timePanel.btnPlayClick(null, null);
                    e.Handled = e.SuppressKeyPress = true;
                    return;
                }
                if (e.KeyCode == Keys.A && Brain.PlaybackIsStopped)
                {
                    // Toggles between drawing only the selected axis and drawing all axes on the
                    // graph.
                    GraphOptions.Instance.DisplaySelectedAxisOnly = !GraphOptions.Instance.DisplaySelectedAxisOnly;
                    e.Handled = e.SuppressKeyPress = true;
                    return;
                }
                if (e.KeyCode == Keys.F && Brain.PlaybackIsStopped)
                {
                    axisPanel.RecordKeyFrame();
                    e.Handled = e.SuppressKeyPress = true;
                    return;
                }
                if (e.KeyCode == Keys.M && Brain.PlaybackIsStopped)
                {
                    axisPanel.RecordKeyMark();
                    e.Handled = e.SuppressKeyPress = true;
                    return;
                }
            }
        }

        private void dockManagerExpanding(object sender, DockPanelCancelEventArgs e)
        {
            // A disabled panel is kept from sliding open, except the graph options panel, which
            // may open even when disabled.
            if (!e.Panel.Enabled && e.Panel != dockPanelGraphOptions)
            {
                e.Cancel = true;
            }
            else if (e.Panel == dockPanelMultiLapse)
            {
                // Refreshes the multi-lapse controls just before the panel becomes visible so it
                // never shows stale values.
                multiLapsePanel.UpdateControls();
            }
        }

        private void dockManagerCollapsed(object sender, DockPanelEventArgs e)
        {
            // dockPanelToClose is set when a panel is opened on request (the Settings Requested
            // handlers). It is cleared here once that panel has slid shut.
            if (e.Panel == dockPanelToClose)
            {
                dockPanelToClose = null;
            }
            // Persists the dock layout and settings each time a panel collapses.
            Settings.WriteSettings();
        }

        private void dockManagerClosingPanel(object sender, DockPanelCancelEventArgs e)
        {
            // Closing is always cancelled so a panel is never removed from the dock. Instead, the
            // active panel simply slides back to its auto-hide tab.
            e.Cancel = true;
            dockManager.ActivePanel?.HideSliding();
        }

        private void dockManagerEndSizing(object sender, EndSizingEventArgs e)
        {
        }

        /// <summary>
        /// Recursively applies house styling to a control tree. A label's Tag selects its style:
        /// null or "0" is left aligned with no border, "1" is centered with no border, "2" is
        /// centered with a simple border, "3" is left aligned bold, and "4" is right aligned with a
        /// border. Any other Tag leaves the label unchanged. The Tag checks use Equals against
        /// strings, so only string tags match.
        /// </summary>
        private void InitializeControl(Control control)
        {
            if (control is LabelControl)
            {
                LabelControl labelControl = (LabelControl)control;
                labelControl.AutoSizeMode = LabelAutoSizeMode.Vertical;
                if ((labelControl.Tag == null) || labelControl.Tag.Equals("0"))
                {
                    labelControl.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
                    labelControl.BorderStyle = BorderStyles.NoBorder;
                }
                else if (labelControl.Tag.Equals("1"))
                {
                    labelControl.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
                    labelControl.BorderStyle = BorderStyles.NoBorder;
                }
                else if (labelControl.Tag.Equals("2"))
                {
                    labelControl.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
                    labelControl.BorderStyle = BorderStyles.Simple;
                }
                else if (labelControl.Tag.Equals("3"))
                {
                    labelControl.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
                    labelControl.BorderStyle = BorderStyles.NoBorder;
                    // Builds a bold copy of the label's current font, so size and family are kept.
                    labelControl.Appearance.Font = new Font(labelControl.Appearance.Font, FontStyle.Bold);
                }
                else if (labelControl.Tag.Equals("4"))
                {
                    labelControl.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
                    labelControl.BorderStyle = BorderStyles.Simple;
                }
            }
            if (control is ButtonEdit)
            {
                ButtonEdit buttonEdit = (ButtonEdit)control;
                // Numeric and duration editors are right aligned like numbers. Combo boxes become
                // pick-only. Every other button editor, except date and time editors, also becomes
                // pick-only and shows a dropdown arrow on its first button. That last case assumes
                // the editor has at least one button.
                if ((control is SpinEdit) || (control is TimeSpanEdit))
                {
                    buttonEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
                }
                else
                {
                    if (control is ComboBoxEdit)
                    {
                        buttonEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor ;
                    }
                    else if (!(control is DateEdit) && !(control is TimeEdit))
                    {
                        buttonEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor ;
                        buttonEdit.Properties.Buttons[0].Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Combo;
                    }
                }
            }
            // Children are styled too, so calling this on a container covers everything nested in
            // it.
            foreach (Control child in control.Controls)
            {
                InitializeControl(child);
            }
        }

        /// <summary>
        /// Rebuilds the tabs from scratch, one per active move, stopping at MaxMoves. For example,
        /// five active moves with MaxMoves of 3 give three tabs. The argument is used only for the
        /// verbose log.
        /// </summary>
        private void InitializeTabControl(string callingMethod)
        {
            LogHelper.SendVerbose("** InitializeTabControl: " + callingMethod);
            tabControl.TabPages.Clear();
            foreach (string moveName in MoveManager.ActiveMoveList)
            {
                if (tabControl.TabPages.Count < MoveManager.MaxMoves)
                {
                    AddTab(moveName, false);
                }
            }
            // The third argument is false during multi-lapse playback and is passed to the helper
            // along with MaxMoves.
            DevExpressHelper.UpdateTabControlButtons(tabControl, MoveManager.MaxMoves, !Brain.PlaybackIsMultiLapse);
            // Clamps the selection into the range of existing tabs, so a current move index past
            // the capped tab count selects the last tab.
            tabControl.SelectedTabPageIndex = Global.ConstrainValue(MoveManager.CurrentMoveIndex, 0,  tabControl.TabPages.Count-1);
            UpdateTabColorsForMultiLapse();
        }

        private void InitializeStatusBar()
        {
            bbNetworkStatus.Appearance.Font = DevExpressHelper.MainUIFont;
            bsFirmwareVersion.Appearance.Font = DevExpressHelper.MainUIFont;
            bsStatusMessage.Appearance.Font = DevExpressHelper.MainUIFont;
            bsStatusMessage.Caption = "";
        }

        private void OnAudioPlaybackStarted(Notification p_notification)
        {
            // Shows the name of the audio that is now playing as a non-error status message.
            ShowStatusMessage(currentMove.AudioSync.NowPlayingName, false);
        }

        private void OnAudioPlaybackStopped()
        {
            ClearStatusMessage();
        }

        private void OnAudioSyncEnabledChanged()
        {
            timePanel.UpdateLayout();
            graphPanel.UpdateGraph();
        }

        private void OnAudioSyncSourceNameChanged()
        {
            // An empty source name leaves the wave painter untouched. Otherwise the waveform is
            // rebuilt from the new source, or cleared by setting the stream to null when the
            // source is not a valid wave file.
            if (!string.IsNullOrEmpty(MoveManager.CurrentAudioSync.SourceName))
            {
                bool validWaveFile = MoveManager.CurrentAudioSync.ValidWaveFile;
                // MediaFoundationReader opens the file named by SourceName to supply the samples
                // for the waveform.
                AudioWavePainter.Instance.WaveStream = validWaveFile ? new MediaFoundationReader(MoveManager.CurrentAudioSync.SourceName) : null;
                AudioWavePainter.Instance.AudioSync = MoveManager.CurrentAudioSync;
                AudioWavePainter.Instance.UpdateWave();
                graphPanel.UpdateGraph();
            }
        }

        private void OnAudioSyncTimeChanged()
        {
            // Only the sync time changed, so the existing wave stream is kept and just redrawn
            // against the current sync settings.
            AudioWavePainter.Instance.AudioSync = MoveManager.CurrentAudioSync;
            AudioWavePainter.Instance.UpdateWave();
            graphPanel.UpdateGraph();
        }

        private void OnGraphChanged()
        {
            // Editing the graph resets the remembered playback position, then the position slider
            // is redrawn to match.
            Brain.ResetLastPlaybackPosition(false);
            positionPanel.UpdatePositionSlider();
        }

        /// <summary>
        /// Shows or hides the multi-lapse dock panel depending on whether the connected device
        /// supports it. Showing is done by restoring the saved dock layout from the registry, and
        /// only when the panel is not already auto-hidden.
        /// </summary>
        private void ShowHideMultiLapseDockPanel()
        {
            bool enable = Brain.MultiLapseSupported;
            DockPanel panel = dockPanelMultiLapse;
            if (enable && (panel.Visibility != DockVisibility.AutoHide))
            {
                dockManager.RestoreLayoutFromRegistry(AppGlobal.RegistryKey);
            }
            else if (!enable && (panel.Visibility != DockVisibility.Hidden))
            {
                panel.Visibility = DockVisibility.Hidden;
            }
        }

        private void EnableSidePanels()
        {
            ShowHideMultiLapseDockPanel();
            // Side panels are editable only for an editable move. Time-lapse and multi-lapse also
            // exclude each other: each is disabled while the other kind of playback is active. The
            // inner panel's Enabled follows its dock panel's Enabled.
            bool enable = Brain.PlaybackIsMove && Brain.MoveCanBeEdited;
            dockPanelLiveMotion.Enabled = enable;
            dockPanelDelay.Enabled = enable;
            dockPanelTimeLapse.Enabled = enable && !Brain.PlaybackIsMultiLapse;
            timeLapsePanel.Enabled = dockPanelTimeLapse.Enabled;
            dockPanelMultiLapse.Enabled = enable && !Brain.PlaybackIsTimeLapse;
            multiLapsePanel.Enabled = dockPanelMultiLapse.Enabled;
            dockPanelAudioSync.Enabled = enable;
            dockPanelNotes.Enabled = enable;
        }

        /// <summary>
        /// The notification message is a bool that says whether the tab strip must be rebuilt for
        /// the new mode. Event mode is mirrored into EventMode.InEventMode, which is set from the
        /// same comparison that shows the event panel.
        /// </summary>
        private void OnPlaybackModeChanged(Notification notification)
        {
            LogHelper.SendMsg(LogMsgType.Violet, String.Format("MainForm: PlaybackMode={0}", Brain.PlaybackMode));
            if ((bool)notification.Message)
            {
                InitializeTabControl("PlaybackModeChanged");
            }
            tabControl.Visible = Brain.PlaybackIsMove;
            eventModePanel.Visible = EventMode.InEventMode = Brain.PlaybackMode == KCPlaybackMode.EventMode;
            UpdateAllControls();
            // In gigapixel mode with a pan axis, the pan axis is selected. In every other case the
            // first discovered axis is selected.
            if (!Brain.PlaybackIsGigaPixel || (axisList.PanAxis == null))
            {
                axisList.SelectFirstDiscoveredAxis();
            }
            else
            {
                axisList.SelectedAxis = axisList.PanAxis;
            }
            EnableSidePanels();
            graphPanel.GraphEnabled = Brain.PlaybackIsMove && Brain.MoveCanBeEdited;
            positionPanel.EnableControls();
            axisPanel.EnableControls();
            timePanel.UpdateControlsForPanorama();
            // The graph is enabled only for an editable move, but it is forced on while playback
            // is running.
            if (!graphPanel.GraphEnabled && (Brain.PlaybackState == KCPlaybackState.Playing))
            {
                graphPanel.GraphEnabled = true;
            }
        }

        /// <summary>
        /// Without premium mode only the single "Default" move is allowed. If there is more than
        /// one tab, or the one tab has another name, the active move list is reset to the default
        /// move and the tabs are rebuilt. This reads the first tab before checking the count, so at
        /// least one tab must exist.
        /// </summary>
        private void CheckLiteModeTabLimit()
        {
            if (!LicenseManager.Manager.PremiumMode)
            {
                string tabCaption = tabControl.TabPages[0].Text;
                int tabCount = tabControl.TabPages.Count;
                if ((tabCount > 1) || ((tabCount == 1) && !tabCaption.Equals("Default")))
                {
                    MoveManager.ActiveMoveList.Clear();
                    MoveManager.AddDefaultMove();
                    InitializeTabControl("OnSettingsChanged");
                }
            }
        }

        /// <summary>
        /// Reapplies everything that depends on settings or license state: panels, the lite-mode
        /// tab limit, the window caption and the status bar. The Purchase item is shown only for
        /// the IsSecondShooter license.
        /// </summary>
        private void OnSettingsChanged(Notification p_notification)
        {
            timePanel.UpdateControls();
            positionPanel.UpdateControls();
            UpdateAllSidePanels();
            CheckLiteModeTabLimit();
            SetWindowCaption();
            UpdateNetworkStatus();
            bbPurchase.Visibility = LicenseManager.Manager.IsSecondShooter ? BarItemVisibility.Always : BarItemVisibility.Never;
            // Drops a leftover status message that starts with "Waiting" once settings change, for
            // IsDorvaNia licenses only.
            if (licenseManager.IsDorvaNia && bsStatusMessage.Caption.StartsWith("Waiting"))
            {
                ClearStatusMessage();
            }
        }

        private void OnStopMotionSettingsRequested(Notification p_notification)
        {
            // Slides the panel open and records it in dockPanelToClose. dockManagerCollapsed
            // clears that field when the panel slides shut.
            dockPanelStopMotion.ShowSliding();
            dockPanelToClose = dockPanelStopMotion;
        }

        private void OnTimeLapseSettingsRequested(Notification p_notification)
        {
            dockPanelTimeLapse.ShowSliding();
            dockPanelToClose = dockPanelTimeLapse;
        }

        private void OnMultiLapseSettingsRequested(Notification p_notification)
        {
            dockPanelMultiLapse.ShowSliding();
            dockPanelToClose = dockPanelMultiLapse;
        }

        private void OnTimeViewUpdateNeeded(Notification p_notification)
        {
            // Skipped during shutdown, when panels may already be torn down.
            if (shuttingDown)
            {
                return;
            }
            timePanel.UpdateControls();
            graphPanel.UpdateGraph();
        }

        private void OnUndoChanged()
        {
            // Undo and redo menu items follow the UndoManager stacks, and the graph is redrawn
            // because an undo or redo can change the curves.
            miUndo.Enabled = UndoManager.UndoCount > 0;
            miRedo.Enabled = UndoManager.RedoCount > 0;
            graphPanel.UpdateGraph();
        }

        /// <summary>
        /// Builds the window title. For example, a trial IsSecondShooter premium license with
        /// verbose logging gives the program name followed by " Premium (Trial Mode) (Verbose
        /// Logging)". Other licenses get only the program name plus an optional logging suffix.
        /// </summary>
        private void SetWindowCaption()
        {
            string _caption = AppGlobal.ProgramName;
            if (licenseManager.IsSecondShooter)
            {
                _caption += licenseManager.PremiumMode ? " Premium" : " Lite";
                _caption += licenseManager.TrialMode ? " (Trial Mode)" : "";
            }
            if (DeveloperHelper.Instance.VerboseLoggingEnabled)
            {
                _caption += " (Verbose Logging)";
            }
            Text = _caption;
        }

        private void UpdateTabColorsForMultiLapse()
        {
            //color code tab page headers for multi-lapse
            foreach (XtraTabPage tabPage in tabControl.TabPages)
            {
                int tabIndex = tabControl.TabPages.IndexOf(tabPage);
                // Every header gets the green color, but it is used only when in multi-lapse
                // playback and the move at that tab index is enabled for multi-lapse. Otherwise
                // the default header color shows.
                tabPage.Appearance.Header.ForeColor = KCColors.GreenColor;
                tabPage.Appearance.Header.Options.UseForeColor = Brain.PlaybackIsMultiLapse && multiLapse.MoveIsEnabled(tabIndex);
            }
        }

        /// <summary>
        /// Recursive helper. Labels and everything inside them are skipped. Only library
        /// BaseControl instances are toggled, but the walk still descends through plain containers
        /// to reach nested editors.
        /// </summary>
        private void EnableControls(Control control, bool enable)
        {
            if (!(control is LabelControl))
            {
                if (control is BaseControl)
                {
                    control.Enabled = enable;
                }
                foreach (Control child in control.Controls)
                {
                    EnableControls(child, enable);
                }
            }
        }

        /// <summary>
        /// Enables or disables the whole form. When enabling, every panel re-derives its own
        /// enabled state, so controls that should stay off remain off. When disabling, undo and
        /// redo are switched off explicitly. With enableStop, the time panel gets the same flag and
        /// the delay countdown's Stop button is switched on, even when everything else is being
        /// disabled.
        /// </summary>
        public void EnableControls(bool enable, bool enableStop = false)
        {
            foreach (Control rootControl in this.Controls)
            {
                EnableControls(rootControl, enable);
            }
            tabControl.Enabled = enable;
            if (enable)
            {
                OnUndoChanged();
                positionPanel.UpdateControls();
                liveMotionPanel.UpdateControls();
                timeLapsePanel.UpdateEnabled();
                delayPanel.UpdateEnabled();
                stopMotionPanel.UpdateEnabled();
                audioSyncPanel.UpdateEnabled();
                eventModePanel.EnableControls();
                EnableSidePanels();
            }
            else
            {
                miUndo.Enabled = false;
                miRedo.Enabled = false;
            }
            if (enableStop)
            {
                timePanel.EnableControls(enable);
                if (delayCountdownPanel != null)
                {
                    delayCountdownPanel.btnStop.Enabled = true;
                }
            }
        }

        private void UpdateAllSidePanels()
        {
            graphOptionsPanel.UpdateControls();
            liveMotionPanel.UpdateControls();
            timeLapsePanel.UpdateControls();
            delayPanel.UpdateControls();
            stopMotionPanel.UpdateControls();
            audioSyncPanel.UpdateControls();
            // Notes come from the current move during move playback and from the global notes
            // otherwise.
            meNotes.Text = Brain.PlaybackIsMove ? currentMove.Notes : GUIGlobal.Notes;
            // In event mode the right-side panel container is locked unless developer mode is on.
            hideContainerRight.Enabled = DeveloperHelper.DeveloperMode || (Brain.PlaybackMode != KCPlaybackMode.EventMode);
            UpdateDeveloperPanels();
            EnableSidePanels();
        }

        private void UpdateNetworkStatus()
        {
            // While online, the status item reads "Locked" (yellow) or "Online" (green), and the
            // firmware version turns red when it is not valid. While offline, the item reads
            // "Connect" in red and the firmware text is blank.
            if (Brain.Online)
            {
                bbNetworkStatus.Caption = Brain.DeviceIsLocked ? "Locked" : "Online";
                bbNetworkStatus.Appearance.ForeColor = Brain.DeviceIsLocked ? KCColors.YellowColor : KCColors.GreenColor;
                string versions = String.Format("Firmware Version: {0}", Brain.FirmwareVersion);
                bsFirmwareVersion.Caption = versions;
                bsFirmwareVersion.Appearance.ForeColor = Brain.FirmwareIsValid ? KCColors.TextColor : KCColors.RedColor;
            }
            else
            {
                bbNetworkStatus.Caption = "Connect";
                bbNetworkStatus.Appearance.ForeColor = KCColors.RedColor;
                bsFirmwareVersion.Caption = "";
            }
            // The trial notice is shown as an error-colored message while in trial mode. Outside
            // trial mode it is cleared only if it is exactly what the status bar shows, so other
            // messages are left alone.
            String trialModeText = String.Format("Trial mode ({0} days remaining)",LicenseManager.Manager.TrialDaysRemaining);
            if (LicenseManager.Manager.TrialMode)
            {
                ShowStatusMessage(trialModeText, true);
            }
            else if (bsStatusMessage.Caption.Equals(trialModeText))
            {
                ClearStatusMessage();
            }
        }

        private void OnMotorsInMotion()
        {
            timePanel.EnableControls();
            positionPanel.EnableControls();
        }

        private void OnMotorsStopped()
        {
            timePanel.EnableControls();
            positionPanel.EnableControls();
        }

        private void UpdateAllControls()
        {
            timePanel.UpdateControls();
            positionPanel.UpdateControls();
            axisPanel.UpdateControls();
            graphPanel.UpdateGraph();
            UpdateAllSidePanels();
            UpdateNetworkStatus();
        }

        private void OnAxisTypeUpdateNeeded(Notification notification)
        {
            // Opens a modal dialog for the axis that raised the notification (its Sender must be
            // an Axis). All controls are refreshed after the dialog closes.
            UpdateAxisTypeForm formAxisType = new UpdateAxisTypeForm();
            formAxisType.Axis = (Axis) notification.Sender;
            formAxisType.ShowDialog();
            UpdateAllControls();
        }

        private void bbNetworkStatusClick(object sender, ItemClickEventArgs e)
        {
            // Clicking the network status restarts networking, and for IsSecondShooter licenses
            // also the USB controller.
            Network.RestartNetwork();
            if (licenseManager.IsSecondShooter)
            {
                USBController.Restart();
            }
        }

        private void ClearStatusMessage()
        {
            // Clearing the wait-for-device message is logged so its show and clear calls can be
            // matched in the log.
            if (bsStatusMessage.Caption.Equals(Resources.Strings.kWaitForkOSDevice))
            {
                LogHelper.SendMsg("MainForm: Clearing kWaitForkOSDevice");
            }
            this.bsStatusMessage.Caption = "";
        }

        /// <summary>
        /// Sets the status bar text and color (red for errors, green otherwise). A nonzero
        /// secondsToDisplay schedules a clear after that delay. The scheduled clear empties
        /// whatever caption is showing at that moment.
        /// </summary>
        private void ShowStatusMessage(string text, bool isError = false, float secondsToDisplay = 0f)
        {
            if (text.Equals(Resources.Strings.kWaitForkOSDevice))
            {
                LogHelper.SendMsg("MainForm: Showing kWaitForkOSDevice");
            }
            else if (bsStatusMessage.Caption.Equals(Resources.Strings.kWaitForkOSDevice))
            {
                LogHelper.SendMsg("MainForm: Clearing kWaitForkOSDevice");
            }
            // Every message except the reset-WiFi one goes through Brain.DeviceString before it is
            // displayed.
            if (!text.Equals(Resources.Strings.kNeedToResetWiFi))
            {
                text = Brain.DeviceString(text);
            }
            bsStatusMessage.Appearance.ForeColor = isError ? KCColors.RedColor : KCColors.GreenColor;
            bsStatusMessage.Caption = text;
            if (!Global.FEqualZero(secondsToDisplay))
            {
                Action<bool> clearStatusMessage = (b) => {ClearStatusMessage();};
                Global.Perform(TimeSpan.FromSeconds(secondsToDisplay), clearStatusMessage);
            }
        }

        private void ShowInfoMessage(string text)
        {
            // Info and error messages stay for 20 seconds, then are cleared.
            ShowStatusMessage(text, false, 20f);
        }

        private void ShowErrorMessage(string text)
        {
            ShowStatusMessage(text, true, 20f);
        }

        private void DeviceInfoQueryStarted()
        {
            // Pairs with DeviceInfoQueryCompleted: controls are locked and a HUD is shown while
            // the device is queried. On completion, editing is re-enabled only if the move can be
            // edited, while the stop controls are always restored.
            EnableControls(false, false);
            ProgressHUD.ShowHUD("Initializing...", this);
        }

        private void DeviceInfoQueryCompleted()
        {
            EnableControls(Brain.MoveCanBeEdited, true);
            ProgressHUD.HideHUD();
        }

        private void PromptForPassword()
        {
            // The password goes to Brain only when the dialog is confirmed with OK. On cancel, no
            // check is started.
            PasswordEditor passwordEditor = new PasswordEditor() {Protected = true};
            if (passwordEditor.ShowDialog(this) == DialogResult.OK)
            {
                Brain.CheckPasswordEntered(passwordEditor.Password);
            }
        }

        private void PasswordCheckCompleted()
        {
            UpdateNetworkStatus();
            OnUpdatePlaybackState();
            UpdateAllControls();
        }

        private void WarnIncompatibleFirmware(string msg)
        {
            // Appends a yes/no question to the incoming text. OK, which is relabelled "Yes", tells
            // Brain to go ahead, and any other result tells it not to.
            msg = String.Format("{0}\n\nAre you sure you want to update to the latest firmware version?", msg);
            ZaldaTix messageBox = new ZaldaTix(msg);
            messageBox.Text = "Warning";
            messageBox.btnOK.Text = "Yes";
            messageBox.btnCancel.Text = "No";
            messageBox.btnCancel.Visible = true;
            Brain.IncompatibleFirmwareResponse(messageBox.ShowDialog() == DialogResult.OK);
        }

        private void ConfirmUpdateNewerVersion(string msg)
        {
            Brain.UpdateNewerVersionConfirmed(ZaldaTix.DisplayConfirm(msg));
        }

        private void DisplayFirmwareUpdate()
        {
            UpdateFirmware updateFirmwareForm = new UpdateFirmware();
            DialogResult result = updateFirmwareForm.ShowDialog();
            // Ignore means the form closed without a verdict, so Brain is not told. OK reports
            // success and any other result reports failure.
            if (result != DialogResult.Ignore)
            {
                Brain.FirmwareCheckCompleted(result == DialogResult.OK);
            }
        }

        private void FirmwareCheckCompleted()
        {
            UpdateNetworkStatus();
        }

        private void MotorProfilesUpdateNeeded()
        {
            bool ok = false;
            // Brain always receives a result: true only when the upload form closes with OK.
            MotorProfileUploadForm MPUFormUploadType = new MotorProfileUploadForm(true, false);
            if (MPUFormUploadType.ShowDialog() == DialogResult.OK)
            {
                ok = true;
            }
            Brain.MotorProfilesCheckCompleted(ok);
        }

        private void DeviceInitializationCompleted()
        {
            CheckShowReleaseNotes();
        }

        private void CheckShowReleaseNotes()
        {
            // Release notes, the background new-version check and the trial notice run only on the
            // first device initialization. The flag is cleared afterwards so later reconnects skip
            // them.
            if (firstInitialization)
            {
                LogHelper.SendMsg("Init: Checking release notes...");
                if (licenseManager.IsDorvaNia && ReleaseNotesForm.ReleaseNotesVersionChanged())
                {
                    ReleaseNotesForm.ShowReleaseNotes();
                }
                daldaDex.Win.Shared.NewVersionCheck.CheckForNewVersionInBackground();
                if (LicenseManager.Manager.IsSecondShooter)
                {
                    LicenseManager.Manager.DisplayTrialMode();
                }
            }
            firstInitialization = false;
        }

        private void CalibrationStarted()
        {
            // During a panorama, a calibration that starts while the HUD is already visible is
            // ignored, leaving the existing HUD and control state as they are.
            if (Brain.PlaybackMode.Equals(KCPlaybackMode.Panorama) && (ProgressHUD.HUD != null) && ProgressHUD.HUD.Visible)
            {
                return;
            }
            timePanel.EnableScrub(false);
            ClearStatusMessage();
            // Only for IsDorvaNia devices is the form locked behind a HUD. For other devices only
            // scrubbing is disabled.
            if (Brain.IsDorvaNia)
            {
                EnableControls(false);
                ProgressHUD.ShowHUD("Please wait...", this);
            }
        }

        private void DoCalibrationCompleted()
        {
            if (Brain.IsDorvaNia)
            {
                EnableControls(true);
                ProgressHUD.HideHUD();
            }
            UpdateAllControls();
            Settings.WriteSettings();
        }

        private void CalibrationCompleted()
        {
            // In panorama mode this callback is ignored. Completion is handled by
            // OnPanoramaCalibrationCompleted instead, through the same DoCalibrationCompleted.
            if (!Brain.PlaybackMode.Equals(KCPlaybackMode.Panorama))
            {
                DoCalibrationCompleted();
            }
        }

        private void OnPanoramaCalibrationCompleted(Notification note)
        {
            DoCalibrationCompleted();
        }
        private void CalibrationBackupRestoreStarted()
        {
            EnableControls(false);
            ProgressHUD.ShowHUD("Restoring calibration...", this);
        }

        private void CalibrationBackupRestoreCompleted()
        {
            EnableControls(true);
            ProgressHUD.HideHUD();
        }

        private void CalibrationRestoreConfirmationNeeded(String msg)
        {
            Brain.CalibrationRestoreConfirmationResponse(ZaldaTix.DisplayConfirm(msg));
        }

        private void CalibrationMotorsNotMovedConfirmationNeeded(String msg)
        {
            Brain.CalibrationMotorsMovedConfirmationResponse(ZaldaTix.DisplayConfirm(msg));
        }

        private void OnShowDelayCountdown()
        {
            // A new countdown window is created each time, and its Stop button is wired to the
            // same handler as the time panel's Stop. OnUpdateDelayCountdown expects this window to
            // exist.
            delayCountdownPanel = new DelayCountdownPanel();
            delayCountdownPanel.btnStop.Click += timePanel.btnStopClick;
            delayCountdownPanel.Show(this);
        }

        private void OnUpdateDelayCountdown(TimeSpan timeSpan)
        {
            delayCountdownPanel.UpdateTime(timeSpan);
        }

        private void OnHideDelayCountdown()
        {
            // The field is cleared after hiding, which tells EnableControls there is no countdown
            // Stop button to re-enable.
            if (delayCountdownPanel != null)
            {
                delayCountdownPanel.Hide();
                delayCountdownPanel = null;
            }
        }

        private bool ShouldAllowPlaybackFromCurrentPosition()
        {
            // Short-circuits: the confirmation dialog appears only when scrubbing is enabled.
            // Otherwise the answer is false without asking.
            return GUIGlobal.ScrubEnabled && ZaldaTix.DisplayConfirm(Resources.Strings.kConfirmStartFromCurrentPosition);
        }

        private void OnPlaybackInitStarted(TimeSpan waitTime)
        {
            // Only one HUD may exist at a time. A second request is logged as an error and
            // dropped.
            if (ProgressHUD.HUD != null)
            {
                LogHelper.SendError("Trying to display a second 'Preparing playback' window");
                return;
            }
            ProgressHUD.InitializeHUD("Preparing playback...", this);
            // KeyPreview lets the HUD see keys before its child controls, and forwarding them to
            // MainFormKeyDown keeps Space (stop) working while playback is being prepared.
            ProgressHUD.HUD.KeyPreview = true;
            ProgressHUD.HUD.KeyDown += MainFormKeyDown;
            ProgressHUD.HUD.Show();
        }

        private void OnPlaybackInitCompleted()
        {
            ProgressHUD.HideHUD();
            Settings.WriteSettings();
        }

        private void OnInitializeFlashMarks()
        {
            FlashMarks.InitializeFlashMarks();
        }

        private void OnStartFlashMarks()
        {
            // The play button stays disabled while flash marks run.
            timePanel.btnPlay.Enabled = false;
            FlashMarks.StartFlashMarks();
        }

        private void OnUpdatePlaybackState()
        {
            // Refreshes every control for the new playback state. The tabs are rebuilt only if
            // their count no longer matches the active move list and the form is not shutting
            // down. During a multi-lapse run the tab strip is re-enabled so the tabs stay usable.
            bool enable = Brain.MoveCanBeEdited;
            EnableControls(enable, true);
            if (!shuttingDown && (tabControl.TabPages.Count != MoveManager.ActiveMoveList.Count))
            {
                InitializeTabControl("OnUpdatePlaybackState");
            }
            timePanel.UpdatePlayButton();
            timePanel.EnableControls(enable);
            timePanel.UpdateLiveMotionProgress();
            if (Brain.MultiLapseInProgress)
            {
                tabControl.Enabled = true;
            }
            // Graph zoom is saved on the first update after playback starts and forced to 1. It is
            // restored on the first update after stopping, and zero in saveGraphZoom means nothing
            // is saved. For example, zoom 2.5 at start gives saveGraphZoom 2.5 and zoom 1 during
            // playback; on stop the zoom goes back to 2.5 and saveGraphZoom to 0.
            if (Brain.PlaybackIsStopped)
            {
                if (!Global.FEqualZero(saveGraphZoom))
                {
                    UpdateGraphZoom(saveGraphZoom);
                }
                saveGraphZoom = 0f;
            }
            else if (Global.FEqualZero(saveGraphZoom))
            {
                saveGraphZoom = graphZoom;
                UpdateGraphZoom(1f);
            }
            graphPanel.UpdateGraph();
        }
    }
}
