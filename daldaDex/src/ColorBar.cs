/*
 * Color bar settings coded 0 to 3; Off is zero, so default(ColorBar) is Off.
 */
namespace daldaDex
{
    public enum ColorBar
    {
        Off = 0x00,
        CB100_8Color = 0x01,
        CB75_7Color = 0x02,
        GrayScale = 0x03
    }
}
