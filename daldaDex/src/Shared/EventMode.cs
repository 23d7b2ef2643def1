using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml;
using daldaDex.Annotations;
using daldaDex.Resources;
using Newtonsoft.Json.Linq;
using Sniper.Lighting.DMX;

namespace daldaDex.Shared
{
	public class EventMode
	{
		/// <summary>
		/// notification that a tile has been selected
		/// </summary>
		public const string kFocusTile = "FocusTile";

		/// <summary>
		/// notification that tiles should be enabled
		/// </summary>
		public const string kEnableAllTiles = "EnableAllTiles";

		/// <summary>
		/// notification that all tiles should be refreshed
		/// </summary>
		public const string kRefreshAllTiles = "RefreshAllTiles";

		/// <summary>
		/// notification that the photo/video mode progress should be refreshed
		/// </summary>
		public const string kRefreshPhotoVideoProgress = "RefreshPhotoVideoModeStatus";

		/// <summary>
		/// notification that the selected tile should be refreshed
		/// </summary>
		public const string kRefreshSelectedTile = "RefreshSelectedTile";

		/// <summary>
		/// notification that the photo/video mode progress timer should be reset to zero
		/// </summary>
		public const string kResetPhotoVideoProgress = "ResetPhotoVideoProgress";

		public const string kEventModeLiveModeChanged = "EventModeLiveModeChanged";

		/// <summary>
		/// max number of DMX channels
		/// </summary>
		public const int kDMXMaxChannelCount = 32;

		/// <summary>
		/// delay that must be applied after executing an event move
		/// </summary>
		public const float kEventModeRestartMoveDelay = 1.5f;

		/// <summary>
		/// delay that must be applied after executing an event move
		/// </summary>
		public const float kEventModeSSRestartMoveDelay = 0.5f;

		/// <summary>
		/// minimum motor speed that can be set in Event Mode
		/// </summary>
		public const float kEventModeMinMotorSpeed = 1000.0f;

		/// <summary>
		/// maximum motor speed in DorvaNia
		/// </summary>
		private const float kEventModeDefaultMaxSpeedCD = 10000.0f;

		/// <summary>
		/// maximum motor speed in S-Series
		/// </summary>
		private const float kEventModeDefaultMaxSpeedSS = 6000.0f;
		private const float kEventModeDefaultMaxSpeedSSPlus = 10000.0f;

		private const float kEventModeDefaultDampingSeconds = 1.0f;
		private const float kDefaultExposure = 1.0f;
		private const float kExposureFudgeFactor = 0.25f;
		private const float kDelayBeforePicture = 0.25f;

		/// <summary>
		/// number of motor steps required to complete 360° of rotation on the turntable, for the high-speed turntable in S-Series
		/// </summary>
		private const float kTurntableRotationDistanceSSHighSpeed = 274.9f;

		/// <summary>
		/// number of motor steps required to complete 360° of rotation on the turntable, for the high-torque turntable in S-Series
		/// </summary>
		private const float kTurntableRotationDistanceSSHighTorque = 1031.0f;

		/// <summary>
		/// number of motor steps required to complete 360° of rotation on the turntable, for the high-torque turntable in S-Series
		/// </summary>
		private const float kTurntableRotationDistanceSSHighTorqueV2 = 1424.0f;

		/// <summary>
		/// number of motor steps required to complete 360° of rotation on the turntable, for the high-speed turntable in DorvaNia 
		/// </summary>
		private const float kTurntableRotationDistanceCDHighSpeed = 1099750.0f;

		/// <summary>
		/// number of motor steps required to complete 360° of rotation on the turntable, for the high-torque turntable in DorvaNia 
		/// </summary>
		private const float kTurntableRotationDistanceCDHighTorque = 2084750.0f;

		/// <summary>
		/// number of motor steps required to complete 360° of rotation on the turntable
		/// </summary>
		private float turntableRotationDistance;


		/// <summary>
		/// controls whether or not the sequencer is currently executing
		/// </summary>
		private bool sequencing;


		/// <summary>
		/// index of the currently-executing tile, when the sequencer is executing
		/// </summary>
		private int sequenceIndex;

		/// <summary>
		/// total number of photos to be taken by the sequencer
		/// </summary>
		public uint SequenceTotalPhotos;

		/// <summary>
		/// total number of photos taken by the sequencer
		/// </summary>
		public uint SequenceElapsedPhotos;

		/// <summary>
		/// total time for the sequence
		/// </summary>
		public TimeSpan SequenceTotalTime;

		/// <summary>
		/// total amount of time that the sequencer has executed
		/// </summary>
		public TimeSpan SequenceElapsedTime;

		/// <summary>
		/// reference to the singleton instance of EventMode
		/// </summary>
		private static EventMode manager;


		/// <summary>
		/// Starts with a single event named "Event", which is also the current event.
		/// </summary>
		public EventMode()
		{
			Events = new List<EventEvent>();
			CurrentEvent = new EventEvent {EventName = "Event"};

			Events.Add(CurrentEvent);

			SetToDefaults();
		}

		private DateTime SequenceStartTime;

		/// <summary>
		/// function to poll whether or not the sequence should continue; returns false to allow current event to finish, then stop the sequence
		/// </summary>
		public Func<bool> QueryContinueOrStopSequence;

		/// <summary>
		/// the currently-selected tile, or null if none is selected
		/// </summary>
		private EventTile selectedTile
		{
			get { return CurrentEvent.SelectedTile; }
		}

		/// <summary>
		/// true if DorvaNia is licensed
		/// </summary>
		private bool isDorvaNia
		{
			get { return LicenseManager.Manager.IsDorvaNia; }
		}

		/// <summary>
		/// true if EventMode is active (i.e. in the process of executing a move)
		/// </summary>
		public static bool InEventMode { get; set; }

		public static EventMode Manager
		{
			// Created lazily on first access, without locking.
			get { return manager ?? (manager = new EventMode()); }
		}

