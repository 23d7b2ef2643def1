namespace daldaDex.Shared
{
    /// <summary>
    /// Types 0x80 and above have the top bit set; the inner comment marks these as low-level
    /// accessories.
    /// </summary>
    public enum DeviceType
    {
        Unknown = 0x00,
        DorvaNia = 0x01,
        SecondShooter1 = 0x02,
        SecondShooter2 = 0x03,
        SecondShooter3 = 0x04,
        DCC = 0x05,
        JogWheel = 0x06,
        // low level accessories: Device type above 127 Indicate low level accessories, with no system setup and no sleep function.
        daldaDex = 0x80,
        RamperPro = 0x81,
        None = Unknown,
    }
}
