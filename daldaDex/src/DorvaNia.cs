/*
 * Declares the enums, FTP callback delegates and curve-sample struct shared across the namespace;
 * nothing here holds state or runs logic. Several enums fix explicit numeric values, and the value
 * of a member with none follows from its position, so reordering or inserting members changes the
 * numbers other code compares against. The [Flags] enums are bit masks meant to be OR-combined.
 * The action, message and notification enums give code values with gaps, and Action and
 * Notification sit above every data-message code.
 */
using System;

namespace daldaDex
{
    /// <summary>
    /// With no explicit values, Set is 0, Get is 1 and Response is 2 purely by order.
    /// </summary>
    enum MessageType
    {
        Set,
        Get,
        Response
    }

	public enum IPosLedState
	{
		Disabled = 0,
		Enabled = 1
	}

    // Output, Input
    public enum IPosAuxState
    {
        /// <summary>
        /// Values are explicit, so reordering these two members keeps Output at 0 and Input at 1.
        /// </summary>
        Output = 0,
        Input = 1
    }

    /// <summary>
    /// Both inputs enabled is 1|2 = 3; because NoneEnabled is 0, HasFlag(NoneEnabled) is true for
    /// every value.
    /// </summary>
    [Flags]
    public enum IPosAuxInputStatus
    {
        NoneEnabled = 0,
        Input1Enabled = 1,
        Input2Enabled = 2
    }

	/// <summary>
	/// Bits combine, e.g. EncLossProtectionEnabled|CheckLimFunctionStarted = 0x5.
	/// </summary>
	[Flags]
	public enum EncLossState
	{
		None = 0,
		EncLossProtectionEnabled = 0x1,
		CalLimitProtectionEnabled = 0x2,
		CheckLimFunctionStarted = 0x4			
	}

    /// <summary>
    /// Bits 0x10 to 0x40 are unnamed; a raw 0x85 decomposes as SlavePresent|SlaveTip|MasterTip
    /// (0x80+0x04+0x01).
    /// </summary>
    [Flags]
    public enum AuxInputStatus
    {
        None = 0,
        MasterTip = 0x01,
        MasterRing = 0x02,
        SlaveTip = 0x04,
        SlaveRing = 0x08,
        SlavePresent = 0x80
    }

    /// <summary>
    /// Sequential values (None=0 to SlaveRing=4), not a bit mask, so a plain cast from
    /// AuxInputStatus lands on the wrong name: AuxInputStatus.SlaveTip (4) casts to
    /// LimitSwitchInput.SlaveRing.
    /// </summary>
    public enum LimitSwitchInput
    {
        None,
        MasterTip,
        MasterRing,
        SlaveTip,
        SlaveRing
    }

    public enum LimitSwitchPolarity
    {
        Open,
        Closed
    }

    internal enum Edition
    {
        None,
        DorvaNia,
        SecondShooter
    }

    internal enum BrainFileType
    {
        Firmware,
        Network,
        M32P,
        Faulhaber,
        Reformat
    }

    /// <summary>
    /// Numbering starts at 1, so Playback is 1 through Segment at 6, and default(BrainDataBlockID)
    /// (0) matches no member.
    /// </summary>
    internal enum BrainDataBlockID
    {
        Playback = 1,
        TimeLapse,
        StopMotion,
        Axis,
        AxisUSB,
        Segment
    }

    internal enum FileUploaderState
    {
        None,
        Connecting,
        Sending,
        Completed,
        Received,
        WaitingFTP,
        WritingFlash
    }

    /// <summary>
    /// Each delegate takes the raising client as its first argument, so one handler attached to
    /// several clients can tell which one fired.
    /// </summary>
    internal delegate void FTPDelegate(DorvaNiaFTPClient client);
    internal delegate void FTPExceptionDelegate(DorvaNiaFTPClient client, Exception ex);
    internal delegate void FTPFileFailedDelegate(DorvaNiaFTPClient client, string fileName, string response);
    internal delegate void FTPGetCompletedDelegate(DorvaNiaFTPClient client, byte[] receiveBuffer);
    internal delegate void FTPProgressDelegate(DorvaNiaFTPClient client, float progress);
    internal delegate void FTPStringDelegate(DorvaNiaFTPClient client, string str);

    internal enum KCDelayMode
    {
        NoDelay,
        ByTime,
        ToDate
    }

    internal enum KCBackupAction
    {
        Backup,
        Restore,
        Clear,
        Query
    }

    /// <summary>
    /// No zero member, so an empty mask has no name; DeviceLed1|BrainTone is 0x05.
    /// </summary>
    [Flags]
    internal enum KCFlashMarkType
    {
        DeviceLed1 = 0x01,
        DeviceLed2 = 0x02,
        BrainTone = 0x04,
        ScreenFlash = 0x08,
        SoftwareClap = 0x10
    }

