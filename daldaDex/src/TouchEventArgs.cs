using System;

namespace daldaDex
{
    /// <summary>
    /// One touch contact decoded from a WM_TOUCH message (see NativeMethods.TOUCHINPUT).
    /// </summary>
    public class TouchEventArgs : EventArgs
    {
        public int LocationX { get; set; }
        public int LocationY { get; set; }
        public int ContactX { get; set; }
        public int ContactY { get; set; }
        public int Id { get; set; }
        public int Flags { get; set; }
        public int Mask { get; set; }
        public int Time { get; set; }
    }
}