		/// <summary>
		/// the current move
		/// </summary>
		private KCMove currentMove
		{
			get { return MoveManager.CurrentMove; }
		}

		/// <summary>
		/// axes of the current move
		/// </summary>
		private AxisList axisList
		{
			get { return currentMove.AxisList; }
		}
		
		private int SequenceCount { get; set; }

		/// <summary>
		/// distance to move per photo on a given turntable
		/// </summary>
		private float turntableDistancePerPhoto;

		/// <summary>
		/// starting position of the turntable
		/// </summary>
		private float turntableStartPosition;

		/// <summary>
		/// speed for movements
		/// </summary>
		private float turntableSpeed;

		/// <summary>
		/// total number of photos to be taken
		/// </summary>
		private uint totalPhotos;

		/// <summary>
		/// number of photos successfully taken
		/// </summary>
		private uint photosTaken;

		/// <summary>
		/// exposure time of a photo 
		/// </summary>
		private double photoModeExposure;

		/// <summary>
		/// timer for updating the progress during photo or video mode
		/// </summary>
		private System.Timers.Timer photoModeTimer;


		/// <summary>
		/// state machine state for Photo and Video Modes
		/// </summary>
		private PhotoModeState photoModeState;


		/// <summary>
		/// turntable axis object
		/// </summary>
		private Axis turntableAxis;

		/// <summary>
		/// time of beginning of turntable movement
		/// </summary>
		private DateTime turntableStartTime;

		/// <summary>
		/// total time of turntable movement
		/// </summary>
		private TimeSpan turntableTotalTime;

		/// <summary>
		/// timer for updating the progress of the sequence
		/// </summary>
		private System.Timers.Timer sequenceTimer;

		/// <summary>
		/// indicates whether or not the sequence has been paused
		/// </summary>
		private bool sequencePaused;

		/// <summary>
		/// time when the sequencer was paused
		/// </summary>
		private DateTime sequencePausedTime;


		public List<EventEvent> Events { get; }


		public EventEvent CurrentEvent { get; private set; }

		/// <summary>
		/// Clears the selection on the old event before switching, so no tile stays selected on an
		/// event that is no longer shown.
		/// </summary>
		public void SelectEvent(int selectedIndex)
		{
			CurrentEvent.ClearSelectedTileIndex();
			CurrentEvent = Events[selectedIndex];

			CurrentEvent.DidSetLiveMode();

			LogHelper.SendMsg(string.Format("EventManager event selected: {0}", CurrentEvent.EventName));
		}

		/// <summary>
		/// Write-only. Each set posts kEnableAllTiles with the new state.
		/// </summary>
		private bool TilesEnabled
		{
			set
			{
				LogHelper.SendVerbose("EventManager: tiles " + (value ? "enabled" : "disabled"));

				// send notification
				var notification = new Notification(this, value);
				NotificationCenterManager.Instance.PostNotification(kEnableAllTiles, notification);
			}
		}

		public bool LiveMode
		{
			get { return CurrentEvent.LiveMode; }
			set { CurrentEvent.LiveMode = value; }
		}

		/// <summary>
		/// DorvaNia always gets the DorvaNia limit. An online controller that is not
		/// IsSecondShooter23 gets the lower S-Series limit, and everything else gets the S-Series
		/// Plus limit.
		/// </summary>
		public float EventModeDefaultMaxSpeed
		{
			get
			{
				if (isDorvaNia)
				{
					return kEventModeDefaultMaxSpeedCD;
				}
				else if (Brain.Online && !Brain.IsSecondShooter23)
				{
					return kEventModeDefaultMaxSpeedSS;
				}

				return kEventModeDefaultMaxSpeedSSPlus;
			}
		}

		/// <summary>
		/// Default is <see cref="EventModeDefaultMaxSpeed"/>
		/// but can be overwritten
		/// </summary>
		[UsedImplicitly]
		public float MaxSpeed { get; set; }

		/// <summary>
		/// time to smoothly transition to newly-selected position
		/// </summary>
		[UsedImplicitly]
		public float DampingSeconds { get; set; } = kEventModeDefaultDampingSeconds;

		public bool RefireSelectionWhenStopped { get; set; }

		public int RefireIndex { get; set; }

		[UsedImplicitly]
		public TurntableMotorType TurntableMotorType { get; set; }

		/// <summary>
		/// number of motor steps to rotate 360°
		/// </summary>
		[UsedImplicitly]
		public float TurntableRotationDistance
		{
			get
			{
				return turntableRotationDistance;
			}
			set
			{
				turntableRotationDistance = value;

				LogHelper.SendVerbose($"EventManager: turntableRotationDistance={turntableRotationDistance:F2}");
			}
		}

		/// <summary>
		/// shortcut for licensing manager IsDorvaNia property
		/// </summary>
		private bool IsDorvaNia
		{
			get { return LicenseManager.Manager.IsDorvaNia; }
		}

		/// <summary>
		/// returns the default turntable rotation distance for the high-speed turntable
		/// </summary>
		private float DefaultTurntableRotationDistanceHighSpeed
		{
			get { return !IsDorvaNia ? kTurntableRotationDistanceSSHighSpeed : kTurntableRotationDistanceCDHighSpeed; }
		}

		/// <summary>
		/// returns the default turntable rotation distance for the high-torque turntable
		/// </summary>
		private float DefaultTurntableRotationDistanceHighTorque
		{
			get { return !IsDorvaNia ? kTurntableRotationDistanceSSHighTorque : kTurntableRotationDistanceCDHighTorque; }
		}

		/// <summary>
		/// returns the default turntable rotation distance for the v2 high-torque turntable
		/// </summary>
		private float DefaultTurntableRotationDistanceHighTorqueV2
		{
			get { return kTurntableRotationDistanceSSHighTorqueV2; }
		}

