/*
 * Runs the event manager panel, which shows one tab per event, each with that event's tiles in a
 * tile grid, plus control buttons, a transition-time slider and sequence status labels. Every
 * action reads and changes the shared EventMode.Manager and its CurrentEvent, then refreshes the
 * grid and recomputes button states through UpdateButtons. Observers registered in the constructor
 * update the panel when motors, playback or settings change. OnLoad must run before use, because
 * it builds the tabs, selects event 0 and binds the grid. A tile click toggles its check in select
 * mode, loads it onto the device in live mode, and otherwise stores positions; tiles can be
 * reordered by drag and drop or Shift+arrow keys.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using daldaDex.Properties;
using daldaDex.Resources;
using daldaDex.Shared;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Tile;
using DevExpress.XtraGrid.Views.Tile.ViewInfo;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using System.Globalization;

namespace daldaDex {
	public partial class EventModePanel : XtraUserControl {
		#region Fields

		/// <summary>
		/// Default button text color, captured from btnSelect after styling; UpdateButtons restores
		/// it on Select and Go Live when their modes are off.
		/// </summary>
		private readonly Color textColor;
		/// <summary>
		/// Hit info for a tile pressed with a plain left click; while it is non-null a drag may
		/// start. CancelDragDrop clears it.
		/// </summary>
		private TileViewHitInfo tileDownHitInfo;
		/// <summary>
		/// Tile under the pointer during a drag; gridPaint draws the insertion marker only while
		/// this is set.
		/// </summary>
		private TileViewHitInfo dropTargetHitInfo;
		/// <summary>
		/// True when the pointer is over the right half of the drop target; it picks the marker
		/// side and shifts the insertion index by one.
		/// </summary>
		private bool inRightHalf;

		#endregion

		#region Properties

		/// <summary>
		/// Every access returns EventMode.Manager, so all methods here work on the same event
		/// state.
		/// </summary>
		private EventMode eventMode { get { return EventMode.Manager; } }
		/// <summary>
		/// Read through MoveManager.CurrentMove on each access, so it follows whichever move is
		/// current.
		/// </summary>
		private AxisList axisList { get { return MoveManager.CurrentMove.AxisList; } }
		/// <summary>
		/// Turning live mode on is ignored while CanGoLive is false; turning it off is always
		/// applied. Each accepted change shows or hides the progress columns, redraws tiles and
		/// updates buttons.
		/// </summary>
		private bool LiveMode {
			get { return eventMode.LiveMode; }
			set {
				if (value && !eventMode.CanGoLive)
					return;
				eventMode.LiveMode = value;
				ShowHideTileProgressControls();
				tileView.RefreshData();
				UpdateButtons();
			}
		}
		private bool selectMode;
		/// <summary>
		/// The setter clears every tile's selection first, even when the value does not change.
		/// Check boxes appear only while tvcSelected is bound as the checked column.
		/// </summary>
		private bool SelectMode {
			get { return selectMode; }
			set {
				ClearSelection();
				selectMode = value;
				tileView.ColumnSet.CheckedColumn = selectMode ? tvcSelected : null;
				tileView.RefreshData();
				UpdateButtons();
			}
		}

		#endregion

		#region Overrides

		/// <summary>
		/// The order matters: textColor is read after DevExpressHelper restyles the controls. The
		/// designer's checked column and progress columns are switched off here, so check boxes
		/// wait for select mode and progress waits for live mode.
		/// </summary>
		public EventModePanel() {
			InitializeComponent();
			DevExpressHelper.UpdateStyleSettings(this);
			textColor = btnSelect.ForeColor;
			btnStop.ForeColor = KCColors.RedColor;
			btnStartSequencer.ForeColor = KCColors.GreenColor;
			btnStartSequencer.AppearanceDisabled.ForeColor = Color.DimGray;
			gridControl.AllowDrop = true;
			tileView.ColumnSet.CheckedColumn = null;
			timeSlider.Properties.LabelAppearance.ForeColor = lblTransitionTime.ForeColor;
			tvcPhotosTaken.Visible = false;
			tvcPhotoVideoProgress.Visible = false;
			NotificationCenterManager.Instance.AddObserver(notification => {
				// The message carries the row handle to focus, unboxed as an int.
				tileView.FocusedRowHandle = (int) notification.Message;
			}, "FocusTile");
			NotificationCenterManager.Instance.AddObserver(notification => {
				tileView.RefreshData();
				UpdateButtons();
				eventMode.HandleMotorsInMotion();
			}, "MotorsInMotion");
			NotificationCenterManager.Instance.AddObserver(notification => {
				// Logs the timeout and forwards it as a PostErrorMessage notification for display.
				LogHelper.SendError("EventManager: motor idle notifications not received");
				var message = new Notification(this, "Motor idle notifications not received");
				NotificationCenterManager.Instance.PostNotification("PostErrorMessage", message);
			}, "MotorsInMotionTimedOut");
			NotificationCenterManager.Instance.AddObserver(notification => {
				tileView.RefreshData();
				UpdateButtons();
				eventMode.HandleMotorsStopped();
			}, "MotorsStopped");
			NotificationCenterManager.Instance.AddObserver(HandlePlaybackStatusChanged, "PlaybackStatusChanged");
			NotificationCenterManager.Instance.AddObserver(notification => {
				// The message is a bool applied to every tile of the current event.
				foreach (var tile in eventMode.CurrentEvent.EventTiles)
					tile.Enabled = (bool) notification.Message;
				tileView.RefreshData();
			}, "EnableAllTiles");
			NotificationCenterManager.Instance.AddObserver(notification => {
				tileView.RefreshData();
				UpdateButtons();
			}, "RefreshAllTiles");
			NotificationCenterManager.Instance.AddObserver(notification => {
				// A failed RefreshRow is logged and swallowed so the button update below still
				// runs.
				try {
					int rowHandle = tileView.FocusedRowHandle;
					tileView.RefreshRow(rowHandle);
				} catch (Exception ex) {
					LogHelper.SendException("EventManager RefreshRow", ex);
				}
				UpdateButtons();
			}, "RefreshSelectedTile");
			NotificationCenterManager.Instance.AddObserver(notification => {
				lblTotalTimeValue.Text = string.Format("{0:hh':'mm':'ss}", eventMode.SequenceTotalTime);
				// The label named elapsed shows time remaining, total minus elapsed; for example a
				// total of 00:10:00 with 00:03:30 elapsed shows 00:06:30.
				var elapsed = eventMode.SequenceTotalTime - eventMode.SequenceElapsedTime;
				lblElapsedTimeValue.Text = string.Format("{0:hh':'mm':'ss}", elapsed);
				// Hiding the photo labels when the total is 0 also keeps the ratio below from
				// dividing by zero.
				if (!eventMode.CurrentEvent.PhotoModeEnabled || eventMode.SequenceTotalPhotos == 0) {
					lblElapsedPhotosLabel.Visible = false;
					lblElapsedPhotosValue.Visible = false;
					lblTotalPhotosLabel.Visible = false;
					lblTotalPhotosValue.Visible = false;
					lblElapsedPhotosPercent.Visible = false;
				} else {
					lblTotalPhotosValue.Text = string.Format("{0}", eventMode.SequenceTotalPhotos);
					lblElapsedPhotosValue.Text = string.Format("{0}", eventMode.SequenceElapsedPhotos);
					// For example 50 photos of 120 gives 0.4166, shown with F0 as "42%".
					var ratio = (double) eventMode.SequenceElapsedPhotos / (double) eventMode.SequenceTotalPhotos;
					lblElapsedPhotosPercent.Text = string.Format("{0:F0}%", ratio * 100);
				}
				tileView.RefreshRow(tileView.FocusedRowHandle);
			}, "RefreshPhotoVideoModeStatus");
			NotificationCenterManager.Instance.AddObserver(notification => {
				// A null message is ignored; otherwise live and select mode are dropped and the
				// slider is resynchronised with the event.
				if (notification.Message == null)
					return;
				LiveMode = false;
				SelectMode = false;
				UpdateTransitionTimeSlider();
				UpdateTransitionTimeLabels();
				tileView.RefreshData();
				UpdateButtons();
			}, "SettingsChanged");
			// Shows the paused dialog modally; only a Yes answer returns true.
			eventMode.QueryContinueOrStopSequence = () => {
				var form = new EventSequencePausedForm();
				return form.ShowDialog() == DialogResult.Yes;
			};
		}

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			InitializeTabControl();
			// Event 0 must be selected before the grid is bound to CurrentEvent's tiles, and the
			// slider is synced only after that.
			eventMode.SelectEvent(0);
			gridControl.DataSource = eventMode.CurrentEvent.EventTiles;
			UpdateTransitionTimeSlider();
			UpdateTransitionTimeLabels();
			UpdateButtons();
			// The panel is set as the synchronizing object before DMX output starts.
			eventMode.SynchronizingObject = this;
			eventMode.StartDMX();
		}

		protected override void OnSizeChanged(EventArgs e) {
			base.OnSizeChanged(e);
			// Center Setup Event button in the space between Start Sequencer and Play buttons
			var spaceWidth = btnPlay.Left - btnStartSequencer.Right;
			// At design size Start Sequencer ends at 254 and Play starts at 812, so the gap is 558
			// and the 120-wide button lands at 254 + 279 - 60 = 473.
			btnConfigure.Left = btnStartSequencer.Right + spaceWidth / 2 - btnConfigure.Width / 2;
		}

		/// <summary>
		/// Acts on the current event's selected tile and does nothing if there is none.
		/// SetupCompleted marks it Loaded and restyles Play, StartForward marks it Running, and
		/// StartReverse only updates buttons.
		/// </summary>
		private void HandlePlaybackStatusChanged(Notification notification) {
			var currentEventTile = eventMode.CurrentEvent.SelectedTile;
			if (currentEventTile == null)
				return;
			var status = (KCPlaybackStatus) notification.Message;
			if (status == KCPlaybackStatus.SetupCompleted) {
				currentEventTile.MoveState = MoveState.Loaded;
				btnPlay.ForeColor = KCColors.PlayButtonColor;
				btnPlay.Text = Brain.PlayButtonTitle;
				tileView.RefreshData();
				UpdateButtons();
			} else if (status == KCPlaybackStatus.StartForward) {
				currentEventTile.MoveState = MoveState.Running;
				tileView.RefreshData();
				UpdateButtons();
			} else if (status == KCPlaybackStatus.StartReverse) {
				UpdateButtons();
			} else if (status == KCPlaybackStatus.FullStop) {
				if (currentEventTile.MoveState == MoveState.Idle)
					// motors already stopped
					return;
				// On a real stop the tile is marked Stopped, motor control returns to event mode
				// and all selections are cleared.
				currentEventTile.MoveState = MoveState.Stopped;
				Brain.MotorControlMode = MotorControlMode.EventMode;
				ClearSelection();
				tileView.RefreshData();
				UpdateButtons();
				if (eventMode.RefireSelectionWhenStopped) {
					// The stored tile is re-selected only after a delay (1.5 s on DorvaNia,
					// otherwise 0.5 s). The flag is cleared at once, so later stops do not fire it
					// again.
					Global.Perform(TimeSpan.FromSeconds(Brain.IsDorvaNia ? 1.5f : 0.5f), rebate => {
						// The grid row is selected and SelectLiveTile runs again with the stored
						// index; if playback has stopped by then it goes straight to
						// HandleEventTileSelected.
						tileView.SelectRow(eventMode.RefireIndex);
						SelectLiveTile(eventMode.RefireIndex);
					});
					eventMode.RefireSelectionWhenStopped = false;
				}
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			// DMX output is stopped on every Dispose call, whatever the disposing flag.
			eventMode.StopDMX();
			base.Dispose(disposing);
		}

		#endregion

		#region Methods: General

		/// <summary>
		/// The slider is inverted: value 100 is labelled with the minimum transition time and value
		/// 0 with the maximum. For example a TransitionTimePct of 0.25 sets the slider to 75.
		/// </summary>
		private void UpdateTransitionTimeLabels() {
			timeSlider.Properties.Labels.Clear();
			timeSlider.Properties.Labels.Add(new TrackBarLabel(eventMode.CurrentEvent.MinTransitionTime.ToString(CultureInfo.InvariantCulture), 100));
			timeSlider.Properties.Labels.Add(new TrackBarLabel(eventMode.CurrentEvent.MaxTransitionTime.ToString(CultureInfo.InvariantCulture), 0));
			// prevent setting CurrentEvent.TransitionTimePct
			timeSlider.Tag = 1;
			timeSlider.Value = (int) (100 - eventMode.CurrentEvent.TransitionTimePct * 100);
			timeSlider.Tag = null;
			// Shows the event's TransitionTime rounded to whole seconds.
			lblTransitionTime.Text = string.Format("{0}", Math.Round(eventMode.CurrentEvent.TransitionTime));
		}
		
		/// <summary>
		/// Syncs only the slider position, without rebuilding its labels.
		/// </summary>
		private void UpdateTransitionTimeSlider() {
			// prevent setting CurrentEvent.TransitionTimePct
			timeSlider.Tag = 1;
			timeSlider.Value = (int) (100 - eventMode.CurrentEvent.TransitionTimePct * 100);
			timeSlider.Tag = null;
		}

		private void timeSliderEditValueChanged(object sender, EventArgs e) {
			// A non-null Tag means the value was set by code, so it is not written back to the
			// event.
			if (timeSlider.Tag != null)
				return;
			// Undoes the inversion: slider value 75 becomes a TransitionTimePct of 0.25.
			eventMode.CurrentEvent.TransitionTimePct = (100 - timeSlider.Value) / 100f;
			UpdateTransitionTimeLabels();
		}
		
		private void timeSliderBeforeShowValueToolTip(object sender, TrackBarValueToolTipEventArgs e) {
			e.ShowArgs.ToolTip = string.Format("Transition Time: {0} seconds", Math.Round(eventMode.CurrentEvent.TransitionTime));
		}
		
		private void ShowHideTileProgressControls() {
			// Photos-taken needs photo mode; the progress bar needs photo or video mode, and both
			// need live mode.
			tvcPhotosTaken.Visible = LiveMode && eventMode.CurrentEvent.PhotoModeEnabled;
			tvcPhotoVideoProgress.Visible = LiveMode && (eventMode.CurrentEvent.PhotoModeEnabled || eventMode.CurrentEvent.VideoModeEnabled);
		}

		private void tileViewCustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e) {
			if (e.Column == tvcPhotosTaken) {
				// PhotosTaken is unboxed as uint and progress as float; the "0'%'" format rounds
				// to a whole number and appends a literal percent, so 42.6 shows "43%".
				var value = (uint) e.Value;
				e.DisplayText = value.ToString();
			} else if (e.Column == tvcPhotoVideoProgress) {
				var value = (float) e.Value;
				e.DisplayText = value.ToString("0'%'");
			}
		}

		private void ClearSelection() {
			// Clears the per-tile flags and the event's stored selected index together.
			foreach (var tile in eventMode.CurrentEvent.EventTiles)
				tile.Selected = false;
			eventMode.CurrentEvent.ClearSelectedTileIndex();
		}

		/// <summary>
		/// Used outside live and select mode. Move tiles go straight to HandleEventTileSelected;
		/// position tiles need all axes online, enabled and calibrated, and a tile that already has
		/// positions asks before they are overwritten.
		/// </summary>
		private void SelectTile(int rowHandle) {
			var tile = eventMode.CurrentEvent.EventTiles[rowHandle];
			if (tile.MoveMode) {
				eventMode.HandleEventTileSelected(rowHandle);
			} else {
				// position mode, ask the user if the tile really should be updated
				if (!axisList.AxesOnlineEnabledCalibrated) {
					ZaldaTix.DisplayMessage(Strings.EventModeNoPositionsToStore);
				} else if (!tile.HasPositions || ZaldaTix.DisplayConfirm(Strings.EventModeConfirmOverwritePosition)) {
					eventMode.HandleEventTileSelected(rowHandle);
				}
			}
		}

		/// <summary>
		/// When playback is running the user must confirm; Yes stops the device and stores the
		/// index so the FullStop handler re-selects the tile, No does nothing. When playback is
		/// stopped the tile is selected at once.
		/// </summary>
		private void SelectLiveTile(int rowHandle) {
			var tile = eventMode.CurrentEvent.EventTiles[rowHandle];
			if (!Brain.PlaybackIsStopped) {
				var message = "A move is currently loaded in the Device." + "\n";
				if (tile.MoveMode)
					message += "Are you sure you want to replace that move with the selected move?";
				else
					message += "Are you sure you want to stop this move and reposition the motors?";
				if (ZaldaTix.DisplayConfirm(message)) {
					Brain.StopButtonPressed();
					eventMode.RefireSelectionWhenStopped = true;
					eventMode.RefireIndex = rowHandle;
				}
			} else {
				eventMode.HandleEventTileSelected(rowHandle);
			}
		}

		private void tileViewItemClick(object sender, TileViewItemClickEventArgs e) {
			var rowHandle = e.Item.RowHandle;
			LogHelper.SendMsg(string.Format("Tile at position {0} clicked", rowHandle));
			// Select mode is checked first, then live mode, then the edit path.
			if (selectMode) {
				var tile = eventMode.CurrentEvent.EventTiles[rowHandle];
				tile.Selected = !tile.Selected;
				tileView.RefreshRow(rowHandle);
			} else if (LiveMode) {
				SelectLiveTile(rowHandle);
			} else {
				SelectTile(rowHandle);
			}
		}
		
		/// <summary>
		/// Opens tile setup only outside select and live mode. The length saved before the dialog
		/// is handed to ClearSequenceLength afterwards.
		/// </summary>
		private void tileViewItemRightClick(object sender, TileViewItemClickEventArgs e) {
			if (SelectMode || LiveMode)
				return;
			var rowHandle = e.Item.RowHandle;
			var tile = eventMode.CurrentEvent.EventTiles[rowHandle];
			var savedLength = eventMode.CurrentEvent.EstimatedSequenceLength;
			var form = new EventTileSetupForm(tile);
			form.ShowDialog();
			tileView.RefreshRow(rowHandle);
			eventMode.CurrentEvent.ClearSequenceLength(savedLength);
		}

		private void tileViewItemCustomize(object sender, TileViewItemCustomizeEventArgs e) {
			if (e.Item == null)
				return;
			// The tile is read by the event's row handle, so grid rows and EventTiles indexes must
			// stay aligned.
			var tile = eventMode.CurrentEvent.EventTiles[e.RowHandle];
			// update the tile's appearance
			if (LiveMode) {
				// In live mode position tiles with stored positions are green and move tiles with
				// a move name are blue; other tiles keep default colors.
				if (tile.PositionMode && tile.HasPositions) {
					e.Item.AppearanceItem.Normal.BackColor = Color.Green;
					e.Item.AppearanceItem.Focused.BackColor = Color.FromArgb(255, 0, 255, 0);
				} else if (tile.MoveMode && !string.IsNullOrEmpty(tile.MoveName)) {
					e.Item.AppearanceItem.Normal.BackColor = Color.Blue;
					e.Item.AppearanceItem.Focused.BackColor = Color.SkyBlue;
				}
				e.Item.AppearanceItem.Normal.ForeColor = Color.WhiteSmoke;
			} else {
				if (tile.PositionMode && tile.HasPositions) {
					e.Item.AppearanceItem.Normal.ForeColor = Color.LightGreen;
				} else if (tile.MoveMode && !string.IsNullOrEmpty(tile.MoveName)) {
					e.Item.AppearanceItem.Normal.ForeColor = Color.SkyBlue;
				}
			}
			// Element 1, the move-name element of the template, always gets white text.
			e.Item.Elements[1].Appearance.Normal.ForeColor = Color.White;
		}

		#endregion

		#region Methods: UI

		public void EnableControls() {
			UpdateButtons();
		}

		public void UpdateControls() {
			UpdateButtons();
		}

		/// <summary>
		/// Derives every button's state from three inputs: axes in motion, playback not stopped,
		/// and the sequencer running.
		/// </summary>
		private void UpdateButtons() {
			var axesInMotion = axisList.AxesInMotion;
			var brainMotionActive = !Brain.PlaybackIsStopped;
			var eventHasAllPositionTiles = eventMode.CurrentEvent.HasAllPositionTiles();
			// Holds true when any of the three is active; Start Sequencer, Setup Event and Go Live
			// need it false.
			var brainMotionInactive = (axesInMotion || brainMotionActive || eventMode.Sequencing);
			btnSelect.ForeColor = selectMode ? KCColors.GreenColor : textColor;
			// Select needs at least one tile, no moving axes and live mode off.
			btnSelect.Enabled = !axesInMotion && !LiveMode && (eventMode.CurrentEvent.TileCount > 0);
			btnSelectAll.Visible = selectMode;
			btnSelectAll.Enabled = !axesInMotion;
			btnSelectNone.Visible = selectMode;
			btnSelectNone.Enabled = !axesInMotion;
			btnDelete.Visible = selectMode;
			btnDelete.Enabled = !axesInMotion;
			if (selectMode) {
				// Delete overlaps the status label panel at the top left, so its z-order is raised
				// while select mode shows it.
				btnDelete.BringToFront();
			} else {
				btnDelete.SendToBack();
			}
			btnClose.Enabled = !brainMotionActive;
			btnAddNewTile.Enabled = !LiveMode;
			// Start Sequencer also needs live mode and every tile to be a position tile.
			btnStartSequencer.Enabled = LiveMode && eventHasAllPositionTiles && !brainMotionInactive;
			btnPlay.Enabled = LiveMode && Brain.PlaybackState == KCPlaybackState.Ready;
			// Stop stays enabled in every state.
			btnStop.Enabled = true;
			btnConfigure.Enabled = !brainMotionInactive;
			btnGoLive.ForeColor = LiveMode ? KCColors.GreenColor : textColor;
			btnGoLive.Enabled = (eventMode.CurrentEvent.TileCount > 0) && !brainMotionInactive;
			timeSlider.Enabled = !axesInMotion;
			lblTotalTimeLabel.Visible = eventMode.Sequencing;
			lblTotalTimeValue.Visible = eventMode.Sequencing;
			lblElapsedTimeLabel.Visible = eventMode.Sequencing;
			lblElapsedTimeValue.Visible = eventMode.Sequencing;
			// Photo counters appear only while sequencing with photo mode on and a nonzero photo
			// total.
			var showPhotos = eventMode.Sequencing && eventMode.CurrentEvent.PhotoModeEnabled && eventMode.SequenceTotalPhotos != 0;
			lblTotalPhotosLabel.Visible = showPhotos;
			lblTotalPhotosValue.Visible = showPhotos;
			lblElapsedPhotosLabel.Visible = showPhotos;
			lblElapsedPhotosValue.Visible = showPhotos;
			lblElapsedPhotosPercent.Visible = showPhotos;
		}

		private void btnAddNewTileClick(object sender, EventArgs e) {
			eventMode.CurrentEvent.AddEventTile();
			UpdateButtons();
		}

		private void btnCloseClick(object sender, EventArgs e) {
			// Stops first, then leaves live and select mode and clears the DMX values.
			HandleStopButton();
			// Clicking Stop does not turn off LiveMode
			LiveMode = false;
			SelectMode = false;
			eventMode.ClearDMXValues();
		}

		private void btnConfigureClick(object sender, EventArgs e) {
			var savedLength = eventMode.CurrentEvent.EstimatedSequenceLength;
			var form = new EventSetupForm2();
			form.ShowDialog();
			tileView.RefreshData();
			ShowHideTileProgressControls();
			UpdateTransitionTimeLabels();
			UpdateButtons();
			// the sequence length may have changed if the user switched to photo/video mode
			eventMode.CurrentEvent.ClearSequenceLength(savedLength);
		}

		private void btnDeleteClick(object sender, EventArgs e) {
			if (tileView.GetCheckedRows().Length > 0) {
				// Rows are deleted from the highest handle down so lower handles still point at
				// their tiles; with rows 1 and 3 checked, 3 goes first and 1 stays valid.
				foreach (var i in tileView.GetCheckedRows().Reverse())
					tileView.DeleteRow(i);
				// length is now unknown
				eventMode.CurrentEvent.ClearSequenceLength(TimeSpan.Zero);
			}
			SelectMode = false;
		}

		private void btnGoLiveClick(object sender, EventArgs e) {
			// If CanGoLive is false the setter ignores the toggle and LiveMode stays off.
			LiveMode = !LiveMode;
			SelectMode = false;
			if (LiveMode) {
				// Focus is cleared on entry so no tile looks already chosen.
				tileView.FocusedRowHandle = -1;
			}
		}

		public void btnPlayClick(object sender, EventArgs e) {
			Brain.HandlePlayButtonPress(false);
		}

		private void btnSelectClick(object sender, EventArgs e) {
			SelectMode = !SelectMode;
		}

		private void btnSelectAllClick(object sender, EventArgs e) {
			foreach (var tile in eventMode.CurrentEvent.EventTiles)
				tile.Selected = true;
			tileView.RefreshData();
		}

		private void btnSelectNoneClick(object sender, EventArgs e) {
			ClearSelection();
			tileView.RefreshData();
		}

		private void HandleStopButton() {
			// Event mode handles the stop before the device stop is sent.
			eventMode.HandleStopButton();
			Brain.StopButtonPressed();
			tileView.RefreshData();
			UpdateButtons();
		}

		public void btnStopClick(object sender, EventArgs e) {
			LogHelper.SendMsg("EventManager: Stop button clicked");
			HandleStopButton();
		}

		private void btnStartSequencerClick(object sender, EventArgs e) {
			eventMode.StartSequencer();
			UpdateButtons();
		}

		/// <summary>
		/// Adds eight tiles with values ramping from 0 to 1 by i / 7. For tile 3 every position is
		/// about 0.4286 and the first four DMX channels are (byte)(255 * 3/7) = 109.
		/// </summary>
		private void btnWizardClick(object sender, EventArgs e) {
			for (var i = 0; i < 8; ++i) {
				eventMode.CurrentEvent.AddEventTile();
				var tile = eventMode.CurrentEvent.EventTiles.Last();
				tile.DMXControlEnabled = true;
				tile.TriggerCameraEnabled = true;
				foreach (var position in tile.Positions)
					position.Position = i / 7f;
				for (var j = 0; j < 4; ++j)
					tile.DMXChannelValues[j].Value = (byte) (255f * (i / 7f));
			}
			UpdateButtons();
		}

		/// <summary>
		/// Clearing tileDownHitInfo also makes gridControlQueryContinueDrag cancel any drag still
		/// in progress.
		/// </summary>
		private void CancelDragDrop() {
			tileDownHitInfo = null;
			dropTargetHitInfo = null;
			gridControl.Invalidate();
		}

		#endregion Methods: UI
		
		#region Methods: Tile Dragging

		private void tileViewMouseDown(object sender, MouseEventArgs e) {
			// Only a plain left click without modifier keys can start a drag, and only when it
			// lands on a tile.
			if (ModifierKeys != Keys.None || e.Button != MouseButtons.Left) return;
			var view = (TileView) sender;
			var hi = view.CalcHitInfo(e.Location);
			tileDownHitInfo = hi.Item != null ? hi : null;
		}

		private void tileViewMouseMove(object sender, MouseEventArgs e) {
			if (tileDownHitInfo == null) return;
			var dragSize = SystemInformation.DragSize;
			// The drag starts once the pointer leaves a DragSize rectangle centred on the press
			// point; with a 4x4 size and a press at (100,50) the box spans 98 to 101, so x = 102
			// starts the drag.
			var dragRect = new Rectangle(
			new Point(tileDownHitInfo.HitPoint.X - dragSize.Width / 2, tileDownHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);
			if (!dragRect.Contains(new Point(e.X, e.Y))) {
				var tile = eventMode.CurrentEvent.EventTiles[tileDownHitInfo.RowHandle];
				gridControl.DoDragDrop(tile, DragDropEffects.Move);
				// Marks the mouse event handled so the tile view does not process the move
				// further.
				DXMouseEventArgs.GetMouseArgs(e).Handled = true;
			}
		}

		private void tileViewMouseUp(object sender, MouseEventArgs e) {
			CancelDragDrop();
		}

		private void gridDragOver(object sender, DragEventArgs e) {
			// Determine whether the dragged event tile can be dropped at the
			// target location. If drop action is allowed, determine the drop
			// target and invalidate it to update the drop marker's position.
			e.Effect = e.Data.GetDataPresent(typeof (EventTile)) ? DragDropEffects.Move : DragDropEffects.None;
			// Drag coordinates arrive in screen space and are converted to grid coordinates.
			Point gridControlPos = gridControl.PointToClient(new Point(e.X, e.Y));
			TileViewHitInfo hi = tileView.CalcHitInfo(gridControlPos);
			if (hi.Item != null) {
				dropTargetHitInfo = hi;
				TileItemViewInfo ii = dropTargetHitInfo.ItemInfo;
				// With a tile whose left edge is 10 and width 200, any X above 110 counts as the
				// right half.
				inRightHalf = gridControlPos.X > ii.Bounds.Left + ii.Bounds.Width / 2;
				gridControl.Invalidate();
			}
			// Scroll to the previous page if the drop target is close to the top edge of the grid control.
			if (gridControlPos.Y <= 5) {
				tileView.MovePrevPage();
			}
			// Scroll to the next page if the drop target is close to the bottom edge of the grid control.
			else if (gridControlPos.Y >= gridControl.Height - 5) {
				tileView.MoveNextPage();
			}
		}

		/// <summary>
		/// Turns the drop target into an insertion index. With tiles A B C D, dragging A (0) onto
		/// C's right half gives index 3; removing A leaves B C D and inserting at 2 gives B C A D.
		/// </summary>
		private void gridDragDrop(object sender, DragEventArgs e) {
			int draggingInd = tileDownHitInfo.RowHandle; // Get the handle of the tile associated with the dragged object.
			int startInd = dropTargetHitInfo.RowHandle; // Get the handle of the tile associated with the drop target.
			if (inRightHalf) startInd++;
			// Calculate the drop position based on the drop target and its position relative to tile's boundaries.
			if (startInd == draggingInd || startInd == draggingInd + 1) {
				CancelDragDrop();
				return;
			}
			EventTile inEvent = eventMode.CurrentEvent.EventTiles[draggingInd];
			eventMode.CurrentEvent.EventTiles.Remove(inEvent);
			if (draggingInd < startInd) {
				// destination moves back one spot after we pull out the dragged tile's source
				eventMode.CurrentEvent.EventTiles.Insert(startInd - 1, inEvent);
			}
			else if (startInd < draggingInd) {
				eventMode.CurrentEvent.EventTiles.Insert(startInd, inEvent);
			}
			tileView.RefreshData();
			CancelDragDrop();
		}

		private void gridControlQueryContinueDrag(object sender, QueryContinueDragEventArgs e) {
			// Once tileDownHitInfo is cleared, for example when the pointer leaves the grid, the
			// system drag is cancelled.
			if (tileDownHitInfo == null) e.Action = DragAction.Cancel;
		}

		private void gridDragLeave(object sender, EventArgs e) {
			CancelDragDrop();
		}

		private void gridPaint(object sender, PaintEventArgs e) {
			if (dropTargetHitInfo == null) return;
			TileItemViewInfo ii = dropTargetHitInfo.ItemInfo;
			Point point1 = new Point();
			Point point2 = new Point();
			if (inRightHalf) {
				point1 = new Point(ii.Bounds.Right + 4, ii.Bounds.Top);
				point2 = new Point(ii.Bounds.Right + 4, ii.Bounds.Bottom);
			} else {
				point1 = new Point(ii.Bounds.Left - 4, ii.Bounds.Top);
				point2 = new Point(ii.Bounds.Left - 4, ii.Bounds.Bottom);
			}
			e.Graphics.DrawLine(Pens.White, point1, point2);
		}

		#endregion

		#region Methods: Tabs

		/// <summary>
		/// The first event reuses the designer's page and each later event gets a new page, so tab
		/// index matches the index in Events.
		/// </summary>
		private void InitializeTabControl() {
			var first = true;
			foreach (var inEvent in eventMode.Events) {
				(first ? tabControl.TabPages[0] : tabControl.TabPages.Add()).Text = inEvent.EventName;
				first = false;
			}
			DevExpressHelper.UpdateTabControlButtons(tabControl, 9, true);
		}

		private void tabControlSelectedPageChanging(object sender, TabPageChangingEventArgs e) {
			// When the motors are moving "live", disallow tab changes as we
			// don't want to mix up which items on the move are controlled by
			// which event.
			e.Cancel = axisList.AxesInMotion || !Brain.PlaybackIsStopped || eventMode.Sequencing;
		}

		/// <summary>
		/// The single grid is moved onto the newly selected page and rebound to that event's tiles;
		/// the DataSource is cleared before the event switch.
		/// </summary>
		private void tabControlSelectedPageChanged(object sender, TabPageChangedEventArgs e) {
			var i = tabControl.TabPages.IndexOf(e.Page);
			// Sets the field directly, so the setter's selection clearing and checked-column
			// change are not run here.
			selectMode = false;
			gridControl.DataSource = null;
			e.PrevPage.Controls.Remove(gridControl);
			e.Page.Controls.Add(gridControl);
			eventMode.SelectEvent(i);
			gridControl.DataSource = eventMode.CurrentEvent.EventTiles;
			gridControl.RefreshDataSource();
			UpdateTransitionTimeSlider();
			UpdateTransitionTimeLabels();
			UpdateButtons();
			DevExpressHelper.UpdateTabControlButtons(tabControl, 9, true);
		}

		private void TabControlCustomHeaderButtonClick(object sender, CustomHeaderButtonEventArgs e) {
			switch ((int)e.Button.Kind) {
				case ((int)ButtonPredefines.SpinLeft):
					// Move the event left
					var i = tabControl.SelectedTabPageIndex;
					// The first tab cannot move left; the Events entries are swapped so they keep
					// the same order as the tabs.
					if (i > 0) {
						tabControl.TabPages.Move(i - 1, tabControl.SelectedTabPage);
						var j = eventMode.Events[i - 1];
						eventMode.Events[i - 1] = eventMode.Events[i];
						eventMode.Events[i] = j;
						DevExpressHelper.UpdateTabControlButtons(tabControl, 9, true);
					}
					break;
				case ((int)ButtonPredefines.SpinRight):
					// Move the event right
					i = tabControl.SelectedTabPageIndex;
					// The last tab cannot move right; the Events swap mirrors the tab move.
					if (i < tabControl.TabPages.Count - 1) {
						tabControl.TabPages.Move(i + 2, tabControl.SelectedTabPage);
						var j = eventMode.Events[i + 1];
						eventMode.Events[i + 1] = eventMode.Events[i];
						eventMode.Events[i] = j;
						DevExpressHelper.UpdateTabControlButtons(tabControl, 9, true);
					}
					break;
				default:
					// Add a new event
					if (e.Button.Kind == ButtonPredefines.Plus) {
						// A new event and its tab are appended together, keeping the two lists
						// aligned.
						var newEvent = new EventEvent { EventName = "New Event" };
						eventMode.Events.Add(newEvent);
						tabControl.TabPages.Add(newEvent.EventName);
						DevExpressHelper.UpdateTabControlButtons(tabControl, 9, true);
					}
					break;
			}
		}

		private void TabControlCloseButtonClick(object sender, EventArgs e) {
			var i = tabControl.SelectedTabPageIndex;
			// The tab and its event are removed at the same index so later tabs still match their
			// events.
			tabControl.TabPages.RemoveAt(i);
			eventMode.Events.RemoveAt(i);
			DevExpressHelper.UpdateTabControlButtons(tabControl, 9, true);
		}
		
		private void tabControlMouseDown(object sender, MouseEventArgs e) {
			if (e.Button == MouseButtons.Right) {
				var hit = tabControl.CalcHitInfo(e.Location);
				// Only a right click on the header of the selected tab opens event setup; the
				// edited name is copied back to the tab.
				if (hit.HitTest != XtraTabHitTest.PageHeader || hit.Page != tabControl.SelectedTabPage)
					return;
				var form = new EventSetupForm(eventMode.CurrentEvent);
				form.ShowDialog();
				tabControl.SelectedTabPage.Text = eventMode.CurrentEvent.EventName;
				UpdateButtons();
			}
		}

		#endregion
		#region Methods: Move the selected tile left/right

		/// <summary>
		/// Swaps the focused tile with its left neighbour in EventTiles; the first tile and invalid
		/// handles are ignored.
		/// </summary>
		private void MoveFocusedTileLeft() {
			var draggingInd = tileView.FocusedRowHandle; // Get the handle of the selected tile.
			if (draggingInd <= 0 || draggingInd >= eventMode.CurrentEvent.EventTiles.Count)
				return;
			var draggingTile = eventMode.CurrentEvent.EventTiles[draggingInd];
			var otherTile = eventMode.CurrentEvent.EventTiles[draggingInd - 1];
			eventMode.CurrentEvent.EventTiles[draggingInd - 1] = draggingTile;
			eventMode.CurrentEvent.EventTiles[draggingInd] = otherTile;
		}

		/// <summary>
		/// Swaps the focused tile with its right neighbour; the last tile and negative handles are
		/// ignored.
		/// </summary>
		private void MoveFocusedTileRight() {
			var draggingInd = tileView.FocusedRowHandle; // Get the handle of the selected tile.
			if (draggingInd < 0 || draggingInd >= eventMode.CurrentEvent.EventTiles.Count - 1)
				return;
			var draggingTile = eventMode.CurrentEvent.EventTiles[draggingInd];
			var otherTile = eventMode.CurrentEvent.EventTiles[draggingInd + 1];
			eventMode.CurrentEvent.EventTiles[draggingInd + 1] = draggingTile;
			eventMode.CurrentEvent.EventTiles[draggingInd] = otherTile;
		}

		private void btnMoveLeftClick(object sender, EventArgs e) {
			MoveFocusedTileLeft();
		}

		private void btnMoveRightClick(object sender, EventArgs e) {
			MoveFocusedTileRight();
		}

		private void GridControlKeyDown(object sender, KeyEventArgs e) {
			// Shift+Left and Shift+Right move the focused tile like the arrow buttons.
			if (e.Shift) {
				if (e.KeyCode == Keys.Left) {
					MoveFocusedTileLeft();
				} else if (e.KeyCode == Keys.Right) {
					MoveFocusedTileRight();
				}
			}
		}

		#endregion

	}
}
