namespace daldaDex.Shared
{
    /// <summary>
    /// Internal, with values 1 to 6; no member is zero, so default(BrainDataBlockID) is undefined.
    /// </summary>
    internal enum BrainDataBlockID
    {
        // blocks for parameters and status
        Playback = 0x01,      // playback parameters and status, used in StartPlayback and GetStatus
        TimeLapse = 0x02,     // parameters for time lapse mode
        StopMotion = 0x03,    // parameters for stop motion mode
        Axis = 0x04,          // motor positioning parameters, used in LoadMove
        AxisUSB = 0x05,         // valid for the DorvaNia in PropellerHead Ethernet mode;
        Segment = 0x06
    }
}
