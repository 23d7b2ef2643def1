using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Newtonsoft.Json.Linq;

namespace daldaDex.Shared
{
    // Static class to manage handling the Move Tabs
    //
    static class MoveManager
    {
        /// <summary>
        /// Caps the open tabs restored from settings. MaxMoves lowers the cap during MultiLapse.
        /// </summary>
        private const int kMaxMoves = 9;
        private const string kNewMoveName = "New Move";
        private const string kMoveExtension = ".kmov";
        public const string kDefaultMoveName = "Default";
        public const string kExecutingMoveName = "-Executing-";

#region Internal data...

        /// <summary>
        /// Written directly in many places to avoid the CurrentMoveIndex setter, which saves and
        /// reloads the move.
        /// </summary>
        private static int currentMoveIndex;            // index of current move (tab)
        private static string previousMoveName;         // previous move (used when executing a move...to switch back after executing)

#endregion

#region Internal helpers...

        /// <summary>
        /// Runs on first use of any member. Tab lists and CurrentMove exist before settings load,
        /// and there is always a Default tab.
        /// </summary>
        static MoveManager()
        {
            // The move manager does not get inited at the appropriate time by the execution process, because
            // of the way it is constructed alongside the app.  (It's a "static" class.)  So without this
            // static constructor, it doesn't get its critical values initialized properly.  Thus we need
            // to construct it in a way that doesn't depend on someone going in and fixing up its state after
            // it's constructed.  This is a good job for C#'s static constructors.
            //
            LogHelper.SendVerbose("** MoveManager.Init");
            CurrentMove = new KCMove() { MoveName = kDefaultMoveName };
            previousMoveName = "";
            LiveMoveList = new List<string>();
            // Aliased to the same list object until MoveMove swaps it for the MultiLapse list,
            // after which tab edits no longer reach LiveMoveList.
            ActiveMoveList = LiveMoveList;
            AddDefaultMove();
        }

        private static MultiLapse multiLapse { get { return MultiLapse.Instance; } }
#endregion

#region Everything depends on CurrentMove...

        public static AudioSyncManager CurrentAudioSync { get { return CurrentMove.AudioSync; } }

        public static GraphOptions CurrentGraphOptions { get { return CurrentMove.GraphOptions; } }

#endregion

        // Move list and file helpers and functions...

        public static KCMove CurrentMove { get; }

        /// <summary>
        /// MultiLapse allows 3 moves, plus 1 while the executing tab is open, e.g. 4 during
        /// execution.
        /// </summary>
        public static int MaxMoves { get { return Brain.PlaybackIsMultiLapse ? MultiLapse.kMaxMultiLapseMoves + (CurrentMoveIsExecuting ? 1 : 0) : kMaxMoves; } }

        // List of all moves being displayed on app tabs...
        public static List<string> LiveMoveList { get; }

        // Move List used by IntervalometerMenu (for now, though may go away later)
        // Mirrors LiveMoveList normally, but holds the MultiLapse move list when in MultiLapse...
        public static List<string> ActiveMoveList { get; set; }

        // Local file move list - Returns list of moves not in list of open tabs
        public static List<string> MoveFileList
        {
            get
            {
                List<string> fileList = new List<string>();
                foreach (string fileName in System.IO.Directory.GetFiles(Platform.AppDataPath, '*' + kMoveExtension))
                {
                    string moveName = System.IO.Path.GetFileNameWithoutExtension(fileName);
                    // Leaves out moves already open as tabs, so this list offers only files that
                    // can be imported.
                    if (ActiveMoveList.IndexOf(moveName) < 0)
                        fileList.Add(moveName);
                }
                return fileList;
            }
        }

        public static List<string> FullMoveFileList
        {
            get
            {
                List<string> fileList = new List<string>();
                foreach (string fileName in System.IO.Directory.GetFiles(Platform.AppDataPath, '*' + kMoveExtension))
                {
                    string moveName = System.IO.Path.GetFileNameWithoutExtension(fileName);
                    fileList.Add(moveName);
                }
                return fileList;
            }
        }

