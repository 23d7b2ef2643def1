using System;

namespace daldaDex.Shared
{
    /// <summary>
    /// How the device reports motor errors (Brain.ErrorInterfaceStatus; the device keeps the low
    /// three bits).
    /// </summary>
    [Flags]
    public enum ErrorInterfaceStatus
    {
        NoReporting = 0x00,
        LogToFile = 0x01,
        ReportToGUI = 0x02,
        MessageBox = 0x04,
    }
}
