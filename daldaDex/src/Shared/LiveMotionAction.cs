/*
 * Three actions coded 0 to 2; RapidReverseToFirst is the zero default.
 */
namespace daldaDex.Shared
{
    public enum LiveMotionAction
    {
        RapidReverseToFirst = 0x00,
        RapidToFirst = 0x01,
        ReverseToFirst = 0x02
    }
}
