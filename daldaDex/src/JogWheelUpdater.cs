/*
 * Reads and writes a key-value settings file on a removable volume labeled JOGWHEEL. Both methods
 * look up the drive on each call and give up when it is absent. Reading turns the stored
 * zero-based axis into a one-based address, and writing turns it back, so the two round-trip.
 */
using System;
using System.IO;

namespace daldaDex
{
    class JogWheelUpdater
    {
        private const string kJogWheelDriveLabel = "JOGWHEEL";
        private const string kJogWheelSettingsName = "settings.txt";

        private static readonly JogWheelUpdater instance = null;
        
        public static JogWheelUpdater Instance { get { return instance ?? new JogWheelUpdater(); } }

        public string JogWheelDriveName
        {
            get
            {
                // Drives that are not ready are skipped before VolumeLabel is read; the first
                // match, compared case-sensitively, wins.
                foreach (var drive in DriveInfo.GetDrives())
                {
                    if (drive.IsReady && drive.VolumeLabel.Equals(kJogWheelDriveLabel))
                    {
                        return drive.Name;
                    }
                }
                return null;
            }
        }
        
        /// <summary>
        /// Item1 tells whether the drive was found; the rest are address, SSID and password. Each
        /// value is the trimmed field after the first '=', so "axis = 2" gives address 3; later
        /// duplicates overwrite earlier ones, and unknown lines are ignored.
        /// </summary>
        public Tuple<bool, byte, string, string> ReadJogWheelSettings ()
        {
            byte addr = 1; // jogwheel 1 is address 0
            string ssid = ""; // empty ssid
            string password = ""; // empty password
            
            string jogWheelDeviceName = JogWheelDriveName;
            if (jogWheelDeviceName == null)
            {
                return new Tuple<bool, byte, string, string>(false, addr, ssid, password);
            }
            
            string settingsPath = Path.Combine(jogWheelDeviceName, kJogWheelSettingsName);
            if (!File.Exists(settingsPath))
            {
                Shared.LogHelper.SendMsg("JogWheel: settings file does not exist");
                // A drive with no settings file still counts as found, with address 1 and SSID
                // "JogWheel".
                return new Tuple<bool, byte, string, string>(true, 1, "JogWheel", password);
            }

            foreach (string line in File.ReadAllLines(settingsPath))
            {
                if (line.StartsWith("axis"))
                {
                    addr = (byte)(Convert.ToByte(line.Split('=')[1].Trim()) + 1);
                }
                else if (line.StartsWith("ssid"))
                {
                    ssid = line.Split('=')[1].Trim();
                }
                else if (line.StartsWith("password"))
                {
                    password = line.Split('=')[1].Trim();
                }
            }
            
            return new Tuple<bool, byte, string, string>(true, addr, ssid, password);
        }
        
        public bool WriteJogWheelSettings (byte addr, string ssid, string password)
        {
            string jogWheelDeviceName = JogWheelDriveName;
            if (jogWheelDeviceName == null)
            {
                return false;
            }

            string settingsPath = Path.Combine(jogWheelDeviceName, kJogWheelSettingsName);

            // The three managed keys go first in fixed order, and address 3 is written as "axis =
            // 2".
            System.Collections.Generic.List<string> lines = new System.Collections.Generic.List<string>
            {
                string.Format("axis = {0}", addr-1),
                string.Format("ssid = {0}", ssid),
                string.Format("password = {0}", password)
            };
            
            if (File.Exists(settingsPath))
            {
                foreach (string line in File.ReadAllLines(settingsPath))
                {
                    // Old lines for the managed keys are dropped to avoid duplicates, while other
                    // lines are kept after them in their old order.
                    if (!line.Trim().StartsWith("axis")
                        && !line.Trim().StartsWith("ssid")
                        && !line.Trim().StartsWith("password"))
                    {
                        lines.Add(line);
                    }
                }
            }

            try
            {
                // FileMode.Create truncates the file, so it had to be read in full above. The
                // flush pushes the data to the device before success is reported.
                FileStream stream = new FileStream(settingsPath, FileMode.Create);
                foreach (var line in lines)
                {
                    var data = System.Text.Encoding.UTF8.GetBytes(line + "\r\n");
                    stream.Write(data, 0, data.Length);
                }
                stream.Flush(flushToDisk: true);
                stream.Close();
                return true;
            }
            catch (System.Exception e)
            {
                // Write failures are logged and reported as false instead of thrown.
                Shared.LogHelper.SendException("Writing JogWheel settings", e);
                return false;
            }
        }
    }
}