		/// <summary>
		/// Unknown motor types give 0 steps per rotation.
		/// </summary>
		private float DefaultTurntableRotationDistanceFromMotorType(TurntableMotorType motorType)
		{
			switch (motorType)
			{
				case TurntableMotorType.HighSpeed:
					return DefaultTurntableRotationDistanceHighSpeed;
				case TurntableMotorType.HighTorque:
					return DefaultTurntableRotationDistanceHighTorque;
				case TurntableMotorType.HighTorqueV2:
					return DefaultTurntableRotationDistanceHighTorqueV2;
				default:
					return 0;
			}
		}

		public void SetDefaultTurntableRotationDistanceFromMotorType()
		{
			TurntableRotationDistance = DefaultTurntableRotationDistanceFromMotorType(TurntableMotorType);
		}

		public float VideoModeMaxTurntableRotations
		{
			get
			{
				return !IsDorvaNia ? 5.0f : 999;
			}
		}

		/// <summary>
		/// setting for new tiles created in Event Mode
		/// </summary>
		[UsedImplicitly]
		public bool NewTileDefaultTriggerCameraEnabled { get; set; }

		/// <summary>
		/// setting for new tiles created in Event Mode
		/// </summary>
		[UsedImplicitly]
		public bool NewTileDefaultDMXControlEnabled { get; set; }

		/// <summary>
		/// Sets the selected tile. In live mode it executes the tile: a position tile goes to its
		/// stored position and sets DMX, and a move tile loads and plays its move. Outside live
		/// mode, a position tile captures the current position instead.
		/// </summary>
		public void HandleEventTileSelected(int index)
		{
			CurrentEvent.SelectedTileIndex = index;

			if (LiveMode)
			{
				// With no controller online there are no motor-stopped events, so completion is
				// handled immediately.
				if (!Brain.Online)
				{
					// no need to wait for motors if there's no Eclipse connected
					DoOnMotorsStopped();
					return;
				}

				if (selectedTile.PositionMode)
				{
					selectedTile.GotoPosition(CurrentEvent.TransitionTime, DampingSeconds, MaxSpeed);
					SendDMXValues();

					if (!Sequencing)
					{
						photoModeState = PhotoModeState.Idle;
					}
				}
				else
				{
					Brain.MotorControlMode = MotorControlMode.Off;
					currentMove.ReadFromMoveXML(selectedTile.MoveName);
					// The argument tells playback whether to skip moving to the start of the move.
					Brain.HandlePlayButtonPress(!selectedTile.MoveToStartOnLoad);

					RefireSelectionWhenStopped = false;
				}
			}
			else
			{
				if (selectedTile.PositionMode)
				{
					selectedTile.StorePosition();
				}
			}
		}


		/// <summary>
		/// handle successful connection to the DMX controller
		/// </summary>
		private void HandleDMXConnectSuccess()
		{
			LogHelper.SendMsg("DMX connected");

			Brain.OnInfoMessage("DMX connected");

			// zero-out the channels
			for (var i = 0; i < 512; i++)
			{
				DmxController<DMXProUSB>.SetDmxValue(Guid.Empty, i, 1, 0);
			}
		}

		/// <summary>
		/// handle failed connection to the DMX controller
		/// </summary>
		private void HandleDMXConnectFailed()
		{
			Brain.OnErrorMessage("DMX failed to connect");
		}


		/// <summary>
		/// get the DMX controller started
		/// </summary>
		public void StartDMX()
		{
			// Retries the connection once a second. It gives up after 10 failed attempts, or at
			// once when no device is found: the counter is forced past the limit.
			LogHelper.SendVerbose("DMX: starting DMX...");

			var startAttempts = 0;

			var startTimer = new System.Timers.Timer { AutoReset = true, Interval = 1000 };
			startTimer.Elapsed += (sender, args) =>
			{
				startAttempts++;

				try
				{
					LogHelper.SendMsg("DMX: starting DMX controller...");

					var status = DmxController<DMXProUSB>.Start();
					if (status != FT_STATUS.FT_OK)
					{
						LogHelper.SendError(string.Format("DMX: status = {0}", status));
					}

					// no device found; give up
					if (status == FT_STATUS.FT_DEVICE_NOT_FOUND)
					{
						startAttempts = 11;
					}
				}
				catch (Exception ex)
				{
					LogHelper.SendException("DMX: exception starting controller", ex);
				}

				// The timer is stopped on success or when giving up. Until then it keeps firing,
				// because AutoReset is true.
				if (DmxController<DMXProUSB>.Connected)
				{
					HandleDMXConnectSuccess();

					(sender as System.Timers.Timer)?.Stop();
				}
				else if (startAttempts >= 10)
				{
					HandleDMXConnectFailed();

					(sender as System.Timers.Timer)?.Stop();
				}
			};


			LogHelper.SendVerbose("DMX: waiting for connection...");
			startTimer.Start();
		}

		/// <summary>
		/// get the DMX controller stopped
		/// </summary>
		public void StopDMX()
		{
			LogHelper.SendMsg("DMX: stopping DMX...");

			DmxController<DMXProUSB>.Dispose();
		}

		/// <summary>
		/// true if DMX should be controlled
		/// </summary>
		private bool DoDMX
		{
			get
			{
				// This reads the selected tile, so it expects a tile to be selected.
				return (DmxController<DMXProUSB>.Connected && selectedTile.DMXControlEnabled);
			}
		}

		private void SendDMXValues()
		{
			if (DoDMX)
			{
				foreach (var kvp in selectedTile.DMXChannelValues)
				{
					LogHelper.SendMsg(string.Format("DMX: setting channel {0} to {1}...", kvp.Channel, kvp.Value));
					// Tile channels are numbered from 1, and the controller's channels are
					// numbered from 0. Tile channel 1 is written to index 0.
					DmxController<DMXProUSB>.SetDmxValue(new Guid(), kvp.Channel - 1, 1, kvp.Value);
				}
			}
		}

		public void ClearDMXValues()
		{
			// ensure that all DMX channel values are set to zero
			if (DmxController<DMXProUSB>.Connected)
			{
				for (ushort i = 0; i < kDMXMaxChannelCount; i++)
				{
					DmxController<DMXProUSB>.SetDmxValue(new Guid(), i, 1, 0);
				}
			}
		}

