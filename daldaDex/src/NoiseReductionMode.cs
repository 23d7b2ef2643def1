/*
 * Two noise reduction modes; NRStandard is zero and so the default.
 */
namespace daldaDex
{
    public enum NoiseReductionMode
    {
        NRStandard = 0x00,
        NR2D3D = 0x01,
    }
}
