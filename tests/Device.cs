using System.Reflection;
using daldaDex.Shared;
using StandIns;
using Xunit;

namespace daldaDex.Tests
{
    /// <summary>The device stand-in on loopback, connected to the program's main window.</summary>
    static class Device
    {
        public static DeviceStandIn StandIn { get; private set; }

        /// <summary>Starts a new stand-in on the program's port and waits until the program is online with its axes.</summary>
        public static DeviceStandIn Connect(int axes = 3, bool calibrated = true, string password = "", bool untypedMotor = false, string firmware = "4.9.2.8")
        {
            Disconnect();
            Ui.Run(() => MainWindow.Open());
            StandIn = new DeviceStandIn(Network.kDorvaNiaPort, axes, calibrated, firmware, password, untypedMotor);
            StandIn.Start();
            Assert.True(Ui.WaitFor(() => Brain.Online && MoveManager.CurrentMove.AxisList.List.FindAll(a => a.Online).Count == axes, 30), "the program did not come online");
            return StandIn;
        }

        public static void Disconnect()
        {
            if (StandIn == null) return;
            // The program checks the password 1 s into a connection: let that run against the device it belongs to.
            var initializing = typeof(Brain).GetField("initializingDevice", BindingFlags.NonPublic | BindingFlags.Static);
            Ui.WaitFor(() => !(bool)initializing.GetValue(null), 10);
            StandIn.Stop();
            StandIn = null;
            Ui.WaitFor(() => !Brain.Online, 40);
        }
    }
}