        public static string FileNameFromMoveName(string moveName)
        {
            // The extension is appended to the whole name, so "Take 1.5" maps to "Take 1.5.kmov".
            return System.IO.Path.Combine(Platform.AppDataPath, moveName + kMoveExtension);
        }

        // Create a unique name from an existing one...add a number greater than 1..
        //
        private static string MakeUniqueFileName(string moveName)
        {
            int nCount = 0;
            bool existing;
            string newName = moveName;
            do
            {
                existing = System.IO.File.Exists(FileNameFromMoveName(newName));
                if (existing)
                {
                    ++nCount;
                    // Tries "Name (1)", "Name (2)", and so on until no file has that name. A name
                    // is unique only among files, not among open tabs whose file is not written
                    // yet.
                    newName = moveName + " (" + nCount + ')';
                }
            } while (existing);

            return newName;
        }

        private static void DeleteFile(string fileName)
        {
            LogHelper.SendFmtMsg(LogMsgType.Violet, "MoveManager: deleting file '{0}'", Path.GetFileName(fileName));
            try
            {
                if (System.IO.File.Exists(fileName))
                {
                    System.IO.File.Delete(fileName);
                    // The remote copy is removed only when a local file existed.
                    Dropbox.DeleteFileOnDropbox(fileName, null);
                }
            }
            catch (Exception ex)
            {
                LogHelper.SendError(string.Format("MoveManager: error deleting '{0}'", Path.GetFileName(fileName)), ex);
            }
        }

#region Current move tab handling...

        public static int CurrentMoveIndex
        {
            get { return currentMoveIndex; }
            // Saves the outgoing move before loading the new one, so edits survive tab switches.
            // Setting the same index does nothing.
            set
            {
                if (value != currentMoveIndex)
                {
                    CurrentMove.WriteToMoveXML();
                    string moveName = ActiveMoveList[value];
                    CurrentMove.ReadFromMoveXML(moveName);
                    currentMoveIndex = value;
                }
            }
        }

#endregion

#region Tab actions...

        // Menu action Add Tab
        public static void AddNewMove()
        {
            CurrentMove.WriteToMoveXML();

            string newName = MakeUniqueFileName(kNewMoveName);
            LogHelper.SendFmtMsg(LogMsgType.Violet, "MoveManager: adding '{0}'", newName);

            ActiveMoveList.Add(newName);
            CurrentMove.SetToDefault();
            CurrentMove.MoveName = newName;
            // Set directly because the setter would reload the new tab from a file that does not
            // exist yet.
            currentMoveIndex = ActiveMoveList.Count - 1;
        }

        public static void AddDefaultMove()
        {
            ActiveMoveList.Add(kDefaultMoveName);
            CurrentMove.MoveName = kDefaultMoveName;
            currentMoveIndex = 0;
            // Assumes the list is empty so that index 0 is the Default tab just added.
            CurrentMove.ReadFromMoveXML(kDefaultMoveName);
        }

        // Restore SV_MOVE with current move (used to fix leftover Gyro states)
        public static void RestoreCurrentMove()
        {
            string moveName = ActiveMoveList[CurrentMoveIndex];
            CurrentMove.ReadFromMoveXML(moveName);
        }

        // Menu action Close Tab
        //
        public static void CloseMove()
        {
            LogHelper.SendFmtMsg(LogMsgType.Violet, "MoveManager: closing '{0}'", CurrentMove.MoveName);
            // The user can turn this notice off, and the settings save is triggered at once.
            if (GUIGlobal.ShowCloseTabInfo)
            {
                string sMsg1 = "Closing a tab does not remove the underlying move file.\n" +
                               "To use this move again, ";
                string sMsg2 = "\n\nShow this message the next time a tab is closed?";
                if (!ZaldaTix.DisplayConfirm(sMsg1 + "right-click on a tab, then select Import Move From File to select the move." + sMsg2))
                {
                    GUIGlobal.ShowCloseTabInfo = false;
                    NotificationCenterManager.Instance.PostNotification("SettingsChanged");
                }
            }

            UndoManager.ClearUndo();
            // Saved before removal so the file still holds the last edits.
            CurrentMove.WriteToMoveXML();
            ActiveMoveList.RemoveAt(currentMoveIndex);
            // Throws if the closed tab was the last one. The view always falls back to the first
            // tab.
            CurrentMove.ReadFromMoveXML(ActiveMoveList[0]);
            currentMoveIndex = 0;
        }

