/*
 * Motor tasks coded 0 to 3; ChangeAddress is the zero default.
 */
namespace daldaDex.Shared
{
    public enum MotorTask
    {
        ChangeAddress = 0x00,
        ChangeProfile = 0x01,
        ChangeLabel = 0x02,
        ChangeAxisType = 0x03,
    }
}
