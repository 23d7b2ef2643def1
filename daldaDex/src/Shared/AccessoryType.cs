/*
 * Accessory kinds start at 1, so default(AccessoryType) matches no member.
 */
namespace daldaDex.Shared
{
    public enum AccessoryType
    {
        Joystick = 0x01,
        JogWheel = 0x02,
    }
}