		public bool UncalibratedTurntableAxisExists
		{
			get { return (axisList.TurntableAxis != null) && (!axisList.TurntableAxis.Calibrated); }
		}

		public bool CanGoLive
		{
			get
			{
				if (CurrentEvent.PhotoOrVideoModeEnabled && !UncalibratedTurntableAxisExists)
				{
					var message = "When using Photo or Video Mode, an uncalibrated Turntable axis must be available.\n" +
					               "Please make sure that the Axis Type is set to Turntable on your Turntable axis";

					ZaldaTix.DisplayError(message);

					return false;
				}
				else
				{
					return true;
				}
			}
		}

		public bool Sequencing
		{
			get { return sequencing; }
			private set
			{
				if (value)
				{
					LogHelper.SendMsg(LogMsgType.Green, "EventManager: Starting Sequencer");
				}
				else
				{
					LogHelper.SendMsg(LogMsgType.Red, "EventManager: Stopping Sequencer");
				}

				sequencing = value;
			}
		}

		/// <summary>
		/// Every change posts kFocusTile, so the UI follows the sequencer.
		/// </summary>
		private int SequenceIndex
		{
			get { return sequenceIndex; }
			set
			{
				sequenceIndex = value;

				// send notification
				var notification = new Notification(this, sequenceIndex);
				NotificationCenterManager.Instance.PostNotification(kFocusTile, notification);
			}
		}

		/// <summary>
		/// Ignored unless in live mode and not already sequencing. It resets the statistics,
		/// disables the tiles, and keeps the idle timer from firing, then fires tile 0.
		/// </summary>
		public void StartSequencer()
		{
			if (!LiveMode || sequencing)
			{
				return;
			}

			Sequencing = true;

			SequenceIndex = 0;

			photoModeState = PhotoModeState.Idle;

			// reset progress bars for event tiles
			NotificationCenterManager.Instance.PostNotification(kResetPhotoVideoProgress);

			// reset statistics
			SequenceTotalPhotos = CurrentEvent.SequencePhotos;
			SequenceElapsedPhotos = 0;

			SequenceTotalTime = CurrentEvent.SequenceLength;
			SequenceElapsedTime = TimeSpan.Zero;

			// notify metrics elements that they should be updated
			NotificationCenterManager.Instance.PostNotification(kRefreshPhotoVideoProgress);

			TilesEnabled = false;

			Platform.IdleTimerDisabled = true;

			// start toggling event tiles
			HandleEventTileSelected(SequenceIndex);
		}

		/// <summary>
		/// A stop counts as finished only when the sequence ran to the end or the operator chose to
		/// stop at a pause. Only then is the measured time stored as the event's sequence length
		/// and the tiles re-enabled.
		/// </summary>
		private void StopSequencer(bool finished)
		{
			// The backing field is set directly, so the stop is not logged through the Sequencing
			// setter.
			sequencing = false;
			sequenceTimer?.Stop();

			Platform.IdleTimerDisabled = false;

			if (finished)
			{
				var actual = DateTime.Now.Subtract(SequenceStartTime);
				var estimated = CurrentEvent.EstimatedSequenceLength;

				LogHelper.SendVerbose($"EventManager: Estimated={estimated} Actual={actual}");

				CurrentEvent.SequenceLength = actual;

				TilesEnabled = true;
			}

			// clear tile selection
			CurrentEvent.ClearSelectedTileIndex();
			NotificationCenterManager.Instance.PostNotification(kRefreshAllTiles);
		}

		/// <summary>
		/// The stop button is ignored while a move tile is selected.
		/// </summary>
		public void HandleStopButton()
		{
			if ((CurrentEvent.SelectedTile != null) && CurrentEvent.SelectedTile.MoveMode)
			{
				return;
			}

			// prevent tiles from being refreshed when the tile is deselected after stopping
			StopSequencer(false);

			photoModeTimer?.Stop();

			photoModeState = PhotoModeState.Finished;

			// Tiles are re-enabled here only when no axes are moving and this is not DorvaNia.
			// Otherwise, re-enabling waits for the motor-stopped handling.
			if (!Brain.IsDorvaNia && !axisList.AxesInMotion)
			{
				// enable the tiles immediately
				TilesEnabled = true;
			}
		}


		public void HandleMotorsInMotion()
		{
			LogHelper.SendMsg("EventManager: handle MotorsInMotion");

			if (!Sequencing)
			{
				// disable the tiles during the transition
				TilesEnabled = false;
			}
		}

		public ISynchronizeInvoke SynchronizingObject;


		/// <summary>
		/// Creates the 500 ms sequence progress timer once, then resets the start time on every
		/// start. The tick is skipped while the sequence is paused or no tile is selected.
		/// </summary>
		private void StartSequenceTimer()
		{
			if (sequenceTimer == null)
			{
				sequenceTimer = new System.Timers.Timer
				{
					SynchronizingObject = SynchronizingObject,
					AutoReset = true,
					Interval = 500
				};

				sequenceTimer.Elapsed += (sender, args) =>
				{
					if (sequencePaused)
					{
						return;
					}

					// avoid race condition in which the tile is deselected
					if (CurrentEvent.SelectedTileIndex == -1)
					{
						return;
					}

					// calculate elapsed time
					SequenceElapsedTime = DateTime.Now.Subtract(SequenceStartTime);

					// update the progress bar
					NotificationCenterManager.Instance.PostNotification(kRefreshPhotoVideoProgress);
				};
			}

			SequenceTotalTime = CurrentEvent.SequenceLength;

			SequenceStartTime = DateTime.Now;
			sequenceTimer.Start();
		}

		private void PauseSequenceTimer()
		{
			sequencePaused = true;
			sequencePausedTime = DateTime.Now;
		}

