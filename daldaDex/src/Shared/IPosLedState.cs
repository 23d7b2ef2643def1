/*
 * Two-state LED setting; Disabled is zero and so the default.
 */
namespace daldaDex.Shared
{
    public enum IPosLedState
    {
        Disabled = 0x00,    // off
        Enabled = 0x01,     // on
    }
}
