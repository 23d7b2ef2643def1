/*
 * Pan playback states coded 0 to 2; Stopped is the zero default.
 */
namespace daldaDex
{
    public enum PanPlaybackState
    {
        Stopped = 0x00,
        Running = 0x01,
        Paused = 0x02,
    }
}
