/*
 * Delay modes coded 0 to 2; NoDelay is zero, so an unset mode means no delay.
 */
namespace daldaDex.Shared
{
    public enum KCDelayMode
    {
        NoDelay = 0x00,
        ByTime = 0x01,
        ToDate = 0x02
    }
}
