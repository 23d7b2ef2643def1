/*
 * Turntable motor variants coded 0 to 2; HighSpeed is the zero default.
 */
namespace daldaDex.Shared
{
    public enum TurntableMotorType
    {
        HighSpeed = 0x00,
        HighTorque = 0x01,
        HighTorqueV2 = 0x02
    }
}
