/*
 * Flash write results coded 0 to 3; Success is zero and so the default.
 */
namespace daldaDex.Shared
{
    public enum WriteFlashStatus
    {
        Success = 0x00,
        SameFile = 0x01,
        Failure = 0x02,
        CRCError = 0x03
    }
}