		/// <summary>
		/// Shifts the start time forward by the length of the pause, so the elapsed time excludes
		/// it. For example, after a 10 s pause, the elapsed time still reads what it read when the
		/// pause began.
		/// </summary>
		private void ResumeSequenceTimer()
		{
			sequencePaused = false;

			var delta = DateTime.Now.Subtract(sequencePausedTime);

			SequenceStartTime = SequenceStartTime.Add(delta);
		}

		/// <summary>
		/// Starts or re-arms the 500 ms progress timer. The timer is created once, then reused.
		/// </summary>
		private void StartPhotoModeTimer(float turntableMoveDistance)
		{
			if (photoModeTimer == null)
			{
				photoModeTimer = new System.Timers.Timer
				{
					SynchronizingObject = SynchronizingObject,
					AutoReset = true,
					Interval = 500
				};

				photoModeTimer.Elapsed += (sender, args) =>
				{
					if (CurrentEvent.VideoModeEnabled)
					{
						var elapsedTime = DateTime.Now.Subtract(turntableStartTime);
						// Clamping keeps the progress from passing 100 % when the move runs longer
						// than estimated.
						if (elapsedTime > turntableTotalTime)
						{
							elapsedTime = turntableTotalTime;
						}

						var progress = elapsedTime.TotalSeconds / turntableTotalTime.TotalSeconds;
						selectedTile.PhotoVideoProgress = (float)(progress * 100.0);

						// update the progress
						NotificationCenterManager.Instance.PostNotification(kRefreshPhotoVideoProgress);
					}
				};
			}

			if (CurrentEvent.VideoModeEnabled)
			{
				turntableStartTime = DateTime.Now;

				var moveTime = turntableAxis.TimeToMove(turntableMoveDistance, CurrentEvent.VideoModeTurntableSpeed, true);
				turntableTotalTime = TimeSpan.FromSeconds(moveTime);

				LogHelper.SendVerbose($"EventManager: TurntableTotalTime={turntableTotalTime.TotalSeconds:0.00}");
			}

			// start the timer for updating the progress
			photoModeTimer.Start();
		}


		/// <summary>
		/// Step-by-step turntable sequence for Photo and Video Modes.
		/// </summary>
		private void PhotoModeStateMachine()
		{
			LogHelper.SendMsg(LogMsgType.Blue, $"EventManager: PM State = {photoModeState}");

			// The run goes ahead only when UncalibratedTurntableAxisExists is true. Otherwise the
			// run ends immediately as Finished.
			if (!UncalibratedTurntableAxisExists)
			{
				// we must have a valid, calibrated turntable
				photoModeState = PhotoModeState.Finished;
				DoOnMotorsStopped();

				return;
			}

			switch (photoModeState)
			{
				case PhotoModeState.Idle:
					// save the turntable position
					turntableAxis = axisList.TurntableAxis;

					if (turntableAxis == null)
					{
						return;
					}

					turntableStartPosition = turntableAxis.CurrentPos;

					if (CurrentEvent.PhotoModeEnabled)
					{
						// total number of photos
						totalPhotos = selectedTile.PhotoModePhotos;

						// calculate the distance per photo
						turntableDistancePerPhoto = TurntableRotationDistance / (totalPhotos - 1);

						// use the max setup speed
						turntableSpeed = turntableAxis.MaxSetupSpeed;

						// calculate total exposure time
						photoModeExposure = CurrentEvent.PhotoModeExposure.TotalSeconds;

						// no photos taken yet
						photosTaken = 0;

						// update all metrics
						selectedTile.UpdatePhotoProgress(photosTaken, totalPhotos);

						// start photo mode
						photoModeState = PhotoModeState.TakingPicture;

						// delay for a sec before taking the picture
						Global.Perform(TimeSpan.FromSeconds(kDelayBeforePicture), b =>
						{
							Brain.SendTakePicture(0, (float)photoModeExposure);
						});

						// move on the next state after the picture is taken
						Global.Perform(TimeSpan.FromSeconds(kDelayBeforePicture + photoModeExposure + kDelayBeforePicture), b => PhotoModeStateMachine());
					}
					else
					{
						// A zero rotation count means there is nothing for the turntable to do, so
						// the tile completes without opening the shutter.
						if (Global.FEqualZero(selectedTile.VideoModeTurntableRotations))
						{
							// no payload for turntable
							photoModeState = PhotoModeState.Finished;
							DoOnMotorsStopped();

							return;
						}

						// open shutter and focus
						Brain.SendOpenShutterFocus(0);

						// calculate turntable speed and ending position
						turntableSpeed = selectedTile.VideoModeTurntableSpeed;
						// The distance is in motor steps and may span several turns. For example,
						// 2.5 rotations at 1424 steps each gives 3560 steps. The distance is
						// negated when the direction is reversed.
						var turntableMoveDistance = TurntableRotationDistance * selectedTile.VideoModeTurntableRotations;
						var turntableEndPosition = turntableStartPosition + (CurrentEvent.VideoModeReverseDirection ? -turntableMoveDistance : turntableMoveDistance);

						LogHelper.SendMsg(LogMsgType.Blue, string.Format("EventManager: PM Turntable BeginPos={0:F2} MovePos={1:F2}", turntableStartPosition, turntableEndPosition));

						photoModeState = PhotoModeState.MovingTurntable;

						// The last motor values are reset before each new target is sent.
						turntableAxis.ResetLastMotorValues();
						turntableAxis.SetPosSpeed(turntableEndPosition, turntableSpeed);

						// update all metrics
						selectedTile.PhotoVideoProgress = 0.0f;

						// update the photo/video progress
						StartPhotoModeTimer(turntableMoveDistance);
					}

					break;

				case PhotoModeState.TakingPicture:
					if (CurrentEvent.PhotoModeEnabled)
					{
						// increment photos taken
						photosTaken++;
						SequenceElapsedPhotos++;

						// update all metrics
						selectedTile.UpdatePhotoProgress(photosTaken, totalPhotos);
						NotificationCenterManager.Instance.PostNotification(kRefreshPhotoVideoProgress);

						if (photosTaken == totalPhotos)
						{
							LogHelper.SendMsg(LogMsgType.Blue, string.Format("EventManager: PM Turntable EndPos={0:F2}", turntableAxis.CurrentPos));

							photoModeState = PhotoModeState.Finished;
							DoOnMotorsStopped();
						}
						else
						{
							// still more photos to be taken
							photoModeState = PhotoModeState.MovingTurntable;
							// Targets are measured from the saved start position, not from the
							// current position. After the 3rd photo at 178 steps per photo, the
							// target is start + 534.
							var turntableMoveDistance = turntableDistancePerPhoto * photosTaken;
							var turntableEndPosition = turntableStartPosition + (CurrentEvent.VideoModeReverseDirection ? -turntableMoveDistance : turntableMoveDistance);

							turntableAxis.ResetLastMotorValues();
							turntableAxis.SetPosSpeed(turntableEndPosition, turntableSpeed);

							// update the photo/video progress
							StartPhotoModeTimer(0.0f);
						}
					}
					break;

				case PhotoModeState.MovingTurntable:
					// stop the timer, as the turntable has stopped moving
					photoModeTimer.Stop();

					if (CurrentEvent.PhotoModeEnabled)
					{
						// take another picture once the turntable has stopped moving
						photoModeState = PhotoModeState.TakingPicture;
						Brain.SendTakePicture(0, (float)photoModeExposure);

						// move on the next state after the picture is taken
						Global.Perform(TimeSpan.FromSeconds(photoModeExposure + kDelayBeforePicture), b => PhotoModeStateMachine());
					}
					else
					{
						// The soft axis reset is sent only where the controller supports clearing
						// the position on reset.
						if (Brain.ClearPosOnResetAxisSupported)
						{
							turntableAxis.SendResetAxis(ResetAxisKind.Soft);
						}

						// close shutter and focus
						Brain.SendCloseShutterFocus(0);

						LogHelper.SendMsg(LogMsgType.Blue, string.Format("EventManager: PM Turntable End Position={0:F2}", turntableAxis.CurrentPos));
						
						// update all metrics and complete
						selectedTile.PhotoVideoProgress = 100.0f;

						photoModeState = PhotoModeState.Finished;
						DoOnMotorsStopped();
					}
					break;
			}
		}

