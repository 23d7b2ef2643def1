using System;

namespace daldaDex.Shared
{
    /// <summary>
    /// Flags; NoFlashMark is zero and all five set gives 0x1F.
    /// </summary>
    [Flags]
    public enum KCFlashMarkType
	{
        NoFlashMark = 0x00,
        DeviceLed1 = 0x01,
        DeviceLed2 = 0x02,
        BrainTone = 0x04,
        ScreenFlash = 0x08,
        SoftwareClap = 0x10
    }
}
