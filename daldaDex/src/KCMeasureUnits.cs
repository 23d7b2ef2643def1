/*
 * Measurement units coded 0 to 4 without gaps; Degrees is the zero default.
 */
namespace daldaDex
{
    public enum KCMeasureUnits
    {
        Degrees = 0x00,
        English = 0x01,
        Metric = 0x02,
        Zoom = 0x03,
        Focus = 0x04
    }
}
