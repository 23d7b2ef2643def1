/*
 * Modes coded 0 to 4; Disabled aliases Off at zero and LiveMode aliases EventMode.
 */
namespace daldaDex.Shared
{
    public enum MotorControlMode
    {
        Off = 0x00,
        StopMotion = 0x01,
        GigaPixel = 0x02,
        EventMode = 0x03,
        Scrub = 0x04,
        Disabled = Off,
        LiveMode = EventMode,
    }
}