		/// <summary>
		/// Runs once the motors have settled, or straight away when no controller is online. It
		/// decides what happens next: the photo or video state machine, a camera trigger,
		/// re-enabling the tiles, or scheduling the next tile of the sequence.
		/// </summary>
		private void DoOnMotorsStopped()
		{
			if (!Brain.Online && DoDMX)
			{
				// if no Eclipse is connected, then we set the DMX state
				SendDMXValues();
			}

			// The sequence clock starts only on the first tile, and only before its photo or video
			// run has begun. Later tiles, and later steps of the same tile, come back through here
			// and must not restart it.
			if (sequencing && (sequenceIndex == 0) && (photoModeState == PhotoModeState.Idle))
			{
				LogHelper.SendVerbose("EventManager: Starting sequence timer");

				// start sequence timer
				StartSequenceTimer();
			}

			var delay = 0.0f;

			if (CurrentEvent.PhotoModeEnabled || CurrentEvent.VideoModeEnabled)
			{
				// Idle starts a photo or video run, and MovingTurntable means the turntable has
				// just stopped. Both are handed to the state machine, which schedules its own
				// continuation, so the sequencer step below is skipped here.
				if ((photoModeState == PhotoModeState.Idle) || (photoModeState == PhotoModeState.MovingTurntable))
				{
					// start the photo mode state machine
					PhotoModeStateMachine();

					return;
				}

				if ((photoModeState == PhotoModeState.Finished) && !Sequencing)
				{
					// ensure that tiles are enabled when playback stops
					TilesEnabled = true;
				}
			}
			else if (Brain.Online && selectedTile.TriggerCameraEnabled)
			{
				// give the move a moment to fully complete
				// this prevents blurring in the intended picture, as there's a slight shake after the axes stop moving
				Global.Perform(TimeSpan.FromSeconds(kDelayBeforePicture), canceled =>
				{
					// The shot is skipped if the delay was canceled or the tile was deselected in
					// the meantime.
					if (canceled || (CurrentEvent.SelectedTileIndex == -1))
					{
						return;
					}

					Brain.SendTakePicture(0, 1.0f);

					if (!Sequencing)
					{
						// tiles can be enabled now, allowing events to be triggered manually
						TilesEnabled = true;
					}
					else
					{
						// keep track of photos taken when sequencing
						photosTaken++;
					}
				});

				// When the camera is triggered, the sequencer waits this extra time on top of the
				// event's default delay before moving to the next tile.
				delay = kEventModeRestartMoveDelay;
			}
			else if (!Sequencing)
			{
				// ensure that tiles are enabled when playback stops
				TilesEnabled = true;
			}

			if (Sequencing)
			{
				Global.Perform(TimeSpan.FromSeconds(delay + CurrentEvent.DefaultSequencerDelay), canceled =>
				{
					// The selected tile index is -1 when the sequencer was stopped while this
					// delay ran. In that case the next tile is not started.
					if (canceled || (CurrentEvent.SelectedTileIndex == -1))
					{
						return;
					}

					if (!selectedTile.PauseAfterExecuting)
					{
						// nope, let's move onto the next tile
						ProcessNextTileInSequence();
					}
					else
					{
						// The clock is frozen while the operator is asked whether to continue.
						// This keeps the wait out of the elapsed sequence time.
						PauseSequenceTimer();

						if (QueryContinueOrStopSequence())
						{
							ResumeSequenceTimer();

							ProcessNextTileInSequence();
						}
						else
						{
							StopSequencer(true);
						}
					}
				});
			}
		}

