/*
 * Saves and restores application state in three forms: single values through SettingsStore, an XML
 * app data file under Platform.AppDataPath, and a JSON file for import and export. ReadSettings
 * runs the store reads, then the XML file, then the error list; WriteSettings first has the
 * current move write its own XML, then writes the store, the XML file and the error list.
 * Initialize hands SettingsStore the device-specific key from AppGlobal. The lastSettingsSaved
 * field carries the last written XML between calls so an unchanged file is not rewritten.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Windows.Forms;

namespace daldaDex.Shared
{
  static class Settings
  {
    // Constants
    private const string kLastHelpUpdate = "LastHelpUpdate";
    /// <summary>
    /// Value names in SettingsStore; both time values are stored as whole seconds since
    /// TimeHelper.UnixTimeEpoch.
    /// </summary>
    private const string kLastNewVersionCheck = "LastNewVersionCheck";
    private const string kDeveloperMode = "DeveloperMode";

    /// <summary>
    /// The static constructor runs before the first member of this class is used, so the AppData
    /// folder exists before the XML file is saved into it.
    /// </summary>
    static Settings()
    {
      // Make sure an AppData directory exists
      if (!Directory.Exists(Platform.AppDataPath))
        Directory.CreateDirectory(Platform.AppDataPath);
    }
    #region Default Settings

    public static void Initialize()
    {
      // Setup the registry
      SettingsStore.RegistryKey = AppGlobal.RegistryKey;
    }

    /// <summary>
    /// Removes value names that nothing here reads any more; ReadDefaultSettings calls it after
    /// every read.
    /// </summary>
    private static void DeleteOldKeys()
    {
      SettingsStore.DeleteValue("UsePauseResumeMessages");
      SettingsStore.DeleteValue("SupportDorvaNiaAxisType");
      SettingsStore.DeleteValue("EnableDMXSupport");
      SettingsStore.DeleteValue("SupportMaxValuesFromDevice");
      SettingsStore.DeleteValue("SupportNewPlaybackParams");
      SettingsStore.DeleteValue("NewPlaybackParamsSupported");
      SettingsStore.DeleteValue("MaxValuesFromDeviceSupported");
      SettingsStore.DeleteValue("FirmUpdateUseMessages");
      SettingsStore.DeleteValue("FirmUpdateBlockSize");
      SettingsStore.DeleteValue("FirmUpdateBlockInterval");
      SettingsStore.DeleteValue("FileUploadUseMessages");
      SettingsStore.DeleteValue("FileUploadBlockSize");
      SettingsStore.DeleteValue("FileUploadBlockInterval");
      SettingsStore.DeleteValue("USBFileUploadUseMessages");
      SettingsStore.DeleteValue("USBFileUploadBlockSize");
      SettingsStore.DeleteValue("USBFileUploadBlockInterval");
    }

    private static void PrintKeys()
    {
    }

    private static void ReadDefaultSettings()
    {
      // The current DeveloperMode is passed as the default, so if no value is stored the flag
      // keeps its present value.
      DeveloperHelper.DeveloperMode = SettingsStore.ReadValue(kDeveloperMode, DeveloperHelper.DeveloperMode);
      // A missing value reads as 0, giving the epoch itself; a stored 86400 gives one day after
      // the epoch.
      Global.LastHelpUpdate = TimeHelper.UnixTimeEpoch.AddSeconds(SettingsStore.ReadValue(kLastHelpUpdate, (uint) 0));
      Global.LastNewVersionCheck = TimeHelper.UnixTimeEpoch.AddSeconds(SettingsStore.ReadValue(kLastNewVersionCheck, (uint) 0));

      // Read individual settings
      GUIGlobal.ReadSettings();
      GraphOptions.Instance.ReadSettings();
      DeveloperHelper.Instance.ReadSettings();
      Network.ReadSettings();

      DeleteOldKeys();
    }

    public static void WriteDefaultSettings()
    {
      try
      {
        // Write the setting values to the registry
        SettingsStore.WriteValue(kDeveloperMode, DeveloperHelper.DeveloperMode);
        // The cast drops fractional seconds, so 90.7 seconds past the epoch is stored as 90.
        SettingsStore.WriteValue(kLastHelpUpdate, (UInt32) Global.LastHelpUpdate.Subtract(TimeHelper.UnixTimeEpoch).TotalSeconds);
        SettingsStore.WriteValue(kLastNewVersionCheck, (UInt32) Global.LastNewVersionCheck.Subtract(TimeHelper.UnixTimeEpoch).TotalSeconds);

        // Write individual settings
        GUIGlobal.WriteSettings();
        GraphOptions.Instance.WriteSettings();
        DeveloperHelper.Instance.WriteSettings();
        Network.WriteSettings();

        // Called once, after every component has written its values.
        SettingsStore.CommitValues();
      }
      catch (Exception ex)
      {
        // Failures are only logged here; unlike the XML path, no error is shown to the user.
        LogHelper.SendError("WriteDefaultSettings", ex);
      }
    }
    #endregion

    #region Settings files
    /// <summary>
    /// Full path of the XML file, for example Platform.AppDataPath combined with "app-ss.kslx".
    /// </summary>
    private static string AppDataName { get { return Path.Combine(Platform.AppDataPath, AppGlobal.AppDataName); } }
    #endregion

    #region XML file settings
    /// <summary>
    /// Version of the program that wrote the XML file; it is set before the component readers run.
    /// </summary>
    private static Version SettingsVersion { get; set; }

    private static void ReadKSLXFile(string fileName)
    {
      try
      {
        var root = XMLHelper.OpenXMLDoc(fileName);
        // If no document is returned, the components and SettingsVersion are left as they were.
        if (root == null)
          return;
        SettingsVersion = new Version(Global.ProgramVersion()); // Assume Current Program Version
        var node = root.SelectSingleNode("Platform");
        if (node != null)
          SettingsVersion = new Version(XMLHelper.ReadXMLString(node, "ProgramVersion", Global.ProgramVersion()));
        // Components read in the same order WriteKSLXFile writes them; an exception stops the
        // remaining readers from running.
        GUIGlobal.FromXML(root);
        GraphGlobal.Instance.FromXML(root);
        MotorList.Inst.ReadFromXML(root);
        MoveManager.ReadFromAppXML(root);
        MultiLapse.Instance.FromXML(root);
        Panorama.Instance.ReadFromXML(root);
        EventMode.Manager.ReadFromXML(root);
      }
      catch (Exception ex)
      {
        // The log gets the full exception; the user sees the file name, the exception message and
        // any inner message, one per line.
        string msg = string.Format("Error reading/parsing {0}", Path.GetFileName(fileName));
        LogHelper.SendException(msg, ex);
        msg += "\n" + ex.Message;
        if (ex.InnerException != null) msg += "\n" + ex.InnerException.Message;
        ZaldaTix.DisplayError(msg);
      }
    }

    public static void ReadSettings()
    {
      LogHelper.SendVerbose("** Settings.ReadSettings");
      ReadDefaultSettings();
      ReadKSLXFile(AppDataName);
      DorvaNiaErrorManager.ReadErrorList();
    }

    private static void WriteKSLXFile(string fileName)
    {
      try
      {
        var xmlDoc = XMLHelper.CreateXMLDoc(AppGlobal.XMLRootNodeName);
        // Takes the document's second child node as the root, so this relies on the node layout
        // CreateXMLDoc produces.
        var root = xmlDoc.ChildNodes[1];
        
        // Add the version and other goodies
        var node = root.AppendChild(xmlDoc.CreateElement("Platform"));
        // The inner Platform element holds the description; its sibling ProgramVersion is what
        // ReadKSLXFile reads back.
        node.AppendChild(xmlDoc.CreateElement("Platform")).InnerText = Platform.PlatformDescription();
        node.AppendChild(xmlDoc.CreateElement("ProgramVersion")).InnerText = Global.ProgramVersion();

        GUIGlobal.ToXML(root);
        GraphGlobal.Instance.ToXML(root);
        MotorList.Inst.WriteToXML(root);
        MoveManager.WriteToAppXML(root);
        MultiLapse.Instance.ToXML(root);
        Panorama.Instance.WriteToXML(root);
        EventMode.Manager.WriteToXML(root);

        // Check if anything is new (need to be careful not to touch the date due to a Dropbox issue)
        string newXML = xmlDoc.InnerXml;
        // lastSettingsSaved is null before the first save, so Equals returns false and the first
        // call always writes the file.
        if (newXML.Equals(lastSettingsSaved))
          LogHelper.SendVerbose("Not writing app settings");
        else
        {
          LogHelper.SendMsg(string.Format("Writing {0}", Path.GetFileName(fileName)));
          // lastSettingsSaved is updated only after a successful save, so a failed save is retried
          // on the next call, and the Dropbox upload happens only after a successful save.
          if (XMLHelper.SaveXmlDoc(xmlDoc, fileName))
          {
            Dropbox.SendFileToDropbox(fileName, null); // App settings should go to Dropbox
            lastSettingsSaved = newXML;
          }
        }
      }
      catch (Exception ex)
      {
        string msg = string.Format("Error writing {0}", Path.GetFileName(fileName));
        LogHelper.SendException(msg, ex);
        msg += "\n" + ex.Message;
        if (ex.InnerException != null) msg += "\n" + ex.InnerException.Message;
        ZaldaTix.DisplayError(msg);
      }
    }
    private static string lastSettingsSaved;

    /// <summary>
    /// The current move writes its own XML first, before the shared settings are saved.
    /// </summary>
    public static void WriteSettings()
    {
      MoveManager.CurrentMove.WriteToMoveXML();
      WriteDefaultSettings();
      WriteKSLXFile(AppDataName);
      DorvaNiaErrorManager.WriteErrorList();
    }
    #endregion

    /// <summary>
    /// A value of the wrong JSON type makes its cast throw InvalidCastException; unknown keys are
    /// logged and skipped.
    /// </summary>
    private static void ProcessJsonProperty(JProperty prop)
    {
      switch (prop.Name)
      {
        case "GUI":
          GUIGlobal.FromJson((JObject)prop.Value);
          break;
        case "Graph":
          GraphGlobal.Instance.FromJson((JObject)prop.Value);
          break;
        case "Motors": // Motor list is array
          MotorList.Inst.FromJson((JArray)prop.Value);
          break;
        case "Moves":
          MoveManager.FromJson((JObject)prop.Value);
          break;
        case "MultiLapse":
          MultiLapse.Instance.FromJson((JObject)prop.Value);
          break;
        case "GigaPixel":
          Panorama.Instance.FromJson((JObject)prop.Value);
          break;
        case "EventManager":
          EventMode.Manager.FromJson((JObject)prop.Value);
          break;
        default:
          LogHelper.SendError("Unknown JSON key");
          break;
      }
    }

    /// <summary>
    /// Properties are applied in the order they appear in the file, and keys that are missing leave
    /// those components unchanged. No exception is caught here, so read and parse errors reach the
    /// caller.
    /// </summary>
    public static void ImportSettings(string fileName)
    {
      JObject json = JsonConvert.DeserializeObject<JObject>(File.ReadAllText(fileName));
      foreach (var prop in json.Properties())
        ProcessJsonProperty(prop);
    }

    public static void ExportSettings(string fileName)
    {
      // The seven keys match the cases in ProcessJsonProperty, so an exported file can be imported
      // again.
      JObject json = new JObject(
        new JProperty("GUI", GUIGlobal.ToJson()),
        new JProperty("Graph", GraphGlobal.Instance.ToJson()),
        new JProperty("Motors", MotorList.Inst.ToJson()),
        new JProperty("Moves", MoveManager.ToJson()),
        new JProperty("MultiLapse", MultiLapse.Instance.ToJson()),
        new JProperty("GigaPixel", Panorama.Instance.ToJson()),
        new JProperty("EventManager", EventMode.Manager.ToJson()));
      File.WriteAllText(fileName, json.ToString(Formatting.Indented));
    }
  }

}
