/*
 * Opens the program's small dialogs through their real callers and follows the values to where
 * each caller stores them. Each test registers an answer with Ui.Answer, which fills in and
 * confirms the dialog, and only then triggers the menu, button, right-click or device connection
 * that shows it. Where a device is involved, Device.Connect supplies a connected device whose
 * recorded state proves the values arrived. The calibration PIN and the axis bump steps are
 * restored in finally blocks. Messages collects the text of every message box shown during an
 * action and answers each one with Yes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using daldaDex.Shared;
using DevExpress.XtraEditors;
using Xunit;
using static daldaDex.Tests.MainMenuTests;
using static daldaDex.Tests.Ui;

namespace daldaDex.Tests
{
    /// <summary>
    /// The program's small dialogs, each opened by its caller as the user opens it (menu, button,
    /// right-click or device prompt) and its values followed to where the caller puts them.
    /// </summary>
    public class DialogTests
    {
        [Fact]
        public void PasswordTypedAtTheDevicePromptUnlocksTheDevice()
        {
            // The answer is registered before connecting because the password prompt comes up
            // while Device.Connect runs.
            Ui.Run(() => Ui.Answer<PasswordEditor>(p =>
            {
                Field<TextBox>(p, "txtPassword").Text = "secret";
                Field<SimpleButton>(p, "btnOK").PerformClick();
            }));
            var device = Device.Connect(password: "secret");
            // Polls because the password reaches the device, and the lock clears, only after the
            // connection is made.
            Assert.True(Ui.WaitFor(() => device.UserPassword == "secret" && !Brain.DeviceIsLocked));
        }

        [Fact]
        public void CalibrationPinDecidesResetAxisAndAnEmptyOrWrongPinIsRefused()
        {
            var device = Device.Connect();
            Axis axis = null;
            var keptOpen = false;
            // Inside the answer OK is clicked first with an empty field, keptOpen records whether
            // the dialog stayed open after that refusal, and then the given pin is typed and OK is
            // clicked again.
            Action<string> resetAxis = pin => Ui.Run(() =>
            {
                axis = MoveManager.CurrentMove.AxisList.SelectedAxis;
                Ui.Answer<PINEditor>(p =>
                {
                    Field<SimpleButton>(p, "btnOK").PerformClick();
                    keptOpen = p.Visible;
                    Field<TextEdit>(p, "tePIN").Text = pin;
                    Field<SimpleButton>(p, "btnOK").PerformClick();
                });
                var panel = MainWindow.Open().positionPanel;
                panel.GetType().GetMethod("btnResetAxisClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { null, null });
            });
            // With the PIN set to 1234, the first call's 4321 is wrong; the finally block sets it
            // back to 0.
            GUIGlobal.CalibrationPIN = 1234;
            try
            {
                // The first message box text is skipped; the two after it must be the empty-PIN
                // refusal and then the wrong-PIN refusal, in that order.
                Assert.Equal(new[] { "Please enter a PIN of digits.", "The PIN entered is not correct." }, Messages(() => resetAxis("4321")).Skip(1));
                // A refused PIN must leave the axis calibrated, and the dialog must have stayed
                // open after the empty OK.
                Assert.True(keptOpen && axis.Calibrated);
                Messages(() => resetAxis("1234"));
                Assert.False(axis.Calibrated);
                // device.Axes is zero-based while MotorAddr starts at 1, so motor address 1 is
                // Axes[0].
                Assert.True(Ui.WaitFor(() => device.Axes[axis.MotorAddr - 1].EndPosition == 0));
            }
            finally
            {
                GUIGlobal.CalibrationPIN = 0;
            }
        }

        [Fact]
        public void RightClickOnABumpButtonSetsTheAxisBumpSteps()
        {
            Ui.Run(() =>
            {
                var axis = MoveManager.CurrentMove.AxisList.SelectedAxis;
                // Kept so the finally block can put back the user's own bump steps.
                float fine = axis.AdjustFine, coarse = axis.AdjustCoarse;
                Ui.Answer<BumpValueEditor>(e =>
                {
                    Field<SpinEdit>(e, "seFineInterval").Value = 0.25m;
                    Field<SpinEdit>(e, "seCoarseInterval").Value = 20;
                    Field<SimpleButton>(e, "btnOK").PerformClick();
                });
                var button = Field<Control>(MainWindow.Open().positionPanel, "btnBumpForwardSmall");
                // Raises a right mouse-down at (5, 5) on the bump button through Control's
                // protected OnMouseDown; the asserts follow directly, so the editor has already
                // been answered when this returns.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0) });
                try
                {
                    Assert.Equal(0.25f, axis.AdjustFine);
                    Assert.Equal(20f, axis.AdjustCoarse);
                }
                finally
                {
                    axis.AdjustFine = fine;
                    axis.AdjustCoarse = coarse;
                    // Writes the restored steps back to the settings store.
                    Settings.WriteSettings();
                }
            });
        }

        [Fact]
        public void WiFiSettingsFromOptionsReachTheDevice()
        {
            var device = Device.Connect();
            // Waits until the device holds the program's current SSID, so the final check sees a
            // change made by the dialog.
            Assert.True(Ui.WaitFor(() => device.WiFiSsid == WiFiSettings.SSID));
            Ui.Run(() =>
            {
                // Nested answers: Options opens, its WiFi button opens WiFiConfigSetup, which is
                // answered inside, and Options is then closed.
                Ui.Answer<ProgramSettings>(o =>
                {
                    Ui.Answer<WiFiConfigSetup>(w =>
                    {
                        Field<TextEdit>(w, "teSSID").Text = "Stage 4";
                        Field<SpinEdit>(w, "seChannel").Value = 9;
                        Field<SimpleButton>(w, "btnOK").PerformClick();
                    });
                    Field<SimpleButton>(o, "btnWiFiUpdate").PerformClick();
                    o.Close();
                });
                Menu(MainWindow.Open(), "Tools", "Options...");
            });
            Assert.True(Ui.WaitFor(() => device.WiFiSsid == "Stage 4" && device.WiFiChannel == 9));
        }

        [Fact]
        public void HelpReleaseNotesShowsTheNotesAndMarksThemRead()
        {
            Ui.Run(() =>
            {
                string shown = null;
                // Resets the stored version before the notes are shown; afterwards
                // ReleaseNotesVersionChanged must be false, so showing the notes records the
                // current version.
                SettingsStore.WriteValue("ReleaseNotesVersion", "");
                Ui.Answer<ReleaseNotesForm>(f => { shown = Field<MemoEdit>(f, "meContent").Text; f.Close(); });
                Menu(MainWindow.Open(), "Help", "Release Notes...");
                // Both sides are normalised to \n, so the file and the memo compare equal
                // whichever line endings each one uses.
                Assert.Equal(File.ReadAllText("ReleaseNotesCD.md").Replace("\r\n", "\n"), shown.Replace("\r\n", "\n"));
                Assert.False(ReleaseNotesForm.ReleaseNotesVersionChanged());
            });
        }

        [Fact]
        public void ProgressHudShowsWhilePlaybackIsPrepared()
        {
            Ui.Run(() =>
            {
                var main = MainWindow.Open();
                Brain.OnPlaybackInitStarted(TimeSpan.FromSeconds(2));
                var hud = ProgressHUD.HUD;
                // A second start while the HUD is showing must reuse the same HUD instead of
                // opening another one.
                Brain.OnPlaybackInitStarted(TimeSpan.FromSeconds(2));
                Assert.Same(hud, ProgressHUD.HUD);
                Assert.True(hud.Visible && hud.Owner == main);
                Assert.Equal("Preparing playback...", Field<LabelControl>(hud, "lblCaption").Text);
                // Completion must clear ProgressHUD.HUD and dispose the form that was shown.
                Brain.OnPlaybackInitCompleted();
                Assert.Null(ProgressHUD.HUD);
                Assert.True(hud.IsDisposed);
            });
        }

        /// <summary>Runs body answering Yes to each message box that shows; returns their texts.</summary>
        private static List<string> Messages(Action body)
        {
            var said = new List<string>();
            IDisposable answering = null;
            // Hooks every form named MessageBoxForm, records its private msgbox_text and answers
            // Yes; the hook is disposed in finally, so message boxes in later tests are not
            // answered.
            Ui.Run(() => answering = Answering("MessageBoxForm", f => { said.Add(Field<string>(f, "msgbox_text")); f.DialogResult = DialogResult.Yes; }));
            try
            {
                body();
            }
            finally
            {
                Ui.Run(answering.Dispose);
            }
            return said;
        }
    }
}
