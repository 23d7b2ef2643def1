using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Raize.CodeSiteLogging;

namespace daldaDex
{
	/// <summary>
	/// Keeps the list of open move tabs, each named after a .kmov file in AppDataPath, plus the
	/// single KCMove that holds the active tab's data.
	/// </summary>
	static class MoveManager
	{
		internal const string kDefaultMoveName = "Default";
		private const string kNewMoveName = "New Move";
		public const string kExecutingMoveName = "-Executing-";
		private const string kMoveExtension = ".kmov";
		private const int kMaxTabs = 9;

		private static int currentTabIndex;
		private static string previousMoveName;

		/// <summary>
		/// Initializes static members of the <see cref="MoveManager" /> class.
		/// </summary>
		static MoveManager()
		{
			// CurrentMove and TabList must exist before AddDefaultTab, which uses both.
			CurrentMove = new KCMove();
			TabList = new List<string>();
			AddDefaultTab();
		}

		public static KCMove CurrentMove { get; }

		public static AudioSyncManager CurrentAudioSync => CurrentMove.AudioSync;

		public static List<string> TabList { get; }

		public static List<string> MoveFileList
		{
			get
			{
				List<string> moveNames = new List<string>();

				// Store unopened move names in moveNames
				string[] files = System.IO.Directory.GetFiles(Global.AppDataPath, "*" + kMoveExtension);
				foreach (string fileName in files)
				{
					string moveName = System.IO.Path.GetFileNameWithoutExtension(fileName);
					// Names already open in a tab are left out, so only unopened moves are
					// offered.
					if (TabList.IndexOf(moveName) < 0) moveNames.Add(moveName);
				}

				return moveNames;
			}
		}

		public static List<string> FullMoveFileList
		{
			get
			{
				List<string> moveNames = new List<string>();

				// Store move names in moveNames
				string[] files = System.IO.Directory.GetFiles(Global.AppDataPath, "*" + kMoveExtension);
				foreach (string fileName in files)
				{
					string moveName = System.IO.Path.GetFileNameWithoutExtension(fileName);
					moveNames.Add(moveName);
				}

				return moveNames;
			}
		}

		public static string FileNameFromMoveName(string moveName)
		{
			// The extension is appended to the whole name, e.g. "Default" gives
			// AppDataPath\Default.kmov and "Shot.1" gives AppDataPath\Shot.1.kmov.
			return System.IO.Path.Combine(Global.AppDataPath, moveName + kMoveExtension);
		}

		/// <summary>
		/// This appends " (n)" until no file exists, e.g. "New Move" becomes "New Move (1)" and
		/// then "New Move (2)". Tabs with no saved file yet are not checked.
		/// </summary>
		private static string MakeUniqueFileName(string moveName)
		{
			int index = 0;
			bool fileExists;
			string newMoveName = moveName;
			do
			{
				// Check if file exists
				fileExists = System.IO.File.Exists(FileNameFromMoveName(newMoveName));

				// Make unique name
				if (fileExists)
				{
					index++;
					newMoveName = moveName + " (" + index + ")";
				}
			}
			while (fileExists);

			return newMoveName;
		}

		private static void DeleteFile(string fileName)
		{
			// Debug info
			LogHelper.SendFmtMsg(LogMsgType.Violet, "MoveManager: deleting file '{0}'", System.IO.Path.GetFileName(fileName));

			// Try to delete local file
			try
			{
				if (System.IO.File.Exists(fileName))
				{
					// The Dropbox copy is deleted only after the local delete succeeds. A failure
					// of either is logged and not rethrown.
					System.IO.File.Delete(fileName);

					// Delete move file on Dropbox
					Dropbox.DeleteFileOnDropbox(fileName, null);
				}
			}
			catch (Exception ex)
			{
				// Alert
				LogHelper.SendError($"MoveManager: error deleting '{System.IO.Path.GetFileName(fileName)}'", ex);
			}
		}

		#region Manage tabs manually

		public static int CurrentTabIndex
		{
			get => currentTabIndex;

			// Saving the current move before loading the new one keeps edits. Writing the private
			// field directly, as other methods do, skips both steps.
			set
			{
				// Are you changing the tab?
				if (value != currentTabIndex)
				{
					// Save changes made to current move
					CurrentMove.WriteToMoveXML();

					// Get new move name
					string moveName = TabList[value];

					// Import new move
					CurrentMove.ReadFromMoveXML(moveName);

					// Update index
					currentTabIndex = value;
				}
			}
		}

		public static void RestoreCurrentMove()
		{
			string moveName = TabList[CurrentTabIndex];
			CurrentMove.ReadFromMoveXML(moveName);
		}

		/// <summary>
		/// The two tab names are swapped and the selection follows the moved tab.
		/// </summary>
		public static void MoveTile(int fromIndex, int toIndex)
		{
			string temp = TabList[toIndex];
			TabList[toIndex] = TabList[fromIndex];
			TabList[fromIndex] = temp;
			currentTabIndex = toIndex;
		}

