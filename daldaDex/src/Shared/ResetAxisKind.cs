/*
 * Axis reset kinds; Hard is zero, so an unset kind means Hard.
 */
namespace daldaDex.Shared
{
    public enum ResetAxisKind
    {
        Hard = 0x00,
        Soft = 0x01
    }
}
