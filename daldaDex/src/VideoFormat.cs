/*
 * Members are declared out of numeric order and codes have gaps, so Enum.GetValues returns them in
 * a different order than declared.
 */
namespace daldaDex
{
    public enum VideoFormat
    {
        QFHD2997p = 0x1D,
        QFHD25p = 0x1E,
        FHD5994p = 0x13,
        FHD50p = 0x14,
        FHD5994i = 0x01,
        FHD50i = 0x04,
        FHD2997p = 0x06,
        FHD25p = 0x08,
        HD5994p = 0x09,
        HD50p = 0x0C,
        HD2997p = 0x0E,
        HD25p = 0x11,
        SD5994p = 0x1B,
        SD50p = 0x1C,
    }
}
