using System;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using Newtonsoft.Json;

namespace daldaDex.Shared
{
    static class Platform
    {
        // Moved here from the left-out src/Global.cs and src/FlashMarks.cs.
		private const string kCompanyName = "Velbelio";
		private const string kProgramName = "Velbelio daldaDex";
		private static Form mainForm;
		private static bool mainFormDisabled;
		private static Panel whitePanel;
		private static SoundPlayer player;

		private static uint prevExecutionState;

		public static bool IdleTimerDisabled
		{
			set
			{
				// if we're disabling the timer and it's not already disabled...
				if (value)
				{
					// A prevExecutionState of 0 marks "not disabled", so repeated requests to
					// disable make a single call. SetThreadExecutionState returns the previous
					// flags, or 0 on failure, in which case a later call may retry.
					if (prevExecutionState == 0)
					{
						// ES_CONTINUOUS keeps these flags in force until the next call, so both
						// the system and the display stay awake for the whole playback.
						uint state = NativeMethods.ES_CONTINUOUS | NativeMethods.ES_SYSTEM_REQUIRED | NativeMethods.ES_DISPLAY_REQUIRED;

						prevExecutionState = NativeMethods.SetThreadExecutionState(state);
						LogHelper.SendVerbose($"Disabling idle timer state={state} prev={prevExecutionState}");
					}
				}
				else
				{
					if (prevExecutionState != 0)
					{
						LogHelper.SendVerbose("Reenabling idle timer");
						// Restores the flags captured when disabling, then clears the marker so
						// that a later disable takes effect again.
						NativeMethods.SetThreadExecutionState(prevExecutionState);
						prevExecutionState = 0;
					}
				}
			}
		}

		public static string PlatformDescription()
		{
			string desc;
			var ver = Windows81Helper.WindowsVersion();
			// For a version string starting with "0", the runtime's own OS description is used
			// instead.
			if (ver.StartsWith("0"))
			{
				desc = Environment.OSVersion.VersionString;
			}
			else
			{
				desc = "Windows " + ver + " " + Environment.OSVersion.ServicePack;
			}
			desc = desc.Replace("Service Pack", "SP");

			return desc;
		}

		public static string AppDataPath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), kCompanyName, kProgramName);

		// Windows always has a Desktop folder; an account under Mono may not, so it is made.
		public static string DesktopFolder => Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop)).FullName;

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

		public static void StartSoftwareClap()
		{
			// Play the clap sound asynchronously
			player.Play();
		}

		public static void StartScreenFlash()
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

		public static void StopScreenFlash()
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

        /// <summary>
        /// The open main window, or null while it has no window handle.
        /// </summary>
        public static Form MainForm
        {
            get
            {
                foreach (Form frm in Application.OpenForms)
                {
                    if (frm is daldaDex.MainForm)
                    {
                        return frm;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Firmware folder beside the executing assembly, not the working directory or user data
        /// path.
        /// </summary>
        public static string FirmwareFolder
        {
            get
            {
                return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Firmware");
            }
        }        
    }
}
