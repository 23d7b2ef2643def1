// ReSharper disable CSharpWarnings::CS4014
// ReSharper disable InconsistentNaming

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Dropbox.Api;
using Dropbox.Api.Files;
using daldaDex.Shared;
using FileMode = System.IO.FileMode;

namespace daldaDex
{
	/// <summary>
	/// Static Dropbox link state. The token is persisted in SettingsStore, a staged setup chain
	/// makes sure the app folders exist and fills the file metadata cache, and upload and delete
	/// requests are then made against paths under the app folder.
	/// </summary>
	internal static class Dropbox
	{
		public const string kDropboxLinkChanged = "DropboxLinkChanged";
		private const string appKey = "YOUR_DROPBOX_APP_KEY";
		private const string kDropboxAppFolder = "/Win";
		private const string kDropboxLogsFolder = "Logs";
		private const string kDropboxToken = "DropboxToken";
		private const string kDropboxSecret = "DropboxSecret";
		private const string redirectURL = "https://localhost/authorize";

		private static DropboxClient client;
		/// <summary>
		/// Holds file (not folder) metadata, with at most one entry per PathDisplay. It is
		/// recreated on each LinkToDropbox.
		/// </summary>
		private static List<Metadata> metadataCache;
		private static string dropboxToken;
		private static string dropboxSecret;
		/// <summary>
		/// The current setup step, from 0 to 3. Successful async folder calls advance it, and it
		/// returns to 0 after step 3.
		/// </summary>
		private static int dropboxTask;
		private static DropboxLogin login;
		/// <summary>
		/// A single counter shared by all uploads. It is reset on any successful upload and at the
		/// start of SendLogFilesToDropbox.
		/// </summary>
		private static int Retries;

		/// <summary>
		/// Calls to this method are dropped unless DEBUG is defined.
		/// </summary>
		[Conditional("DEBUG")]
		private static void LogVerbose(string msg)
		{
			LogHelper.SendMsg(msg);
		}

		public static int FilesToSend { get; private set; }
		/// <summary>
		/// Only the token counts toward being linked; dropboxSecret plays no part.
		/// </summary>
		public static bool Linked
		{
			get { return !string.IsNullOrEmpty(dropboxToken); }
		}

		private static void StoreDropboxSettings(string token, string secret)
		{
			dropboxToken = token;
			dropboxSecret = secret;
			// An empty string is written for null so that the stored values are cleared on unlink.
			SettingsStore.WriteValue(kDropboxToken, token ?? "");
			SettingsStore.WriteValue(kDropboxSecret, secret ?? "");
			SettingsStore.CommitValues();
		}

		private static void RetrieveDropboxSettings()
		{
			dropboxToken = SettingsStore.ReadValue(kDropboxToken, null);
			dropboxSecret = SettingsStore.ReadValue(kDropboxSecret, null);
		}

		/// <summary>
		/// At startup this links only when a token was stored by an earlier session. Otherwise
		/// nothing happens until LinkToDropbox is called.
		/// </summary>
		public static void InitializeDropbox()
		{
			DropboxCertHelper.InitializeCertPinning();
			LogHelper.SendVerbose("Dropbox: initializing Dropbox");
			RetrieveDropboxSettings();
			if (Linked)
				LinkToDropbox();
		}

		/// <summary>
		/// The setup step and cache are reset first. With a token, this builds the client and
		/// starts the setup chain directly. Without one, the login dialog opens modally and
		/// webBrowserNavigated starts the chain once the token arrives.
		/// </summary>
		public static void LinkToDropbox()
		{
			dropboxTask = 0;
			metadataCache = new List<Metadata>();
			if (Linked)
			{
				LogHelper.SendMsg("Dropbox: app already linked");
				try
				{
					client = new DropboxClient(dropboxToken);
					NotificationCenterManager.Instance.PostNotification(kDropboxLinkChanged);
					PerformDropboxTask();
				}
				catch (Exception ex)
				{
					LogHelper.SendException("Dropbox: app already linked", ex);
				}
			}
			else
			{
				LogHelper.SendMsg("Dropbox: requesting user credentials");
				try
				{
					GetLoginFromUser();
				}
				catch (Exception ex)
				{
					LogHelper.SendException("Dropbox: requesting user credentials", ex);
				}
			}
		}

