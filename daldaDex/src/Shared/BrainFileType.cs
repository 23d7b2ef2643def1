namespace daldaDex.Shared
{
    /// <summary>
    /// Defines the various types of intelligent files passed to the WriteFlash command.
    /// </summary>
    public enum BrainFileType
    {
        /// <summary>
        /// Firmware is zero, so an unset file type reads as Firmware.
        /// </summary>
        Firmware = 0x00,
        Network = 0x01,
        M32P = 0x02,
        Faulhaber = 0x03,
        Reformat = 0x04
    }
}
