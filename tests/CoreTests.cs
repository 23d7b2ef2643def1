/*
 * Exercises three shared services of the program: the settings store, the notification center and
 * the log file. The first two tests open the main window and do their program-side steps on the UI
 * thread through Ui.Run, reaching private controls with Field, and put back any global value they
 * change so later tests start from the same settings. The notification test posts from the test
 * thread and checks where and whether the observer ran. The log test switches
 * LogHelper.LogFileActive between sends and reads the .csl file back.
 */
using System;
using System.IO;
using System.Threading;
using daldaDex.Shared;
using DevExpress.XtraEditors;
using Xunit;
using static daldaDex.Tests.Ui;

namespace daldaDex.Tests
{
    public class CoreTests
    {
        [Fact]
        public void SettingWrittenIsReadBackAfterTheStoreIsReopened()
        {
            Ui.Run(() =>
            {
                MainWindow.Open();
                // The current values are saved so the finally block can restore them and write
                // them back, even if an assert fails.
                var smooth = GraphOptions.Instance.SmoothCurve;
                var password = Brain.UserPassword;
                try
                {
                    // Adding 7 to the option and setting a password gives two values that the read
                    // further down must bring back from the file.
                    GraphOptions.Instance.SmoothCurve = smooth + 7;
                    Brain.UserPassword = "pw-in-file";
                    Settings.WriteSettings();
                    var file = Path.Combine(Platform.AppDataPath, AppGlobal.AppDataName);
                    var saved = File.ReadAllText(file);
                    // The password has to round-trip through the file without appearing in it
                    // verbatim.
                    Assert.DoesNotContain("pw-in-file", saved);
                    Settings.WriteSettings();
                    Assert.Equal(saved, File.ReadAllText(file)); // unchanged settings are not written again
                    // The in-memory values are reset before the store is re-initialized and read,
                    // so the asserts below can only pass on values that came from the file.
                    GraphOptions.Instance.SmoothCurve = smooth;
                    Brain.UserPassword = "";
                    Settings.Initialize();
                    Settings.ReadSettings();
                    Assert.Equal(smooth + 7, GraphOptions.Instance.SmoothCurve);
                    Assert.Equal("pw-in-file", Brain.UserPassword);
                }
                finally
                {
                    // The user's own values are restored and written, so the file ends as it
                    // began.
                    GraphOptions.Instance.SmoothCurve = smooth;
                    Brain.UserPassword = password;
                    Settings.WriteSettings();
                }
            });
        }

        [Fact]
        public void NotificationReachesItsObserverOnTheControlsThreadUntilRemoved()
        {
            // These are declared outside Ui.Run so the asserts can read them on the test thread
            // after the block returns.
            ProgramSettings form = null;
            SimpleButton button = null;
            int uiThread = 0, calledOn = 0;
            Ui.Run(() =>
            {
                MainWindow.Open();
                form = new ProgramSettings();
                form.Show();
                button = Field<SimpleButton>(form, "btnLinkToDropbox");
                // The text is cleared first, so text set by the observer shows that the
                // notification arrived. calledOn records the thread that ran the change.
                button.Text = "";
                button.TextChanged += (s, e) => calledOn = Thread.CurrentThread.ManagedThreadId;
                uiThread = Thread.CurrentThread.ManagedThreadId;
            });
            // This post comes from the test thread. The asserts right after it need the text to be
            // set already, and on the UI thread, by the time the post returns.
            NotificationCenterManager.Instance.PostNotification(Dropbox.kDropboxLinkChanged);
            Assert.Equal("Link to Dropbox", button.Text);
            Assert.Equal(uiThread, calledOn);

            // Closing removes the observer; the form is kept open so a call would still show.
            Ui.Run(() => { form.Closing += (s, e) => e.Cancel = true; form.Close(); button.Text = ""; });
            // After the close, the observer is gone, so this post must leave the cleared text as
            // it is.
            NotificationCenterManager.Instance.PostNotification(Dropbox.kDropboxLinkChanged);
            Ui.Run(() => form.Dispose());
            Assert.Equal("", button.Text);
        }

        [Fact]
        public void LogFileReceivesWhatLogHelperSendsWhileActive()
        {
            Settings.Initialize();
            // The log goes to the program's data folder under LogFileName with a .csl extension,
            // which is the path read back below.
            LogHelper.Initialize(Platform.AppDataPath, AppGlobal.LogFileName, AppGlobal.ProgramName, Global.ProgramVersion());
            // A fresh GUID keeps these lines apart from anything that earlier runs wrote to the
            // same log file.
            var id = Guid.NewGuid().ToString();
            LogHelper.SendError("{0} sent", id);
            // A message sent while LogFileActive is false must not reach the file, as the
            // DoesNotContain check shows.
            LogHelper.LogFileActive = false;
            LogHelper.SendMsg(id + " paused");
            LogHelper.LogFileActive = true;
            // Send with a list of values writes the message, " = ", then the values joined by ",
            // ", which is the form the last assert expects.
            LogHelper.Send(id + " resumed", new[] { 1, 2 });
            var log = File.ReadAllText(Path.Combine(Platform.AppDataPath, AppGlobal.LogFileName + ".csl"));
            Assert.Contains("[Error] " + id + " sent", log);
            Assert.DoesNotContain(id + " paused", log);
            Assert.Contains(id + " resumed = 1, 2", log);
        }
    }
}
