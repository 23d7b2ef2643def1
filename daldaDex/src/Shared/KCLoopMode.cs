/*
 * Loop modes coded 0 to 2; None is zero and so the default.
 */
namespace daldaDex.Shared
{
    public enum KCLoopMode
    {
        None = 0x00,
        OneTime = 0x01,
        Continuous = 0x02
    }
}
