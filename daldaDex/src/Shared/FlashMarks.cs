/*
 * Starts the timed flash marks for the current move: LED and tone commands to the device, a screen
 * flash and a software clap, chosen from the flag bits in Brain.pbFlashMarkType. After 0.5 s the
 * screen flash stops; after Brain.pbFlashMarkPostDelay the notification "FlashMarksCompleted" is
 * posted. SetFlashMarkType and ClearFlashMarkType edit the current move's flags and leave every
 * other bit unchanged.
 */
using System;
using System.ComponentModel;
using System.Threading;

namespace daldaDex.Shared
{
    internal static class FlashMarks
    {
        private const Single kFlashMarkLength = 0.5f;

        public const String kFlashMarksCompleted = "FlashMarksCompleted";

        public static void InitializeFlashMarks()
        {
            Platform.InitializeFlashMarks();
        }


        public static void SetFlashMarkType(KCFlashMarkType flashMarkType)
        {
            MoveManager.CurrentMove.FlashMarkType |= flashMarkType;
        }

        public static void ClearFlashMarkType(KCFlashMarkType flashMarkType)
        {
            KCMove move = MoveManager.CurrentMove;
            move.FlashMarkType &= ~flashMarkType;
        }

        private static Boolean FlashMarkTypeIsSet(KCFlashMarkType flashMarkType)
        {
            // True only if every bit of the argument is set; for a combined value, missing any one
            // bit gives false.
            return ((Brain.pbFlashMarkType & flashMarkType) == flashMarkType);
        }

        private static void StartSoftwareClap()
        {
            Platform.StartSoftwareClap();
        }

        private static void StartScreenFlash()
        {
            Platform.StartScreenFlash();
        }

        private static void StopScreenFlash()
        {
            Platform.StopScreenFlash();
        }

        public static void StartFlashMarks()
        {
            InitializeFlashMarks();

            Boolean doBrainTone = (Brain.pbFlashMarkType & KCFlashMarkType.BrainTone) == KCFlashMarkType.BrainTone;
            Boolean doLight1 = false;
            Boolean doLight2 = false;
            // Starts as Solid, becomes AllWhite if LED 1 is set, and Flashlight if LED 2 is set,
            // which overrides LED 1.
            KCLedOption light2Option = KCLedOption.Solid;
            if (FlashMarkTypeIsSet(KCFlashMarkType.DeviceLed1)) {
                doLight1 = true;
                light2Option = KCLedOption.AllWhite;
            }
            if (FlashMarkTypeIsSet(KCFlashMarkType.DeviceLed2)) {
                // On a DorvaNia, a mark with both device LEDs set is not started at all, so the
                // screen and sound marks do not run either.
                if (Brain.IsDorvaNia && doLight1) {
                    Perform(FlashMarksPostDelayCompleted, Brain.pbFlashMarkPostDelay);
                    return;
                }
                doLight2 = true;
                light2Option = KCLedOption.Flashlight;
            }

            // Both delays are measured from here, before any device command is sent.
            Perform(FlashMarksCompleted, TimeSpan.FromSeconds(kFlashMarkLength));
            Perform(FlashMarksPostDelayCompleted, Brain.pbFlashMarkPostDelay);

            // A DorvaNia gets one combined LED flag plus the tone; a SecondShooter gets each LED
            // separately and no tone.
            if (LicenseManager.Manager.IsDorvaNia && (doBrainTone | doLight1 | doLight2))
                Network.SendStartFlashMarks(doBrainTone, doLight1 | doLight2, light2Option, kFlashMarkLength);

            else if (LicenseManager.Manager.IsSecondShooter && (doLight1 | doLight2))
                Network.SendStartFlashMarks(doLight1, doLight2, kFlashMarkLength);

            if(FlashMarkTypeIsSet(KCFlashMarkType.ScreenFlash)){
                StartScreenFlash();
            }
            if (FlashMarkTypeIsSet(KCFlashMarkType.SoftwareClap)){
                StartSoftwareClap();
            }
        }



        /// <summary>
        /// Sleeps on a pool thread, then runs the action in RunWorkerCompleted, which runs on the
        /// caller's synchronization context when one was captured.
        /// </summary>
        private static void Perform(Action action, TimeSpan afterDelay)
        {
            var worker = new BackgroundWorker();
            worker.DoWork += (s, e) => Thread.Sleep(afterDelay);
            worker.RunWorkerCompleted += (s, e) => action();
            worker.RunWorkerAsync();
        }

        private static void FlashMarksCompleted()
        {
            LogHelper.SendMsg("Stop Flash Marks");
            // Only the screen flash is stopped here; the device marks were given their 0.5 s
            // length when they were started.
            if (FlashMarkTypeIsSet(KCFlashMarkType.ScreenFlash)) StopScreenFlash();
        }

        private static void FlashMarksPostDelayCompleted()
        {
            LogHelper.SendMsg("Flash Marks Post Delay completed");
            NotificationCenterManager.Instance.PostNotification(kFlashMarksCompleted);
        }
    }
}
