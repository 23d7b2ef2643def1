/*
 * Status codes run from 0 to 0x0D without gaps, so any cast value above 0x0D names no member;
 * NoRun is zero and so the default.
 */
namespace daldaDex.Shared
{
    public enum KCPlaybackStatus
    {
        NoRun = 0x00,
        MotorsHome = 0x01,
        StartForward = 0x02,
        StartReverse = 0x03,
        EndOfRun = 0x04,
        FullStop = 0x05,
        StartFrame = 0x06,
        SetupCompleted = 0x07,
        DelayTimerStarted = 0x08,
        PreCameraRollStarted = 0x09,
        PostCameraRollCompleted = 0x0A,
        PreMovePhotosStarted = 0x0B,
        PostMovePhotosCompleted = 0x0C,
        SMSMotorsStopped = 0x0D,
    }
}
