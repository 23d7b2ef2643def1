namespace daldaDex.Shared
{
    /// <summary>
    ///  Defines PropHead Software Edition
    /// </summary>
    internal enum Edition
    {
        /// <summary>
        /// None: not connected
        /// </summary>
        None = 0x00,

        /// <summary>
        /// DorvaNia Edition: with 4 motor driver, display is in degrees, Dorvania network IP assigned
        /// </summary>
        DorvaNia = 0x01,

        /// <summary>
        /// Second Shooter: may have 1, 2 or 3 motor drivers, display is in M/cs for slider or zoom, degrees for pan/tilt/turntable
        /// </summary>
        SecondShooter = 0x02,
    }
}
