/*
 * Drives the main window against a connected device to check playback of a recorded two-key-frame
 * move in each mode, then firmware and motor-profile uploads. Every test builds its move with
 * Recorded, starts it with Play and polls with Ui.WaitFor, so test code runs on the shared UI
 * thread while assertions wait outside it. The window, the device and Brain's static state carry
 * over from test to test, so Recorded and Dispose reset the move settings that a test may have
 * changed. Each test checks both what the device reports and what the program shows.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using daldaDex.Shared;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Xunit;
using static daldaDex.Tests.Ui;

namespace daldaDex.Tests
{
    /// <summary>Moves recorded from the device's motor positions and played on the device stand-in; firmware and motor-profile uploads.</summary>
    public class PlaybackTests : IDisposable
    {
        /// <summary>Leaves the program in Live Motion without the flash marks or loops a test turned on.</summary>
        public void Dispose()
        {
            Ui.Run(() =>
            {
                if (Brain.PlaybackMode != KCPlaybackMode.LiveMotion) Brain.PlaybackMode = KCPlaybackMode.LiveMotion;
                MoveManager.CurrentMove.FlashMarkEnabled = false;
                MoveManager.CurrentMove.LoopAfterRapidReverse = KCLoopMode.None;
            });
        }

        /// <summary>
        /// Reads a non-public static field of Brain by reflection; a wrong name makes GetField
        /// return null and GetValue then throws, and T must match the field's exact type for the
        /// unboxing cast to succeed.
        /// </summary>
        private static T Private<T>(string name) { return (T)typeof(Brain).GetField(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null); }
        private static float LastPosition { get { return Private<float>("LastPlaybackPosition"); } }
        private static bool Reverse { get { return Private<KCPlaybackDirection>("CurrentPlaybackDirection") == KCPlaybackDirection.Reverse; } }

        /// <summary>
        /// PerformClick runs the button's own Click handlers, so the program takes the path a mouse
        /// click takes; callers wrap it in Ui.Run because the controls belong to the UI thread.
        /// </summary>
        private static void Click(object owner, string button) { Field<SimpleButton>(owner, button).PerformClick(); }

        /// <summary>
        /// Connects two motors, picks the playback mode in the time panel and records key frames with the Record Key Frame
        /// button: at the start with the motors at 0, at the end after moving them to a tenth of their range (40000).
        /// </summary>
        private static MainForm Recorded(string mode = "Live Motion", int seconds = 3)
        {
            // dev gives the motor positions that the waits below compare against.
            var dev = Device.Connect(2);
            MainForm form = null;
            Ui.Run(() =>
            {
                form = MainWindow.Open();
                var modes = Field<ComboBoxEdit>(form.timePanel, "cbPlaybackMode");
                // IndexOf gives -1 when mode is not among the combo box items.
                modes.SelectedIndex = modes.Properties.Items.IndexOf(mode);
                var move = MoveManager.CurrentMove;
                // Clears the delays, flash marks and loops that an earlier test may have set on
                // the shared move, so only the settings a test picks itself take effect.
                move.DelayByTimeEnabled = move.DelayToDateEnabled = move.FlashMarkEnabled = false;
                move.LoopAfterRapidReverse = move.LoopAfterReverse = KCLoopMode.None;
                move.LiveRunTime = TimeSpan.FromSeconds(seconds);
                // Empty key frames make the move hold exactly the two frames recorded below, as
                // checked after the second recording.
                foreach (var a in move.AxisList.List) { a.Enabled = true; a.KeyFrames.Clear(); a.CurveChanged = true; }
            });
            // The wait runs outside Ui.Run, so the UI thread keeps handling messages while the
            // condition is polled on it every 100 ms for up to 10 s.
            Assert.True(Ui.WaitFor(() => MoveManager.CurrentMove.AxisList.List.Count(a => a.OnlineEnabledCalibrated) == 2, 10), "the motors are not ready");
            Ui.Run(() =>
            {
                form.graphPanel.SetTimeLinePos(0);
                Click(form.axisPanel, "btnRecordKeyFrame");
                // Only online axes are moved; the slider position 0.1 has to become device
                // position 40000 for the next wait to succeed.
                foreach (var a in MoveManager.CurrentMove.AxisList.List.Where(a => a.Online)) a.SetMotorPositionAtSliderPosition(0.1f);
            });
            // Also waits for the program to see no axis in motion, so the second key frame takes
            // the settled position and not one in transit.
            Assert.True(Ui.WaitFor(() => dev.Axes.All(a => a.Position == 40000) && !MoveManager.CurrentMove.AxisList.AxesInMotion, 20), "the motors did not move");
            Ui.Run(() =>
            {
                // Position 1 is the end of the time line, so the move runs from 0 at the start to
                // 40000 at the end.
                form.graphPanel.SetTimeLinePos(1);
                Click(form.axisPanel, "btnRecordKeyFrame");
            });
            Assert.True(MoveManager.CurrentMove.AxisList.List.Where(a => a.Online).All(a => a.KeyFrames.Count == 2), "key frames not recorded");
            return form;
        }

        /// <summary>Load (the device moves to the start and reports SetupCompleted), then Go.</summary>
        private static void Play(MainForm form)
        {
            Ui.Run(() => form.timePanel.btnPlay.PerformClick());
            Assert.True(Ui.WaitFor(() => Brain.PlaybackState == KCPlaybackState.Ready, 30), "not ready");
            // The second press on the same button starts playback; Play returns at once, and
            // callers wait for Playing themselves.
            Ui.Run(() => form.timePanel.btnPlay.PerformClick());
        }

        /// <summary>
        /// Returns false after the timeout rather than throwing, so callers put it inside
        /// Assert.True with their own message.
        /// </summary>
        private static bool Stopped(double seconds = 20) { return Ui.WaitFor(() => Brain.PlaybackIsStopped, seconds); }

        [Fact]
        public void LiveMotionPlaysTheRecordedMoveAndTheTimeLineFollows()
        {
            var form = Recorded();
            var dev = Device.StandIn;
            Play(form);
            // Play returned after the load, so the device already holds the blocks the program
            // sent: five of them, with keys 1, 2, 3, 4 and 4 in that order.
            Assert.Equal(new byte[] { 1, 2, 3, 4, 4 }, dev.TrajectoryBlocks.Select(b => b.Key).ToArray());
            // The program's state and the device's status must agree before the time line is
            // checked.
            Assert.True(Ui.WaitFor(() => Brain.PlaybackState == KCPlaybackState.Playing && dev.PlaybackStatus == 2, 10), "not playing");
            Assert.True(Ui.WaitFor(() => form.graphPanel.CurrentXPos > 0 && Field<ProgressBarControl>(form.timePanel, "progressBar").Position > 0, 5), "the time line stood still");
            Assert.True(Stopped(), "did not stop");
            Assert.Equal(5, dev.PlaybackStatus);
            Assert.All(dev.Axes, a => Assert.Equal(40000, a.Position));
            // A last position between 0.99 and 1 shows the time line reached the end, where the
            // second key frame was recorded.
            Assert.InRange(LastPosition, 0.99f, 1f);
        }

        [Fact]
        public void StopHaltsTheMoveWhereItIs()
        {
            // Six seconds leave time for Stop to land in the middle of the move.
            var form = Recorded(seconds: 6);
            var dev = Device.StandIn;
            Play(form);
            Assert.True(Ui.WaitFor(() => dev.PlaybackElapsed > 0.2, 10), "not playing");
            Ui.Run(() => Click(form.timePanel, "btnStop"));
            Assert.True(Stopped(5), "did not stop");
            Assert.Equal(5, dev.PlaybackStatus);
            Assert.InRange(LastPosition, 0.1f, 0.9f);
            // A position from 1 to 39999 shows the axis stopped between the two key frames rather
            // than at either one.
            Assert.InRange(dev.Axes[0].Position, 1, 39999);
        }

        [Fact]
        public void SpaceStopsTheMoveAndTheFocusedLoadButtonDoesNotLoadAgain()
        {
            var form = Recorded(seconds: 6);
            var dev = Device.StandIn;
            Play(form);
            Assert.True(Ui.WaitFor(() => dev.PlaybackElapsed > 0.2, 10), "not playing");
            // Space pressed and let go on the play button, as the message loop delivers the keys.
            Ui.Run(() =>
            {
                // 0x100 and 0x101 are the Windows key-down and key-up messages, and lParam 1 is a
                // repeat count of one; both are posted, so the loop handles them after this call
                // returns.
                Ui.Post(form.timePanel.btnPlay, 0x100, (int)Keys.Space, 1);
                Ui.Post(form.timePanel.btnPlay, 0x101, (int)Keys.Space, 1);
            });
            Assert.True(Stopped(5), "did not stop");
            // Playback must stay stopped for the whole 3 s; a move loaded again by the key
            // reaching the focused Play button would make WaitFor true and fail the assertion.
            Assert.False(Ui.WaitFor(() => !Brain.PlaybackIsStopped, 3), "the move was loaded again");
        }

        [Fact]
        public void AfterAReconnectTheProgramRejoinsTheRunningMove()
        {
            // Eight seconds keep the device playing through the network restart and the reconnect.
            var form = Recorded(seconds: 8);
            var dev = Device.StandIn;
            Play(form);
            Assert.True(Ui.WaitFor(() => Brain.PlaybackState == KCPlaybackState.Playing, 10), "not playing");
            Ui.Run(() => Network.RestartNetwork());
            Assert.True(Ui.WaitFor(() => Brain.PlaybackIsStopped, 5), "the program kept playing offline");
            // The program must find the move still running on the device and move its time line
            // again without a new Play.
            Assert.True(Ui.WaitFor(() => Brain.Online && Brain.PlaybackState == KCPlaybackState.Playing && form.graphPanel.CurrentXPos > 0, 10), "the running move was not picked up");
            Assert.True(Stopped(), "did not stop");
            // The device finishing at 40000 shows the move ran to its end during the reconnect.
            Assert.All(dev.Axes, a => Assert.Equal(40000, a.Position));
        }

        [Fact]
        public void RapidReverseReturnsToTheFirstKeyFrame()
        {
            var form = Recorded();
            var dev = Device.StandIn;
            Play(form);
            // The first run has to finish before rapid reverse is pressed, so the reverse starts
            // from the end.
            Assert.True(Ui.WaitFor(() => Brain.PlaybackState == KCPlaybackState.Playing, 10) && Stopped(), "the move did not run");
            Ui.Run(() => Click(Field<LiveMotionPanel>(form, "liveMotionPanel"), "btnRapidReverseToFirst"));
            Assert.True(Ui.WaitFor(() => Reverse, 10), "no reverse");
            Assert.True(Stopped(), "did not stop");
            Assert.All(dev.Axes, a => Assert.Equal(0, a.Position));
            // After the reverse the last playback position is exactly 0, the time of the first key
            // frame.
            Assert.Equal(0f, LastPosition);
        }

        [Fact]
        public void LoopAfterRapidReverseRunsTheMoveAgain()
        {
            var form = Recorded(seconds: 2);
            var dev = Device.StandIn;
            Ui.Run(() =>
            {
                var panel = Field<LiveMotionPanel>(form, "liveMotionPanel");
                panel.UpdateControls();
                // Picks item 1 of the radio group and one loop, so a single rapid reverse and one
                // more forward run are expected.
                Field<RadioGroup>(panel, "rgLoopAfterRapidReverse").SelectedIndex = 1;
                Field<SpinEdit>(panel, "seLoopAfterRapidReverse").EditValue = 1m;
            });
            Play(form);
            Assert.True(Ui.WaitFor(() => Reverse, 10), "no reverse");
            // Direction returning to forward while playing is the second run; the final positions
            // then match the end key frame.
            Assert.True(Ui.WaitFor(() => !Reverse && Brain.PlaybackState == KCPlaybackState.Playing, 10), "no second run");
            Assert.True(Stopped(), "did not stop");
            Assert.All(dev.Axes, a => Assert.Equal(40000, a.Position));
        }

        /// <summary>Time-lapse settings in the Time Lapse panel: 1 s interval, 1 s exposure, the photo counts.</summary>
        private static TimeLapsePanel TimeLapse(MainForm form, int mode, decimal photos, decimal pre = 0, decimal post = 0)
        {
            var panel = Field<TimeLapsePanel>(form, "timeLapsePanel");
            Ui.Run(() =>
            {
                panel.UpdateControls();
                // The caller picks the mode by its index in the radio group.
                Field<RadioGroup>(panel, "rgTimeLapseMode").SelectedIndex = mode;
                Field<TimeSpanEdit>(panel, "tseDelay").EditValue = TimeSpan.FromSeconds(1);
                Field<TimeSpanEdit>(panel, "tseExposure").EditValue = TimeSpan.FromSeconds(1);
                Field<SpinEdit>(panel, "seMovePhotos").EditValue = photos;
                Field<SpinEdit>(panel, "sePreMovePhotos").EditValue = pre;
                Field<SpinEdit>(panel, "sePostMovePhotos").EditValue = post;
            });
            return panel;
        }

        [Fact]
        public void TestFireTakesAPictureAndShootMoveShootCountsTheDevicesPhotos()
        {
            var form = Recorded("Time Lapse");
            var dev = Device.StandIn;
            // Two move photos plus one before and one after the move give the four photos the
            // device must report at the end.
            var panel = TimeLapse(form, 0, 2, 1, 1);
            // A test picture counts in PicturesTaken, apart from the Photos count asserted later.
            Ui.Run(() => Click(panel, "btnTestFire"));
            Assert.True(Ui.WaitFor(() => dev.PicturesTaken == 1, 5), "no test picture");
            Play(form);
            // At least three counted frames while playback is still running shows the program
            // follows the device's photo count during the move.
            Assert.True(Ui.WaitFor(() => !Brain.PlaybackIsStopped && Brain.ElapsedFrameCount >= 3, 15), "no photos counted");
            Assert.True(Stopped(), "did not stop");
            Assert.Equal(2, dev.PlaybackMode);
            Assert.Equal(4u, dev.Photos);
            Assert.All(dev.Axes, a => Assert.Equal(40000, a.Position));
        }

        [Fact]
        public void StopMotionSendsItsFramesAndRuns()
        {
            var form = Recorded("Stop Motion");
            var dev = Device.StandIn;
            Ui.Run(() =>
            {
                var panel = Field<StopMotionPanel>(form, "stopMotionPanel");
                panel.UpdateControls();
                Field<SpinEdit>(panel, "seSMPhotos").EditValue = 3m;
            });
            Play(form);
            // Checked right after Play, which only waits for the load, so the mode was already set
            // on the device while loading.
            Assert.Equal(1, dev.MotorControlMode);
            // Bytes 4 to 7 of the block with key 3 read as a big-endian 32-bit number give 3, the
            // photo count entered in seSMPhotos.
            Assert.Equal(new byte[] { 0, 0, 0, 3 }, dev.TrajectoryBlocks.First(b => b.Key == 3).Value.Skip(4).Take(4).ToArray());
            Assert.True(Ui.WaitFor(() => Brain.PlaybackState == KCPlaybackState.Playing, 10) && Stopped(), "did not run");
            Assert.Equal(3, dev.PlaybackMode);
        }

        [Fact]
        public void DelayedStartCountsDownThenPlays()
        {
            var form = Recorded();
            var dev = Device.StandIn;
            Ui.Run(() =>
            {
                var panel = Field<DelayPanel>(form, "delayPanel");
                panel.UpdateControls();
                Field<CheckEdit>(panel, "ceDelayByTime").Checked = true;
                Field<TimeSpanEdit>(panel, "tseDelayByTime").EditValue = TimeSpan.FromSeconds(2);
            });
            Play(form);
            // The null check is needed because the countdown panel field may not exist yet when
            // polling starts.
            Assert.True(Ui.WaitFor(() => dev.PlaybackStatus == 8 && Field<DelayCountdownPanel>(form, "delayCountdownPanel")?.Visible == true, 5), "no countdown");
            // The field becoming null shows the countdown panel went away once playback began.
            Assert.True(Ui.WaitFor(() => Brain.PlaybackState == KCPlaybackState.Playing && Field<DelayCountdownPanel>(form, "delayCountdownPanel") == null, 5), "the countdown did not end in playback");
            Assert.True(Stopped(), "did not stop");
        }

        [Fact]
        public void FlashMarksFireBeforeTheMove()
        {
            var form = Recorded();
            var dev = Device.StandIn;
            Ui.Run(() =>
            {
                var panel = Field<DelayPanel>(form, "delayPanel");
                panel.UpdateControls();
                Field<CheckEdit>(panel, "ceFlashMarkEnabled").Checked = true;
                foreach (var item in new[] { 0, 2, 3, 4 }) Field<CheckedListBoxControl>(panel, "clbFlashMarkTypes").SetItemChecked(item, true); // LEDs, tone, screen, clap
                Field<TimeSpanEdit>(panel, "tseFlashMarkPostDelay").EditValue = TimeSpan.FromSeconds(1);
            });
            Play(form);
            // The device must count one flash mark before the move starts.
            Assert.True(Ui.WaitFor(() => dev.FlashMarks == 1, 5), "no flash marks");
            Assert.Equal(7, dev.PlaybackStatus);
            Assert.True(Ui.WaitFor(() => Brain.PlaybackState == KCPlaybackState.Playing, 5) && Stopped(), "the move did not run after the marks");
        }

        [Fact]
        public void MultiLapseShootsEachMoveInTurn()
        {
            var form = Recorded("MultiLapse");
            var dev = Device.StandIn;
            var tabs = Field<DevExpress.XtraTab.XtraTabControl>(form, "tabControl");
            var include = Field<DevExpress.XtraBars.BarEditItem>(form, "beIncludeInMultiLapse");
            Ui.Run(() =>
            {
                // Sets the include flag on the first move's tab, then on tab 1's move, which gets
                // two fresh key frames at the start and end of its time line; tab 2's move is left
                // out.
                include.EditValue = true;
                tabs.SelectedTabPageIndex = 1;
                include.EditValue = true;
                form.graphPanel.SetTimeLinePos(0);
                foreach (var a in MoveManager.CurrentMove.AxisList.List) { a.KeyFrames.Clear(); a.CurveChanged = true; }
                Click(form.axisPanel, "btnRecordKeyFrame");
                form.graphPanel.SetTimeLinePos(1);
                Click(form.axisPanel, "btnRecordKeyFrame");
                tabs.SelectedTabPageIndex = 2;
                include.EditValue = false;
                // The Settings button is pressed last, and the panel is read in a separate Ui.Run
                // after this click has been handled.
                Click(form.timePanel, "btnSettings");
            });
            Ui.Run(() =>
            {
                var panel = Field<MultiLapsePanel>(form, "multiLapsePanel");
                Field<SpinEdit>(panel, "seMovePhotos").EditValue = 2m;
                Field<SpinEdit>(panel, "sePreMovePhotos").EditValue = 0m;
                Field<SpinEdit>(panel, "sePostMovePhotos").EditValue = 0m;
                Field<TimeSpanEdit>(panel, "tseDelay").EditValue = TimeSpan.FromSeconds(1);
                Field<TimeSpanEdit>(panel, "tseExposure").EditValue = TimeSpan.FromSeconds(1);
            });
            Play(form);
            // Two included moves give two sets of the five blocks, ten in all.
            Assert.Equal(new byte[] { 1, 2, 3, 4, 4, 1, 2, 3, 4, 4 }, dev.TrajectoryBlocks.Select(b => b.Key).ToArray());
            Assert.True(Ui.WaitFor(() => !Brain.PlaybackIsStopped && Brain.ElapsedFrameCount >= 3, 15), "no photos counted");
            Assert.True(Stopped(), "did not stop");
            Assert.Equal(6, dev.PlaybackMode);
            // Two moves at two move photos each, with no photos before or after, give four.
            Assert.Equal(4u, dev.Photos);
        }

        /// <summary>Opens a Tools menu dialog as the user does, without waiting for it to close.</summary>
        private static void Tools(string item)
        {
            Ui.Run(() =>
            {
                var form = MainWindow.Open();
                // BeginInvoke lets Run return before the menu opens its modal dialog, which would
                // otherwise block the UI call for as long as the dialog stays open; callers set up
                // their Answer handlers first.
                form.BeginInvoke((Action)(() => MainMenuTests.Menu(form, "Tools", item)));
            });
        }

        [Fact]
        public void FirmwareUpdateOfferedForOldFirmwareFlashesTheRequiredImageAndTheDeviceRestartsOnIt()
        {
            // The program offers the update itself on connect; it can start as no motor is connected.
            var offers = 0;
            UpdateFirmware dialog = null;
            IDisposable offered = null;
            // The handler is set before the device connects, so it catches the update offer the
            // program opens on connect; it counts each offer and presses Update.
            Ui.Run(() => offered = MainMenuTests.Answering("UpdateFirmware", f => { offers++; dialog = (UpdateFirmware)f; Click(f, "btnUpdate"); }));
            var dev = Device.Connect(0, firmware: "4.9.2.0");
            Assert.True(Ui.WaitFor(() => dialog != null && Field<LabelControl>(dialog, "lblProgress").Text == "The firmware update was successful!", 30), "no success");
            // Single fails unless exactly one file reached the device.
            var file = dev.Files.Single();
            Assert.True(file.IsFirmware && file.Completed);
            Assert.Equal("DorvaNia_4_9_2_8.bin", file.Name); // the image inside Firmware/DorvaNia_4_9_2_8.zip
            Ui.Run(() => Click(dialog, "btnClose"));
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.True(Ui.WaitFor(() => !dev.Connected, 5), "the device was not reset");
            var initializing = typeof(Brain).GetField("initializingDevice", BindingFlags.NonPublic | BindingFlags.Static);
            // initializingDevice is read by reflection so the assertion waits until the program
            // has finished its own checks after reconnecting, not merely until it is online.
            Assert.True(Ui.WaitFor(() => dev.Connected && Brain.Online && !(bool)initializing.GetValue(null), 30), "the program did not reconnect and finish its checks after the reset");
            Ui.Run(() => offered.Dispose());
            // The handler is disposed first, so the count covers only the reconnect; exactly one
            // offer means the updated firmware was not offered again.
            Assert.Equal(1, offers);
            Assert.Equal("Firmware Version: 4.9.2.8", Field<BarItem>(MainWindow.Open(), "bsFirmwareVersion").Caption);
            // A file the device refuses at the start (empty: "File size error") ends the update with that error.
            var empty = Path.Combine(Path.GetTempPath(), "daldaDex-empty.bin");
            // The zero-length file makes the device refuse the transfer at its start.
            File.WriteAllBytes(empty, new byte[0]);
            UpdateFirmware chosen = null;
            // The handler is registered before the menu item opens the dialog, so chosen is set
            // when it shows.
            Ui.Run(() => Ui.Answer<UpdateFirmware>(f => chosen = f));
            Tools("Update DorvaNia Firmware...");
            Assert.True(Ui.WaitFor(() => chosen != null, 10), "the update window did not open");
            Ui.Run(() =>
            {
                // Clearing this check box makes the dialog send the file named below instead of
                // the required image.
                Field<CheckEdit>(chosen, "ceUpdateUsingRequired").Checked = false;
                Field<ButtonEdit>(chosen, "beFilename").Text = empty;
                Click(chosen, "btnUpdate");
            });
            Assert.True(Ui.WaitFor(() => Field<LabelControl>(chosen, "lblResult").Text.Contains("(3)"), 10), "the device's refusal was not reported");
            Ui.Run(() => Click(chosen, "btnClose"));
        }

        [Fact]
        public void MotorProfileUploadSendsTheProfileFilesAndRefreshesThem()
        {
            var dev = Device.Connect(1);
            MotorProfileUploadForm dialog = null;
            IDisposable confirm = null;
            Ui.Run(() =>
            {
                // Each confirmation box is answered with Yes while the handler is active; it is
                // disposed once the upload is done.
                confirm = MainMenuTests.Answering("MessageBoxForm", box => MainMenuTests.Press(box, "Yes")); // "Are you sure...?"
                Ui.Answer<MotorProfileUploadForm>(f => dialog = f);
            });
            Tools("Upload DorvaNia Motor Profiles...");
            // The dialog closing with OK marks the end of the upload, given up to 20 s.
            Assert.True(Ui.WaitFor(() => dialog != null && dialog.DialogResult == DialogResult.OK, 20), "the upload did not finish");
            Ui.Run(() => confirm.Dispose());
            Assert.StartsWith("The motor profile files were successfully uploaded.", Field<BarItem>(MainWindow.Open(), "bsStatusMessage").Caption);
            // The profiles in Firmware/ that are sent by default: PIM _v3 and IPOS _v5.
            var names = new[] { "PIM2401M32PEN512POS_v3.sw", "PIM2401FAULHABEREN512POS_v3.sw", "IPOS3606M32PEN512POS_v5.sw", "IPOS3606FAULHABEREN512POS_v5.sw" };
            // The names are compared in order, so the profiles must reach the device in this
            // sequence and no other finished non-firmware file may appear.
            Assert.Equal(names, dev.Files.Where(f => f.Completed && !f.IsFirmware).Select(f => f.Name).ToArray());
        }
    }
}
