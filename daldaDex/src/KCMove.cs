/*
 * Holds the settings of one camera-motion move (playback mode, loops, start delay, camera roll,
 * flash mark, time-lapse and stop-motion values) and converts them to and from three forms. Those
 * forms are move XML files, binary trajectory blocks exchanged with the device through Network and
 * Brain, and a readable text or markdown dump of the same blocks. Property setters bound incoming
 * values and keep couplings between settings, such as looping turning camera roll off. Several
 * reads depend on order: a file is loaded onto defaults, and the delay mode must be set before the
 * delay interval that it decides how to interpret. Time-lapse values are tied by the formula run
 * time = exposure × photos + delay × (photos − 1), and the Calculate methods solve it for
 * whichever value the user did not set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace daldaDex
{
	/// <summary>
	/// Much of its behaviour reads static state from Brain, Global, AxisList and LicenseManager, so
	/// the same stored value can serialize differently when the connected device's capabilities or
	/// the current playback mode change.
	/// </summary>
	internal class KCMove
	{
		/// <summary>
		/// Upper bound for LiveRunTime: one year.
		/// </summary>
		public static readonly TimeSpan kMaxRunTime = TimeSpan.FromDays(365);
		/// <summary>
		/// Lower bound for DelayByTime and TimeLapseDelay.
		/// </summary>
		public static readonly TimeSpan kMinimumDelay = TimeSpan.FromSeconds(1.0);
		/// <summary>
		/// Shared 24-hour upper bound for delays, exposures, camera roll times and the flash mark
		/// post delay.
		/// </summary>
		public static readonly TimeSpan kMaxExposureOrDelay = TimeSpan.FromHours(24.0);

		/// <summary>
		/// Lower bound for the move photo count and the stop-motion photo count; pre- and post-move
		/// counts use 0 instead.
		/// </summary>
		public const uint kMinPhotos = 1;
		public const uint kMaxPhotos = 30000;
		/// <summary>
		/// Upper bound for the time-lapse run time and for the rounded and total times derived from
		/// it.
		/// </summary>
		public static readonly TimeSpan kMaxTimeLapseRunTime = TimeSpan.FromDays(49.0);

		/// <summary>
		/// One audio sync manager per move; SetToDefault resets it and it is read and written with
		/// the move XML.
		/// </summary>
		public readonly AudioSyncManager AudioSync = new AudioSyncManager();

		/// <summary>
		/// Starts from the same defaults that are applied before every move file load.
		/// </summary>
		public KCMove()
		{
			SetToDefault();
		}

		/// <summary>
		/// Besides resetting this object, this resets the shared AxisList move and clears the
		/// UndoManager history. Calling it therefore affects global state, not only this instance.
		/// ReadFromMoveXML calls it first so that anything absent from the file keeps these values.
		/// </summary>
		public void SetToDefault()
		{
			// Copies the playback mode currently held by Brain rather than choosing a fixed one.
			PlaybackMode = Brain.PlaybackMode;

			LiveRunTime = TimeSpan.FromSeconds(60.0);

			LoopAfterReverse = KCLoopMode.None;
			LoopAfterRapidReverse = KCLoopMode.None;

			LoopsAfterReverse = 1;
			LoopsAfterRapidReverse = 1;

			DelayByTimeEnabled = true;
			DelayByTime = TimeSpan.FromSeconds(2.0);

			DelayToDateEnabled = false;
			// Only takes effect if DelayToDateEnabled is later turned on; otherwise DelayByTime is
			// used.
			DelayToDate = DateTime.Now.AddMinutes(5.0);

			EnableLoadAndGo = true;

			CameraRollEnabled = false;

			FlashMarkEnabled = false;
			FlashMarkPostDelay = TimeSpan.FromSeconds(5.0);

			TimeLapseExposure = TimeSpan.FromSeconds(2.0);
			TimeLapseDelay = TimeSpan.FromSeconds(1.0);	
			// The photo counts are assigned to their fields directly, so these defaults do not
			// pass through the property bounds.
			timeLapseMovePhotos = 100;

			TimeLapseMode = KCTimeLapseMode.Continuous;
			timeLapsePreMovePhotos = 0;
			timeLapsePostMovePhotos = 0;

			timeLapseExternalIntervalometer = false;

			StopMotionExposure = TimeSpan.FromSeconds(2.0);
			stopMotionPhotos = 100;
			StopMotionAutoAdvance = false;

			UseExternalTrigger = 0;
			UsingLANCCable = false;

			Notes = "";

			// Axis keyframes live in the static AxisList, not in this object, so resetting the
			// move goes through it.
			AxisList.ResetMove();

			UndoManager.ClearUndo();
			AudioSync.SetToDefault();
		}
			
		public string MoveName {get; set;}
		public string Notes {get; set;}
		/// <summary>
		/// Saved as PlaybackMode by WritePlaybackNode. Loading a file or a device block writes
		/// Brain.PlaybackMode instead, so this copy only follows Brain when SetToDefault runs.
		/// </summary>
		public KCPlaybackMode PlaybackMode {get; set;}

		/// <summary>
		/// Set from AxisList.RapidReverseDuration each time a playback block is built, and from the
		/// device's value when a playback block is received.
		/// </summary>
		public TimeSpan RapidReverseDuration {get; private set;}

		/// <summary>
		/// Evaluated on every access: 0.1 s when deciseconds are shown, otherwise 1 s. Exposure
		/// bounds and the trajectory exposure calculations therefore follow the current display
		/// setting, not the setting in force when a value was stored.
		/// </summary>
		public static TimeSpan MinimumExposure {get {return TimeSpan.FromSeconds(Global.ShowExposureDeciseconds ? 0.1 : 1.0);}}

		/// <summary>
		/// Run time used for live-motion playback, bounded below by Global.MinimumRunTime and above
		/// by kMaxRunTime.
		/// </summary>
		public TimeSpan LiveRunTime 
		{
			get
			{
				return liveRunTime;
			}
			set
			{
				liveRunTime = Global.ConstrainValue(value, Global.MinimumRunTime, kMaxRunTime);
			}
		}

		private TimeSpan liveRunTime;

		/// <summary>
		/// Loop count used only when the device supports a variable number of loops and the mode is
		/// neither None nor Continuous.
		/// </summary>
		public byte LoopsAfterReverse
		{
			get
			{
				return loopsAfterReverse;
			}
			set
			{
				loopsAfterReverse = value;
			}
		}

		/// <summary>
		/// Same as LoopsAfterReverse, for the loop after the rapid reverse.
		/// </summary>
		public byte LoopsAfterRapidReverse
		{
			get
			{
				return loopsAfterRapidReverse;
			}
			set
			{
				loopsAfterRapidReverse = value;
			}
		}

		/// <summary>
		/// Any looping turns camera roll off. Setting None does not turn it back on.
		/// </summary>
		public KCLoopMode LoopAfterReverse
		{
			get
			{
				return loopAfterReverse;
			}
			set
			{
				loopAfterReverse = value;

				if (value != KCLoopMode.None)
				{
					CameraRollEnabled = false;
				}
			}
		}

		public KCLoopMode LoopAfterRapidReverse
		{
			get
			{
				return loopAfterRapidReverse;
			}
			set
			{
				loopAfterRapidReverse = value;

				if (value != KCLoopMode.None)
				{
					CameraRollEnabled = false;
				}
			}
		}

		/// <summary>
		/// Backing fields. The device-unit properties below write these directly in some branches
		/// to avoid the camera roll side effect.
		/// </summary>
		private KCLoopMode loopAfterReverse;
		private KCLoopMode loopAfterRapidReverse;
		private byte loopsAfterReverse;
		private byte loopsAfterRapidReverse;

		/// <summary>
		/// Wire encoding of the reverse loop setting. Time-lapse playback always sends 0. Devices
		/// without variable loop support get the raw enum value. Otherwise None maps to 0 and
		/// Continuous to 255, and any other mode sends the loop count, for example OneTime with 3
		/// loops goes out as 3.
		/// </summary>
		private byte LoopAfterReverseDevice
		{
			get
			{
				if (Brain.PlaybackIsTimeLapse)
				{
					return 0;
				}

				if (!Brain.VariableNumberOfLoopsSupported)
				{
					return (byte)loopAfterReverse;
				}

				switch (loopAfterReverse)
				{
				case KCLoopMode.None:
					return 0;
				case KCLoopMode.Continuous:
					return 255;
				default:
					return loopsAfterReverse;
				}
			}
			// Decodes the byte sent by the device. With variable loop support, 0 becomes None, 255
			// becomes Continuous, and any other value n becomes OneTime with a loop count of n.
			// Without that support the byte is cast straight to the enum, and the loop count is
			// left as it was.
			set
			{
				if (!Brain.VariableNumberOfLoopsSupported)
				{
					loopAfterReverse = (KCLoopMode)value;
				}
				else
				{
					if (value == 0)
					{
						LoopAfterReverse = KCLoopMode.None;
					}
					else if (value == 255)
					{
						LoopAfterReverse = KCLoopMode.Continuous;
					}
					else
					{
						// The property is set first, which turns camera roll off. The count is
						// then written to the field.
						LoopAfterReverse = KCLoopMode.OneTime;
						loopsAfterReverse = value;
					}
				}
			}
		}

		/// <summary>
		/// Wire encoding of the rapid-reverse loop setting, using the same rules as
		/// LoopAfterReverseDevice: 0 for time-lapse or None, 255 for Continuous, otherwise the loop
		/// count.
		/// </summary>
		private byte LoopAfterRapidReverseDevice
		{
			get
			{
				if (Brain.PlaybackIsTimeLapse)
				{
					return 0;
				}

				if (!Brain.VariableNumberOfLoopsSupported)
				{
					return (byte)loopAfterRapidReverse;
				}

				switch (loopAfterRapidReverse)
				{
				case KCLoopMode.None:
					return 0;
				case KCLoopMode.Continuous:
					return 255;
				default:
					return loopsAfterRapidReverse;					
				}				
			}
			// Decoding mirrors the LoopAfterReverseDevice setter: 0 gives None, 255 gives
			// Continuous, and any other value n gives OneTime with n loops.
			set
			{
				if (!Brain.VariableNumberOfLoopsSupported)
				{
					loopAfterRapidReverse = (KCLoopMode)value;
				}
				else
				{
					if (value == 0)
					{
						LoopAfterRapidReverse = KCLoopMode.None;
					}
					else if (value == 255)
					{
						LoopAfterRapidReverse = KCLoopMode.Continuous;
					}
					else
					{
						LoopAfterRapidReverse = KCLoopMode.OneTime;
						loopsAfterRapidReverse = value;
					}
				}
			}
		}

		/// <summary>
		/// True if either delay flag is set, whatever the delay values are.
		/// </summary>
		public bool DelayEnabled
		{
			get
			{
				return DelayByTimeEnabled || DelayToDateEnabled;
			}
		}

		/// <summary>
		/// Unlike DelayEnabled, this ignores a delay to a date and needs a nonzero duration. For
		/// example, with camera roll enabled and a pre-roll of 0 and no time delay, it is false.
		/// </summary>
		public bool DelayOrCameraPreRollEnabled
		{
			get
			{
				return (DelayByTimeEnabled && DelayByTime != TimeSpan.Zero) || (CameraRollEnabled && CameraRollPreRun != TimeSpan.Zero);
			}
		}

		public bool DelayByTimeEnabled {get; set;}
		public DateTime DelayToDate {get; set;}

		public bool DelayToDateEnabled {get; set;}

		/// <summary>
		/// Bounded between kMinimumDelay (1 s) and kMaxExposureOrDelay (24 h).
		/// </summary>
		public TimeSpan DelayByTime
		{
			get
			{
				return delayByTime;
			}
			set
			{
				delayByTime = Global.ConstrainValue(value, kMinimumDelay, kMaxExposureOrDelay);
			}
		}

		private TimeSpan delayByTime;

		/// <summary>
		/// If both flags are somehow set, ByTime wins. Setting a mode makes the flags exclusive,
		/// and NoDelay clears both.
		/// </summary>
		private KCDelayMode DelayMode
		{
			get
			{
				if (DelayByTimeEnabled)
				{
					return KCDelayMode.ByTime;
				}
				else if (DelayToDateEnabled)
				{
					return KCDelayMode.ToDate;
				}
				else
				{
					return KCDelayMode.NoDelay;
				}
			}
			set
			{
				DelayByTimeEnabled = value == KCDelayMode.ByTime;
				DelayToDateEnabled = value == KCDelayMode.ToDate;
			}
		}

		/// <summary>
		/// The meaning of the value depends on the mode. ByTime gives whole seconds of delay,
		/// truncated, so 2.5 s goes out as 2. ToDate gives the target time as seconds since
		/// Global.UnixTimeEpoch in UTC. NoDelay gives 0.
		/// </summary>
		private uint DelayInterval 
		{
			get
			{
				if (DelayByTimeEnabled)
				{			
					return (uint)DelayByTime.TotalSeconds;
				}
				else if (DelayToDateEnabled)
				{
					DateTime utcTime = DelayToDate.ToUniversalTime();
					return (uint)utcTime.Subtract(Global.UnixTimeEpoch).TotalSeconds;
				}
				else
				{
					return 0;
				}
			}
			// Interprets the value using the flags that are set at call time, so DelayMode must be
			// assigned first. With neither flag set the value is ignored.
			set
			{
				if (DelayByTimeEnabled)
				{
					#pragma warning disable 
					// Bug fix: One User couldn't play back any moves.  The corruption said the 
					// delay was enabled, and he previously had been using delay to date (and thus
					// saved off a Unix timestamp into the move file) but neighter DelayToDateEnabled
					// nor DelayByTimeEnabled were true.  Thus the delay here was set to 0, a negative
					// value, which turned into 4 billion when it was uint-cast onto the wire.
					//
					// The shooter would reject the whole trajectory on a delay over 24 hours, which was why
					// he couldn't even do moves to the right of the 24 hour line.
					//
					// The first line attempts to detect out-of-range "By time" enabled flags, so delays of
					// the right length cause us to fix the delay to 2 seconds.
					//
					// If the "by time" flag wasn't enabled, but the value of the delay is a timestamp,
					// it fixes that in the next block.
					if (value > 1*60*60*24) { value = 2; }
						
					// The value still passes through the DelayByTime bounds, so a received 0 is
					// raised to the 1 s minimum.
					DelayByTime = TimeSpan.FromSeconds(value);
				}
				else if (DelayToDateEnabled)
				{
					// Converts the Unix-seconds value back to local time.
					var utcTime = Global.UnixTimeEpoch.AddSeconds(value);
					DelayToDate = utcTime.ToLocalTime();
					// Keeps the target between one minute and one year from now. For example, a
					// timestamp that is already in the past becomes one minute from now.
					if (DelayToDate < DateTime.Now.AddMinutes(1.0) || DelayToDate > DateTime.Now.AddYears(1))
					{
						DelayToDate = DateTime.Now.AddMinutes(1.0);
					}
					#pragma warning restore
				}
			}
		}

		/// <summary>
		/// Turning load-and-go off also turns off camera roll and flash mark. Turning it on
		/// restores neither.
		/// </summary>
		public bool EnableLoadAndGo 
		{
			get
			{
				return enableLoadAndGo;
			}
			set
			{
				enableLoadAndGo = value;

				if (!value)
				{
					CameraRollEnabled = false;
					FlashMarkEnabled = false;
				}
			}
		}

		private bool enableLoadAndGo;

		public bool CameraRollEnabled {get; set;}

		/// <summary>
		/// Bounded between 0 and 24 hours; 0 means no pre-roll for DelayOrCameraPreRollEnabled.
		/// </summary>
		public TimeSpan CameraRollPreRun
		{
			get
			{
				return cameraRollPreRun;
			}
			set
			{
				cameraRollPreRun = Global.ConstrainValue(value, TimeSpan.Zero, kMaxExposureOrDelay);
			}
		}

		/// <summary>
		/// Bounded between 0 and 24 hours.
		/// </summary>
		public TimeSpan CameraRollPostRun
		{
			get
			{
				return cameraRollPostRun;
			}
			set
			{
				cameraRollPostRun = Global.ConstrainValue(value, TimeSpan.Zero, kMaxExposureOrDelay);
			}
		}

		private TimeSpan cameraRollPreRun;
		private TimeSpan cameraRollPostRun;

		public bool FlashMarkEnabled {get; set;}
		public KCFlashMarkType FlashMarkType {get; set;}

		/// <summary>
		/// Bounded between 100 ms and 24 hours.
		/// </summary>
		public TimeSpan FlashMarkPostDelay
		{
			get
			{
				return flashMarkPostDelay;
			}
			set
			{
				flashMarkPostDelay = Global.ConstrainValue(value, TimeSpan.FromMilliseconds(100.0), kMaxExposureOrDelay);
			}
		}

		private TimeSpan flashMarkPostDelay;

		/// <summary>
		/// Sent to the device and saved to file only when Brain reports external trigger support; a
		/// received block without it resets this to 0.
		/// </summary>
		public byte UseExternalTrigger {get; set;}

		public bool UsingLANCCable {get; set;}

		/// <summary>
		/// Reads as zero while an external intervalometer is active, because the device then
		/// decides the timing.
		/// </summary>
		public TimeSpan TimeLapseRunTime
		{
			get
			{
				if (TimeLapseExternalIntervalometer)
				{
					return TimeSpan.Zero;
				}
				else
				{
					return timeLapseRunTime;
				}
			}
			set
			{
				// A zero run time is the saved form of the external intervalometer mode, so
				// storing one turns the flag on. The stored value is then raised to
				// Global.MinimumRunTime. WriteTimeLapseNode writes zero in that mode, which gives
				// the round trip.
				if (value == TimeSpan.Zero)
				{
					TimeLapseExternalIntervalometer = true;
				}

				timeLapseRunTime = Global.ConstrainValue(value, Global.MinimumRunTime, kMaxTimeLapseRunTime);
			}
		}

		private TimeSpan timeLapseRunTime;

		/// <summary>
		/// Delay sent to the device. In interval mode (a developer switch), the delay is shortened
		/// by however much the exposure sits below the current minimum. For example, 0.5 s stored
		/// while deciseconds were shown, then a 1 s minimum and a 3 s delay, gives 3 − (1 − 0.5) =
		/// 2.5 s. Otherwise an external intervalometer sends a fixed 1 s.
		/// </summary>
		private TimeSpan TimeLapseDelayForTrajectoryData
		{
			get
			{
				if (Global.DeveloperHelper.UseIntervalForTimeLapse)
				{
					if (timeLapseExposure >= MinimumExposure)
					{
						return timeLapseDelay;
					}
					else
					{
						return timeLapseDelay - (MinimumExposure - timeLapseExposure);
					}
				}
				else
				{
					if (TimeLapseExternalIntervalometer)
					{
						return TimeSpan.FromSeconds(1.0);
					}
					else
					{
						return timeLapseDelay;
					}
				}
			}
		}

		public TimeSpan TimeLapseDelay 
		{
			get
			{
				return timeLapseDelay;
			}
			set
			{
				timeLapseDelay = Global.ConstrainValue(value, kMinimumDelay, kMaxExposureOrDelay);
			}
		}

		private TimeSpan timeLapseDelay;

		/// <summary>
		/// Exposure sent to the device: a fixed 1 s with an external intervalometer, otherwise the
		/// stored exposure raised to the current MinimumExposure.
		/// </summary>
		private TimeSpan TimeLapseExposureForTrajectoryData
		{
			get
			{
				if (TimeLapseExternalIntervalometer)
				{
					return TimeSpan.FromSeconds(1.0);
				}
				else
				{
					if (timeLapseExposure >= MinimumExposure)
					{
						return timeLapseExposure;
					}
					else
					{
						return MinimumExposure;
					}
				}
			}
		}

		/// <summary>
		/// Bounded between the current MinimumExposure and 24 hours.
		/// </summary>
		public TimeSpan TimeLapseExposure 
		{
			get
			{
				return timeLapseExposure;
			}
			set
			{
				timeLapseExposure = Global.ConstrainValue(value, MinimumExposure, kMaxExposureOrDelay);
			}
		}

		private TimeSpan timeLapseExposure;

		/// <summary>
		/// Bounded between kMinPhotos and kMaxPhotos. The Calculate methods write the field
		/// directly instead.
		/// </summary>
		public uint TimeLapseMovePhotos
		{
			get
			{
				return timeLapseMovePhotos;
			}
			set
			{
				timeLapseMovePhotos = Global.ConstrainValue(value, kMinPhotos, kMaxPhotos);
			}
		}

		/// <summary>
		/// Used only on the wire and in the text dump. Writing through it still goes through the
		/// TimeLapseMovePhotos bounds.
		/// </summary>
		private uint TimeLapseMovePhotosDevice
		{
			get
			{
				#pragma warning disable
				var photos = TimeLapseMovePhotos;
				// DorvaNia with an external intervalometer counts one extra photo locally
				// compared with the device; the setter adds back the one the getter removes.
				var extra = LicenseManager.Manager.IsDorvaNia && TimeLapseExternalIntervalometer ? 1 : 0;
				return (uint)(photos - extra);
				#pragma warning restore
			}
			set
			{
				#pragma warning disable
				var photos = value;
				var extra = LicenseManager.Manager.IsDorvaNia && TimeLapseExternalIntervalometer ? 1 : 0;
				TimeLapseMovePhotos = (uint)(photos + extra);
				#pragma warning restore
			}
		}

		private uint timeLapseMovePhotos;

		/// <summary>
		/// Photos taken before the move starts; bounded between 0 and kMaxPhotos, and zeroed when
		/// an external intervalometer is turned on.
		/// </summary>
		public uint TimeLapsePreMovePhotos
		{
			get
			{
				return timeLapsePreMovePhotos;
			}
			set
			{
				timeLapsePreMovePhotos = Global.ConstrainValue(value, 0, kMaxPhotos);
			}
		}

		private uint timeLapsePreMovePhotos;

		/// <summary>
		/// Photos taken after the move ends; bounded between 0 and kMaxPhotos, and zeroed when an
		/// external intervalometer is turned on.
		/// </summary>
		public uint TimeLapsePostMovePhotos
		{
			get
			{
				return timeLapsePostMovePhotos;
			}
			set
			{
				timeLapsePostMovePhotos = Global.ConstrainValue(value, 0, kMaxPhotos);
			}
		}

		private uint timeLapsePostMovePhotos;

		/// <summary>
		/// A stored true reads as false on a device that does not support external intervalometers,
		/// so the raw flag survives a connection to such a device.
		/// </summary>
		public bool TimeLapseExternalIntervalometer 
		{
			get
			{
				return Brain.TimeLapseExternalIntervalometerSupported && timeLapseExternalIntervalometer;
			}
			// The raw flag is always stored. Side effects run only when the device supports the
			// feature.
			set
			{
				timeLapseExternalIntervalometer = value;

				if (Brain.TimeLapseExternalIntervalometerSupported)
				{
					if (timeLapseExternalIntervalometer)
					{
						// With an external intervalometer, the device timing excludes pre- and
						// post-move photos, so they are zeroed and load-and-go is forced on. The
						// fields are written directly, bypassing those setters.
						enableLoadAndGo = true;
						timeLapsePreMovePhotos = 0;
						timeLapsePostMovePhotos = 0;
					}

					// Make sure things get redrawn properly (e.g. in ShootingTabControl.RedrawGUI routine)
					NotificationCenterManager.Instance.PostNotification("SettingsChanged");
				}
			}
		}

		private bool timeLapseExternalIntervalometer;

		public byte TimeLapseExtIntInputAddr {get; set;}

		/// <summary>
		/// Changing the mode while time-lapse playback is active also switches Brain.PlaybackMode
		/// between TimeLapseContinuous and TimeLapseMove.
		/// </summary>
		public KCTimeLapseMode TimeLapseMode
		{
			get
			{
				return timeLapseMode;
			}
			set
			{
				// An unchanged value returns early, so setting the same mode never touches
				// Brain.PlaybackMode.
				if (value == timeLapseMode)
				{
					return;
				}

				timeLapseMode = value;

				if (Brain.PlaybackIsTimeLapse)
				{
					Brain.PlaybackMode = timeLapseMode == KCTimeLapseMode.Continuous ? KCPlaybackMode.TimeLapseContinuous : KCPlaybackMode.TimeLapseMove;
				}
			}
		}

		private KCTimeLapseMode timeLapseMode;

		/// <summary>
		/// Run time computed with the delay rounded to whole seconds; only
		/// CalculateTimeLapseRunTimeRounded sets it.
		/// </summary>
		public TimeSpan TimeLapseRunTimeRounded 
		{
			get
			{
				return timeLapseRunTimeRounded;
			}
			private set
			{
				timeLapseRunTimeRounded = Global.ConstrainValue(value, Global.MinimumRunTime, kMaxTimeLapseRunTime);
			}
		}

		private TimeSpan timeLapseRunTimeRounded;

		/// <summary>
		/// Time covering pre-move, move and post-move photos; only CalculateTimeLapseTotalTime sets
		/// it.
		/// </summary>
		public TimeSpan TimeLapseTotalTime
		{
			get
			{
				return timeLapseTotalTime;
			}
			private set
			{
				timeLapseTotalTime = Global.ConstrainValue(value, Global.MinimumRunTime, kMaxTimeLapseRunTime);
			}
		}

		private TimeSpan timeLapseTotalTime;

		/// <summary>
		/// The total time with the delay rounded to whole seconds. ValidTotalRunTime compares it
		/// with TimeLapseTotalTime.
		/// </summary>
		public TimeSpan TimeLapseTotalTimeRounded
		{
			get
			{
				return timeLapseTotalTimeRounded;
			}
			private set
			{
				timeLapseTotalTimeRounded = Global.ConstrainValue(value, Global.MinimumRunTime, kMaxTimeLapseRunTime);
			}
		}

		private TimeSpan timeLapseTotalTimeRounded;

		/// <summary>
		/// Sum of the move, pre-move and post-move counts, each at most kMaxPhotos through its
		/// setter.
		/// </summary>
		public uint TimeLapseTotalPhotos
		{
			get
			{
				return timeLapseMovePhotos + timeLapsePreMovePhotos + timeLapsePostMovePhotos;
			}
		}

		// ClipLength is the equivalent of TimeLapseRunTime if the file were played back at Global.FrameRate.
		public TimeSpan ClipLength {get; set;}

		/// <summary>
		/// Run time = exposure × N + delay × (N − 1). For example, 2 s exposure, 1 s delay and 100
		/// photos gives 200 + 99 = 299 s. Assigning through TimeLapseRunTime applies its bounds,
		/// and the rounded value is refreshed afterwards.
		/// </summary>
		public void CalculateTimeLapseRunTime()
		{
			uint moveTimePhotos = timeLapseMovePhotos;
			double timeLapseDelaySeconds = timeLapseDelay.TotalSeconds;

			TimeLapseRunTime = TimeSpan.FromSeconds(timeLapseExposure.TotalSeconds * moveTimePhotos + (timeLapseDelaySeconds * (moveTimePhotos - 1)));

			CalculateTimeLapseRunTimeRounded();
		}

		/// <summary>
		/// Same formula with the delay rounded to whole seconds. A 1.4 s delay counts as 1 s, so
		/// 100 photos of 2 s give 299 s rounded against 338.6 s exact.
		/// </summary>
		private void CalculateTimeLapseRunTimeRounded()
		{
			uint moveTimePhotos = timeLapseMovePhotos;
			double timeLapseDelaySeconds = Math.Round(timeLapseDelay.TotalSeconds);

			TimeLapseRunTimeRounded = TimeSpan.FromSeconds(timeLapseExposure.TotalSeconds * moveTimePhotos + (timeLapseDelaySeconds * (moveTimePhotos - 1)));
		}

		/// <summary>
		/// Uses all photos including pre- and post-move. For example, 10 + 100 + 10 = 120 photos at
		/// 2 s exposure and 1 s delay gives 240 + 119 = 359 s. The rounded total rounds the delay
		/// first.
		/// </summary>
		public void CalculateTimeLapseTotalTime()
		{
			uint totalTimePhotos = TimeLapseTotalPhotos;
			double timeLapseDelaySeconds = timeLapseDelay.TotalSeconds;
			TimeLapseTotalTime = TimeSpan.FromSeconds(timeLapseExposure.TotalSeconds * totalTimePhotos + (timeLapseDelaySeconds * (totalTimePhotos - 1)));
			TimeLapseTotalTimeRounded = TimeSpan.FromSeconds(timeLapseExposure.TotalSeconds * totalTimePhotos + Math.Round(timeLapseDelaySeconds) * (totalTimePhotos - 1));
		}

		/// <summary>
		/// Run after any change to delay, exposure or photo counts, so that all four derived times
		/// agree. Both XML load and device blocks call it.
		/// </summary>
		public void CalculateTimeLapseTimes()
		{
			CalculateTimeLapseRunTime();
			CalculateTimeLapseTotalTime();
		}

		/// <summary>
		/// Inverse of the run-time formula for N, truncated: (delay + run) / (delay + exposure).
		/// For example, (1 + 299) / (1 + 2) = 100. It reads the stored run time, not the getter, so
		/// the external intervalometer zero is not used here.
		/// </summary>
		public void CalculateTimeLapsePhotos()
		{
			double timeLapseDelaySeconds = timeLapseDelay.TotalSeconds;
			timeLapseMovePhotos = (uint)((timeLapseDelaySeconds + timeLapseRunTime.TotalSeconds) / (timeLapseDelaySeconds + timeLapseExposure.TotalSeconds));

			CalculateTimeLapseRunTimeRounded();
		}

		/// <summary>
		/// Inverse of the run-time formula for the delay. For example, run 299 s, 100 photos and 2
		/// s exposure gives (299 − 200) / 99 = 1 s.
		/// </summary>
		public void CalculateTimeLapseDelay()
		{
			uint moveTimePhotos = timeLapseMovePhotos;
			// Solves the run-time formula for delay; with one photo there is no gap, so the delay
			// is kept, and the result goes through the TimeLapseDelay clamp.
			if (moveTimePhotos > 1)
			{
				TimeLapseDelay = TimeSpan.FromSeconds((timeLapseRunTime.TotalSeconds - (moveTimePhotos * timeLapseExposure.TotalSeconds)) / (moveTimePhotos - 1));
			}
			CalculateTimeLapseRunTimeRounded();
		}

		/// <summary>
		/// Valid when the delay is at least 1 s and within 0.1 s of a whole second. For example,
		/// 2.05 s passes and 2.3 s fails.
		/// </summary>
		public bool ValidDelay()
		{
			double timeLapseDelaySeconds = TimeLapseDelay.TotalSeconds;
			return timeLapseDelaySeconds >= 1 && Math.Abs(Math.Round(timeLapseDelaySeconds) - timeLapseDelaySeconds) < 0.1;
		}

		/// <summary>
		/// True when rounding the delay changes the total time by less than 0.1 s. This is needed
		/// because the per-gap rounding error is multiplied by the number of gaps.
		/// </summary>
		public bool ValidTotalRunTime()
		{
			return Math.Abs(TimeLapseTotalTime.TotalSeconds - TimeLapseTotalTimeRounded.TotalSeconds) < 0.1;
		}

		/// <summary>
		/// Same inverse as CalculateTimeLapsePhotos but rounded to nearest rather than truncated,
		/// and taking its inputs as arguments instead of reading fields.
		/// </summary>
		public float PhotosFromTime(double elapsed, double delay, double exposure)
		{
			return (float)Math.Round((delay + elapsed) / (delay + exposure));
		}

		/// <summary>
		/// The zero case returns before the formula, where photos − 1 on an unsigned count would
		/// wrap around.
		/// </summary>
		public TimeSpan TimeFromPhotos(uint photos, double delay, double exposure)
		{
			if (photos == 0)
			{
				return TimeSpan.Zero;
			}
			else
			{
				return TimeSpan.FromSeconds((exposure * photos) + (delay * (photos - 1)));
			}
		}
			
		/// <summary>
		/// Clip length of the move photos played at Global.FrameRate. For example, 100 photos at 25
		/// gives 4 s.
		/// </summary>
		public TimeSpan ClipLengthFromPhotos()
		{
			return TimeSpan.FromSeconds(timeLapseMovePhotos / Global.FrameRate);
		}

		/// <summary>
		/// Photo count for ClipLength at Global.FrameRate, rounded. For example, 4 s at 25 gives
		/// 100.
		/// </summary>
		public uint PhotosFromClipLength()
		{
			return (uint)Math.Round(ClipLength.TotalSeconds * Global.FrameRate);
		}

		public bool StopMotionAutoAdvance {get; set;}
		public ushort StopMotionCurrentFrame {get; set;}

		/// <summary>
		/// Bounded between the current MinimumExposure and 24 hours.
		/// </summary>
		public TimeSpan StopMotionExposure
		{
			get
			{
				return stopMotionExposure;
			}
			set
			{
				stopMotionExposure = Global.ConstrainValue(value, MinimumExposure, kMaxExposureOrDelay);
			}
		}

		private TimeSpan stopMotionExposure;

		/// <summary>
		/// Bounded between kMinPhotos and kMaxPhotos.
		/// </summary>
		public uint StopMotionPhotos
		{
			get
			{
				return stopMotionPhotos;
			}
			set
			{
				stopMotionPhotos = Global.ConstrainValue(value, kMinPhotos, kMaxPhotos);
			}
		}

		public uint stopMotionPhotos;

		/// <summary>
		/// Every read passes the current value as its default, so an element missing from the file
		/// leaves the setting as it was.
		/// </summary>
		private void ReadPlaybackNode(XmlNode rootNode)
		{
			XmlNode playbackNode = rootNode.SelectSingleNode("Playback");

			if (playbackNode != null)
			{
				// The older element name is read first and the newer one second. When both are
				// present the newer wins, and the older is used only when the newer is absent. The
				// same pattern repeats below.
				KCPlaybackMode newPlaybackMode = (KCPlaybackMode)XMLHelper.ReadXMLInt(playbackNode, "PlayMode", (int)PlaybackMode);
				newPlaybackMode = (KCPlaybackMode)XMLHelper.ReadXMLInt(playbackNode, "PlaybackMode", (int)newPlaybackMode);

				// Out-of-range modes are logged and replaced with LiveMotion.
				if (newPlaybackMode > KCPlaybackMode.Max)
				{
					LogHelper.SendError("KCMove.ReadPlaybackNode: invalid playbackMode");
					newPlaybackMode = KCPlaybackMode.LiveMotion;
				}

				// The mode goes to Brain, not to this object's PlaybackMode property.
				Brain.PlaybackMode = newPlaybackMode;

				// Keep 2.x compatibility:
				LiveRunTime = XMLHelper.ReadXMLTimeSpan(playbackNode, "Duration", LiveRunTime);
				LiveRunTime = XMLHelper.ReadXMLTimeSpan(playbackNode, "MoveTime", LiveRunTime);

				// Keep 3.x compatibility:
				LoopAfterReverse = (KCLoopMode)XMLHelper.ReadXMLInt(playbackNode, "LoopReverse", (int)LoopAfterReverse);
				LoopAfterReverse = (KCLoopMode)XMLHelper.ReadXMLInt(playbackNode, "LoopAfterReverse", (int)LoopAfterReverse);

				LoopAfterRapidReverse = (KCLoopMode)XMLHelper.ReadXMLInt(playbackNode, "LoopRun", (int)LoopAfterRapidReverse);
				LoopAfterRapidReverse = (KCLoopMode)XMLHelper.ReadXMLInt(playbackNode, "LoopAfterRapidReverse", (int)LoopAfterRapidReverse);

				// Counts are truncated to a byte, matching their one-byte wire form.
				LoopsAfterReverse = (byte)XMLHelper.ReadXMLInt(playbackNode, "LoopsAfterReverse", LoopsAfterReverse);
				LoopsAfterRapidReverse = (byte)XMLHelper.ReadXMLInt(playbackNode, "LoopsAfterRapidReverse", LoopsAfterRapidReverse);

				// This used to be optional, but I'm pretty sure it was always true or the whole system had weird.
				EnableLoadAndGo = true;

				UseExternalTrigger = (byte)XMLHelper.ReadXMLInt(playbackNode, "UseExternalTrigger", UseExternalTrigger);
			}						
		}

		/// <summary>
		/// Reads the delay, camera roll and flash mark sections, each only if its element exists.
		/// </summary>
		private void ReadDelayNode(XmlNode rootNode)
		{
			XmlNode delayNode = rootNode.SelectSingleNode("Delay");

			if (delayNode != null)
			{
				// Mode must be set before Seconds, because the DelayInterval setter decides from
				// the current flags whether the number is a duration or a timestamp. The default
				// of 2 applies only in ByTime mode.
				DelayMode = (KCDelayMode)XMLHelper.ReadXMLInt(delayNode, "Mode", (int)DelayMode);
				DelayInterval = XMLHelper.ReadXMLUInt32(delayNode, "Seconds", (uint)(DelayMode == KCDelayMode.ByTime ? 2 : 0));
			}

			XmlNode rollNode = rootNode.SelectSingleNode("CameraRoll");

			if (rollNode != null)
			{
				// Read after the playback loop settings, whose setters may have turned camera roll
				// off, so the value saved in the file wins.
				CameraRollEnabled = XMLHelper.ReadXMLBool(rollNode, "Enabled", CameraRollEnabled);
				CameraRollPreRun = XMLHelper.ReadXMLTimeSpan(rollNode, "PreRollDelay", CameraRollPreRun);
				CameraRollPostRun = XMLHelper.ReadXMLTimeSpan(rollNode, "PostRollDelay", CameraRollPostRun);
				UsingLANCCable = XMLHelper.ReadXMLBool(rollNode, "UsingLANCCable", UsingLANCCable);
			}

			XmlNode flashNode = rootNode.SelectSingleNode("FlashMark");

			if (flashNode != null)
			{
				FlashMarkEnabled = XMLHelper.ReadXMLBool(flashNode, "Enabled", FlashMarkEnabled);
				FlashMarkType = (KCFlashMarkType)XMLHelper.ReadXMLInt(flashNode, "Type", (int)FlashMarkType);
				FlashMarkPostDelay = XMLHelper.ReadXMLTimeSpan(flashNode, "PostDelay", FlashMarkPostDelay);
			}
		}

		/// <summary>
		/// Reads the time-lapse section if present; the run time is read first so a saved zero can
		/// turn on the external intervalometer flag.
		/// </summary>
		private void ReadTimeLapseNode(XmlNode rootNode)
		{
			XmlNode timeLapseNode = rootNode.SelectSingleNode("TimeLapse");

			if (timeLapseNode != null)
			{
				// Keep 2.x compatibility:
				TimeLapseRunTime = XMLHelper.ReadXMLTimeSpan(timeLapseNode, "RunTime", TimeLapseRunTime);
				TimeLapseRunTime = XMLHelper.ReadXMLTimeSpan(timeLapseNode, "MoveTime", TimeLapseRunTime);

				TimeLapseDelay = XMLHelper.ReadXMLTimeSpan(timeLapseNode, "Delay", TimeLapseDelay);
				TimeLapseExposure = XMLHelper.ReadXMLTimeSpan(timeLapseNode, "Exposure", TimeLapseExposure);

				// Keep 2.x compatibility:
				TimeLapseMovePhotos = XMLHelper.ReadXMLUInt32(timeLapseNode, "Photos", TimeLapseMovePhotos);
				TimeLapseMovePhotos = XMLHelper.ReadXMLUInt32(timeLapseNode, "MovePhotos", TimeLapseMovePhotos);

				TimeLapsePreMovePhotos = XMLHelper.ReadXMLUInt32(timeLapseNode, "PreMovePhotos", TimeLapsePreMovePhotos);
				TimeLapsePostMovePhotos = XMLHelper.ReadXMLUInt32(timeLapseNode, "PostMovePhotos", TimeLapsePostMovePhotos);
				TimeLapseMode = (KCTimeLapseMode)XMLHelper.ReadXMLInt(timeLapseNode, "TimeLapseMode", (int)TimeLapseMode);

				// Keep 2.x compatibility:
				timeLapseExternalIntervalometer = XMLHelper.ReadXMLBool(timeLapseNode, "TimeLapseExternalIntervalometer", timeLapseExternalIntervalometer);
				// The flag fields are written directly, bypassing the setter, so no notification
				// is posted and pre- and post-move photos are not zeroed here.
				timeLapseExternalIntervalometer = XMLHelper.ReadXMLBool(timeLapseNode, "ExternalIntervalometer", timeLapseExternalIntervalometer);

				TimeLapseExtIntInputAddr = (byte)XMLHelper.ReadXMLInt(timeLapseNode, "ExtIntInputAddr", TimeLapseExtIntInputAddr);

				// LS displays MoveTime, so make sure to update it after setting values above.
				CalculateTimeLapseTimes();
			}
		}

		/// <summary>
		/// Reads the stop-motion section if present; missing elements keep current values.
		/// </summary>
		private void ReadStopMotionNode(XmlNode rootNode)
		{
			XmlNode stopMotionNode = rootNode.SelectSingleNode("StopMotion");

			if (stopMotionNode != null)
			{
				StopMotionExposure = XMLHelper.ReadXMLTimeSpan(stopMotionNode, "Exposure", stopMotionExposure);
				stopMotionPhotos = XMLHelper.ReadXMLUInt32(stopMotionNode, "Photos", stopMotionPhotos);

				StopMotionAutoAdvance = XMLHelper.ReadXMLBool(stopMotionNode, "AutoAdvance", StopMotionAutoAdvance);
			}
		}

		/// <summary>
		/// Loads the settings kept in the app file. Unlike a move file load, it does not reset to
		/// defaults or read the move name. Notes come from the GUI element, and the axes read both
		/// the app and move forms.
		/// </summary>
		public void ReadFromAppXML(XmlNode rootNode)
		{
			LogHelper.SendFmtMsg(LogMsgType.Violet, "KCMove: Reading move from app.kslx");

			ReadPlaybackNode(rootNode);
			ReadDelayNode(rootNode);
			ReadTimeLapseNode(rootNode);
			ReadStopMotionNode(rootNode);

			XmlNode guiNode = rootNode.SelectSingleNode("GUI");

			if (guiNode != null)
			{
				// Keep 2.x compatibility:
				Notes = XMLHelper.ReadXMLString(guiNode, "Notes", "");
			}

			AxisList.ReadFromAppXML(rootNode);
			AxisList.ReadFromMoveXML(rootNode);
		}
		   
		/// <summary>
		/// An unreadable or missing file returns before SetToDefault, so the current move stays
		/// loaded.
		/// </summary>
		public void ReadFromMoveXML(string moveName)
		{
			string fileName = MoveManager.FileNameFromMoveName(moveName);

			LogHelper.SendFmtMsg(LogMsgType.Violet, "KCMove.ReadFromMoveXML: '{0}'", Path.GetFileName(fileName));		

			XmlNode rootNode = XMLHelper.OpenXMLDoc(fileName);

			if (rootNode != null)
			{
				// Defaults are applied only after the file opened, so fields absent from the file
				// fall back to them and not to the previous move.
				SetToDefault();

				MoveName = XMLHelper.ReadXMLString(rootNode, "MoveName", "");

				ReadPlaybackNode(rootNode);
				ReadDelayNode(rootNode);
				ReadTimeLapseNode(rootNode);
				ReadStopMotionNode(rootNode);

				AxisList.ReadFromMoveXML(rootNode);

				AudioSync.ReadFromXml(rootNode);
				GraphOptions.FromXML(rootNode);

				Notes = XMLHelper.ReadXMLString(rootNode, "Notes", "");
				UndoManager.ReadFromXML(rootNode);

				// Lets listeners refresh their view of the current axis after the axis list was
				// replaced.
				NotificationCenterManager.Instance.PostNotification("UpdateCurrentAxis");
			}
		}

		/// <summary>
		/// Writes only the newer element names, which the reader checks after the older ones.
		/// </summary>
		private void WritePlaybackNode(XmlDocument doc, XmlNode rootNode)
		{
			XmlNode playbackNode = rootNode.AppendChild(doc.CreateElement("Playback"));
			playbackNode.AppendChild(doc.CreateElement("PlaybackMode")).InnerText = ((int)PlaybackMode).ToString();
			// A fixed culture keeps '.' as the decimal separator whatever the user's locale.
			playbackNode.AppendChild(doc.CreateElement("MoveTime")).InnerText = LiveRunTime.TotalSeconds.ToString("F2", new CultureInfo("EN-US"));

			playbackNode.AppendChild(doc.CreateElement("LoopAfterReverse")).InnerText = ((int)LoopAfterReverse).ToString();
			playbackNode.AppendChild(doc.CreateElement("LoopAfterRapidReverse")).InnerText = ((int)LoopAfterRapidReverse).ToString();

			playbackNode.AppendChild(doc.CreateElement("LoopsAfterReverse")).InnerText = LoopsAfterReverse.ToString();
			playbackNode.AppendChild(doc.CreateElement("LoopsAfterRapidReverse")).InnerText = LoopsAfterRapidReverse.ToString();

			// Saved for reference only; ReadPlaybackNode does not read it back.
			playbackNode.AppendChild(doc.CreateElement("RapidRevDuration")).InnerText = RapidReverseDuration.TotalSeconds.ToString(Global.ShowRunTimeDeciseconds ? "F1" : "F0", new CultureInfo("EN-US"));

			playbackNode.AppendChild(doc.CreateElement("EnableLoadAndGo")).InnerText = Global.BoolString(EnableLoadAndGo);

			// Written only when supported; on load a missing element leaves the current value.
			if (Brain.UseExternalTriggerSupported)
			{
				playbackNode.AppendChild(doc.CreateElement("UseExternalTrigger")).InnerText = UseExternalTrigger.ToString();
			}
		}

		/// <summary>
		/// Writes the delay, camera roll and flash mark sections as sibling elements of the root.
		/// </summary>
		private void WriteDelayNode(XmlDocument doc, XmlNode rootNode)
		{
			XmlNode delayNode = rootNode.AppendChild(doc.CreateElement("Delay"));
			delayNode.AppendChild(doc.CreateElement("Mode")).InnerText = ((int)DelayMode).ToString();
			// Holds either a duration in seconds or a Unix timestamp, depending on the Mode
			// written just above.
			delayNode.AppendChild(doc.CreateElement("Seconds")).InnerText = DelayInterval.ToString();

			XmlNode rollNode = rootNode.AppendChild(doc.CreateElement("CameraRoll"));
			rollNode.AppendChild(doc.CreateElement("Enabled")).InnerText = Global.BoolString(CameraRollEnabled);
			// Whole seconds, so a fractional pre- or post-roll loses its fraction on save.
			rollNode.AppendChild(doc.CreateElement("PreRollDelay")).InnerText = CameraRollPreRun.TotalSeconds.ToString("F0");
			rollNode.AppendChild(doc.CreateElement("PostRollDelay")).InnerText = CameraRollPostRun.TotalSeconds.ToString("F0");

			if (Brain.UsingLANCCableSupported)
			{
				rollNode.AppendChild(doc.CreateElement("UsingLANCCable")).InnerText = Global.BoolString(UsingLANCCable);
			}

			XmlNode flashNode = rootNode.AppendChild(doc.CreateElement("FlashMark"));
			flashNode.AppendChild(doc.CreateElement("Enabled")).InnerText = Global.BoolString(FlashMarkEnabled);
			flashNode.AppendChild(doc.CreateElement("Type")).InnerText = ((int)FlashMarkType).ToString();
			flashNode.AppendChild(doc.CreateElement("PostDelay")).InnerText = FlashMarkPostDelay.TotalSeconds.ToString("F2", new CultureInfo("EN-US"));
		}

		/// <summary>
		/// Writes the time-lapse section with the newer element names.
		/// </summary>
		private void WriteTimeLapseNode(XmlDocument doc, XmlNode rootNode)
		{
			XmlNode timeLapseNode = rootNode.AppendChild(doc.CreateElement("TimeLapse"));
			// Written through the getter, so an active external intervalometer saves as zero and
			// turns the flag back on at load.
			timeLapseNode.AppendChild(doc.CreateElement("MoveTime")).InnerText = TimeLapseRunTime.TotalSeconds.ToString("F2", new CultureInfo("EN-US"));
			timeLapseNode.AppendChild(doc.CreateElement("Delay")).InnerText = TimeLapseDelay.TotalSeconds.ToString("F3", new CultureInfo("EN-US"));
			timeLapseNode.AppendChild(doc.CreateElement("Exposure")).InnerText = TimeLapseExposure.TotalSeconds.ToString("F1", new CultureInfo("EN-US"));

			timeLapseNode.AppendChild(doc.CreateElement("MovePhotos")).InnerText = TimeLapseMovePhotos.ToString();
			timeLapseNode.AppendChild(doc.CreateElement("PreMovePhotos")).InnerText = TimeLapsePreMovePhotos.ToString();
			timeLapseNode.AppendChild(doc.CreateElement("PostMovePhotos")).InnerText = TimeLapsePostMovePhotos.ToString();

			timeLapseNode.AppendChild(doc.CreateElement("TimeLapseMode")).InnerText = ((int)TimeLapseMode).ToString();
			timeLapseNode.AppendChild(doc.CreateElement("ExternalIntervalometer")).InnerText = Global.BoolString(TimeLapseExternalIntervalometer);

			if (Brain.TimeLapseExtIntInputAddrSupported)
			{
				timeLapseNode.AppendChild(doc.CreateElement("ExtIntInputAddr")).InnerText = TimeLapseExtIntInputAddr.ToString();
			}
		}

		private void WriteStopMotionNode(XmlDocument doc, XmlNode rootNode)
		{
			XmlNode stopMotionNode = rootNode.AppendChild(doc.CreateElement("StopMotion"));
			stopMotionNode.AppendChild(doc.CreateElement("Exposure")).InnerText = StopMotionExposure.TotalSeconds.ToString("F1", new CultureInfo("EN-US"));
			stopMotionNode.AppendChild(doc.CreateElement("Photos")).InnerText = StopMotionPhotos.ToString();
			stopMotionNode.AppendChild(doc.CreateElement("AutoAdvance")).InnerText = Global.BoolString(StopMotionAutoAdvance);
		}

		/// <summary>
		/// Serializes the whole move, including axes, audio sync, graph options, notes and undo
		/// history, to the file named after MoveName.
		/// </summary>
		public void WriteToMoveXML()
		{
			XmlDocument doc = XMLHelper.CreateXMLDoc("Move");
			XmlNode rootNode = doc.ChildNodes[1];

			rootNode.AppendChild(doc.CreateElement("MoveName")).InnerText = MoveName;
			rootNode.AppendChild(doc.CreateElement("Platform")).InnerText = Global.PlatformDescription();
			rootNode.AppendChild(doc.CreateElement("ProgramVersion")).InnerText = Global.ProgramVersion();
			rootNode.AppendChild(doc.CreateElement("FirmwareVersion")).InnerText = Network.FirmwareVersion.ToString();

			WritePlaybackNode(doc, rootNode);
			WriteDelayNode(doc, rootNode);
			WriteTimeLapseNode(doc, rootNode);
			WriteStopMotionNode(doc, rootNode);

			AxisList.WriteToMoveXML(rootNode);
			AudioSync.WriteToXML(doc, rootNode);
			GraphOptions.ToXML(doc, rootNode);

			rootNode.AppendChild(doc.CreateElement("Notes")).InnerText = Notes.Trim();
			UndoManager.WriteToXML(rootNode);										

			string xmlStr = doc.InnerXml;

			// Skips the disk write when the XML text is unchanged since the last successful save.
			if (!xmlStr.Equals(lastSaved))
			{
				string fileName = MoveManager.FileNameFromMoveName(MoveName);

				LogHelper.SendFmtMsg(LogMsgType.Violet, "KCMove.WriteToMoveXMl: '{0}'", Path.GetFileName(fileName), PlaybackMode);

				if (XMLHelper.SaveXmlDoc(doc, fileName))
				{
					// Updated only after a successful save, so a failed write is retried on the
					// next call even with unchanged data.
					lastSaved = xmlStr;            
				}
			}
		}

		private string lastSaved;

		/// <summary>
		/// Logs a size mismatch and returns false; callers drop the block.
		/// </summary>
		private bool CheckLengthOnReceivedBlock(byte[] block, string msg, uint expectedLength)
		{
			if (block.Length != expectedLength)
			{
				LogHelper.SendError("Receive TrajectoryData: invalid size on {0} block: size={1} expecting={2}", msg, block.Length, expectedLength);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Payload without the block ID: mode u8, run time f32, rapid reverse f32, two loop bytes,
		/// delay mode u8, delay u32, camera roll bool, two f32, flash bool, flash type u8 and post
		/// delay f32, 31 bytes in all. A trigger byte and LANC bool make it 33. Any other size is
		/// logged against 31.
		/// </summary>
		private void HandlePlaybackBlock(byte[] block)
		{
			if (block.Length != 31 && block.Length != 33 && !CheckLengthOnReceivedBlock(block, "Playback", 31))
			{
				return;
			}

			ushort indexBuf = 0;
			Brain.PlaybackMode = (KCPlaybackMode)Network.UInt8FromBuffer(block, ref indexBuf);

			Global.RunTime = TimeSpan.FromSeconds(Network.FloatFromBuffer(block, ref indexBuf));
			RapidReverseDuration = TimeSpan.FromSeconds(Network.FloatFromBuffer(block, ref indexBuf));
			// Rapid reverse comes before reverse on the wire. These setters may turn camera roll
			// off, but the camera roll flag read below restores the device's value.
			LoopAfterRapidReverseDevice = Network.UInt8FromBuffer(block, ref indexBuf);
			LoopAfterReverseDevice = Network.UInt8FromBuffer(block, ref indexBuf);

			// Mode must be set before the interval, whose setter uses the mode flags to decode the
			// number.
			DelayMode = (KCDelayMode)Network.UInt8FromBuffer(block, ref indexBuf);
			DelayInterval = Network.UInt32FromBuffer(block, ref indexBuf);

			CameraRollEnabled = Network.BoolFromBuffer(block, ref indexBuf);
			CameraRollPreRun = TimeSpan.FromSeconds(Network.FloatFromBuffer(block, ref indexBuf));
			CameraRollPostRun = TimeSpan.FromSeconds(Network.FloatFromBuffer(block, ref indexBuf));

			FlashMarkEnabled = Network.BoolFromBuffer(block, ref indexBuf);
			FlashMarkType = (KCFlashMarkType)Network.UInt8FromBuffer(block, ref indexBuf);
			FlashMarkPostDelay = TimeSpan.FromSeconds(Network.FloatFromBuffer(block, ref indexBuf));

			// The trailing fields are read only when the host side supports them and the block
			// actually carries them.
			if (Brain.UseExternalTriggerSupported || Brain.UsingLANCCableSupported)
			{
				// Older devices send the shorter block without these fields.
				if (block.Length == 31)
				{
					return;
				}

				UseExternalTrigger = Network.UInt8FromBuffer(block, ref indexBuf);
				UsingLANCCable = Network.BoolFromBuffer(block, ref indexBuf);
			}
			else
			{
				// Without support these settings are forced off rather than kept from a file.
				UseExternalTrigger = 0;
				UsingLANCCable = false;
			}
		}

		/// <summary>
		/// Payload: delay f32, exposure f32, move photos u32, one spare byte, pre u32 and post u32,
		/// 21 bytes. The input address byte makes it 22.
		/// </summary>
		private void HandleTimeLapseBlock(byte[] block)
		{
			if (block.Length != 21 && block.Length != 22 && !CheckLengthOnReceivedBlock(block, "TimeLapse", 21))
			{
				return;
			}

			ushort indexBuf = 0;

			TimeLapseDelay = TimeSpan.FromSeconds(Network.FloatFromBuffer(block, ref indexBuf));
			TimeLapseExposure = TimeSpan.FromSeconds(Network.FloatFromBuffer(block, ref indexBuf));
			// Converted back from device units, which adds one photo in the IsDorvaNia external
			// intervalometer case.
			TimeLapseMovePhotosDevice = Network.UInt32FromBuffer(block, ref indexBuf);

			// Spare byte, read only to advance the index.
			Network.UInt8FromBuffer(block, ref indexBuf);	// future expansion

			TimeLapsePreMovePhotos = Network.UInt32FromBuffer(block, ref indexBuf);
			TimeLapsePostMovePhotos = Network.UInt32FromBuffer(block, ref indexBuf);

			if (Brain.TimeLapseExtIntInputAddrSupported)
			{
				if (block.Length == 21)
				{
					return;
				}

				TimeLapseExtIntInputAddr = Network.UInt8FromBuffer(block, ref indexBuf);
			}

			// Recomputes the derived times from the received delay, exposure and counts.
			CalculateTimeLapseTimes();
		}

		/// <summary>
		/// Payload: exposure f32, photos u32, auto-advance bool and one spare byte, 10 bytes.
		/// </summary>
		private void HandleStopMotionBlock(byte[] block)
		{
			if (!CheckLengthOnReceivedBlock(block, "StopMotion", 10))
			{
				return;
			}

			ushort indexBuf = 0;

			StopMotionExposure = TimeSpan.FromSeconds(Network.FloatFromBuffer(block, ref indexBuf));
			StopMotionPhotos = Network.UInt32FromBuffer(block, ref indexBuf);
			StopMotionAutoAdvance = Network.BoolFromBuffer(block, ref indexBuf);
			Network.UInt8FromBuffer(block, ref indexBuf);	// 0
		}

		/// <summary>
		/// No length check here. The first byte selects the axis, an axis is created for an unknown
		/// address, and the whole block, address included, is passed on.
		/// </summary>
		private void HandleAxisBlock(byte[] block)
		{
			ushort indexBuf = 0;
			byte axisAddress = Network.UInt8FromBuffer(block, ref indexBuf);

			Axis axis = AxisList.CreateAxisWithMotorAddress(axisAddress);

			if (axis != null)
			{
				axis.HandleAxisBlock(block);
			}
		}

		/// <summary>
		/// Fixed 2-byte block. The address is read before the size check, and an axis is created if
		/// none exists.
		/// </summary>
		private void HandleUSBAxisBlock(byte[] block)
		{
			ushort indexBuf = 0;
			byte axisAddress = Network.UInt8FromBuffer(block, ref indexBuf);

			if (!CheckLengthOnReceivedBlock(block, "USB Axis", 2))
			{
				return;
			}

			Axis axis = AxisList.CreateAxisWithMotorAddress(axisAddress);

			if (axis != null)
			{
				axis.HandleUSBAxisBlock(block);
			}
		}

		/// <summary>
		/// Fixed 34-byte block. Unlike the axis blocks, it only looks up an existing axis, so a
		/// segment for an unknown motor is dropped.
		/// </summary>
		private void HandleUSBSegmentBlock(byte[] block)
		{
			ushort indexBuf = 0;
			byte motorAddress = Network.UInt8FromBuffer(block, ref indexBuf);

			if (!CheckLengthOnReceivedBlock(block, "USB Segment", 34))
			{
				return;
			}

			Axis axis = AxisList.AxisWithMotorAddress(motorAddress);

			if (axis != null)
			{
				axis.HandleUSBSegmentBlock(block);
			}
		}

		/// <summary>
		/// Block IDs 1–6 select a handler; unknown IDs are ignored without logging.
		/// </summary>
		public void HandleTrajectoryData(byte blockID, byte[] block)
		{
			switch (blockID)
			{
			case 1:
				HandlePlaybackBlock(block);
				break;

			case 2:
				HandleTimeLapseBlock(block);
				break;

			case 3:
				HandleStopMotionBlock(block);
				break;

			case 4:
				HandleAxisBlock(block);
				break;

			case 5:
				HandleUSBAxisBlock(block);
				break;

			case 6:
				HandleUSBSegmentBlock(block);
				break;
			}
		}

		/// <summary>
		/// Only logs a mismatch; callers still return and send the block.
		/// </summary>
		public static void CheckLengthOnCreatedBlock(string msg, ushort length, int expectedLength)
		{
			if (length != expectedLength)
			{
				LogHelper.SendError("Send TrajectoryData: incorrect length on {0} block length:{1} expecting:{2}", msg, length, expectedLength);
			}
		}

		/// <summary>
		/// Builds the outgoing playback block, 31 or 33 payload bytes depending on trigger and LANC
		/// support, matching the layout HandlePlaybackBlock reads.
		/// </summary>
		private byte[] CreatePlaybackBlock()
		{
			ushort size = (ushort)((Brain.UseExternalTriggerSupported || Brain.UsingLANCCableSupported) ? 33 : 31);
			// One extra byte for the leading block ID, which the size does not count.
			byte[] block = new byte[size + 1];
			ushort length = 0;

			length = Network.AddUInt8ToBuffer(1, block, length);		// BlockID
			length = Network.AddUInt8ToBuffer((byte)Brain.PlaybackMode, block, length);
			length = Network.AddFloatToBuffer((float)Global.RunTime.TotalSeconds, block, length);
			// Refreshed from the axes here so the sent and stored durations agree.
			RapidReverseDuration = AxisList.RapidReverseDuration;
			length = Network.AddFloatToBuffer((float)RapidReverseDuration.TotalSeconds, block, length);
			length = Network.AddUInt8ToBuffer(LoopAfterRapidReverseDevice, block, length);
			length = Network.AddUInt8ToBuffer(LoopAfterReverseDevice, block, length);
			// Event mode sends no delay and, below, no flash mark, without changing the stored
			// settings.
			length = Network.AddUInt8ToBuffer((byte)(EventMode.InEventMode ? KCDelayMode.NoDelay : DelayMode), block, length);
			length = Network.AddUInt32ToBuffer(DelayInterval, block, length);
			// Camera roll is never sent as enabled during time-lapse playback.
			length = Network.AddBoolToBuffer(!Brain.PlaybackIsTimeLapse && CameraRollEnabled, block, length);
			length = Network.AddFloatToBuffer((float)CameraRollPreRun.TotalSeconds, block, length);
			length = Network.AddFloatToBuffer((float)CameraRollPostRun.TotalSeconds, block, length);
			length = Network.AddBoolToBuffer(!EventMode.InEventMode && FlashMarkEnabled, block, length);
			length = Network.AddUInt8ToBuffer((byte)FlashMarkType, block, length);
			length = Network.AddFloatToBuffer((float)FlashMarkPostDelay.TotalSeconds, block, length);

			if (Brain.UseExternalTriggerSupported || Brain.UsingLANCCableSupported)
			{
				// Keep 3.5.x compatibility (Dorvania Pro on Lite)
				length = Network.AddUInt8ToBuffer(UseExternalTrigger, block, length);
				length = Network.AddBoolToBuffer(UsingLANCCable, block, length);
			}

			// Subtracting the ID byte compares only the payload with the expected size.
			CheckLengthOnCreatedBlock("Playback", (ushort)(length - 1), size);

			return block;
		}

		/// <summary>
		/// Builds the time-lapse block from the trajectory-adjusted delay and exposure and the
		/// device-unit photo count.
		/// </summary>
		private byte[] CreateTimeLapseBlock()
		{
			ushort size = (ushort)(Brain.TimeLapseExtIntInputAddrSupported ? 22 : 21);
			byte[] block = new byte[size + 1];
			ushort length = 0;

			length = Network.AddUInt8ToBuffer(2, block, length);		// BlockID
			length = Network.AddFloatToBuffer((float)TimeLapseDelayForTrajectoryData.TotalSeconds, block, length);
			length = Network.AddFloatToBuffer((float)TimeLapseExposureForTrajectoryData.TotalSeconds, block, length);
			// In device units the DorvaNia external intervalometer count is one less than the
			// stored count, for example 100 stored photos go out as 99.
			length = Network.AddUInt32ToBuffer((uint)TimeLapseMovePhotosDevice, block, length);
			length = Network.AddUInt8ToBuffer(0, block, length);		// future expansion
			length = Network.AddUInt32ToBuffer((uint)TimeLapsePreMovePhotos, block, length);
			length = Network.AddUInt32ToBuffer((uint)TimeLapsePostMovePhotos, block, length);

			if (Brain.TimeLapseExtIntInputAddrSupported)
			{
				// Keep 3.5.x compatibility (Dorvania Pro on Lite)
				length = Network.AddUInt8ToBuffer(TimeLapseExtIntInputAddr, block, length);
			}

			CheckLengthOnCreatedBlock("TimeLapse", (ushort)(length - 1), size);

			return block;
		}

		/// <summary>
		/// Fixed 11-byte array: ID plus the 10-byte stop-motion payload.
		/// </summary>
		private byte[] CreateStopMotionBlock()
		{
			byte[] block = new byte[11];
			ushort length = 0;

			length = Network.AddUInt8ToBuffer(3, block, length);		// BlockID
			length = Network.AddFloatToBuffer((float)StopMotionExposure.TotalSeconds, block, length);
			length = Network.AddUInt32ToBuffer(stopMotionPhotos, block, length);
			length = Network.AddBoolToBuffer(StopMotionAutoAdvance, block, length);
			length = Network.AddUInt8ToBuffer(0, block, length);	// future expansion

			CheckLengthOnCreatedBlock("StopMotion", (ushort)(length - 1), 10);

			return block;
		}

		/// <summary>
		/// Sends the playback, time-lapse and stop-motion blocks, then axis blocks, together in one
		/// call to Brain. Only online, enabled and calibrated axes with keyframes contribute, using
		/// the USB block form when Brain reports a second shooter.
		/// </summary>
		public void SendTrajectoryData()
		{
			List<byte[]> blockCollection = new List<byte[]>();

			byte[] block = CreatePlaybackBlock();
			blockCollection.Add(block);

			block = CreateTimeLapseBlock();
			blockCollection.Add(block);

			block = CreateStopMotionBlock();
			blockCollection.Add(block);

			for (int i = 0; i < AxisList.Count; i++)
			{
				Axis axis = AxisList.AxisAtIndex(i);

				if (axis.OnlineEnabledCalibratedWithKeyFrames)
				{
					if (Brain.IsSecondShooter)
					{
						axis.CreateUSBAxisBlocks(blockCollection);
					}
					else
					{
						axis.CreateAxisBlock(blockCollection);
					}
				}
			}

			Brain.SendSetTrajectoryData(blockCollection);
		}

		// Save out the app trajectory file so the GUI, Lightside or whatever host app can control the Shooter and is aware of what the GUI has going on.
		private const string kTrajectoryFileName = "app-Trajectory.xml";

		/// <summary>
		/// Static and shared across moves; holds the text of the last successful trajectory file
		/// write.
		/// </summary>
		static private string lastTrajectorySaved;

		/// <summary>
		/// Lives under Global.AppDataPath.
		/// </summary>
		private static string TrajectoryFileName
		{
			get
			{
				return Path.Combine(Global.AppDataPath, kTrajectoryFileName);
			}
		}

		/// <summary>
		/// Static, so it serializes only AxisList state and skips the save when the text matches
		/// the last successful write.
		/// </summary>
		private static void WriteTrajectoryXMLFile(string fileName)
		{
			XmlDocument doc = XMLHelper.CreateXMLDoc("MotionProfile");
			XmlNode rootNode = doc.ChildNodes[1];
			doc.AppendChild(rootNode);

			AxisList.WriteToTrajectoryXML(rootNode);

			string xmlStr = doc.InnerText;

			if (String.IsNullOrEmpty(lastTrajectorySaved) || !xmlStr.Equals(lastTrajectorySaved))
			{
				LogHelper.SendVerbose("Writing trajectory file...");

				if (XMLHelper.SaveXmlDoc(doc, fileName))
				{
					lastTrajectorySaved = xmlStr;
				}
			}
		}

		/// <summary>
		/// Readable lines for the playback block, applying the same event-mode and time-lapse
		/// overrides as CreatePlaybackBlock.
		/// </summary>
		private void CreatePlaybackBlockText(List<string> list)
		{
			KCDelayMode mode = EventMode.InEventMode ? KCDelayMode.NoDelay : DelayMode;
			bool flashMarkIsEnabled = !EventMode.InEventMode && FlashMarkEnabled;

			list.Add(string.Format("BlockID (UInt8) = {0}", (byte)1));
			list.Add(string.Format("BlockSize (UInt16) = {0}", (ushort)31));
			list.Add(string.Format("PlaybackMode (UInt8) = {0} ({1})", (byte)Brain.PlaybackMode, Brain.PlaybackMode));
			list.Add(string.Format("Duration (Float32) = {0:F1}", Global.RunTime.TotalSeconds));
			list.Add(string.Format("RapidReverseDuration (Float32) = {0:F1}", (float)AxisList.RapidReverseDuration.TotalSeconds));
			list.Add(string.Format("LoopAfterRapidReverse (UInt8) = {0}", LoopAfterRapidReverseDevice));
			list.Add(string.Format("LoopAfterReverse (UInt8) = {0}", LoopAfterReverseDevice));
			list.Add(string.Format("DelayMode (UInt8) = {0} ({1})", (byte)mode, mode));
			list.Add(string.Format("DelayInterval (UInt32) = {0}", DelayInterval));
			list.Add(string.Format("CameraRollEnabled (Bool) = {0}", (Brain.PlaybackIsTimeLapse || !CameraRollEnabled) ? 0 : 1));
			list.Add(string.Format("CameraRollPreDelay (Float32) = {0:F1}", CameraRollPreRun.TotalSeconds));
			list.Add(string.Format("CameraRollPostDelay (Float32) = {0:F1}", CameraRollPostRun.TotalSeconds));
			list.Add(string.Format("FlashMarkEnabled (Bool) = {0}", flashMarkIsEnabled ? 1 : 0));
			list.Add(string.Format("FlashMarkType (UInt8) = {0}", (byte)FlashMarkType));
			list.Add(string.Format("FlashMarkPostDelay (Float32) = {0:F1}", FlashMarkPostDelay.TotalSeconds));

			if (Brain.UseExternalTriggerSupported || Brain.UsingLANCCableSupported)
			{
				// The label only changes the type shown in the dump; the value is the same byte.
				string extTriggerTypes = LicenseManager.Manager.IsDorvaNia ? "UInt8" : "Bool";
				list.Add(string.Format("UseExternalTrigger ({0}) = {1}", extTriggerTypes, UseExternalTrigger));
				list.Add(string.Format("UsingLANCCable (Bool) = {0}", UsingLANCCable ? 1 : 0));
			}
		}

		/// <summary>
		/// Readable lines for the time-lapse block, using the same trajectory-adjusted values that
		/// are sent.
		/// </summary>
		private void CreateTimeLapseBlockText(List<string> list)
		{
			list.Add(string.Format("BlockID (UInt8) = {0}", (byte)2));
			list.Add(string.Format("BlockSize (UInt16) = {0}", (ushort)21));
			list.Add(string.Format("Delay (Float32) = {0:F1}", TimeLapseDelayForTrajectoryData.TotalSeconds));
			list.Add(string.Format("Exposure (Float32) = {0:F1}", TimeLapseExposureForTrajectoryData.TotalSeconds));
			list.Add(string.Format("MovePhotos (UInt32) = {0}", TimeLapseMovePhotosDevice));
			list.Add("*Not Used* (UInt8) = 0");
			list.Add(string.Format("PreMovePhotos (UInt32) = {0}", TimeLapsePreMovePhotos));
			list.Add(string.Format("PostMovePhotos (UInt32) = {0}", TimeLapsePostMovePhotos));

			if (Brain.TimeLapseExtIntInputAddrSupported)
			{
				list.Add(string.Format("TimeLapseExtIntInputAddr (Byte) = {0}", TimeLapseExtIntInputAddr));
			}
		}

		/// <summary>
		/// Readable lines for the stop-motion block.
		/// </summary>
		private void CreateStopMotionBlockText(List<string> list)
		{
			list.Add(string.Format("BlockID (UInt8) = {0}", (byte)3));
			list.Add(string.Format("BlockSize (UInt16) = {0}", (ushort)10));
			list.Add(string.Format("Exposure (Float32) = {0:F1}", StopMotionExposure.TotalSeconds));
			list.Add(string.Format("Photos (UInt32) = {0}", stopMotionPhotos));
			list.Add(string.Format("AutoAdvance (Bool) = {0}", StopMotionAutoAdvance ? 1 : 0));
			list.Add("*Not Used* (UInt8) = 0");
		}

		/// <summary>
		/// Brain.ValidateDelay runs before any line is built. The axis filter matches
		/// SendTrajectoryData so the dump lists the same blocks that are sent.
		/// </summary>
		private List<string> CreateTrajectoryDataText()
		{
			Brain.ValidateDelay();

			List<string> list = new List<string>();

			CreatePlaybackBlockText(list);
			CreateTimeLapseBlockText(list);
			CreateStopMotionBlockText(list);

			for (int i = 0; i < AxisList.Count; i++)
			{
				Axis axis = AxisList.AxisAtIndex(i);

				if (axis.OnlineEnabledCalibratedWithKeyFrames)
				{
					if (Brain.IsSecondShooter)
					{
						axis.CreateUSBAxisBlocksText(list);
					}
					else
					{
						axis.CreateAxisBlockText(list);
					}
				}
			}

			return list;
		}

		/// <summary>
		/// Heading text per block ID; both axis block forms share "Axis", and an unknown ID gives
		/// null.
		/// </summary>
		private static string PlaybackBlockString(int blockID)
		{
			switch (blockID)
			{
			case 1:
				return "Playback";

			case 2:
				return "Time Lapse";

			case 3:
				return "Stop Motion";

			case 4:
			case 5:
				return "Axis";

			case 6:
				return "Segment";

			default:
				return null;
			}
		}

		/// <summary>
		/// Each line starting with BlockID begins a new bold heading and adds one to the block
		/// count, which is printed first. Lines are joined with &lt;br&gt; breaks.
		/// </summary>
		public string CreateTrajectoryDataMarkdown()
		{
			List<string> list = CreateTrajectoryDataText();
			string msg = "";
			int blocks = 0;

			foreach (string item in list)
			{
				if (item.StartsWith("BlockID"))
				{
					blocks++;
					msg += "<br>";

					// Index 18 is just past the "BlockID (UInt8) = " prefix, so "BlockID (UInt8) =
					// 2" yields 2. Every BlockID line, axis ones included, must keep this exact
					// prefix for the parse to work.
					int blockID = Convert.ToInt32(item.Substring(18));
					msg += string.Format("**{0} (BlockID={1})**<br>", PlaybackBlockString(blockID), blockID);
				}

				msg += item + "<br>";
			}

			return string.Format("BlockCount (UInt8) = {0}<br>{1}", blocks, msg);
		}
	}
}
