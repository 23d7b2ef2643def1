/*
 * Byte-backed picture order, row-wise or column-wise; ByRow is the zero default.
 */
namespace daldaDex
{
    public enum PanPictureOrder : byte
    {
        ByRow = 0x00,
        ByColumn = 0x01,
    }
}