        // Menu action Delete Tab
        //
        public static void DeleteMove()
        {
            LogHelper.SendFmtMsg(LogMsgType.Violet, "MoveManager: deleting '{0}'", CurrentMove.MoveName);
            string moveName = CurrentMove.MoveName;
            // The name is captured first because CloseMove loads a different move into
            // CurrentMove.
            CloseMove();
            DeleteFile(FileNameFromMoveName(moveName));
        }

        // Menu action Duplicate Tab
        //
        public static void DuplicateMove()
        {
            CurrentMove.WriteToMoveXML();

            string oldName = CurrentMove.MoveName;
            string newName = MakeUniqueFileName(oldName);
            LogHelper.SendFmtMsg(LogMsgType.Violet, "MoveManager: duplicating '{0}' to '{1}'", oldName, newName);

            ActiveMoveList.Add(newName);
            // Reloads the just-saved original and then renames it, so the copy starts as identical
            // data under the new name until it is next saved.
            CurrentMove.ReadFromMoveXML(oldName);
            UndoManager.ClearUndo();
            CurrentMove.MoveName = newName;
            currentMoveIndex = ActiveMoveList.Count - 1;
        }

        // Menu action Rename Tab
        //
        public static void RenameMove(string newName)
        {
            // Trimmed before comparing, so padding alone never counts as a rename.
            newName = newName.Trim();

            string oldName = CurrentMove.MoveName;
            // Avoid updating control when focus is lost but name not changed
            if (newName.Equals(oldName))
                return;

            newName = MakeUniqueFileName(newName);
            LogHelper.SendFmtMsg(LogMsgType.Violet, "MoveManager: renaming '{0}' to '{1}'", oldName, newName);

            ActiveMoveList[currentMoveIndex] = newName;
            CurrentMove.MoveName = newName;

            // The new file only appears on the next save. Until then the move exists only in
            // memory.
            DeleteFile(FileNameFromMoveName(oldName));
            if (Brain.PlaybackIsMultiLapse)
                MultiLapse.Instance.RenameMove(currentMoveIndex, newName);
        }

        // Action Reset tab (not menu)
        //
        public static void ResetMove()
        {
            LogHelper.SendFmtMsg(LogMsgType.Violet, "MoveManager: resetting '{0}'", CurrentMove.MoveName);
            CurrentMove.SetToDefault();
            CurrentMove.WriteToMoveXML();
            if (Brain.PlaybackIsMultiLapse)
                multiLapse.ResetMove(currentMoveIndex);
        }

        // Menu item Copy Move From
        //
        public static void CopyMoveFrom(int moveFromIndex)
        {
            CurrentMove.WriteToMoveXML();

            // Note that the moveName in the XML will be overwritten...
            string currentName = CurrentMove.MoveName;
            // Reading replaces MoveName with the source's, so it is restored below or the tab
            // would save over the source file.
            CurrentMove.ReadFromMoveXML(ActiveMoveList[moveFromIndex]);
            CurrentMove.MoveName = currentName;
        }

        // Menu item Copy Move To
        //
        public static void CopyMoveTo(int moveToIndex)
        {
            CurrentMove.WriteToMoveXML();

            // A scratch move is used so the current tab's data is left as is while the target file
            // is overwritten.
            KCMove tempMove = new KCMove();
            tempMove.ReadFromMoveXML(CurrentMove.MoveName);
            tempMove.MoveName = ActiveMoveList[moveToIndex];
            tempMove.WriteToMoveXML();
        }

