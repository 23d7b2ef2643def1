/*
 * Internal event kinds coded 0 to 5; eventStart is the zero default.
 */
namespace daldaDex
{
    internal enum WSeventTypes
    {
        eventStart = 0x00,
        eventStop = 0x01,
        eventSetupJoystick = 0x02,
        eventStartLiveView = 0x03,
        eventStartkOSSlaveMode = 0x04,
        eventHome = 0x05
    }
}
