namespace daldaDex
{
    /// <summary>
    /// Values run 0 to 26 with no gaps, so any integer in that range casts to a defined member.
    /// GlobalStateNotRunning is zero, so a zero-initialised variable starts idle.
    /// </summary>
    internal enum RampingLoopStates
    {
        GlobalStateNotRunning = 0,      // Ramping is not running so do nothing
        EngineStateShowWarnings = 1,    // Show warning dialogs (File exists, no ramping set, Exposure warning, ...)
        EngineStateWaitForWarningsPopup = 2, // Wait until warnings are closed by user
        EngineStateCheckParameters = 3, // Check all parameters like bit rate, handle positions, instant movement, max speed, ... 
        /// <summary>
        /// Engine states are numbered 1 to 23, so a value above zero and below 24 is an engine
        /// state.
        /// </summary>
        EngineStateStopAfterError = 4,  // Stop the engine after an error occurred
        EngineStateShowRuntime = 5,     // Show the run time dialog to start ramping
        EngineStateWaitForStartInput = 6, // Wait until user wants to start ramping
        EngineStateInitialize = 7,      // Initialize axes, prepare tracking, ...
        EngineStatePreRun = 8,          // Prepare for run (homing, configure axes, ...)
        EngineStateCountDown = 9,       // Countdown before ramping is started
        EngineStateRun = 10,            // Ramping is running
        EngineStateStop = 11,           // Ramping was stopped
        EngineStateExposureTimeoutOccurred = 12, // If exposure timeout occurred during ramping
        EngineStateFileWriteErrorOccurred = 13, // If an error while writing to files occurred
        EngineStateWaitForErrorPopup = 14, // Wait until user has confirmed unexpected error
        EngineStateWaitForTimeoutPopup = 15, // Wait until user has confirmed the timeout
        EngineStateWaitForInitErrorPopup = 16, // Wait until user has confirmed that an initialization error occurred
        EngineStateWaitForBulbManualSwitchPopup = 17, // Wait until the user has switch the camera manually into bulb mode
        EngineStateWaitForNDFilterSwitchPopup = 18, // Wait until the user has switch the camera's ND filter
        EngineStateWaitForDiskFullPopup = 19, // Wait until the user has cleared the disk for a successfull ramping run (only for firmware >= 3.3.7.0)
        EngineStateWaitForCountDownPopup = 20,

        EngineStateWaitForUnrecoverableErrorCannotCreateFilePopup = 21,
        EngineStateUnrecoverableError = 22,

        EngineStateWaitForNoRampingWarningPopup = 23,

        /// <summary>
        /// The power-off states come after all engine states, so state &gt;=
        /// PowerOffShowConfirmation picks out exactly these three.
        /// </summary>
        PowerOffShowConfirmation = 24,  // Shows the power off confirmation dialog
        PowerOffWaitForInput = 25,      // Stays in confirmation dialog till it is closed
        PowerOffShutdown = 26,          // Starts the power down process and displays a notification popup

    }
}
