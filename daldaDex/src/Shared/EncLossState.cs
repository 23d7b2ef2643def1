using System;

namespace daldaDex.Shared
{
    /// <summary>
    /// Encoder Loss states
    /// </summary>
    [Flags]
	public enum EncLossState
    {
        /// <summary>
        /// None
        /// </summary>
        None = 0x0000,

        /// <summary>
        /// Encoder loss protection is enabled
        /// </summary>
        EncLossProtectionEnabled = 0x0001,

        /// <summary>
        /// Calibration limit protection is enabled
        /// </summary>
        CalLimitProtectionEnabled = 0x0002,

        /// <summary>
        /// Calibration limit check function has started
        /// </summary>
        CheckLimFunctionStarted = 0x0004,
    }
}
