/*
 * Enumerates reverse modes as integer codes from 0 to 2.
 */
namespace daldaDex.Shared
{
    public enum KCReverseMode
    {
        None = 0x00,
        Normal = 0x01,
        Rapid = 0x02,
        /// <summary>
        /// Alias, so Reverse and Normal compare equal.
        /// </summary>
        Reverse = Normal
    }
}