		/// <summary>
		/// This is async void, so callers cannot await it. A failed revoke is only logged, and the
		/// local token, client and listeners are still cleared and notified afterwards.
		/// </summary>
		public static async void UnlinkFromDropbox()
		{
			LogHelper.SendMsg("Dropbox: unlinking from Dropbox");
			try
			{
				await client.Auth.TokenRevokeAsync();
			}
			catch (Exception ex)
			{
				LogHelper.SendException("Dropbox: revoking token", ex);
			}
			StoreDropboxSettings(null, null);
			dropboxToken = null;
			client = null;
			NotificationCenterManager.Instance.PostNotification(kDropboxLinkChanged);
		}

		private static void GetLoginFromUser()
		{
			LogHelper.SendMsg("Dropbox: GetLoginFromUser");
			// Uses the OAuth token response type, so the access token comes back in the fragment
			// of the redirect URL.
			var url = DropboxOAuth2Helper.GetAuthorizeUri(OAuthResponseType.Token, appKey, new Uri(redirectURL));
			login = new DropboxLogin { webBrowser = { Url = url } };
			login.webBrowser.Navigated += webBrowserNavigated;
			// ShowDialog blocks until the login form is closed, which happens in
			// webBrowserNavigated.
			login.ShowDialog();
		}

		/// <summary>
		/// Runs on every navigation in the login browser, but only the redirect target carries the
		/// token. The log keeps just the left part of the path, so the token fragment is never
		/// logged.
		/// </summary>
		private static void webBrowserNavigated(object sender, WebBrowserNavigatedEventArgs e)
		{
			LogHelper.SendMsg(string.Format("Dropbox: navigated to: {0}", e.Url.GetLeftPart(UriPartial.Path)));
			if (!e.Url.ToString().StartsWith(redirectURL))
				return;
			var result = DropboxOAuth2Helper.ParseTokenFragment(e.Url);
			dropboxToken = result.AccessToken;
			// The account Uid from the fragment is what gets stored under the secret key.
			dropboxSecret = result.Uid;
			StoreDropboxSettings(dropboxToken, dropboxSecret);
			client = new DropboxClient(dropboxToken);
			NotificationCenterManager.Instance.PostNotification(kDropboxLinkChanged);
			login.Close();
			PerformDropboxTask();
		}

		/// <summary>
		/// Joins Dropbox paths with a slash and skips empty parts. For example, ("", "/Win") gives
		/// "/Win", ("/Win", "Logs") gives "/Win/Logs", and ("/Win/Logs", "") gives "/Win/Logs".
		/// </summary>
		private static string CombinePath(string path1, string path2)
		{
			if (string.IsNullOrEmpty(path1))
				path1 = path2;
			else if (!string.IsNullOrEmpty(path2))
				path1 = path1 + "/" + path2;
			return path1;
		}

		/// <summary>
		/// Step 0 makes sure /Win exists at the root and step 1 does the same for /Win/Logs. Step 2
		/// lists /Win/Logs only to cache its files, and step 3 uploads everything. A step runs only
		/// after the previous async call succeeds.
		/// </summary>
		private static void PerformDropboxTask()
		{
			switch (dropboxTask)
			{
				case 0:
					GetMetadataAndCreateFolder("", kDropboxAppFolder);
					break;
				case 1:
					GetMetadataAndCreateFolder(kDropboxAppFolder, kDropboxLogsFolder);
					break;
				case 2:
					GetMetadataAndCreateFolder(CombinePath(kDropboxAppFolder, kDropboxLogsFolder), "");
					break;
				case 3:
					LogHelper.SendMsg("Dropbox: initialization completed!");
					FilesToSend = 0;
					SendAllFilesToDropbox();
					dropboxTask = 0;
					break;
				default:
					break;
			}
		}

