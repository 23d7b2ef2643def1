using System;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Net.Sockets;
using System.Windows.Forms;
using daldaDex.Shared;

namespace daldaDex.Tests
{
    /// <summary>
    /// The program's main window, opened once as Program.Main opens it; use inside Ui.Run.
    /// Its network uses this machine only (the DeviceLocalAddress setting) on a free port of its own;
    /// the release notes count as seen and the version check reads the stand-in version file, so no
    /// first-start dialog or outside host comes up while tests run.
    /// </summary>
    static class MainWindow
    {
        private static MainForm form;

        public static MainForm Open()
        {
            if (form == null)
            {
                Application.ThreadException += Program.ShowThreadException;
                form = new MainForm();
                SettingsStore.WriteValue("ReleaseNotesVersion", Global.ProgramVersion());
                daldaDex.Win.Shared.NewVersionCheck.CheckLocation = new Uri(Path.Combine(TestsFolder(), "..", "stubs", "VersionCheck") + "/").AbsoluteUri;
                var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
                Network.kDorvaNiaPort = ((IPEndPoint) probe.Client.LocalEndPoint).Port;
                probe.Close();
                Network.DeviceLocalAddress = "127.0.0.1/255.0.0.0";
                // Settings.ReadSettings reads both again: a port or address stored by a hand run must not take over.
                SettingsStore.DeleteValue("DevicePort");
                SettingsStore.WriteValue("DeviceLocalAddress", Network.DeviceLocalAddress);
                form.Show();
                Application.DoEvents();
            }
            return form;
        }

        private static string TestsFolder([CallerFilePath] string file = "")
        {
            return Path.GetDirectoryName(file);
        }
    }
}
