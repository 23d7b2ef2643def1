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

        /// <summary>
        /// The callers only ask for the Shift and Control keys, so the state comes from
        /// Control.ModifierKeys (negative while the key is down), which works on every platform.
        /// </summary>
        public static short GetAsyncKeyState(int vKey)
        {
            return GetAsyncKeyState((Keys) vKey);
        }

        public static short GetAsyncKeyState(Keys vKey)
        {
            var modifier = vKey == Keys.ShiftKey ? Keys.Shift : vKey == Keys.ControlKey ? Keys.Control : vKey == Keys.Menu ? Keys.Alt : Keys.None;
            return (short) (modifier != Keys.None && (Control.ModifierKeys & modifier) == modifier ? -32768 : 0);
        }

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool RegisterTouchWindow(IntPtr hWnd, uint ulFlags);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetTouchInputInfo(IntPtr hTouchInput, int cInputs, [In, Out] TOUCHINPUT[] pInputs, int cbSize);

        [DllImport("user32.dll")]
        public static extern void CloseTouchInputHandle(IntPtr lParam);

        [DllImport("kernel32.dll", EntryPoint = "SetThreadExecutionState")]
        private static extern uint SetThreadExecutionStateWin(uint esFlags);

        /// <summary>
        /// Returns 0 (failure, as the callers expect it) where kernel32 has no such call.
        /// </summary>
        public static uint SetThreadExecutionState(uint esFlags)
        {
            try
            {
                return SetThreadExecutionStateWin(esFlags);
            }
            catch (EntryPointNotFoundException)
            {
                return 0;
            }
            catch (DllNotFoundException)
            {
                return 0;
            }
        }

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
