using System;
using System.IO;
using System.Reflection;
using System.Threading;
using daldaDex.Shared;
using DevExpress.XtraEditors;
using Xunit;

namespace daldaDex.Tests
{
    public class CoreTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        [Fact]
        public void SettingWrittenIsReadBackAfterTheStoreIsReopened()
        {
            Ui.Run(() =>
            {
                MainWindow.Open();
                var smooth = GraphOptions.Instance.SmoothCurve;
                try
                {
                    GraphOptions.Instance.SmoothCurve = smooth + 7;
                    Settings.WriteSettings();
                    GraphOptions.Instance.SmoothCurve = smooth;
                    Settings.Initialize();
                    Settings.ReadSettings();
                    Assert.Equal(smooth + 7, GraphOptions.Instance.SmoothCurve);
                }
                finally
                {
                    GraphOptions.Instance.SmoothCurve = smooth;
                    Settings.WriteSettings();
                }
            });
        }

        [Fact]
        public void NotificationReachesItsObserverOnTheControlsThreadUntilRemoved()
        {
            ProgramSettings form = null;
            SimpleButton button = null;
            int uiThread = 0, calledOn = 0;
            Ui.Run(() =>
            {
                MainWindow.Open();
                form = new ProgramSettings();
                form.Show();
                button = Field<SimpleButton>(form, "btnLinkToDropbox");
                button.Text = "";
                button.TextChanged += (s, e) => calledOn = Thread.CurrentThread.ManagedThreadId;
                uiThread = Thread.CurrentThread.ManagedThreadId;
            });
            NotificationCenterManager.Instance.PostNotification(Dropbox.kDropboxLinkChanged);
            Assert.Equal("Link to Dropbox", button.Text);
            Assert.Equal(uiThread, calledOn);

            // Closing removes the observer; the form is kept open so a call would still show.
            Ui.Run(() => { form.Closing += (s, e) => e.Cancel = true; form.Close(); button.Text = ""; });
            NotificationCenterManager.Instance.PostNotification(Dropbox.kDropboxLinkChanged);
            Ui.Run(() => form.Dispose());
            Assert.Equal("", button.Text);
        }

        [Fact]
        public void MotorInfoFromTheDeviceUpdatesTheMotor()
        {
            Ui.Run(() =>
            {
                MainWindow.Open();
                var motor = MotorList.Inst.MotorWithAddress(6);
                var name = motor.MotorName;
                var info = new MotorInfo { MotorAddress = 6, OnlineStatus = true, EndPosition = 5120, MotorName = "Focus B", ProfileType = MotorProfileType.Faulhaber };
                try
                {
                    // Offline and back online: the firmware keeps no axis type, so the known one returns.
                    Network.MotorInfoHandler(new[] { new MotorInfo { MotorAddress = 6 } }, false);
                    Assert.Equal(AxisType.Unknown, motor.AxisType);
                    Assert.False(motor.Calibrated);
                    Network.MotorInfoHandler(new[] { info }, false);
                    Assert.Same(motor, MotorList.Inst.MotorWithAddress(6));
                    Assert.Equal("Focus B", motor.MotorName);
                    Assert.Equal(AxisType.Focus, motor.AxisType);
                    Assert.True(motor.Discovered && motor.Calibrated);
                }
                finally
                {
                    motor.MotorName = name;
                    motor.Discovered = false;
                    motor.MarkEndPos = 0;
                }
            });
        }

        [Fact]
        public void LogFileReceivesWhatLogHelperSendsWhileActive()
        {
            LogHelper.Initialize(Platform.AppDataPath, AppGlobal.LogFileName, AppGlobal.ProgramName, Global.ProgramVersion());
            var id = Guid.NewGuid().ToString();
            LogHelper.SendError("{0} sent", id);
            LogHelper.LogFileActive = false;
            LogHelper.SendMsg(id + " paused");
            LogHelper.LogFileActive = true;
            LogHelper.Send(id + " resumed", new[] { 1, 2 });
            var log = File.ReadAllText(Path.Combine(Platform.AppDataPath, AppGlobal.LogFileName + ".csl"));
            Assert.Contains("[Error] " + id + " sent", log);
            Assert.DoesNotContain(id + " paused", log);
            Assert.Contains(id + " resumed = 1, 2", log);
        }
    }
}
