/*
 * Axis kinds coded 0 to 8 without gaps; Unknown is zero, so an unset field reads as Unknown.
 */
namespace daldaDex.Shared
{
    public enum AxisType
    {
        Unknown = 0x00,
        Slider = 0x01,
        Pan = 0x02,
        Tilt = 0x03,
        Turntable = 0x04,
        Focus = 0x05,
        Iris = 0x06,
        Zoom = 0x07,
        VertSlider = 0x08,
    }
}