		private static async void GetMetadataAndCreateFolder(string dropboxFolder, string folderName)
		{
			// An empty folderName makes dropboxName equal to the listed folder and sets bExists
			// from the start, so step 2 only gathers file metadata.
			var dropboxName = CombinePath(dropboxFolder, folderName);
			LogHelper.SendMsg(string.Format("Dropbox: retrieving metadata from folder: {0}", dropboxFolder));
			try
			{
				var list = await client.Files.ListFolderAsync(dropboxFolder);
				LogHelper.SendMsg(string.Format("Dropbox: metadata received: {0}", dropboxFolder));
				var bExists = string.IsNullOrEmpty(folderName);
				foreach (var metadata in list.Entries)
				{
					if (metadata.IsDeleted)
						continue;
					if (metadata.IsFolder)
					{
						// Folders are matched by an exact, case-sensitive comparison of
						// PathDisplay.
						if (metadata.PathDisplay.Equals(dropboxName))
							bExists = true;
					}
					else
						AddMetadataToCache(metadata);
				}
				if (!bExists)
					CreateFolder(dropboxName);
				else
				{
					dropboxTask++;
					PerformDropboxTask();
				}
			}
			catch (Exception ex)
			{
				LogHelper.SendException("Dropbox: metadata NOT received", ex);
				// Any listing failure unlinks the app, which clears the token.
				UnlinkFromDropbox();
			}
		}

		private static async void CreateFolder(string folderPath)
		{
			LogHelper.SendMsg(string.Format("Dropbox: creating folder: {0}", folderPath));
			try
			{
				var result = await client.Files.CreateFolderV2Async(folderPath);
				LogHelper.SendMsg(string.Format("Dropbox: folder created: {0}", result.Metadata.PathDisplay));
				dropboxTask++;
				PerformDropboxTask();
			}
			catch (Exception ex)
			{
				// A failure here is only logged. The chain stops at the current step and the link
				// is kept.
				LogHelper.SendException("Dropbox: folder NOT created", ex);
			}
		}

