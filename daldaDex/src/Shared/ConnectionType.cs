/*
 * Connection kinds coded 0 to 2; Unknown is zero, the value of any unset field.
 */
namespace daldaDex.Shared
{
    public enum ConnectionType
    {
        Unknown = 0x00,
        Ethernet = 0x01,
        USB = 0x02
    }
}
