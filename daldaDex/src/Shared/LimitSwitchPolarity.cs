namespace daldaDex.Shared
{
    /// <summary>
    /// Open is zero, so an unset polarity reads as Open.
    /// </summary>
    public enum LimitSwitchPolarity
    {
        Open = 0x00,    // open mean active, ie current in this circuits set LS active.
        Closed = 0x01
    }
}
