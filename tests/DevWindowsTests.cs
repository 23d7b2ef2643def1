/*
 * Drives three developer windows from the Tools menu against python scripts run as child
 * processes, checking that clicks in a window reach the script and that the script's replies reach
 * the window. Each test starts a StandIn, points a program setting at the path or address it uses,
 * opens the window through MainForm's private menu handler, and polls the UI until the expected
 * state shows. WithSetting puts the user's setting back afterwards. Every finally closes the
 * opened window, so the next Open<T> can find exactly one window of its type. All control access
 * goes through Ui.Run.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using daldaDex.Shared;
using DevExpress.XtraEditors;
using Xunit;
using static daldaDex.Tests.Ui;

namespace daldaDex.Tests
{
    /// <summary>
    /// The developer-mode windows of the Tools menu against the camera and RamperPro stand-ins
    /// (python3; the camera needs stubs/CameraStandIn/ptyshim.c preloaded, see README).
    /// </summary>
    public class DevWindowsTests
    {
        [Fact]
        public void RovoCamFindsTheCameraAndItTakesPanAndZoom()
        {
            // Fails at once with the setup hint when LD_PRELOAD does not name ptyshim, before any
            // process is started.
            Assert.True((Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").Contains("ptyshim"), "run the tests with LD_PRELOAD=ptyshim.so (README)");
            // The process id in the name keeps parallel runs from sharing one path; the same path
            // is given to the script and stored as the VISCA serial port, so the window opens what
            // the script serves.
            var link = Path.Combine(Path.GetTempPath(), "visca-camera-" + Process.GetCurrentProcess().Id);
            using (var camera = new StandIn("CameraStandIn/visca_camera.py", link))
                WithSetting(VISCAHelper.kVISCASerialPort, link, () =>
                {
                    RovoCamUI ui = null;
                    // Opens RovoCamForm and takes its private rovoCamUI field, which holds every
                    // control the test drives.
                    Ui.Run(() => ui = Field<RovoCamUI>(Open<RovoCamForm>("bbRovoCamItemClick"), "rovoCamUI"));
                    try
                    {
                        // The camera's answers reach the page: power on, focus 1000 mm.
                        WaitFor(() => Field<ToggleSwitch>(ui, "tsPower").IsOn && Field<KCTrackBarControl>(ui, "tbFocus").Value == 1000);
                        Ui.Run(() => Field<SimpleButton>(ui, "btnRight").PerformClick());
                        // WaitForLine reads and discards the script's output until this exact line
                        // appears, so other lines printed before it do not fail the test.
                        camera.WaitForLine("pan -102 tilt 0");
                        Ui.Run(() => Field<SimpleButton>(ui, "btnTeleZoom").PerformClick());
                        camera.WaitForLine("zoom tele");
                        // The zoom bar leaving 0 shows that the zoom position the camera reports
                        // after the tele command reaches the page.
                        WaitFor(() => Field<KCTrackBarControl>(ui, "tbZoom").Value > 0);
                        // ePTZ: UI pan 12 and tilt 3 are -205 and -91 in camera units.
                        Ui.Run(() => Field<SpinEdit>(ui, "sePTZPanPos").Value = 12);
                        // Tilt is still 0 here; the next step changes only tilt, and the expected
                        // line keeps pan at -205, so each change sends both values.
                        camera.WaitForLine("pan -205 tilt 0");
                        Ui.Run(() => Field<SpinEdit>(ui, "sePTZTiltPos").Value = 3);
                        camera.WaitForLine("pan -205 tilt -91");
                    }
                    finally
                    {
                        // The window closes before the link file is removed; the using block then
                        // kills the script after this finally has run.
                        Ui.Run(() => ui.FindForm().Close());
                        File.Delete(link);
                    }
                });
        }

        [Fact]
        public void RamperProControlSendsARequestAndShowsTheAnswer()
        {
            // The first line the script prints ends with its address, and that last word becomes
            // the RamperProAddress setting the window connects to.
            using (var device = new StandIn("RamperProStandIn/ramperpro.py", "0"))
                WithSetting("RamperProAddress", device.FirstLine.Split(' ').Last(), () =>
                {
                    RPControlForm form = null;
                    Ui.Run(() =>
                    {
                        // Opening and clicking Connect share one UI call, so form is set before
                        // the try whose finally closes it.
                        form = Open<RPControlForm>("bbRamperProControlItemClick");
                        Field<SimpleButton>(form, "btnConnect").PerformClick();
                    });
                    try
                    {
                        // An enabled Send button is taken as the sign that the connection is up.
                        WaitFor(() => Field<SimpleButton>(form, "btnSend").Enabled);
                        Ui.Run(() =>
                        {
                            // The indices are cast from the program's enums, so the item order in
                            // both combo boxes must match WSrequestTypes and WSeventTypes.
                            Field<ComboBoxEdit>(form, "cbRequestType").SelectedIndex = (int)WSrequestTypes.requestTriggerEvent;
                            Field<ComboBoxEdit>(form, "cbEventType").SelectedIndex = (int)WSeventTypes.eventStart;
                            Field<SimpleButton>(form, "btnSend").PerformClick();
                        });
                        // Passes once the answers memo shows the reply with the timelapse running
                        // after the start event.
                        WaitFor(() => Field<MemoEdit>(form, "meAnswers").Text.Contains("\"timelapse\": \"running\""));
                    }
                    finally
                    {
                        Ui.Run(() => form.Close());
                    }
                });
        }

        [Fact]
        public void RamperProLiveViewShowsThePreview()
        {
            using (var device = new StandIn("RamperProStandIn/ramperpro.py", "0"))
                WithSetting("RamperProAddress", device.FirstLine.Split(' ').Last(), () =>
                {
                    RPLiveViewForm form = null;
                    Ui.Run(() =>
                    {
                        form = Open<RPLiveViewForm>("bbRamperProLiveViewItemClick");
                        Field<SimpleButton>(form, "btnConnect").PerformClick();
                    });
                    try
                    {
                        // Both the frame image and the "Shots: 1" value must appear before the
                        // size is checked.
                        WaitFor(() => Field<PictureBox>(form, "pbFrame").Image != null && Field<LabelControl>(form, "lblValues").Text.Contains("Shots: 1"));
                        // The size is read inside Ui.Run because the PictureBox belongs to the UI
                        // thread.
                        Ui.Run(() => Assert.Equal(new Size(32, 24), Field<PictureBox>(form, "pbFrame").Image.Size));
                    }
                    finally
                    {
                        Ui.Run(() => form.Close());
                    }
                });
        }

        /// <summary>Runs body with a setting of the program's, then puts back the user's own value.</summary>
        private static void WithSetting(string name, string value, Action body)
        {
            string saved = null;
            Ui.Run(() =>
            {
                MainWindow.Open();
                // A null result means the user had no value of their own.
                saved = SettingsStore.ReadValue(name, (string)null);
                SettingsStore.WriteValue(name, value);
            });
            try
            {
                body();
            }
            finally
            {
                Ui.Run(() =>
                {
                    // A setting that did not exist before is deleted instead of being written
                    // back, so no leftover entry remains.
                    if (saved == null) SettingsStore.DeleteValue(name);
                    else SettingsStore.WriteValue(name, saved);
                });
            }
        }

        /// <summary>Clicks the Tools menu item through MainForm's handler and returns the window it opens.</summary>
        private static T Open<T>(string handler) where T : Form
        {
            var main = MainWindow.Open();
            // Calls the private click handler directly, passing null for both the sender and the
            // event args.
            main.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { null, null });
            // Single throws when no window or more than one window of type T is open, so a window
            // left open by an earlier test makes this call fail.
            return Application.OpenForms.OfType<T>().Single();
        }

        private static void WaitFor(Func<bool> condition)
        {
            var done = false;
            // Polls every 50 ms for up to 30 s, evaluating condition on the UI thread each time,
            // and stops as soon as it holds.
            for (var deadline = DateTime.Now.AddSeconds(30); !done && DateTime.Now < deadline; Thread.Sleep(50))
                Ui.Run(() => done = condition());
            Assert.True(done, "timed out");
        }

        /// <summary>A stand-in run with python3 from stubs/; its first output line says where it listens.</summary>
        private sealed class StandIn : IDisposable
        {
            private readonly Process process;
            /// <summary>
            /// Lines are added by the process's output-reading thread and taken by the test thread;
            /// TryTake blocks until a line arrives or its timeout passes.
            /// </summary>
            private readonly BlockingCollection<string> lines = new BlockingCollection<string>();

            public StandIn(string script, string argument, [CallerFilePath] string testFile = "")
            {
                // CallerFilePath gives this test file's compile-time path, and two directory
                // levels up holds stubs: for example .../tests/DevWindowsTests.cs leads to
                // .../stubs.
                var stubs = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(testFile)), "stubs");
                process = Process.Start(new ProcessStartInfo("python3", Path.Combine(stubs, script) + " " + argument)
                    { UseShellExecute = false, RedirectStandardOutput = true });
                // A null Data marks the end of the output and is not queued.
                process.OutputDataReceived += (s, e) => { if (e.Data != null) lines.Add(e.Data); };
                process.BeginOutputReadLine();
                try
                {
                    // The constructor returns only after the script prints its first line; if that
                    // line never comes, the process is killed before the failure is rethrown.
                    FirstLine = NextLine();
                }
                catch
                {
                    Dispose();
                    throw;
                }
            }

            public string FirstLine { get; }

            public void WaitForLine(string line)
            {
                var deadline = DateTime.Now.AddSeconds(30);
                // Each NextLine waits at most 10 s, so a silent script fails there, while one that
                // keeps printing other lines fails at the 30 s deadline.
                while (NextLine() != line)
                    Assert.True(DateTime.Now < deadline, "the stand-in never said: " + line);
            }

            private string NextLine()
            {
                string line;
                Assert.True(lines.TryTake(out line, TimeSpan.FromSeconds(10)), "the stand-in said nothing for 10 s");
                return line;
            }

            public void Dispose()
            {
                // WaitForExit makes sure the script has ended before Dispose returns.
                process.Kill();
                process.WaitForExit();
            }
        }
    }
}