		/// <summary>
		/// Outside live mode, or with no tile selected, the tiles are simply re-enabled.
		/// </summary>
		public void HandleMotorsStopped()
		{
			LogHelper.SendMsg("EventManager: handle MotorsStopped");

			if (!LiveMode)
			{
				// allows user to select events to be associated with tiles
				TilesEnabled = true;

				return;
			}

			if (CurrentEvent.SelectedTileIndex == -1)
			{
				TilesEnabled = true;

				// no move event selected; ignore
				return;
			}

			DoOnMotorsStopped();
		}

		/// <summary>
		/// Advances the sequence by one tile. After the last tile it wraps to 0 when
		/// RepeatContinuously is set, otherwise it stops the sequencer as finished. The photo state
		/// is reset to Idle so that the next tile's photo or video run starts from its beginning.
		/// </summary>
		private void ProcessNextTileInSequence()
		{
			// The last index is TileCount - 1. Any lower index just steps forward by one.
			if (SequenceIndex == (CurrentEvent.TileCount - 1))
			{
				if (CurrentEvent.RepeatContinuously)
				{
					// start sequence from beginning
					SequenceIndex = 0;
				}
				else
				{
					// done with sequencing
					StopSequencer(true);

					return;
				}
			}
			else
			{
				SequenceIndex += 1;
			}

			photoModeState = PhotoModeState.Idle;

			LogHelper.SendMsg(LogMsgType.Blue, $"EventManager: SequenceIndex={SequenceIndex}");

			// execute the next tile in the sequence
			HandleEventTileSelected(SequenceIndex);
		}

		public void SetToDefaults()
		{
			MaxSpeed = EventModeDefaultMaxSpeed;
			DampingSeconds = kEventModeDefaultDampingSeconds;

			// The default motor type is HighSpeed on DorvaNia and HighTorqueV2 otherwise. The
			// rotation distance is then derived from that motor type.
			TurntableMotorType = Brain.IsDorvaNia ? TurntableMotorType.HighSpeed : TurntableMotorType.HighTorqueV2;
			SetDefaultTurntableRotationDistanceFromMotorType();

			NewTileDefaultTriggerCameraEnabled = false;
			NewTileDefaultDMXControlEnabled = false;

			CurrentEvent.SetToDefaults();
		}

		/// <summary>
		/// read all settings from the given XML node
		/// </summary>
		/// <param name="rootNode">node containing the EventMode system</param>
		public void ReadFromXML(XmlNode rootNode)
		{
			// Accepts either a parent that holds an EventMode element or the EventMode element
			// itself.
			var node = rootNode.SelectSingleNode("EventMode") ?? rootNode;

			var motorControlNode = node.SelectSingleNode("MotorControl");
			if (motorControlNode != null)
			{
				MaxSpeed = XMLHelper.ReadXMLFloat(motorControlNode, "MaxSpeed", MaxSpeed);
				// A stored speed is capped at the default maximum for the current hardware. It is
				// never raised.
				if (MaxSpeed > EventModeDefaultMaxSpeed)
				{
					MaxSpeed = EventModeDefaultMaxSpeed;
				}
				DampingSeconds = XMLHelper.ReadXMLFloat(motorControlNode, "DampingSeconds", DampingSeconds);

				var hasHighTorqueMotor = XMLHelper.ReadXMLBool(motorControlNode, "TurntableHasHighTorqueMotor", false);
				// A true legacy high-torque flag wins. Otherwise the numeric motor type is read,
				// and the current type is kept when that value is absent.
				TurntableMotorType = hasHighTorqueMotor ? TurntableMotorType.HighTorque : TurntableMotorType = (TurntableMotorType)XMLHelper.ReadXMLInt(motorControlNode, "TurntableMotorType", (int) TurntableMotorType);

				TurntableRotationDistance = XMLHelper.ReadXMLFloat(motorControlNode, "TurntableRotationDistance", TurntableRotationDistance);
			}

			var newTileDefaultsNode = node.SelectSingleNode("NewTileDefaults");
			if (newTileDefaultsNode != null)
			{
				NewTileDefaultTriggerCameraEnabled = XMLHelper.ReadXMLBool(newTileDefaultsNode, "TriggerCameraEnabled", NewTileDefaultTriggerCameraEnabled);
				NewTileDefaultDMXControlEnabled = XMLHelper.ReadXMLBool(newTileDefaultsNode, "DMXControlEnabled", NewTileDefaultDMXControlEnabled);
			}

			var transitionTime = node.SelectSingleNode("TransitionTime");
			if (transitionTime != null)
			{
				CurrentEvent.MinTransitionTime = XMLHelper.ReadXMLFloat(transitionTime, "MinTransitionTime", CurrentEvent.MinTransitionTime);
				CurrentEvent.MaxTransitionTime = XMLHelper.ReadXMLFloat(transitionTime, "MaxTransitionTime", CurrentEvent.MaxTransitionTime);
				CurrentEvent.TransitionTime = XMLHelper.ReadXMLFloat(transitionTime, "TransitionTime", CurrentEvent.TransitionTime);
			}

			var sequencerNode = node.SelectSingleNode("Sequencer");
			if (sequencerNode != null)
			{
				CurrentEvent.DefaultSequencerDelay = XMLHelper.ReadXMLFloat(sequencerNode, "DefaultDelay", CurrentEvent.DefaultSequencerDelay);
			}

			var positionsNode = node.SelectSingleNode("EventPositions");
			if (positionsNode != null)
			{
				// Positions listed directly under EventMode replace the current event's tiles.
				// Each tile's index is its order in the list.
				CurrentEvent.EventTiles.Clear();

				foreach (XmlNode child in positionsNode.ChildNodes)
				{
					var tile = new EventTile(CurrentEvent, CurrentEvent.TileCount);
					tile.ReadFromXml(child);

					CurrentEvent.EventTiles.Add(tile);
				}
			}

			var eventsNode = node.SelectSingleNode("Events");
			if (eventsNode != null)
			{
				// An Events element replaces the whole event list. The CurrentEvent reference is
				// left as it was.
				Events.Clear();

				foreach (XmlNode child in eventsNode.ChildNodes)
				{
					var evt = new EventEvent();
					evt.ReadFromXML(child);

					Events.Add(evt);
				}
			}
		}

