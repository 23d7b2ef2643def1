/*
 * Playback direction; Forward is zero, so an unset direction is Forward.
 */
namespace daldaDex.Shared
{
    public enum KCPlaybackDirection
    {
        Forward = 0x00,
        Reverse = 0x01
    }
}
