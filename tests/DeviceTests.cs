/*
 * Drives the program's device features from its own windows and menus against a device on
 * loopback. Each test checks what the program shows and also what the device object recorded. Most
 * tests connect through the local Connect, which waits for the program's whole initialization of
 * that device. They then act on the UI thread with Ui.Run and poll with Wait for effects that
 * arrive later over the network. Dialogs are answered by handlers that are registered with
 * Ui.Answer or Answering before a menu item or button opens them. Tests that change an axis's
 * range or enabled flag put it back in a finally block.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using daldaDex.Shared;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Xunit;
using static daldaDex.Tests.MainMenuTests;
using static daldaDex.Tests.Ui;

namespace daldaDex.Tests
{
    /// <summary>The device jobs from the program's windows against the device stand-in on loopback.</summary>
    public class DeviceTests
    {
        // The program shows its release notes when it first finishes a device initialization; they count as read here.
        static DeviceTests() { Ui.Run(() => { MainWindow.Open(); SettingsStore.WriteValue("ReleaseNotesVersion", Global.ProgramVersion()); }); }

        /// <summary>
        /// Invokes a method by name whatever its access, so tests can fire private event handlers
        /// directly without a real click. An exception thrown inside the handler comes back wrapped
        /// in a TargetInvocationException.
        /// </summary>
        private static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>
        /// Polls done through Ui.WaitFor and fails the test with "timed out" if done does not hold
        /// within the given seconds, 20 by default.
        /// </summary>
        private static void Wait(Func<bool> done, double seconds = 20) { Assert.True(Ui.WaitFor(done, seconds), "timed out"); }

        /// <summary>Inside a dialog's answer (UI thread): handles messages until done holds.</summary>
        private static void Until(Func<bool> done)
        {
            // This runs on the UI thread inside a modal dialog's handler, so it has to pump
            // messages itself with DoEvents, or work sent back to that thread could never finish.
            // After 20 s it gives up without failing and leaves the next asserts to report the
            // problem.
            var end = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }

        /// <summary>
        /// Motor addresses run from 1: address 1 is the slider, 2 the pan and 3 the tilt, as the
        /// name check in the first test expects.
        /// </summary>
        private static AxisList Axes { get { return MoveManager.CurrentMove.AxisList; } }
        private static Axis AxisAt(int address) { return Axes.AxisWithMotorAddress((byte)address); }
        private static string Status(MainForm form, string item) { return Field<BarItem>(form, item).Caption; }
        /// <summary>
        /// Answers every message box shown while the returned object is alive with Yes, so the
        /// confirmations inside a using block go through.
        /// </summary>
        private static IDisposable Yes() { return Answering("MessageBoxForm", f => f.DialogResult = DialogResult.Yes); }

        /// <summary>
        /// Device.Connect, then waits for the end of the program's initialization of this device (Device.Connect can return
        /// on the axes of the last connection; the initialization's password step comes 1 s after the axes).
        /// </summary>
        private static StandIns.DeviceStandIn Connect(int axes = 3, bool calibrated = true)
        {
            // Disconnecting first ends any initialization that is still running, so done below can
            // only be set by this connection.
            Device.Disconnect(); // which ends an initialization still running
            var done = false;
            var completed = Brain.OnDeviceInitializationCompleted;
            // The program's callback is wrapped so it still runs, and done is flagged once it has.
            // The original is put back in finally, so later tests see only the program's own
            // handler.
            Brain.OnDeviceInitializationCompleted = () => { completed(); done = true; };
            try
            {
                var device = Device.Connect(axes, calibrated);
                Wait(() => done, 10);
                return device;
            }
            finally
            {
                Brain.OnDeviceInitializationCompleted = completed;
            }
        }

        private static PositionPanel Panel(int address)
        {
            PositionPanel panel = null;
            Ui.Run(() =>
            {
                // The position panel shows the selected axis, so the axis is selected first and
                // UpdateControls then refreshes the panel for it.
                Axes.SelectedAxis = AxisAt(address);
                panel = MainWindow.Open().positionPanel;
                panel.UpdateControls();
            });
            return panel;
        }

        private static void Mouse(Control button, string what)
        {
            // OnMouseDown and OnMouseUp are protected, so reflection raises them with a
            // left-button event at (5, 5). The jog tests need a separate press and release rather
            // than a Click.
            typeof(Control).GetMethod(what, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        }

        [Fact]
        public void ConnectShowsOnlineFirmwareAndAxesAndKeepAliveHoldsTheLink()
        {
            var device = Connect();
            Ui.Run(() =>
            {
                var form = MainWindow.Open();
                Assert.Equal("Online", Status(form, "bbNetworkStatus"));
                Assert.Equal("Firmware Version: 4.9.2.8", Status(form, "bsFirmwareVersion"));
                // Axis buttons are numbered by the axis's place in the list plus one, not by motor
                // address. Only the visible buttons are read, in the order of addresses 1 to 3.
                var names = Enumerable.Range(1, 3).Select(a => Field<SimpleButton>(form.axisPanel, "btnAxis" + (Axes.List.IndexOf(AxisAt(a)) + 1)));
                Assert.Equal(new[] { "Slider", "Pan", "Tilt" }, names.Where(b => b.Visible).Select(b => b.Text));
                // 11 s since the last send and 29 s since the last answer: a keep-alive goes out and its answer keeps the link.
                typeof(Network).GetField("lastKeepAliveSent", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, DateTime.Now.AddSeconds(-11));
                typeof(Network).GetField("lastKeepAliveReceived", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, DateTime.Now.AddSeconds(-29));
            });
            // The 2.5 s wait gives the program time to send a keep-alive and get its answer. The
            // check then requires that an answer came in within the last 3 s, while the link is
            // still up.
            System.Threading.Thread.Sleep(2500);
            Ui.Run(() => Assert.True(Brain.Online && device.Connected && DateTime.Now - Field<DateTime>(typeof(Network), "lastKeepAliveReceived") < TimeSpan.FromSeconds(3)));
        }

        [Fact]
        public void LostDeviceShowsConnectAndIsFoundAgain()
        {
            Connect();
            // Stopping the device directly makes it disappear without the program being told. The
            // program has to notice the loss on its own and switch its status to Connect.
            Device.StandIn.Stop();
            Wait(() => !Brain.Online && Status(MainWindow.Open(), "bbNetworkStatus") == "Connect");
            // The device comes back with two axes instead of three, so the wait inside
            // Device.Connect passes only when exactly two axes are online.
            var device = Connect(2);
            Ui.Run(() => Assert.Equal("Online", Status(MainWindow.Open(), "bbNetworkStatus")));
            Assert.True(device.Connected);
        }

        [Fact]
        public void HeldJogMovesTheMotorAndReleaseStopsItWhereThePositionPanelShowsIt()
        {
            var device = Connect();
            var panel = Panel(1);
            var bump = Field<Control>(panel, "btnBumpForwardSmall");
            Ui.Run(() =>
            {
                AxisAt(1).RangeMax = 100; // Current Pos is the position within the user's range (0..0 until set)
                Mouse(bump, "OnMouseDown");
            });
            try
            {
                // The wait requires the motor to be moving and past 1000 counts, so the release
                // below stops a jog that is already under way.
                Wait(() => device.Axes[0].Moving && device.Axes[0].Position > 1000, 5);
                Ui.Run(() => Mouse(bump, "OnMouseUp"));
                Wait(() => !device.Axes[0].Moving && !AxisAt(1).InMotion);
                Ui.Run(() =>
                {
                    // After the stop, the program's position must equal the motor's. The panel
                    // shows that position divided by 4000 to one decimal, so for example 6000
                    // counts reads "1.5".
                    Assert.Equal(device.Axes[0].Position, AxisAt(1).CurrentPos);
                    Assert.Equal((device.Axes[0].Position / 4000f).ToString("F1"), Field<LabelControl>(panel, "lblCurrentPos2").Text);
                });
            }
            finally
            {
                // The range is put back to 0 so later tests find the axis as they expect it.
                Ui.Run(() => AxisAt(1).RangeMax = 0);
            }
        }

        [Fact]
        public void GoToMovesTheMotorToThatPointOfTheRange()
        {
            var device = Connect();
            var panel = Panel(2);
            Ui.Run(() =>
            {
                // Text that is no number is left as it is: no limit changes and nothing moves.
                Field<TextEdit>(panel, "teRangeMax").Text = "max";
                // The handlers are called directly with a null sender and event args. An Enter key
                // ('\r') in the Go To box triggers the move.
                Call(panel, "teRangeMaxValidated", null, null);
                Field<TextEdit>(panel, "teGoTo").Text = "ninety";
                Call(panel, "teGoToKeyPress", null, new KeyPressEventArgs('\r'));
                Field<TextEdit>(panel, "teRangeMax").Text = "360";
                Call(panel, "teRangeMaxValidated", null, null);
                Field<TextEdit>(panel, "teGoTo").Text = "90";
                Call(panel, "teGoToKeyPress", null, new KeyPressEventArgs('\r'));
            });
            try
            {
                // With the range set to 360, Go To 90 is a quarter of the way. The motor must stop
                // at 100000 counts, a quarter of the 400000 that the calibration test restores as
                // this axis's end position, and the panel reads back "90.0".
                Wait(() => device.Axes[1].Position == 100000 && !AxisAt(2).InMotion);
                Ui.Run(() => Assert.Equal("90.0", Field<LabelControl>(panel, "lblCurrentPos2").Text));
            }
            finally
            {
                Ui.Run(() => AxisAt(2).RangeMax = 0);
            }
        }

        [Fact]
        public void MarkBeginJogAndMarkEndCalibrateTheAxisAtTheMotorsPosition()
        {
            // The device starts uncalibrated, so the axis has to be calibrated through Mark Begin
            // and Mark End.
            var device = Connect(calibrated: false);
            var panel = Panel(1);
            var bump = Field<Control>(panel, "btnBumpForwardLarge");
            Ui.Run(() => Call(panel, "btnMarkBeginClick", null, null));
            Wait(() => AxisAt(1).BeginMarked);
            // One press and release of the large forward bump is expected to move the motor
            // AdjustCoarse revolutions. That amount times the counts per revolution, truncated to
            // an int, is the exact position the wait below requires.
            var step = (int)(AxisAt(1).AdjustCoarse * Motor.CountPerRevolution);
            Ui.Run(() => { Mouse(bump, "OnMouseDown"); Mouse(bump, "OnMouseUp"); });
            Wait(() => device.Axes[0].Position == step && !device.Axes[0].Moving);
            Ui.Run(() => Call(panel, "btnMarkEndClick", null, null));
            Wait(() => AxisAt(1).Calibrated);
            // Mark End has to store the motor's current position both on the device and on the
            // program's axis.
            Assert.Equal(step, device.Axes[0].EndPosition);
            Assert.Equal(step, AxisAt(1).MarkEndPos);
        }

        [Fact]
        public void EnableButtonTakesTheAxisOutOfTheMoveSentToTheDevice()
        {
            var device = Connect();
            Ui.Run(() =>
            {
                var form = MainWindow.Open();
                RecordMove(form);
                // The pan axis is disabled after the move is recorded, so the move sent next is
                // the one that has to leave it out.
                Field<SimpleButton>(form.axisPanel, "btnEnabled" + (Axes.List.IndexOf(AxisAt(2)) + 1)).PerformClick();
                Assert.False(AxisAt(2).Enabled);
                MoveManager.CurrentMove.SendTrajectoryData();
            });
            try
            {
                // Two blocks with key 4 must arrive, and none of them may have 2, the pan axis's
                // motor address, as its first byte.
                Wait(() => device.TrajectoryBlocks.Count(b => b.Key == 4) == 2);
                Assert.DoesNotContain(device.TrajectoryBlocks, b => b.Key == 4 && b.Value[0] == 2);
            }
            finally
            {
                Ui.Run(() => AxisAt(2).Enabled = true);
            }
        }

        private static void RecordMove(MainForm form)
        {
            // Clearing the key frames and recording at timeline positions 0 and 1 gives each axis
            // exactly two key frames. The import test expects exactly that number back.
            foreach (var a in Axes.List) a.KeyFrames.Clear();
            form.graphPanel.SetTimeLinePos(0);
            Field<SimpleButton>(form.axisPanel, "btnRecordKeyFrame").PerformClick();
            form.graphPanel.SetTimeLinePos(1);
            Field<SimpleButton>(form.axisPanel, "btnRecordKeyFrame").PerformClick();
        }

        [Fact]
        public void MoveImportedFromTheDeviceReplacesTheKeyFrames()
        {
            var device = Connect(2);
            Ui.Run(() =>
            {
                RecordMove(MainWindow.Open());
                MoveManager.CurrentMove.SendTrajectoryData();
            });
            Wait(() => device.TrajectoryBlocks.Count(b => b.Key == 4) == 2);
            Ui.Run(() =>
            {
                foreach (var a in Axes.List) a.KeyFrames.Clear();
                // The key frames are cleared first, so after the import they can only have been
                // filled from the device. Yes answers the message box that the import shows.
                using (Yes()) Call(MainWindow.Open(), "bbImportMoveBrainItemClick", null, null);
            });
            Wait(() => AxisAt(1).KeyFrames.Count == 2 && AxisAt(2).KeyFrames.Count == 2);
        }

        [Fact]
        public void MotorConfigurationRenamesAndRetypesTheMotorOnTheDevice()
        {
            var device = Connect();
            Ui.Run(() =>
            {
                // The answers are registered before the menu opens the dialog, because the modal
                // form blocks until it closes. The nested Answer calls handle the name dialog and
                // the type dialog that the two buttons open in turn.
                Ui.Answer<MotorConfiguration>(f =>
                {
                    Field<ListBoxControl>(f, "listBoxControl").SelectedIndex = Axes.List.IndexOf(AxisAt(2));
                    Ui.Answer<MotorChangeName>(c =>
                    {
                        Field<TextEdit>(c, "teAxisName").Text = "Boom";
                        Field<SimpleButton>(c, "btnChange").PerformClick();
                        // The dialog is disabled while the change is under way. Until pumps
                        // messages until the dialog is enabled again, and only then is it closed.
                        Until(() => c.Enabled);
                        c.Close();
                    });
                    Field<SimpleButton>(f, "btnChangeAxisName").PerformClick();
                    Ui.Answer<MotorChangeName>(c =>
                    {
                        // The combo box's index is the AxisType value, so casting the enum selects
                        // Turntable.
                        Field<ComboBoxEdit>(c, "cbAxisType").SelectedIndex = (int)AxisType.Turntable;
                        Field<SimpleButton>(c, "btnChange").PerformClick();
                        Until(() => c.Enabled);
                        c.Close();
                    });
                    Field<SimpleButton>(f, "btnChangeAxisType").PerformClick();
                    Field<SimpleButton>(f, "btnClose").PerformClick();
                });
                Menu(MainWindow.Open(), "Tools", "Motor Configuration...");
                Assert.True(AxisAt(2).AxisName == "Boom" && AxisAt(2).AxisType == AxisType.Turntable);
                // Only the selected axis may change, so the slider still has its old name.
                Assert.Equal("Slider", AxisAt(1).AxisName);
            });
            // This is checked against what the device itself stored, not against the program's
            // copy.
            Assert.True(device.Axes[1].Name == "Boom" && device.Axes[1].AxisType == (byte)AxisType.Turntable);
        }

        [Fact]
        public void AdvancedMotorConfigurationChangesTheMotorAddress()
        {
            var device = Connect(2);
            var changed = "";
            Ui.Run(() =>
            {
                var pan = AxisAt(2);
                Ui.Answer<MotorAdvConfiguration>(f =>
                {
                    Field<ListBoxControl>(f, "listBoxControl").SelectedIndex = Axes.List.IndexOf(pan);
                    // Changing the address to 5 and then back to 2 leaves the device as other
                    // tests expect it. Each round records the program's address, the device's
                    // address and the dialog's message.
                    foreach (var address in new[] { 5, 2 }) // and back
                    {
                        Field<SpinEdit>(f, "seNewAddress").EditValue = address;
                        Field<SimpleButton>(f, "btnChangeAddress").PerformClick();
                        Until(() => f.Enabled);
                        changed += string.Format("{0}/{1} {2}\n", pan.MotorAddr, device.Axes[1].Address, Field<LabelControl>(f, "lblMessage1").Text);
                    }
                    Field<SimpleButton>(f, "btnCloseCD").PerformClick();
                });
                using (Yes()) Menu(MainWindow.Open(), "Help", "Support", "Advanced Motor Configuration...");
            });
            // Both rounds must show the program and the device agreeing on the address, and both
            // must report success.
            Assert.Equal("5/5 The motor address was successfully changed!\n2/2 The motor address was successfully changed!\n", changed);
        }

        [Fact]
        public void ResetDeviceRebootsItAndTheProgramReconnectsWithTheAxesUncalibrated()
        {
            var device = Connect();
            // The menu item's caption includes the device's name, and the reset confirmation is
            // answered with Yes.
            Ui.Run(() => { using (Yes()) Menu(MainWindow.Open(), "Tools", "Reset " + Brain.DeviceName); });
            // First the device drops the link. Then, within 40 s, the program has to be back
            // online with all three axes uncalibrated and every end position on the device
            // cleared.
            Wait(() => !device.Connected, 10);
            Wait(() => Brain.Online && device.Connected && Axes.List.Count(a => a.Online && !a.Calibrated) == 3, 40);
            Assert.All(device.Axes, a => Assert.Equal(0, a.EndPosition));
        }

        [Fact]
        public void LedMenuItemsSwitchTheDeviceLightsOneAtATime()
        {
            var device = Connect();
            // The LED item lights LED 1 only. The Light item then switches LED 1 off and LED 2 on,
            // and clicking Light a second time turns both off.
            Ui.Run(() => Menu(MainWindow.Open(), "Tools", "Enable DorvaNia LED"));
            Wait(() => device.Led1 && !device.Led2);
            Ui.Run(() => Menu(MainWindow.Open(), "Tools", "Enable DorvaNia Light"));
            Wait(() => !device.Led1 && device.Led2);
            Ui.Run(() => Menu(MainWindow.Open(), "Tools", "Enable DorvaNia Light"));
            Wait(() => !device.Led1 && !device.Led2);
        }

        [Fact]
        public void CalibrationBackedUpOnTheDeviceIsRestoredAfterAReset()
        {
            var device = Connect();
            var form = MainWindow.Open();
            Ui.Run(() => Menu(form, "Tools", "Backup Calibration"));
            // The backup has to reach the device and the success message has to appear before the
            // calibration is reset.
            Wait(() => device.CalibrationBackup != null && Status(form, "bsStatusMessage") == "The calibration has been successfully backed up!");
            // ResetAxis(true) clears the pan calibration on the device as well, as the next wait
            // checks.
            Ui.Run(() => AxisAt(2).ResetAxis(true));
            Wait(() => device.Axes[1].EndPosition == 0 && !AxisAt(2).Calibrated);
            Ui.Run(() => Menu(form, "Tools", "Restore Calibration"));
            // Restoring puts the pan axis's end position of 400000 back on both the device and the
            // program's axis.
            Wait(() => device.Axes[1].EndPosition == 400000 && AxisAt(2).MarkEndPos == 400000);
            Wait(() => Status(form, "bsStatusMessage") == "The calibration has been successfully restored!");
        }

        [Fact]
        public void LogMotorErrorsSetsTheDevicesErrorReporting()
        {
            var device = Connect();
            // The first click is confirmed with Yes and sets the device's error interface status
            // to 7. The second click shows no prompt and sets the status back to 0.
            Ui.Run(() => { using (Yes()) Menu(MainWindow.Open(), "Help", "Support", "Log DorvaNia Motor Errors"); });
            Wait(() => device.ErrorInterfaceStatus == 7);
            Ui.Run(() => Menu(MainWindow.Open(), "Help", "Support", "Log DorvaNia Motor Errors"));
            Wait(() => device.ErrorInterfaceStatus == 0);
        }

        [Fact]
        public void DisplayMotorCurrentShowsTheCurrentTheDeviceReports()
        {
            var device = Connect();
            var panel = Panel(1);
            Ui.Run(() => Menu(MainWindow.Open(), "Help", "Support", "Display DorvaNia Motor Current"));
            try
            {
                // The label must be visible and read 5, the current that the device reports, while
                // the device is sending updates.
                Wait(() => device.MotorCurrentUpdates && Field<LabelControl>(panel, "lblMotorCurrentValue").Visible && Field<LabelControl>(panel, "lblMotorCurrentValue").Text == "5", 5);
            }
            finally
            {
                // Clicking the item again switches the display off even if the wait failed, and
                // the last wait then checks that the updates have stopped.
                Ui.Run(() => Menu(MainWindow.Open(), "Help", "Support", "Display DorvaNia Motor Current"));
            }
            Wait(() => !device.MotorCurrentUpdates);
        }

        [Fact]
        public void WrongDevicePasswordIsRefusedAndTheDeviceStaysLocked()
        {
            string said = null;
            // The answer is registered before connecting, because the program asks for the
            // password while it initializes a device that has one.
            Ui.Run(() => Ui.Answer<PasswordEditor>(p =>
            {
                Field<TextBox>(p, "txtPassword").Text = "guess";
                Field<SimpleButton>(p, "btnOK").PerformClick();
            }));
            using (Answering("MessageBoxForm", f => { said = Field<string>(f, "msgbox_text"); f.DialogResult = DialogResult.OK; }))
            {
                var device = Device.Connect(password: "the device's own");
                // The wrong guess is refused with the quoted message and the program shows Locked.
                // The device's user password stays empty.
                Wait(() => said != null && Brain.DeviceIsLocked && Status(MainWindow.Open(), "bbNetworkStatus") == "Locked");
                Assert.Equal("The password entered does not match the existing DorvaNia password.", said);
                Assert.Equal("", device.UserPassword);
            }
        }

        [Fact]
        public void MotorWithoutAxisTypeIsTypedAtThePrompt()
        {
            // The answer is registered before connecting. The form appears when the program finds
            // a motor that reports no axis type.
            string caption = null;
            Ui.Run(() => Ui.Answer<UpdateAxisTypeForm>(f =>
            {
                caption = Field<LabelControl>(f, "lblCaption").Text;
                Field<RadioGroup>(f, "rgAxisType").SelectedIndex = (int)AxisType.Turntable;
                Field<SimpleButton>(f, "btnOK").PerformClick();
            }));
            Device.Connect(untypedMotor: true);
            Wait(() => AxisAt(3).AxisType == AxisType.Turntable);
            // The caption names the new axis Motor3 with motor address 3, taken from the untyped
            // third motor.
            Assert.Equal("A new axis has been discovered named Motor3 with motor address 3. Select the axis type below and click OK.", caption);
        }
    }
}
