/*
 * White balance modes coded 0 to 9 without gaps; Auto is zero and so the default.
 */
namespace daldaDex
{
    public enum WBMode
    {
        Auto = 0x00,
        Indoor = 0x01,
        Outdoor = 0x02,
        OnePushWB = 0x03,
        ATW = 0x04,
        Manual = 0x05,
        OutdoorAuto = 0x06,
        SodiumLampAuto = 0x07,
        SodiumLamp = 0x08,
        SodiumLampOutdoorAuto = 0x09
    }
}