        // Actions for Move Right/Move Left...
        //
        public static void MoveMove(int fromIndex, int toIndex)
        {
            // Fix the movelist (active [File or MultiLapse]) list
            string tempName = ActiveMoveList[toIndex];
            // Swaps the two entries, so this moves a tab by one place only when the indices are
            // adjacent.
            ActiveMoveList[toIndex] = ActiveMoveList[fromIndex];
            ActiveMoveList[fromIndex] = tempName;

            currentMoveIndex = toIndex;

            // Fix the MultiLapse list and connections
            // ... and update the ActiveMoveList with the MultiLapse list
            if (Brain.PlaybackIsMultiLapse)
            {
                MultiLapse.Instance.MoveMove(fromIndex, toIndex);
                // Switches ActiveMoveList to the MultiLapse list, after which it no longer tracks
                // LiveMoveList.
                ActiveMoveList = multiLapse.MultiLapseMoveList;
            }
        }

#endregion

#region Executing move handling...

        public static bool CurrentMoveIsExecuting { get { return CurrentMove.MoveName.Equals(kExecutingMoveName); } }

        public static void AddExecutingMove()
        {
            // Stored so RemoveExecutingMove can return to this tab.
            previousMoveName = CurrentMove.MoveName;
            CurrentMove.WriteToMoveXML();
            ActiveMoveList.Add(kExecutingMoveName);
            CurrentMove.SetToDefault();
            CurrentMove.MoveName = kExecutingMoveName;
            // Uses the setter, so the executing move is read from its file, overwriting the
            // SetToDefault above. The move being left is saved before it is reset.
            CurrentMoveIndex = ActiveMoveList.Count - 1;
        }

        // Remove Executing move tab, switch back if needed..
        // Called when executing completes, so also need to delete the execution file
        //
        public static void RemoveExecutingMove()
        {
            if (!CurrentMoveIsExecuting)
                return;

            // Removes the executing tab, and must happen before the index lookup so indices refer
            // to the list without it.
            ActiveMoveList.RemoveAt(currentMoveIndex);
            int previousIndex = ActiveMoveList.IndexOf(previousMoveName);
            if (previousIndex >= 0)
            {
                // The setter loads the move itself, so the read below repeats it.
                CurrentMoveIndex = previousIndex;
                CurrentMove.ReadFromMoveXML(previousMoveName);
            }
            else
            {
                CurrentMoveIndex = 0;
                CurrentMove.ReadFromMoveXML(ActiveMoveList[0]);
            }
            previousMoveName = "";
            DeleteFile(FileNameFromMoveName(kExecutingMoveName));
        }

#endregion

#region Import & Export...

        // Import move from brain
        //
        public static void ImportFromBrain()
        {
            LogHelper.SendFmtMsg(LogMsgType.Violet, "MoveManager: importing from Device");
            Brain.SendGetTrajectoryData();
        }

        // Import from file event...read file, then replace xml trajectory data....
        //
        public static void ImportFromFile(string moveName)
        {
            LogHelper.SendFmtMsg(LogMsgType.Violet, "MoveManager: importing from file '{0}'", moveName);
            string oldMoveName = CurrentMove.MoveName;
            CurrentMove.ReadFromMoveXML(moveName);
            UndoManager.ClearUndo();
            ActiveMoveList[currentMoveIndex] = moveName;
            if (Brain.PlaybackIsMultiLapse)
            {
                MultiLapse.Instance.ImportMove(currentMoveIndex, moveName);
            }
            else
            {
                DeleteFile(FileNameFromMoveName(oldMoveName));
            }
        }

#endregion

#region XML handling...

