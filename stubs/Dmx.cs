// Stand-in for Sniper.Lighting.DMX: the USB DMX-Pro lighting controller. No such USB device is
// attached here, so Start() answers FT_DEVICE_NOT_FOUND and the controller stays disconnected.
using System;

namespace Sniper.Lighting.DMX
{
    public enum FT_STATUS
    {
        FT_OK = 0,
        FT_DEVICE_NOT_FOUND = 2
    }

    public class DMXProUSB : IDisposable
    {
        /// <summary>
        /// Opens the first DMX-Pro on the USB bus; there is none on this machine.
        /// </summary>
        internal FT_STATUS Open()
        {
            return FT_STATUS.FT_DEVICE_NOT_FOUND;
        }

        public void Dispose()
        {
        }
    }

    public static class DmxController<T> where T : DMXProUSB, new()
    {
        private static T device;

        public static bool Connected
        {
            get { return device != null; }
        }

        public static FT_STATUS Start()
        {
            var newDevice = new T();
            var status = newDevice.Open();
            if (status == FT_STATUS.FT_OK)
                device = newDevice;
            else
                newDevice.Dispose();
            return status;
        }

        /// <summary>
        /// Sets one channel (0-511) of the DMX universe the controller sends; with no device there is nothing to send to.
        /// </summary>
        public static void SetDmxValue(Guid queue, int channel, int priority, byte value)
        {
        }

        public static void Dispose()
        {
            if (device == null)
                return;
            device.Dispose();
            device = default(T);
        }
    }
}
