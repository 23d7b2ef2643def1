/*
 * Packs every file directly inside Platform.AppDataPath into a level-9 zip on the desktop and
 * returns its path. LogHelper.LogFileActive is cleared during the copy and set again afterwards.
 */
using System;
using System.IO;
using Raize.CodeSiteLogging;
using ICSharpCode.SharpZipLib.Zip;

namespace daldaDex.Shared
{
	static class ZipHelper
	{
		private static void AddFileToZipFile(ZipOutputStream s, string fileName, string zipName)
		{
			var buffer = new byte[4096];
			// Each entry keeps its file's last write time; FileShare.Read lets others keep reading
			// the file meanwhile.
			var entry = new ZipEntry(zipName) {DateTime = File.GetLastWriteTime(fileName)};
			s.PutNextEntry(entry);
			using (var fs = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				int sourceBytes;
				// Copies in 4096-byte chunks until Read returns 0; the final zero-length Write
				// adds nothing.
				do
				{
					sourceBytes = fs.Read(buffer, 0, buffer.Length);
					s.Write(buffer, 0, sourceBytes);
				} while (sourceBytes > 0);
			}
		}

		public static string ZipLogFiles()
		{
			LogHelper.LogFileActive = false;
            // The file name is LogZipName plus a twelve-digit local timestamp in yyMMddHHmmss
            // form.
            var newZipFileZ = AppGlobal.LogZipName + DateTime.Now.ToString("yyMMddHHmmss") + ".zip";
			var desktopFolder = Platform.DesktopFolder;
			string zipFileName = Path.Combine(desktopFolder, newZipFileZ);
			using (var s = new ZipOutputStream(File.Create(zipFileName)))
			{
				s.SetLevel(9); // 0-9, 9 being the highest compression

				foreach (var fileName in Directory.GetFiles(Platform.AppDataPath))
				{
					// Removing the folder prefix stores each entry under its bare file name;
					// subfolders are not included.
					var zipName = fileName.Replace(Platform.AppDataPath + Path.DirectorySeparatorChar, "");
					AddFileToZipFile(s, fileName, zipName);
				}
				s.Finish();
			}
			LogHelper.LogFileActive = true;
			return zipFileName;
		}
	}
}
