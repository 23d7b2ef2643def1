/*
 * Two-state aux setting; Output is zero and so the default.
 */
namespace daldaDex.Shared
{
    public enum IPosAuxState
    {
        Output = 0x00,      // off
        Input = 0x01,       // on
    }
}
