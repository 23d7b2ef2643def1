namespace daldaDex.Shared
{
    /// <summary>
    /// Defines the playback action, used by the 8 user buttons on the DorvaNia controller.
    /// </summary>
    public enum TileAction
    {
        /// <summary>
        /// GotoPosition is zero, so an unset tile action reads as GotoPosition.
        /// </summary>
        GotoPosition = 0x00,
        ExecuteMove = 0x01,
    }
}
