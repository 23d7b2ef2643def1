/*
 * Driver codes skip 3; Invalid aliases Unknown, both zero and so the default.
 */
namespace daldaDex.Shared
{
    public enum MotorDriverType
    {
        Unknown = 0x00,
        PIM2401 = 0x01,
        IPOS3602 = 0x02,
        IPOS4808 = 0x04,
        Invalid = Unknown,
    }
}
