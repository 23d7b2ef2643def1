/*
 * Playback modes coded 0 to 6; Live aliases LiveMotion, so the two names compare equal at zero.
 */
namespace daldaDex.Shared
{
    public enum KCPlaybackMode
    {
        LiveMotion = 0x00,
        TimeLapseContinuous = 0x01,
        TimeLapseShootMoveShoot = 0x02,
        StopMotion = 0x03,
        Panorama = 0x04,
        EventMode = 0x05,
        MultiLapse = 0x06,
        Live = LiveMotion,
    }
}