		public static void AddExecutingMove()
		{
			// Don't add two tabs if already executing
			if (CurrentMove.MoveName.Equals(kExecutingMoveName))
			{
				return;
			}

			// This is remembered so RemoveExectutingMove can return to the tab that was active.
			previousMoveName = CurrentMove.MoveName;
			TabList.Add(kExecutingMoveName);

			// Save changes made to current move
			CurrentMove.WriteToMoveXML();
			CurrentMove.SetToDefault();
			CurrentMove.MoveName = kExecutingMoveName;
			currentTabIndex = TabList.Count - 1;
		}

		public static void RemoveExectutingMove()
		{
			// Bail if not currently executing
			if (!CurrentMove.MoveName.Equals(kExecutingMoveName))
			{
				return;
			}

			// Remove the Executing tab
			TabList.RemoveAt(currentTabIndex);

			// Go to the tab that we were on before executing
			currentTabIndex = TabList.IndexOf(previousMoveName);
			if (CurrentTabIndex >= 0)
			{
				CurrentMove.ReadFromMoveXML(previousMoveName);
			}
			else
			{
				CurrentTabIndex = 0;
				CurrentMove.ReadFromMoveXML(TabList[0]);
			}

			// Clean up
			previousMoveName = null;

			// Delete executing move file
			DeleteFile(FileNameFromMoveName(kExecutingMoveName));
		}

		public static void AddNewTab()
		{
			// Save changes made to current move
			CurrentMove.WriteToMoveXML();

			// Make New Move unique
			string newMoveName = MakeUniqueFileName(kNewMoveName);

			// Debug info
			LogHelper.SendFmtMsg(LogMsgType.Violet, "MoveManager: adding '{0}'", newMoveName);

			// Do it
			TabList.Add(newMoveName);
			CurrentMove.SetToDefault();
			CurrentMove.MoveName = newMoveName;
			currentTabIndex = TabList.Count - 1;
		}

		public static void DuplicateTab()
		{
			// Save changes made to current move
			CurrentMove.WriteToMoveXML();

			// Store old move name
			string oldMoveName = CurrentMove.MoveName;

			// Make new move name
			string newMoveName = MakeUniqueFileName(oldMoveName);

			// Debug info
			LogHelper.SendFmtMsg(LogMsgType.Violet, "MoveManager: duplicating '{0}' to '{1}'", oldMoveName, newMoveName);

			// Add new tab
			TabList.Add(newMoveName);

			// Copy current move to new move
			CurrentMove.ReadFromMoveXML(oldMoveName);
			// The undo history belongs to the old move and must not carry into the copy.
			UndoManager.ClearUndo();

			// Set move name
			CurrentMove.MoveName = newMoveName;

			// Update index
			currentTabIndex = TabList.Count - 1;
		}

		public static void RenameTab(string newName)
		{
			// The name is trimmed first, so whitespace-only names count as blank.
			newName = newName.Trim();
			string oldName = CurrentMove.MoveName;

			// Bail out if the names are blank or the same
			if (newName.Length == 0 || newName.Equals(oldName))
			{
				return;
			}

			// Make New Move unique
			newName = MakeUniqueFileName(newName);

			// Debug info
			LogHelper.SendFmtMsg(LogMsgType.Violet, "MoveManager: renaming '{0}' to '{1}'", oldName, newName);

			// Do it
			TabList[currentTabIndex] = newName;
			CurrentMove.MoveName = newName;

			// Delete old move file
			DeleteFile(FileNameFromMoveName(oldName));
		}

		/// <summary>
		/// The move is saved before closing, so closing never loses data. Afterwards the first tab
		/// becomes current.
		/// </summary>
		public static void CloseTab()
		{
			// Debug info
			LogHelper.SendFmtMsg(LogMsgType.Violet, "MoveManager: closing '{0}'", CurrentMove.MoveName);

			// Show info as necessary
			if (Global.ShowCloseTabInfo)
			{
				string message, message2, message3;

				message = "Closing a tab does not remove the underlying move file.\n";
				message2 = "\n\nShow this message the next time a tab is closed?";
				message3 = "To use this move again, ";
				if (!ZaldaTix.DisplayConfirm(message + message3 + "right-click on a tab, then select Import Move From File to select the move." + message2))
				{
					Global.ShowCloseTabInfo = false;
					NotificationCenterManager.Instance.PostNotification("SettingsChanged");
				}
			}

			// Clear the undo stack
			UndoManager.ClearUndo();

			// Save current move
			CurrentMove.WriteToMoveXML();

			// Close current tab
			TabList.RemoveAt(currentTabIndex);

			// Open first tab
			CurrentMove.ReadFromMoveXML(TabList[0]);
			// The field is set directly because the setter would save and reload again.
			currentTabIndex = 0;
		}

