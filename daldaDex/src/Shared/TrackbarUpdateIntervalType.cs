namespace daldaDex.Shared
{
    /// <summary>
    /// Report intervals (ms) for KCTrackBarControl.TrackbarUpdateInterval while the thumb is held.
    /// Direct (0) is only valid without DelayUpdates, which reports every change at once.
    /// </summary>
    public static class TrackbarUpdateIntervalType
    {
        public const int Direct = 0;
        public const int Cine = GUIGlobal.kTrackbarUpdateInterval;
        public const int Camera = GUIGlobal.kSSTrackbarUpdateInterval;
    }
}