    internal enum KCLedOption
    {
        Blink,
        Solid,
        Init,
        Sequence,
        AllWhite,
        Flashlight,
        AllOff
    }

    internal enum KCLoopMode
    {
        None,
        OneTime,
        Continuous
    }

    internal enum KCPlaybackDirection
    {
        Forward,
        Reverse
    }

    internal enum KCReverseMode
    {
        None,
        Normal,
        Rapid
    }

    internal enum KCPlaybackMode
    {
        LiveMotion,
        TimeLapseContinuous,
        TimeLapseShootMoveShoot,
        StopMotion,
        Panorama,
        EventMode
    }

    internal enum KCPlaybackState
    {
        Initializing,
        Ready,
        Playing,
        Paused,
        Stopped
    }

    internal enum KCPlaybackStatus
    {
        NoRun,
        MotorsHome,
        StartForward,
        StartReverse,
        EndOfRun,
        FullStop,
        StartFrame,
        SetupCompleted,
        DelayTimerStarted,
        PreCameraRollStarted,
        PostCameraRollCompleted,
        PreMovePhotosStarted,
        PostMovePhotosCompleted,
        SMSMotorsStopped
    }

    internal enum KCTimeLapseMode
    {
        /// <summary>
        /// Takes picture, and then moves.
        /// </summary>
        ShootMoveShoot,
        /// <summary>
        /// Moves without stopping to take pictures
        /// </summary>
        Continuous
    }

    internal enum WriteFlashStatus
    {
        Success,
        SameFile,
        Failure,
        CRCError
    }

    internal enum LiveMotionAction
    {
        RapidReverseToFirst,
        RapidToFirst,
        ReverseToFirst
    }

    /// <summary>
    /// Slider is 1 and the following members count on to VertSlider = 8; Unknown is declared last
    /// yet is 0, so default(AxisType) is Unknown.
    /// </summary>
    public enum AxisType
    {
        /// <summary>
        /// Linear motion
        /// </summary>
        Slider = 1,
        Pan,
        Tilt,
        Turntable,
        Focus,
        Iris,
        Zoom,
        VertSlider,
        Unknown = 0
    }

    public enum KCUndoType
    {
        AddKeyFrame,
        MoveKeyFrame,
        DeleteKeyFrame,
        DeleteAllKeyFrames
    }

    public enum MotorProfileType { M32P, Faulhaber }

    /// <summary>
    /// Version of the motor driver in the device.  This is used to determine the appropriate default profile associated with 
    /// the particular axis.
    /// </summary>
    /// <remarks>Does not include specific motor type or turntable wiring configurations.</remarks>
    public enum MotorDriverType
    {
        /// <summary>
        /// Values skip 3 and this is not a [Flags] enum, so a raw 3 casts without error but
        /// Enum.IsDefined reports it as undefined.
        /// </summary>
        Unknown = 0,
        PIM2401 = 1,
        IPOS3602 = 2,
        IPOS4808 = 4
    }

    public enum MotorTask
    {
        ChangeAddress,
        ChangeProfile,
        ChangeLabel,
        ChangeAxisType
    }

    public enum MotorControlMode
    {
        Off,
        StopMotion,
        GigaPixel,
        EventMode,
        Scrub
    }

    public enum TileAction
    {
        GotoPosition,
        ExecuteMove
    }

    public enum ConnectionType
    {
        Unknown = 0,
        Ethernet = 1,
        USB = 2
    }

    public enum ProtocolType
    {
        Unknown = 0,
        DorvaNia = 2,
        SecondShooter = 3,
        Universal = 4
    }

    public enum DeviceType
    {
        Unknown = 0,
        DorvaNia = 1,
        SecondShooter1 = 2,
        SecondShooter2 = 3,
        SecondShooter3 = 4,
        DCC = 5,
        JogWheel = 6,
        daldaDex = 128,
        RamperPro = 129
    }

    public enum MoveState
    {
        Stopped = 0,
        Loaded = 1,
        Running = 2
    }

    /// <summary>
    /// Values are signed, so (int)direction is -1 or +1; default(MoveDirection) is 0 and matches
    /// neither member.
    /// </summary>
    public enum MoveDirection
    {
        Left = -1,
        Right = 1
    }


    public enum ResetAxisKind
    {
        Hard = 0,
        Soft = 1
    }

    public enum TurntableMotorType
    {
        HighSpeed =  0,
        HighTorque = 1,
        HighTorqueV2 = 2
    }

    /// <summary>
    /// As a struct it is copied on assignment, so setting a field on a copy, such as a list element
    /// read into a variable, leaves the stored point unchanged.
    /// </summary>
    public struct CurvePoint
    {
        public float Time;
        public float Position;
        public float Velocity;
        public float Acceleration;
        public float VelocityRPM;
        public float GraphX;
        public float GraphY;
    }