		public static void ResetTab()
		{
			// Debug info
			LogHelper.SendFmtMsg(LogMsgType.Violet, "MoveManager: resetting '{0}'", CurrentMove.MoveName);

			// Reset current move
			CurrentMove.SetToDefault();
		}

		public static void DeleteTab()
		{
			// Debug info
			LogHelper.SendFmtMsg(LogMsgType.Violet, "MoveManager: deleting '{0}'", CurrentMove.MoveName);

			// Store move name
			string moveName = CurrentMove.MoveName;

			// Act as closing first
			CloseTab();

			// Delete the file
			DeleteFile(FileNameFromMoveName(moveName));
		}

		public static void ImportFromBrain()
		{
			// Debug info
			LogHelper.SendFmtMsg(LogMsgType.Violet, "MoveManager: importing from Device");

			// Request data from brain
			Brain.SendGetTrajectoryData();
		}

		public static void ImportFromFile(string moveName)
		{
			// Debug info
			LogHelper.SendFmtMsg(LogMsgType.Violet, "MoveManager: importing from file '{0}'", moveName);

			// Remeber old move name
			string oldMoveName = CurrentMove.MoveName;

			// Bring in new move
			CurrentMove.ReadFromMoveXML(moveName);
			UndoManager.ClearUndo();

			// Put move name in current tab
			TabList[currentTabIndex] = moveName;

			// Delete old move file
			DeleteFile(FileNameFromMoveName(oldMoveName));
		}

		#endregion
		#region Load/Save (from AppSettings.cs in old project)

		/// <summary>
		/// Always appends. The caller must clear TabList first if Default should be the only tab.
		/// </summary>
		public static void AddDefaultTab()
		{
			// Add the default tab
			TabList.Add(kDefaultMoveName);
			CurrentMove.MoveName = kDefaultMoveName;
			currentTabIndex = 0;

			// Always import Default
			CurrentMove.ReadFromMoveXML(kDefaultMoveName);
		}

		public static void ReadFromAppXML(XmlNode rootNode)
		{
			TabList.Clear();

			XmlNode tabsNode = rootNode.SelectSingleNode("Tabs");
			if (tabsNode != null)
			{
				XmlNode openTabsNode = tabsNode.SelectSingleNode("OpenTabs");
				if (openTabsNode != null)
				{
					foreach (XmlNode openTabNode in openTabsNode.ChildNodes)
					{
						// At most kMaxTabs (9) tabs are restored. Names whose move file no longer
						// exists are dropped.
						if (TabList.Count < kMaxTabs)
						{
							// Make sure the file exists
							string moveName = openTabNode.InnerText;
							if (System.IO.File.Exists(FileNameFromMoveName(moveName)))
							{
								TabList.Add(moveName);
							}
						}
					}
				}

				if (TabList.Count != 0)
				{
					// CurrentMoveName is accepted as a fallback, and WriteToAppXML writes that
					// element name.
					XmlNode currentTabNameNode = tabsNode.SelectSingleNode("CurrentTabName") ?? tabsNode.SelectSingleNode("CurrentMoveName");
					if (currentTabNameNode != null)
					{
						string currentMoveName = currentTabNameNode.InnerText;
						currentTabIndex = TabList.IndexOf(currentMoveName);
						if (currentTabIndex >= 0)
						{
							CurrentMove.ReadFromMoveXML(currentMoveName);
						}
						else
						{
							// If the saved current tab is no longer open, the first tab is used.
							currentTabIndex = 0;
							CurrentMove.ReadFromMoveXML(TabList[0]);
						}
					}

					previousMoveName = tabsNode.SelectSingleNode("PreviousMoveName")?.InnerText;
				}
			}

			// No valid tabs were restored. Default is added first, so CurrentMove reads the app
			// settings into a named move.
			if (TabList.Count == 0)
			{
				AddDefaultTab();     // Do first for null settings
				CurrentMove.ReadFromAppXML(rootNode);
			}
		}

		public static void WriteToAppXML(XmlDocument doc, XmlNode rootNode)
		{
			XmlNode tabsNode = rootNode.AppendChild(doc.CreateElement("Tabs"));

			// Open Tabs
			XmlNode openTabsNode = tabsNode.AppendChild(doc.CreateElement("OpenTabs"));
			foreach (string tabName in TabList)
			{
				XmlElement node = doc.CreateElement("OpenTab");
				node.InnerText = tabName;
				openTabsNode.AppendChild(node);
			}
			XmlElement node2 = doc.CreateElement("CurrentMoveName");
			node2.InnerText = CurrentMove.MoveName;
			tabsNode.AppendChild(node2);
			XmlElement node3 = doc.CreateElement("PreviousMoveName");
			// A null previousMoveName gives an empty element.
			node3.InnerText = previousMoveName;
			tabsNode.AppendChild(node3);
		}

		#endregion
	}
}
