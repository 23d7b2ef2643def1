/*
 * Playback lifecycle states coded 0 to 4; Initializing is the zero default.
 */
namespace daldaDex.Shared
{
    public enum KCPlaybackState
    {
        Initializing = 0x00,
        Ready = 0x01,
        Playing = 0x02,
        Paused = 0x03,
        Stopped = 0x04,
    }
}
