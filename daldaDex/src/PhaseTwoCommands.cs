/*
 * Defines fixed numeric codes as enums: a three-value status, a command set, an action set, a
 * motor configuration task set and a notification set. Every value is given explicitly and lies
 * within 0 to 0xFF, so each fits in a single byte. Gaps in the sequences stay unassigned, and
 * casting a number with no named member gives an unnamed enum value rather than an error.
 */
using System;
using System.Net.Sockets;

namespace daldaDex
{
    /// <summary>
    /// Values run 0 to 2 in declaration order.
    /// </summary>
    internal enum CommandStatus
    {
        Set = 0,
        Get = 1,
        Response = 2
    }

    internal enum PhaseTwoCommands
    {
        NetworkInfo = 0x02,
        MotorPosition = 0x03,
        MotorSpeed = 0x04,
        MotorAcceleration = 0x05,
        LedStatus = 0x07,
        RealTimeClock = 0x08,
        PlaybackStatus = 0x0A,
        MotorInfo = 0x0B,
        WiFiSSID = 0x0C,
        FirmwareVersion = 0x0D,
        MotorName = 0x0E,
        DeviceInfo = 0x0F,
        UserPassword = 0x10,
        DevicePassword = 0x11,
        TrajectoryData = 0x12,
        MotorCurrentUpdates = 0x13,
        ErrorInterfaceStatus = 0x14,
        TMLEnabled = 0x15,
        IPosAuxState = 0x1B,
        IPosLedState = 0x1C,
        /// <summary>
        /// Written in decimal: 29 equals 0x1D, so it sits between IPosLedState (0x1C) and
        /// AccessoryInfo (0x1E) in the hex sequence.
        /// </summary>
        EncLossProtection = 29,
        AccessoryInfo = 0x1E,
        DeviceGUID = 0x1F,
        UISetting = 0x20,
        AutoCalibration = 0x21,
        /// <summary>
        /// Action and Notification start at 0x80, with the high bit set, which separates them from
        /// the lower codes above.
        /// </summary>
        Action = 0x80,
        Notification = 0x81
    }

    internal enum PhaseTwoActions
    {
        ResetDevice = 0x01,
        ResetAxis = 0x02,
        MarkBeginPosition = 0x03,
        MarkEndPosition = 0x04,
        StartPlayback = 0x05,
        StopPlayback = 0x06,
        RapidToFirstKeyFrame = 0x07,
        TakePicture = 0x09,
        StartFirmwareUpdate = 0x0A,
        RapidReverseToFirstKeyFrame = 0x0B,
        ConfigureMotor = 0x0C,
        BackupCalibration = 0x0E,
        SetupPlayback = 0x0F,
        EnableAxis = 0x10,
        DisableAxis = 0x11,
        StopMotor = 0x12,
        DeleteBrainFiles = 0x13,
        CheckMotorMotionStatus = 0x14,
        OpenShutterFocus = 0x16,
        CloseShutterFocus = 0x17,
        RefreshMotorProfiles = 0x18,
        StartFlashMarks = 0x1A,
        SetSpeedAcceleration = 0x1B,
        SetPositionSpeedAcceleration = 0x1C,
        SetIPosAuxState = 0x1D,
        SetIPosLedState = 0x1E
    }

    /// <summary>
    /// Public, unlike the other enums here, so it can appear in members visible outside the
    /// assembly.
    /// </summary>
    public enum ConfigureMotorTask
    {
        ChangeAddress = 0x0,
        ChangeProfile = 0x01,
        ChangeLabel = 0x02,
        ChangeAxisType = 0x03
    }

    internal enum PhaseTwoNotifications
    {
        MotorStatus = 0x01,
        PlaybackStatus = 0x02,
        ErrorStatus = 0x03,
        FirmwareUpdateDone = 0x05,
        MotorPosition = 0x07,
        MotorConfigured = 0x08,
        CurrentInfo = 0x09,
        CalibrationBackup = 0x0A,
        CANBusErrorStatus = 0x0C,
        TSCommErrorStatus = 0x0D,
        DeleteBrainFilesCompleted = 0x0E,
        MotorMotionStatus = 0x0F,
        MotorProfilesRefreshed = 0x10,
        MotorCalibrated = 0x11,
        RecordKeyFrame = 0x12,
        AccessoryStatus = 0x13,
        /// <summary>
        /// 0xFF is the largest byte value, above every other member.
        /// </summary>
        UnsupportedMessage = 0xFF
    }
}
