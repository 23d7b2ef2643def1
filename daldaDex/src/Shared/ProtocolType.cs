/*
 * Protocol codes leave 1 unused; None aliases Unknown at zero, the default.
 */
namespace daldaDex.Shared
{
    public enum ProtocolType
    {
        Unknown = 0,
        DorvaNia = 0x02,
        SecondShooter = 0x03,
        Universal = 0x04,
        None = Unknown,
    }
}