		/// <summary>
		/// write all settings to the given XML node
		/// </summary>
		/// <param name="rootNode">root node</param>
		public void WriteToXML(XmlNode rootNode)
		{
			// get access to the owner document of the given root node
			var doc = rootNode.OwnerDocument;

			// create a parent node
			var parentNode = rootNode.AppendChild(doc.CreateElement("EventMode"));

			// event mode settings
			var motorControlNode = parentNode.AppendChild(doc.CreateElement("MotorControl"));
			motorControlNode.AppendChild(doc.CreateElement("MaxSpeed")).InnerText = MaxSpeed.ToString("F0");
			motorControlNode.AppendChild(doc.CreateElement("DampingSeconds")).InnerText = DampingSeconds.ToString("F2");

			motorControlNode.AppendChild(doc.CreateElement("TurntableMotorType")).InnerText = ((int)TurntableMotorType).ToString();
			motorControlNode.AppendChild(doc.CreateElement("TurntableRotationDistance")).InnerText = TurntableRotationDistance.ToString("F1");


			// write new tile defaults
			var newTileDefaultsNode = parentNode.AppendChild(doc.CreateElement("NewTileDefaults"));
			newTileDefaultsNode.AppendChild(doc.CreateElement("TriggerCameraEnabled")).InnerText = NewTileDefaultTriggerCameraEnabled.ToString();
			newTileDefaultsNode.AppendChild(doc.CreateElement("DMXControlEnabled")).InnerText = NewTileDefaultDMXControlEnabled.ToString();

			// serialize events
			var eventsNode = parentNode.AppendChild(doc.CreateElement("Events"));

			foreach (var evt in Events)
			{
				var eventNode = eventsNode.AppendChild(doc.CreateElement("Event"));

				evt.WriteToXML(eventNode);
			}
		}

		public void FromJson(JObject obj)
		{
			MaxSpeed = Global.DecodeJson(obj, "MaxSpeed", MaxSpeed);
			DampingSeconds = Global.DecodeJson(obj, "DampingSeconds", DampingSeconds);

			TurntableMotorType = (TurntableMotorType)Global.DecodeJson(obj, "TurntableMotorType", (int)TurntableMotorType);
			TurntableRotationDistance = Global.DecodeJson(obj, "TurntableRotationDistance", TurntableRotationDistance);

			NewTileDefaultTriggerCameraEnabled = Global.DecodeJson(obj, "TriggerCameraEnabled", NewTileDefaultTriggerCameraEnabled);
			NewTileDefaultDMXControlEnabled = Global.DecodeJson(obj, "DMXControlEnabled", NewTileDefaultDMXControlEnabled);

			var evtsArray = obj["Events"] as JArray;
			if (evtsArray != null)
			{
				// As in XML, a present Events array replaces all events.
				Events.Clear();

				foreach (JObject jobj in evtsArray)
				{
					var evt = new EventEvent();

					evt.FromJson(jobj);

					Events.Add(evt);
				}
			}
		}

		public JObject ToJson()
		{
			var obj = new JObject();

			obj.Add(new JProperty("MaxSpeed", MaxSpeed));
			obj.Add(new JProperty("DampingSeconds", DampingSeconds));

			obj.Add(new JProperty("TurntableMotorType", (int)TurntableMotorType));
			obj.Add(new JProperty("TurntableRotationDistance", TurntableRotationDistance));

			obj.Add(new JProperty("TriggerCameraEnabled", NewTileDefaultTriggerCameraEnabled));
			obj.Add(new JProperty("DMXControlEnabled", NewTileDefaultDMXControlEnabled));

			var eventsAry = new JArray();

			obj.Add(new JProperty("Events", eventsAry));

			foreach (var evt in Events)
			{
				eventsAry.Add(evt.ToJson());
			}

			return obj;
		}

		/// <summary>
		/// returns the list of event file names
		/// </summary>
		public static List<string> EventFileList
		{
			get
			{
				var fileList = new List<string>();

				foreach (var fileName in Directory.GetFiles(Platform.AppDataPath, "*.keve"))
				{
					fileList.Add(Path.GetFileNameWithoutExtension(fileName));
				}
				return fileList;
			}
		}

		/// <summary>
		/// Appends or increments a numeric suffix in parentheses until no saved event file has that
		/// name. For example, "Show" becomes "Show(0)", then "Show(1)". A name like "Show(x)"
		/// becomes "Show(x)(0)".
		/// </summary>
		public static string UniqueEventName(string eventName)
		{
			var uniqueName = eventName;

			var fileList = EventFileList;

			while (fileList.Contains(uniqueName))
			{
				if (!uniqueName.EndsWith(")"))
				{
					uniqueName = uniqueName + "(0)";
				}
				else
				{
					var startPCount = uniqueName.LastIndexOf("(", StringComparison.Ordinal);
					int num;
					// The number must parse as an int. If it doesn't, the name is treated as
					// having no suffix.
					if (startPCount == -1 || !int.TryParse(uniqueName.Substring(startPCount + 1, uniqueName.Length - startPCount - 2), out num))
					{
						uniqueName = uniqueName + "(0)";
					}
					else
					{
						uniqueName = uniqueName.Remove(startPCount + 1);

						uniqueName = $"{uniqueName}{num + 1})";
					}
				}
			}

			return uniqueName;
		}

		public static string ImportExportText()
		{
			return Strings.kEventImportText;
		}

		public static string EventExportText(string eventName)
		{
			return Strings.kEventExportText.Replace("{filename}", UniqueEventName(eventName));
		}

		/// <summary>
		/// enumeration for Photo and Video Mode states
		/// </summary>
		private enum PhotoModeState
		{
			Idle,
			TakingPicture,
			MovingTurntable,
			Finished
		}
	}
}
