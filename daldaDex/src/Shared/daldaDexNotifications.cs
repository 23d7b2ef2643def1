/*
 * Notification identifiers coded from 0x01 to 0x15 with several gaps, plus UnsupportedMessage far
 * above them.
 */
namespace daldaDex.Shared
{
    /// <summary>
    /// No member is zero, so default(daldaDexNotifications) matches no defined value.
    /// </summary>
    public enum daldaDexNotifications
    {
        MotorStatus = 0x01,
        PlaybackStatus = 0x02,
        ErrorStatus = 0x03,
        WriteFlashCompleted = 0x05,
        /// <summary>
        /// MotorPosition is 0x07 here but 0x03 in daldaDexMessages, so don't convert between the
        /// two enums by value.
        /// </summary>
        MotorPosition = 0x07,
        MotorConfigured = 0x08,
        CurrentInfo = 0x09,
        CalibrationBackup = 0x0A,
        CANBusErrorStatus = 0x0C,
        TSCommErrorStatus = 0x0D,
        BrainFilesDeleted = 0x0E,
        MotorMotionStatus = 0x0F,
        MotorProfilesRefreshed = 0x10,
        MotorCalibrated = 0x11,
        RecordKeyFrame = 0x12,
        AccessoryStatus = 0x13,
        UploadFileStatus = 0x14,
        AuxInputStatus = 0x15,

        /// <summary>
        /// 0x0FF is 255, well above every other member.
        /// </summary>
        UnsupportedMessage = 0x0FF
    }
}
