/*
 * LED states coded 0 to 3; Blink aliases SlowBlink, so both share the value 2.
 */
namespace daldaDex.Shared
{
    public enum SSLedStatus
    {
        Off = 0x00,
        On = 0x01,
        SlowBlink = 0x02,
        FastBlink = 0x03,
        Blink = SlowBlink
    }
}
