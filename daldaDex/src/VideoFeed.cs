/*
 * Event argument types: one carries a frame's raw bytes and Bitmap, the other an error message and
 * numeric code.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace daldaDex
{
    public class FrameReadyEventArgs : EventArgs
    {
        public Byte[] FrameBuffer;
        public Bitmap Bitmap; 
    }

    public sealed class ErrorEventArgs : EventArgs
    {
        public string Message { get; set; }
        public int ErrorCode { get; set; }
    }
}
