using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace daldaDex.Shared
{
    /// <summary>
    /// Windows API calls (user32/kernel32). Where they do not exist (Mono on Linux) a call throws,
    /// and the caller's own handling runs.
    /// </summary>
    internal static class NativeMethods
    {
        public const int VK_SHIFT = 0x10;

        public const int WM_TOUCH = 0x0240;
        public const int TOUCHEVENTF_MOVE = 0x0001;
        public const int TOUCHEVENTF_DOWN = 0x0002;
        public const int TOUCHEVENTF_UP = 0x0004;

        public const uint ES_SYSTEM_REQUIRED = 0x00000001;
        public const uint ES_DISPLAY_REQUIRED = 0x00000002;
        public const uint ES_CONTINUOUS = 0x80000000;

        [StructLayout(LayoutKind.Sequential)]
        public struct TOUCHINPUT
        {
            public int x;
            public int y;
            public IntPtr hSource;
            public int dwID;
            public int dwFlags;
            public int dwMask;
            public int dwTime;
            public IntPtr dwExtraInfo;
            public int cxContact;
            public int cyContact;
        }

        [DllImport("user32.dll")]
        public static extern short GetAsyncKeyState(int vKey);

        [DllImport("user32.dll")]
        public static extern short GetAsyncKeyState(Keys vKey);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool RegisterTouchWindow(IntPtr hWnd, uint ulFlags);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetTouchInputInfo(IntPtr hTouchInput, int cInputs, [In, Out] TOUCHINPUT[] pInputs, int cbSize);

        [DllImport("user32.dll")]
        public static extern void CloseTouchInputHandle(IntPtr lParam);

        [DllImport("kernel32.dll")]
        public static extern uint SetThreadExecutionState(uint esFlags);

        public static int LoWord(int number)
        {
            return number & 0xffff;
        }

        /// <summary>
        /// True while a Shift key is held.
        /// </summary>
        public static bool ShiftPressed { get { return (Control.ModifierKeys & Keys.Shift) == Keys.Shift; } }
    }
}
