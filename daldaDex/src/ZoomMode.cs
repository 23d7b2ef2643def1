/*
 * Zoom modes start at 2, so default(ZoomMode) matches no member.
 */
namespace daldaDex
{
    public enum ZoomMode
    {
        Digital = 0x02,
        Optical = 0x03,
        Super = 0x04,
    }
}
