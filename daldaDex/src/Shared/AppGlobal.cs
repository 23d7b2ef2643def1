/*
 * Builds the product name, file names and registry key from one license check:
 * LicenseManager.Manager.IsDorvaNia selects the tag "CD" or "SS", and every derived name embeds
 * it. These are properties, so each read re-checks the license rather than caching a value. The
 * public static fields are plain mutable values. For example, with the tag "SS", LogFileName is
 * "daldaDex-SS", AppDataName is "app-ss.kslx" and RegistryKey is Software\Velbelio\daldaDex-SS on
 * Windows.
 */
using System.IO;

namespace daldaDex.Shared
{
  static class AppGlobal
  {
    private static bool isCD { get { return LicenseManager.Manager.IsDorvaNia; } }
    private static string deviceID { get { return isCD ? "CD" : "SS"; } }

    public static string ProgramName { get { return "Velbelio daldaDex " + (isCD ? "for DorvaNia" : "for Second Shooter"); } }

    // File names
    public static string ReleaseNotesFileName { get { return string.Format("ReleaseNotes{0}.md", deviceID);} }
    public static string LogFileName { get { return string.Format("daldaDex-{0}", deviceID); } }
    public static string AppDataName { get { return string.Format("app-{0}.kslx", deviceID.ToLower()); } }

    // Saving the crud
    public static bool IsAutoCam360 = false;
    public static string LogZipName = "daldaDexLogs";
    public static string AppDataPath = Path.Combine("Velbelio", "Velbelio daldaDex");

    // XML data
    public static string XMLRootNodeName = "Velbelio";

    // File to open for help
    public static string HelpFile = "daldaDex_win_2.chm";

    // Registry key for storing settings
    public static string RegistryKey { get { return Path.Combine("Software", "Velbelio", string.Format("daldaDex-{0}",deviceID)); } }
  }
}
