using System;

namespace daldaDex.Shared
{
    /// <summary>
    /// Bits combine; with every flag set the value is 0x01|0x02|0x04|0x08|0x80 = 0x8F.
    /// </summary>
    [Flags]
    public enum AuxInputStatus
    {
        None         = 0x00, // 00000000 None

        MasterTip    = 0x01, // 00000001 AUX1 Tip (White)
        MasterRing   = 0x02, // 00000010 AUX1 Ring (Red)
        SlaveTip     = 0x04, // 00000100 AUX2 Tip (White)
        SlaveRing    = 0x08, // 00001000 AUX2 Ring (Red)
        SlavePresent = 0x80, // 10000000 Slave cable status
    }
}
