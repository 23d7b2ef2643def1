/*
 * Message identifiers with explicit, gapped codes; none is zero, so default(daldaDexMessages)
 * names no member.
 */
namespace daldaDex.Shared
{
    public enum daldaDexMessages
    {
        NetworkInfo = 0x02,
        MotorPosition = 0x03,
        MotorSpeed = 0x04,
        LedStatus = 0x07,
        RealTimeClock = 0x08,
        MotorInfo = 0x0B,
        WiFiConfig = 0x0C,
        FirmwareVersion = 0x0D,
        DeviceInfo = 0x0F,
        UserPassword = 0x10,
        DevicePassword = 0x11,
        TrajectoryData = 0x12,
        MotorCurrentUpdates = 0x13,
        ErrorInterfaceStatus = 0x14,
        TMLEnabled = 0x15,
        MotorControlMode = 0x16,
        IPosAuxState = 0x1B,
        IPosLedState = 0x1C,
        EncLossProtection = 0x1D,
        AccessoryInfo = 0x1E,
        DeviceGUID = 0x1F,
        UISetting = 0x20,
        AutoCalibration = 0x21,
        LimitSwitchConfig = 0x22,
        SlaveInfo = 0x25,

        /// <summary>
        /// Action and Notification take 0x80 and 0x81, above every other member, all of which lie
        /// below 0x26.
        /// </summary>
        Action = 0x80,

        Notification = 0x81
    }
}
