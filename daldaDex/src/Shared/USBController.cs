using System;
using System.ComponentModel;

namespace daldaDex.Shared
{
    /// <summary>
    /// The USB link to a SecondShooter controller. This edition (DorvaNia) has no USB device
    /// support: the link never starts, no device is ever detected and nothing is sent.
    /// </summary>
    internal static class USBController
    {
        public static bool USBEnabled { get; set; }
        public static bool LogSendRecv { get; set; }
        public static bool LogKeepAlive { get; set; }
        public static ISynchronizeInvoke SyncObject { get; set; }

        public static Action<bool> USBDeviceDetected;
        public static Action<string> USBErrorReceived;

        public static bool DeviceDetected { get { return false; } }

        public static void Start()
        {
        }

        public static void Stop()
        {
        }

        public static void Restart()
        {
        }

        public static void DestroyAddRemoveHandlers()
        {
        }

        public static void SendData(byte[] buffer)
        {
        }
    }
}