		public static async void SendFileToDropbox(string localName, string dropboxPath)
		{
			if (!Linked) return;
			var folderPath = CombinePath(kDropboxAppFolder, dropboxPath);
			var fileName = Path.GetFileName(localName);
			var dropboxName = CombinePath(folderPath, fileName);
			// The "NEW " prefix only affects the log and marks paths not yet in the cache.
			var message = GetCachedMetadataForName(dropboxName) == null ? "NEW " : "";
			LogHelper.SendMsg(string.Format("Dropbox: saving {0}file: {1}", message, dropboxName));
			FilesToSend++;
			try
			{
				// FileShare.ReadWrite allows reading files that another writer still has open.
				using (var file = new FileStream(localName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				{
					// Overwrite mode replaces any existing file at that path, and the result then
					// updates the cache.
					var result = await client.Files.UploadAsync(dropboxName, WriteMode.Overwrite.Instance, body: file);
					LogHelper.SendMsg(string.Format("Dropbox: file saved: {0}", result.PathDisplay));
					AddMetadataToCache(result);
				}
				FilesToSend--;
				Retries = 0;
			}
			catch (Exception ex)
			{
				FilesToSend--;
				// Failures are counted across all uploads. Up to the third, a retry is scheduled
				// after FilesToSend seconds, so with two uploads still pending the retry waits 2 s
				// and with none it waits 0 s. The fourth consecutive failure is logged as an
				// exception and not retried.
				Retries++;
				if (Retries > 3)
					LogHelper.SendException(string.Format("Dropbox: file NOT saved ({0})", fileName), ex);
				else
				{
					LogHelper.SendWarning(string.Format("Dropbox: retrying [{0}]...", localName));
					Global.Perform(TimeSpan.FromSeconds(FilesToSend), b => SendFileToDropbox(localName, dropboxPath));
				}
			}
		}

		/// <summary>
		/// Sends a delete request only when the target path is in the cache; otherwise it returns
		/// without contacting Dropbox.
		/// </summary>
		public static async void DeleteFileOnDropbox(string localName, string dropboxPath = null)
		{
			if (!Linked) return;
			dropboxPath = CombinePath(kDropboxAppFolder, dropboxPath);
			var fileName = Path.GetFileName(localName);
			var filenameOnDropbox = CombinePath(dropboxPath, fileName);
			if (GetCachedMetadataForName(filenameOnDropbox) == null)
				return;
			LogHelper.SendMsg(string.Format("Dropbox: deleting file: {0}", filenameOnDropbox));
			try
			{
				var result = await client.Files.DeleteV2Async(filenameOnDropbox);
				LogHelper.SendMsg(string.Format("Dropbox: '{0}' deleted", result.Metadata.PathDisplay));
				metadataCache.Remove(result.Metadata);
			}
			catch (Exception ex)
			{
				LogHelper.SendException(string.Format("Dropbox: '{0}' NOT deleted", fileName), ex);
			}
		}

		/// <summary>
		/// Uploads logs, then .kslx and .kmov files, then Axis CSVs. Each sender checks Linked on
		/// its own.
		/// </summary>
		public static void SendAllFilesToDropbox()
		{
			SendLogFilesToDropbox();
			SendKslxFilesToDropbox();
			SendCsvFilesToDropbox();
		}

		public static void SendLogFilesToDropbox()
		{
			if (!Linked) return;
			var filenames = Directory.GetFiles(Platform.AppDataPath, "*.csl");
			// Clears the shared retry count before the log batch starts.
			Retries = 0;
			foreach (var filename in filenames)
				SendFileToDropbox(filename, kDropboxLogsFolder);
		}

		public static void SendCsvFilesToDropbox()
		{
			if (!Linked) return;
			foreach (var filename in Directory.GetFiles(Platform.AppDataPath, "Axis*.csv"))
				SendFileToDropbox(filename, null);
			// Axis CSVs are also taken from the desktop folder. Files from both folders go to the
			// /Win root, so equal names overwrite each other.
			foreach (var filename in Directory.GetFiles(Platform.DesktopFolder, "Axis*.csv"))
				SendFileToDropbox(filename, null);
		}

		private static void SendKslxFilesToDropbox()
		{
			if (!Linked) return;
			foreach (var filename in Directory.GetFiles(Platform.AppDataPath, "*.kslx"))
				SendFileToDropbox(filename, null);
			foreach (var filename in Directory.GetFiles(Platform.AppDataPath, "*.kmov"))
				SendFileToDropbox(filename, null);
			// Leftover .csv files not named Axis and .xml files not named Trajectory found during
			// linking are deleted.
			foreach (var metadata in metadataCache)
				if (metadata.Name.EndsWith(".csv") && !metadata.Name.StartsWith("Axis", StringComparison.OrdinalIgnoreCase)) // files belonging to older versions
					DeleteFileOnDropbox(metadata.PathDisplay);
				else if (metadata.Name.EndsWith(".xml") && !metadata.Name.Contains("Trajectory")) // files belonging to older versions
					DeleteFileOnDropbox(metadata.PathDisplay);
		}

		private static int IndexOfCachedMetadataForPath(string dropboxPath)
		{
			foreach (var metadata in metadataCache)
				if (metadata.PathDisplay.Equals(dropboxPath))
					return metadataCache.IndexOf(metadata);
			return -1;
		}

		/// <summary>
		/// Any existing entry with the same PathDisplay is removed first, so each path appears once
		/// and the updated entry moves to the end.
		/// </summary>
		private static void AddMetadataToCache(Metadata metadata)
		{
			var index = IndexOfCachedMetadataForPath(metadata.PathDisplay);
			if (index != -1)
				metadataCache.RemoveAt(index);
			metadataCache.Add(metadata);
		}

		/// <summary>
		/// Returns null when the path is not cached.
		/// </summary>
		private static Metadata GetCachedMetadataForName(string dropboxName)
		{
			var index = IndexOfCachedMetadataForPath(dropboxName);
			return index == -1 ? null : metadataCache[index];
		}
	}
}
