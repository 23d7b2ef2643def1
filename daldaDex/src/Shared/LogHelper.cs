/*
 * Sends all of the program's log output through one private Write step. Write hands the text and a
 * message type to CodeSite and, when EnableLiveViewer is set, also passes the text to Trace.
 * Initialize builds the log path, points CodeSite at it, and writes a separator line followed by
 * the program name and version. The public Send, Log and Assert methods differ only in the message
 * type they pick, in whether a condition or VerboseLogging gates them, and in how they build the
 * text, where the Format helper merges a format string with optional values.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Raize.CodeSiteLogging;

namespace daldaDex.Shared
{
    /// <summary>
    /// The program's log: messages go through CodeSite to "{logFileName}.csl" in the folder given
    /// to Initialize. Messages sent before Initialize, after Close or while LogFileActive is false
    /// are not written.
    /// </summary>
    static class LogHelper
    {
        /// <summary>
        /// Kept apart from CodeSite.DestinationFile so that LogFileActive can turn file output back
        /// on. It is null before Initialize and after Close.
        /// </summary>
        private static string logFile;

        public static bool VerboseLogging { get; set; }

        /// <summary>
        /// Also sends each message to the trace listeners, where a live viewer can show it.
        /// </summary>
        public static bool EnableLiveViewer { get; set; }

        public static bool LogFileActive
        {
            get { return CodeSite.DestinationFile != null; }
            // Setting this to true after Close assigns the null path, so LogFileActive still reads
            // false until Initialize runs again.
            set { CodeSite.DestinationFile = value ? logFile : null; }
        }

        public static void Initialize(string folder, string logFileName, string programName, string programVersion)
        {
            logFile = Path.Combine(folder, logFileName + ".csl");
            CodeSite.DestinationFile = logFile;
            SendMsg(new string('=', 30));
            SendMsg(string.Format("{0} {1}", programName, programVersion));
        }

        public static void Close()
        {
            CodeSite.DestinationFile = null;
            logFile = null;
        }

        private static void Write(int msgType, string msg)
        {
            CodeSite.SendMsg(msgType, msg);
            // The trace listeners get only the text, without the message type.
            if (EnableLiveViewer)
                Trace.WriteLine(msg);
        }

        /// <summary>
        /// A null or empty args array returns format untouched, so any placeholders stay literal.
        /// Under C# params rules, a single null argument arrives here as a null array. With too few
        /// values, e.g. "x={0} y={1}" and the one value 5, string.Format throws, and the result
        /// falls back to "x={0} y={1} 5".
        /// </summary>
        private static string Format(string format, object[] args)
        {
            if (args == null || args.Length == 0)
                return format;
            // Some callers pass a label and values without placeholders: the values are appended.
            if (format.IndexOf('{') < 0)
                return format + " " + string.Join(" ", args);
            try
            {
                return string.Format(format, args);
            }
            catch (FormatException)
            {
                return format + " " + string.Join(" ", args);
            }
        }

        public static void SendMsg(string msg)
        {
            Write(LogMsgType.Info, msg);
        }

        public static void SendMsg(int msgType, string msg)
        {
            Write(msgType, msg);
        }

        public static void SendFmtMsg(string format, params object[] args)
        {
            Write(LogMsgType.Info, Format(format, args));
        }

        public static void SendFmtMsg(int msgType, string format, params object[] args)
        {
            Write(msgType, Format(format, args));
        }

        public static void SendVerbose(string format, params object[] args)
        {
            // When verbose logging is off, the text is never formatted, although the caller has
            // still built the args array.
            if (VerboseLogging)
                Write(LogMsgType.Info, Format(format, args));
        }

        public static void SendVerbose(int msgType, string format, params object[] args)
        {
            if (VerboseLogging)
                Write(msgType, Format(format, args));
        }

        public static void SendIf(bool condition, string msg)
        {
            if (condition)
                Write(LogMsgType.Info, msg);
        }

        public static void SendWarning(string msg)
        {
            Write(LogMsgType.Warning, msg);
        }

        public static void SendError(string format, params object[] args)
        {
            Write(CodeSiteMsgType.Error, Format(format, args));
        }

        public static void LogError(string msg)
        {
            Write(CodeSiteMsgType.Error, msg);
        }

        public static void SendException(string msg, Exception ex)
        {
            // Concatenation uses the exception's full ToString text, and a null exception leaves
            // just "msg: ".
            Write(LogMsgType.Exception, msg + ": " + ex);
        }

        public static void LogException(string msg, Exception ex)
        {
            SendException(msg, ex);
        }

        public static void Assert(bool condition, string msg)
        {
            // Only logs the failure; it never throws or stops the caller.
            if (!condition)
                Write(CodeSiteMsgType.Error, "Assertion failed: " + msg);
        }

        public static void SendStackTrace(string msg)
        {
            // Skipping one frame starts the trace at the caller rather than at this method, and
            // true asks for file and line details where they are available.
            Write(LogMsgType.Info, msg + Environment.NewLine + new StackTrace(1, true));
        }

        public static void Send(string label, object value)
        {
            Send(LogMsgType.Info, label, value);
        }

        public static void Send(int msgType, string label, object value)
        {
            var list = value as IEnumerable;
            // Strings are excluded because a string is itself IEnumerable and would be joined
            // character by character. For example, label "Addr" with {1, 2, 3} gives "Addr = 1, 2,
            // 3", and a null value gives "Addr = ".
            var text = list != null && !(value is string) ? string.Join(", ", list.Cast<object>()) : Convert.ToString(value);
            Write(msgType, label + " = " + text);
        }
    }
}
