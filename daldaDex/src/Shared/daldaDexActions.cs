namespace daldaDex.Shared
{
    /// <summary>
    /// Values are explicit with gaps (0x08, 0x0D, 0x12 and others unused), and no member is zero,
    /// so default(daldaDexActions) is undefined.
    /// </summary>
    public enum daldaDexActions
    {
        ResetDevice = 0x01,
        ResetAxis = 0x02,
        MarkBeginPosition = 0x03,
        MarkEndPosition = 0x04,
        StartPlayback = 0x05,
        StopPlayback = 0x06,
        RapidToFirstKeyFrame = 0x07,
        TakePicture = 0x09,
        StartWriteFlash = 0x0A,
        RapidReverseToFirstKeyFrame = 0x0B,
        ConfigureMotor = 0x0C,
        BackupCalibration = 0x0E,
        SetupPlayback = 0x0F,
        EnableAxis = 0x10,
        DisableAxis = 0x11,
        DeleteBrainFiles = 0x13,
        CheckMotorMotionStatus = 0x14,
        OpenShutterFocus = 0x16,
        CloseShutterFocus = 0x17,
        RefreshMotorProfiles = 0x18,
        StartFlashMarks = 0x1A,
        SetSpeedAcceleration = 0x1B,
        SetPositionSpeedAcceleration = 0x1C,
        TriggerPlayback = 0x20,
        UploadFileState = 0x21,
        UploadFileData  = 0x22
    }
}
