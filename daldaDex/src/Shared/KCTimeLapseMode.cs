/*
 * Two time-lapse modes; these codes differ from the time-lapse members of KCPlaybackMode (1 and
 * 2), so don't cast between them.
 */
namespace daldaDex.Shared
{
    public enum KCTimeLapseMode
    {
        ShootMoveShoot = 0x00,
        Continuous = 0x01
    }
}
