/*
 * Exposes CodeSite message-type codes as plain integers under the program's own names. Warning,
 * Note, Level5, Level6, the six colour entries and Exception copy their values from the matching
 * CodeSiteMsgType constants when the class is first used. Every other field has no initializer, so
 * it holds the language default of 0 until some code assigns it. Only the copied fields except
 * Level5 are readonly; the rest, Level5 included, can be reassigned at runtime, which changes the
 * value for every reader because the class is static.
 */
using Raize.CodeSiteLogging;

namespace daldaDex.Shared
{
    public static class LogMsgType
    {
        /// <summary>
        /// From here through Public, none of these fields has an initializer, so each starts at 0
        /// and they all compare equal to one another until assigned.
        /// </summary>
        public static int First;
        public static int Info;
        public static int Error;
        public static readonly int Warning = CodeSiteMsgType.Warning;
        public static readonly int Note = CodeSiteMsgType.Note;
        public static int CheckPoint;
        public static int Object;
        public static int StringList;
        public static int Text;
        public static int EnterMethod;
        public static int ExitMethod;
        public static int Separator;
        public static int InactiveSeparator;
        public static int Clear;
        public static int ScratchPad;
        public static int Bitmap;
        public static int TextFile;
        public static int Window;
        public static int Memory;
        public static int MemoryStatus;
        public static int CustomText;
        public static int CustomProperties;
        public static int Reminder;
        public static int Level1;
        public static int Level2;
        public static int Level3;
        public static int Level4;
        public static int Level7;
        public static int Indigo;
        public static int Color;
        public static int Registry;
        public static int SystemInfo;
        public static int VersionInfo;
        public static int XmlData;
        public static int StackTrace;
        public static int CustomTable;
        public static int ResetSeparator;
        public static int AppStartSeparator;
        public static int Collection;
        public static int CollapsedMethod;
        public static int ExitMethodCollapse;
        public static int CustomHierarchy;
        public static int Timing;
        public static int DispatcherBase;
        public static int RegisterDispatchID;
        public static int UnregisterDispatchID;
        public static int Custom;
        public static int Reserved;
        public static int User;
        public static int Public;
        /// <summary>
        /// Unlike its neighbours, this copied value is not readonly, so an assignment elsewhere
        /// replaces the CodeSite value for all callers.
        /// </summary>
        public static int Level5 = CodeSiteMsgType.Level5;
        public static readonly int Level6 = CodeSiteMsgType.Level6;
        public static readonly int Red = CodeSiteMsgType.Red;
        public static readonly int Orange = CodeSiteMsgType.Orange;
        public static readonly int Yellow = CodeSiteMsgType.Yellow;
        public static readonly int Green = CodeSiteMsgType.Green;
        public static readonly int Blue = CodeSiteMsgType.Blue;
        public static readonly int Violet = CodeSiteMsgType.Violet;
        public static readonly int Exception = CodeSiteMsgType.Exception;
    }
}