    /// <summary>
    /// Codes are explicit and skip some values, such as 0x08 and 0x0D; a new member without its own
    /// value would take the previous member's value plus one.
    /// </summary>
    internal enum daldaDexActions
    {
        ResetDevice					= 0x01,
        ResetAxis					= 0x02,
        MarkBeginPosition			= 0x03,
        MarkEndPosition				= 0x04,
        StartPlayback				= 0x05,
        StopPlayback				= 0x06,
        RapidToFirstKeyFrame		= 0x07,
        TakePicture					= 0x09,
        StartWriteFlash				= 0x0A,
        RapidReverseToFirstKeyFrame = 0x0B,
        ConfigureMotor				= 0x0C,
        BackupCalibration			= 0x0E,
        SetupPlayback				= 0x0F,
        EnableAxis					= 0x10,
        DisableAxis					= 0x11,
        DeleteBrainFiles			= 0x13,
        CheckMotorMotionStatus		= 0x14,
        OpenShutterFocus			= 0x16,
        CloseShutterFocus			= 0x17,
        RefreshMotorProfiles		= 0x18,
        StartFlashMarks				= 0x1A,
        SetSpeedAcceleration		= 0x1B,
        SetPositionSpeedAcceleration= 0x1C,
        TriggerPlayback				= 0x20,
        UploadFileState				= 0x21,
        UploadFileData				= 0x22		
    }

    /// <summary>
    /// Values below 0x80 are data messages. Action (0x80) and Notification (0x81) carry the
    /// payloads from daldaDexActions and daldaDexNotifications.
    /// </summary>
    internal enum daldaDexMessages
    {
        NetworkInfo					= 0x02,
        MotorPosition				= 0x03,
        MotorSpeed					= 0x04,
        LedStatus					= 0x07,
        RealTimeClock				= 0x08,
        MotorInfo					= 0x0B,
        WiFiConfig					= 0x0C,
        FirmwareVersion				= 0x0D,
        DeviceInfo					= 0x0F,
        UserPassword				= 0x10,
        DevicePassword				= 0x11,
        TrajectoryData				= 0x12,
        MotorCurrentUpdates			= 0x13,
        ErrorInterfaceStatus		= 0x14,
        TMLEnabled					= 0x15,
        MotorControlMode			= 0x16,
        IPosAuxState                = 0x1B,
        IPosLedState				= 0x1C,
		EncLossProtection			= 0x1D,
        AccessoryInfo               = 0x1E,
        DeviceGUID                  = 0x1F,
        UISetting					= 0x20,
		AutoCalibration				= 0x21,
        LimitSwitchConfig           = 0x22,

        /// <summary>
        /// Data codes end at 0x22, below these two; a data code placed at 0x80 or 0x81 would share
        /// a value with Action or Notification.
        /// </summary>
        Action = 0x0080,
        Notification = 0x0081,
    }

    internal enum daldaDexNotifications
    {
        MotorStatus                     = 0x01,
        PlaybackStatus                  = 0x02,
        ErrorStatus                     = 0x03,
        WriteFlashCompleted             = 0x05,
        MotorPosition                   = 0x07,
        MotorConfigured                 = 0x08,
        CurrentInfo                     = 0x09,
        CalibrationBackup               = 0x0A,
        // 0x0B is unused. It just has never been.
        CANBusErrorStatus               = 0x0C,
        TSCommErrorStatus               = 0x0D,
        BrainFilesDeleted               = 0x0E,
        MotorMotionStatus               = 0x0F,
        MotorProfilesRefreshed          = 0x10,
        MotorCalibrated                 = 0x11,
        RecordKeyFrame                  = 0x12,
        AccessoryStatus                 = 0x13,
        UploadFileStatus                = 0x14,
        AuxInputStatus                  = 0x15,
        /// <summary>
        /// The 0xFF value keeps this case apart from every other code listed here, whatever gets
        /// added.
        /// </summary>
        UnsupportedMessage              = 0xFF
    };

    /// <summary>
    /// Implicit numbering gives Ready 0, Abort 1, Received 2; UploadFileState below also has Abort
    /// at 1, but its 2 is Completed, so the two enums are not interchangeable by cast.
    /// </summary>
    internal enum UploadFileStatus
	{
		Ready,
		Abort,
        Received 
	}

	internal enum UploadFileAbortError
	{
		AccessMode,
		FileWrite,
		FileRead,
		FileSize
	}
	
	internal enum UploadFileState
	{
        Start   = 0,
        Abort   = 1,
        Completed = 2
	}

    public enum AccessoryType
    {
        /// <summary>
        /// Numbering starts at 1, so a zero value names no accessory.
        /// </summary>
        Joystick = 0x01,
        JogWheel = 0x02
    }
}
