/*
 * Copies photos from an input folder into per-move subfolders of an output folder. Files are dealt
 * out by modification time, so the Nth photo goes to folder N modulo FolderCount, with optional
 * renumbering. The constructor reads the folders, folder count, folder names and rename flag from
 * SettingsStore. Folder names with no stored value fall back to the MultiLapse slot names. Sort
 * checks the folders and the photo count, creates the subfolders, copies the files, and reports
 * through the optional callbacks. It saves the settings back only after every file has been
 * copied.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace daldaDex.Shared
{
    /// <summary>
    /// Pairs a file path with its last write time so the photos can be ordered by time.
    /// </summary>
    internal class FileNameDate
    {
        public string FileName;
        public DateTime ModDate;

        public FileNameDate(string fileName, DateTime modDate)
        {
            FileName = fileName;
            ModDate = modDate;
        }
    }

    internal class MultiLapsePhotoSorter
    {
        public List<string> FolderNames { get; set; } = new List<string>();

        public MultiLapsePhotoSorter()
        {
            InputFolder = SettingsStore.ReadValue("InputFolder", (string) null);
            OutputFolder = SettingsStore.ReadValue("OutputFolder", (string) null);
            // The output folder falls back to the input folder only when no output folder is
            // stored and the input folder exists.
            if (string.IsNullOrEmpty(OutputFolder) && Directory.Exists(InputFolder))
            {
                OutputFolder = InputFolder;
            }
            FolderCount = SettingsStore.ReadValue("FolderCount", MultiLapse.kMaxMultiLapseMoves);
            for (int index = 0; index < MultiLapse.kMaxMultiLapseMoves; index++)
            {
                string folderName = SettingsStore.ReadValue(string.Format("Folder{0}Name", index + 1), (string) null);
                // Always adds kMaxMultiLapseMoves names whatever FolderCount is. Reading
                // MultiLapse.Instance here can create the MultiLapse object and its default move
                // files.
                FolderNames.Add(string.IsNullOrEmpty(folderName) ? MultiLapse.Instance.MultiLapseMoves[index].MoveName : folderName);
            }
            RenameFiles = SettingsStore.ReadValue("RenameFiles", false);
        }

        public string InputFolder { get; set; }
        public int FolderCount { get; set; }
        public string OutputFolder { get; set; }
        public bool RenameFiles { get; set; }

        public bool InputFolderExists
        {
            get { return Directory.Exists(InputFolder); }
        }

        public bool OutputFolderExists
        {
            get { return Directory.Exists(OutputFolder); }
        }

        public bool FoldersExists
        {
            get { return InputFolderExists && OutputFolderExists; }
        }

        public Action<int> OnStarting;
        public Action<int, string> OnProgress;
        public Action OnCompleted;
        public Action<string> OnError;

        /// <summary>
        /// Replaces the text between the last underscore and the extension with a four-digit count.
        /// "IMG_0123.JPG" with count 7 gives "IMG_0007.JPG", counts above 9999 keep all their
        /// digits, and a name with no underscore is returned unchanged.
        /// </summary>
        private string RenameImageFile(string fileName, int count)
        {
            int underscoreIndex = fileName.LastIndexOf("_", StringComparison.Ordinal);
            int dotIndex = fileName.IndexOf(Path.GetExtension(fileName), StringComparison.Ordinal);
            if (underscoreIndex == -1)
            {
                return fileName;
            }
            underscoreIndex++;
            fileName = fileName.Remove(underscoreIndex, dotIndex - underscoreIndex);
            fileName = fileName.Insert(underscoreIndex, string.Format("{0:0000}", count));
            return fileName;
        }

        /// <summary>
        /// Refuses a folder that already exists, so photos are never mixed into an earlier sort.
        /// Returns false after reporting through OnError.
        /// </summary>
        private bool CreateFolder(string folderName)
        {
            string folderPath = Path.Combine(OutputFolder, folderName);
            if (Directory.Exists(folderPath))
            {
                if (OnError != null)
                {
                    OnError(string.Format("The folder {0} cannot be created because it already exists.", folderName));
                }
                return false;
            }
            try
            {
                Directory.CreateDirectory(folderPath);
            }
            catch (Exception e)
            {
                if (OnError != null)
                {
                    OnError(e.Message);
                }
                return false;
            }
            return true;
        }

        public void Sort()
        {
            if (!Directory.Exists(InputFolder))
            {
                if (OnError != null)
                {
                    OnError("The input folder does not exist.");
                }
                return;
            }
            if (!Directory.Exists(OutputFolder))
            {
                if (OnError != null)
                {
                    OnError("The base output folder does not exist.");
                }
                return;
            }

            // Find all image files, not directories.
            IEnumerable<string> allFiles = Directory.EnumerateFiles(InputFolder);
            List<FileNameDate> fileNameDates = new List<FileNameDate>();
            foreach (string file in allFiles)
            {
                // Matches on the lower-cased extension, so "PHOTO.JPG" and "photo.jpg" are treated
                // alike.
                if (PhotoHelper.PhotoExtensions.Contains(Path.GetExtension(file.ToLower())))
                {
                    DateTime lastWriteTime = File.GetLastWriteTime(file);
                    fileNameDates.Add(new FileNameDate(file, lastWriteTime));
                }
            }
            if (fileNameDates.Count == 0)
            {
                if (OnError != null)
                {
                    OnError("There are no photos present in this folder.");
                }
                return;
            }
            // The photo count must split evenly: 300 photos into 3 folders gives 100 each, while
            // 301 is rejected before any folder is created.
            if (fileNameDates.Count % FolderCount != 0)
            {
                if (OnError != null)
                {
                    OnError(string.Format("There are {0} photos in this folder, which is not evenly divided by a count of {1}.", fileNameDates.Count, FolderCount));
                }
                return;
            }
            // Folders are created one at a time. If a later one fails, the earlier ones stay on
            // disk and Sort stops.
            if (!CreateFolder(FolderNames[0]))
            {
                return;
            }
            if (!CreateFolder(FolderNames[1]))
            {
                return;
            }
            if (FolderCount == 3)
            {
                if (!CreateFolder(FolderNames[2]))
                {
                    return;
                }
            }
            if (OnStarting != null)
            {
                OnStarting(fileNameDates.Count);
            }

            // Sort the file names into modification time order.
            fileNameDates.Sort((FileNameDate nameDate1, FileNameDate nameDate2) => nameDate1.ModDate.CompareTo(nameDate2.ModDate));

            int index = 0;
            int[] counts = new int[3];
            foreach (FileNameDate nameDate in fileNameDates)
            {
                try
                {
                    string sourcePath = nameDate.FileName;
                    string fileName = Path.GetFileName(sourcePath);
                    // Deals the photos round-robin: with 3 folders, photo index 4 goes to folder
                    // 1.
                    int folderIndex = index%FolderCount;
                    if (RenameFiles)
                    {
                        // Each folder has its own counter, so renamed files in every folder start
                        // at 0001.
                        counts[folderIndex]++;
                        fileName = RenameImageFile(fileName, counts[folderIndex]);
                    }
                    string destPath = Path.Combine(OutputFolder, FolderNames[folderIndex], fileName);
                    // Overwrites any file of the same name in the destination.
                    File.Copy(sourcePath, destPath, true);
                    if (OnProgress != null)
                    {
                        OnProgress(index, fileName);
                    }
                    index++;
                }
                catch (Exception e)
                {
                    if (OnError != null)
                    {
                        OnError(e.Message);
                    }
                    // A copy failure stops the sort. Files already copied stay, and the settings
                    // are not saved.
                    return;
                }
            }
            if (OnCompleted != null)
            {
                OnCompleted();
            }
            // Settings are saved only after a complete sort, including all three folder names.
            SettingsStore.WriteValue("InputFolder", InputFolder);
            SettingsStore.WriteValue("FolderCount", FolderCount);
            SettingsStore.WriteValue("OutputFolder", OutputFolder);
            for (int i = 0; i < 3; i++)
            {
                SettingsStore.WriteValue(string.Format("Folder{0}Name", i + 1), FolderNames[i]);
            }
            SettingsStore.WriteValue("RenameFiles", RenameFiles);
            SettingsStore.CommitValues();
        }
    }
}
