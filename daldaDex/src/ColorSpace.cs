/*
 * Two color spaces; YUV is zero, so default(ColorSpace) is YUV.
 */
namespace daldaDex
{
    public enum ColorSpace
    {
        YUV = 0x00,
        RGB = 0x01,
    }
}
