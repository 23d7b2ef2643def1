/*
 * Aperture modes with explicit, gapped codes; Auto is zero, so default(ApertureMode) is Auto.
 */
namespace daldaDex
{
    public enum ApertureMode
    {
        Auto = 0x00,
        Manual = 0x03,
        ShutterPriority = 0x0A,
        IrisPriority = 0x0B,
        Bright = 0x0D,
    }
}
