/*
 * Three modes coded 0 to 2; Speed is zero, so default(KCMode) is Speed.
 */
namespace daldaDex
{
    public enum KCMode
    {
        Speed = 0x00,
        Position = 0x01,
        Range = 0x02,
    }
}
