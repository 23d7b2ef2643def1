using System.IO;
using System.Media;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using Raize.CodeSiteLogging;

namespace daldaDex
{
	/// <summary>
	/// This is really just a manager class to control starting hardware/software flash marks
	/// It might be better to reduce this class to just a enum and a set of constants.
	/// </summary>
	static class FlashMarks
	{
		/// <summary>
		/// This is the flash length in seconds. It times the screen flash and is also sent to the
		/// device.
		/// </summary>
		private const float kFlashMarkLength = 0.5F;

		public const string kFlashMarksCompleted = "FlashMarksCompleted";

		private static Form mainForm;
		private static bool mainFormDisabled;
		private static Panel whitePanel;
		private static SoundPlayer player;

		public static void InitializeFlashMarks()
		{
			if (whitePanel == null)
			{
				// Set main form info
				foreach (Form frm in Application.OpenForms)
				{
					if (frm is MainForm)
					{
						mainForm = frm;
					}
				}

				whitePanel = new Panel
				{
					BackColor = Color.White,
					Location = new Point(0, 0)
				};

				// Created once along with whitePanel. InitializeFlashMarks does nothing after the
				// first call.
				player = new SoundPlayer
				{
					SoundLocation = Path.Combine(Application.StartupPath, "Resources", "clap.wav")
				};
			}
		}

		public static bool FlashMarkTypeIsSet(KCFlashMarkType flashMarkType)
		{
			// True only when every bit of flashMarkType is set.
			return (MoveManager.CurrentMove.FlashMarkType & flashMarkType) == flashMarkType;
		}

		public static void SetFlashMarkType(KCFlashMarkType flashMarkType)
		{
			MoveManager.CurrentMove.FlashMarkType |= flashMarkType;
		}

		public static void ClearFlashMarkType(KCFlashMarkType flashMarkType)
		{
			MoveManager.CurrentMove.FlashMarkType &= ~flashMarkType;
		}

		private static void StartSoftwareClap()
		{
			// Play the clap sound asynchronously
			player.Play();
		}

		private static void StartScreenFlash()
		{
			// Make windows visible
			mainFormDisabled = !mainForm.Enabled;
			if (mainFormDisabled)
			{
				mainForm.Enabled = true;
			}

			// Make white panel visible
			whitePanel.Size = mainForm.ClientSize;
			// The panel covers the whole client area at its size right now. It is not resized if
			// the form changes during the flash.
			mainForm.Controls.Add(whitePanel);
			whitePanel.BringToFront();
		}

		private static void StopScreenFlash()
		{
			// Make white panel invisible
			whitePanel.SendToBack();
			mainForm.Controls.Remove(whitePanel);

			// Make windows invisible
			if (mainFormDisabled)
			{
				mainForm.Enabled = false;
			}
		}

		public static void StartFlashMarks()
		{
			// Initialize as needed
			InitializeFlashMarks();

			// Determine what type(s) of flash mark should be used
			bool brainTone = (MoveManager.CurrentMove.FlashMarkType & KCFlashMarkType.BrainTone) == KCFlashMarkType.BrainTone;
			bool deviceLed1 = false;
			bool deviceLed2 = false;
			KCLedOption ledOption = KCLedOption.Solid;
			if (FlashMarkTypeIsSet(KCFlashMarkType.DeviceLed1))
			{
				deviceLed1 = true;
				ledOption = KCLedOption.AllWhite;
			}
			if (FlashMarkTypeIsSet(KCFlashMarkType.DeviceLed2))
			{
				// On DorvaNia both LED types at once are refused, and the whole flash mark is
				// skipped, including screen and sound.
				if (Brain.IsDorvaNia & deviceLed1)
				{
					// cannot do two flash mark types
					Perform(FlashMarksPostDelayCompleted, MoveManager.CurrentMove.FlashMarkPostDelay);
					return;
				}

				deviceLed2 = true;
				ledOption = KCLedOption.Flashlight;
			}

			// Debug info
			CodeSite.SendMsg("Start Flash Marks");

			// Set up a timer to call Flash Marks Complete
			Perform(FlashMarksCompleted, System.TimeSpan.FromSeconds(kFlashMarkLength));

			// Set up a timer to call Flash Marks Post Delay Completed
			Perform(FlashMarksPostDelayCompleted, MoveManager.CurrentMove.FlashMarkPostDelay);

			if (LicenseManager.Manager.IsDorvaNia && (brainTone | deviceLed1 | deviceLed2))
			{
				// Request flash mark
				Network.SendStartFlashMarks(brainTone, deviceLed1 | deviceLed2, ledOption, kFlashMarkLength);
			}
			else if (LicenseManager.Manager.IsSecondShooter && (deviceLed1 | deviceLed2))
			{
				// Request flash mark
				Network.SendStartFlashMarks(deviceLed1, deviceLed2, kFlashMarkLength);
			}

			// Start screen flash as necessary
			if (FlashMarkTypeIsSet(KCFlashMarkType.ScreenFlash))
			{
				StartScreenFlash();
			}

			// Start software clap as necessary (occurs at end to allow extra delay for device clap)
			if (FlashMarkTypeIsSet(KCFlashMarkType.SoftwareClap))
			{
				StartSoftwareClap();
			}
		}

		/// <summary>
		/// The action runs in RunWorkerCompleted, which returns to the UI thread when called from
		/// it. Form controls may only be touched there.
		/// </summary>
		private static void Perform(System.Action action, System.TimeSpan afterDelay)
		{
			System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
			worker.DoWork += (s, e) => { System.Threading.Thread.Sleep(afterDelay); };
			worker.RunWorkerCompleted += (s, e) => action();
			worker.RunWorkerAsync();
		}

		private static void FlashMarksCompleted()
		{
			// Debug info
			CodeSite.SendFmtMsg("Stop Flash Marks");

			// Stop screen flash as necessary
			if (FlashMarkTypeIsSet(KCFlashMarkType.ScreenFlash))
			{
				StopScreenFlash();
			}
		}

		private static void FlashMarksPostDelayCompleted()
		{
			// Debug info
			CodeSite.SendFmtMsg("Flash Marks Post Delay completed");

			// Send notification
			NotificationCenterManager.Instance.PostNotification(kFlashMarksCompleted);
		}
	}
}
