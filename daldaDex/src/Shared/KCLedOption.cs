/*
 * LED options coded 0 to 6 without gaps; Blink is zero and so the default.
 */
namespace daldaDex.Shared
{
    public enum KCLedOption
    {
        Blink = 0x00,
        Solid = 0x01,
        Init = 0x02,
        Sequence = 0x03,
        AllWhite = 0x04,
        Flashlight = 0x05,
        AllOff  = 0x06
    }
}
