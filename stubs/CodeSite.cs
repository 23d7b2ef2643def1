// Stand-in for Raize.CodeSiteLogging (CodeSite 5 for .NET): the program's log sink. Messages are
// appended as text lines to the destination file that the program's LogHelper names.
using System;
using System.IO;

namespace Raize.CodeSiteLogging
{
    public static class CodeSiteMsgType
    {
        public const int Info = 0;
        public const int Error = 1;
        public const int Warning = 2;
        public const int Note = 3;
        public const int Exception = 4;
        public const int Level5 = 5;
        public const int Level6 = 6;
        public const int Red = 7;
        public const int Orange = 8;
        public const int Yellow = 9;
        public const int Green = 10;
        public const int Blue = 11;
        public const int Violet = 12;

        internal static string Name(int msgType)
        {
            switch (msgType)
            {
                case Error: return "Error";
                case Warning: return "Warning";
                case Note: return "Note";
                case Exception: return "Exception";
                case Level5: return "Level5";
                case Level6: return "Level6";
                case Red: return "Red";
                case Orange: return "Orange";
                case Yellow: return "Yellow";
                case Green: return "Green";
                case Blue: return "Blue";
                case Violet: return "Violet";
                default: return "Info";
            }
        }
    }

    public static class CodeSite
    {
        private static readonly object fileLock = new object();

        /// <summary>
        /// The log file the messages are appended to; null sends nothing.
        /// </summary>
        public static string DestinationFile { get; set; }

        public static void SendMsg(string msg)
        {
            SendMsg(CodeSiteMsgType.Info, msg);
        }

        public static void SendMsg(int msgType, string msg)
        {
            lock (fileLock)
            {
                var file = DestinationFile;
                if (file == null)
                    return;
                // A message that cannot be written is lost; logging never fails its caller.
                try
                {
                    File.AppendAllText(file, string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}{3}",
                        DateTime.Now, CodeSiteMsgType.Name(msgType), msg, Environment.NewLine));
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }

        public static void SendFmtMsg(string format, params object[] args)
        {
            SendMsg(args.Length == 0 ? format : string.Format(format, args));
        }
    }
}
