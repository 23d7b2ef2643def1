/*
 * Message kinds coded 0 to 2; Set is zero and so the default.
 */
namespace daldaDex.Shared
{
    public enum MessageType
    {
        Set = 0x00,
        Get = 0x01,
        Response = 0x02
    }
}