        public static void ReadFromAppXML(XmlNode rootNode)
        {
            LiveMoveList.Clear();
            var tabsNode = rootNode.SelectSingleNode("Tabs");
            if (tabsNode != null)
            {
                var openTabsNode = tabsNode.SelectSingleNode("OpenTabs");
                if (openTabsNode != null)
                {
                    foreach (XmlNode node in openTabsNode.ChildNodes)
                    {
                        if (LiveMoveList.Count < kMaxMoves)
                        {
                            string moveName = node.InnerText;
                            // Tabs whose move file is gone are dropped silently, and the rest are
                            // kept in saved order up to kMaxMoves.
                            if (System.IO.File.Exists(FileNameFromMoveName(moveName)))
                                LiveMoveList.Add(moveName);
                        }
                    }
                }
                if (LiveMoveList.Count != 0)
                {
                    // Allow a "CurrentMoveName" node to be missing...use the first open move...
                    var ptrNode = tabsNode.SelectSingleNode("CurrentTabName") ?? tabsNode.SelectSingleNode("CurrentMoveName");
                    // Without a current-name node, currentMoveIndex and CurrentMove are left
                    // unchanged even if they do not fit the new list.
                    if (ptrNode != null)
                    {
                        var moveName = ptrNode.InnerText;
                        currentMoveIndex = LiveMoveList.IndexOf(moveName);
                        if (currentMoveIndex >= 0)
                        {
                            CurrentMove.ReadFromMoveXML(moveName);
                        }
                        else
                        {
                            currentMoveIndex = 0;
                            CurrentMove.ReadFromMoveXML(LiveMoveList[0]);
                        }
                    }
                    previousMoveName = tabsNode.SelectSingleNode("PreviousMoveName")?.InnerText ?? "";
                }
            }
            // If missing or no valid entries, create Default tab with default settings
            if (LiveMoveList.Count == 0)
            {
                // Only when no tab survives, the Default tab takes its values from the older
                // single-move settings in the app XML.
                AddDefaultMove();
                // Use old settings from AppSettings
                CurrentMove.ReadFromAppXML(rootNode);
            }
        }

        public static void WriteToAppXML(XmlNode rootNode)
        {
            XmlDocument xDoc = rootNode.OwnerDocument;
            if (xDoc == null)
                return;
            XmlNode tabsNode = rootNode.AppendChild(xDoc.CreateElement("Tabs"));
            XmlNode openTabsNode = tabsNode.AppendChild(xDoc.CreateElement("OpenTabs"));
            foreach (string name in LiveMoveList)
            {
                XmlNode tabNode = openTabsNode.AppendChild(xDoc.CreateElement("OpenTab"));
                tabNode.InnerText = name;
            }
            // Written under CurrentMoveName, while the reader checks CurrentTabName first and then
            // this name.
            XmlNode ptrNode = tabsNode.AppendChild(xDoc.CreateElement("CurrentMoveName"));
            ptrNode.InnerText = CurrentMove.MoveName;
            XmlNode prevNode = tabsNode.AppendChild(xDoc.CreateElement("PreviousMoveName"));
            prevNode.InnerText = previousMoveName;
        }

#endregion

#region JSON handling...

        public static void FromJson(JObject obj)
        {
            // Without OpenTabs nothing changes, and unlike the XML path, an empty result does not
            // add a Default tab.
            if (obj["OpenTabs"] != null)
            {
                LiveMoveList.Clear();
                foreach (var openTab in (JArray)obj["OpenTabs"])
                {
                    if (LiveMoveList.Count < kMaxMoves)
                    {
                        string moveName = openTab.Value<string>();
                        if (System.IO.File.Exists(FileNameFromMoveName(moveName)))
                            LiveMoveList.Add(moveName);
                    }
                }
                if (LiveMoveList.Count != 0)
                {
                    // Allow a "CurrentMoveName" node to be missing...use the first open move...
                    string moveName = Global.DecodeJson<string>(obj, "CurrentMoveName", "");
                    // A missing or unknown name gives -1, which falls back to the first tab.
                    currentMoveIndex = LiveMoveList.IndexOf(moveName);
                    if (currentMoveIndex >= 0)
                    {
                        CurrentMove.ReadFromMoveXML(moveName);
                    }
                    else
                    {
                        currentMoveIndex = 0;
                        CurrentMove.ReadFromMoveXML(LiveMoveList[0]);
                    }
                    previousMoveName = Global.DecodeJson<string>(obj, "PreviousMoveName", "");
                }
            }
        }

        public static JObject ToJson()
        {
            JObject jObj = new JObject
            {
                new JProperty("CurrentMoveName", CurrentMove.MoveName),
                new JProperty("PreviousMoveName", previousMoveName)
            };
            JArray openTabsArray = new JArray();
            jObj.Add(new JProperty("OpenTabs", openTabsArray));
            foreach (string s in LiveMoveList)
            {
                openTabsArray.Add(s);
            }
            return jObj;
        }

#endregion

    }
}
