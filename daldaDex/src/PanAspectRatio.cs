/*
 * Aspect ratio choices backed by byte, so a cast to byte loses nothing.
 */
namespace daldaDex
{
    public enum PanAspectRatio : byte
    {
        ar3x2 = 0x00,
        ar4x3 = 0x01,
        ar16x9 = 0x02,
    }
}
