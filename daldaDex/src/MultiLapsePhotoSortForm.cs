/*
 * Shows and edits the settings of a MultiLapsePhotoSorter and runs it. The constructor wires the
 * sorter's callbacks to the progress bar, the labels and the log. OnLoad copies the sorter's
 * settings into the controls. Picking a folder writes the path back to the sorter at once and
 * re-checks FoldersExists to enable Sort. Clicking Sort copies the remaining control values into
 * the sorter before calling Sort.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using daldaDex.Shared;

namespace daldaDex
{
    public partial class MultiLapsePhotoSortForm : XtraForm
    {
        /// <summary>
        /// Holds the settings between OnLoad, the folder pickers and the Sort click, so the sorter
        /// and the controls stay in step.
        /// </summary>
        private readonly MultiLapsePhotoSorter photoSorter;

        public MultiLapsePhotoSortForm()
        {
            InitializeComponent();

            DevExpressHelper.UpdateStyleSettings(this);

            photoSorter = new MultiLapsePhotoSorter();
            // Receives the photo count, which becomes the progress bar's Maximum so later
            // OnProgress positions fall within it; it also reveals the bar and the total label
            // that OnLoad hides.
            photoSorter.OnStarting = i =>
            {
                LogHelper.SendMsg($"Photo sort starting (photos={i})");
                progressBar.Properties.Maximum = i;
                lciTotalPhotos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciProgressBar.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lblTotalPhotos.Text = $"{i} Total Photos";
            };
            photoSorter.OnProgress = (i, s) =>
            {
                s = $"Copying {s} ({i})";
                LogHelper.SendVerbose($"Photo sort copying {s} ({i}");
                // The bar moves to the number i that the sorter passes, measured against the
                // Maximum set in OnStarting.
                progressBar.Position = i;
                lblProgressText.ForeColor = KCColors.GreenColor;
                lblProgressText.Text = $"Copying {s}...";
            };
            photoSorter.OnCompleted = () =>
            {
                LogHelper.SendMsg("Photo sort completed");
                lblProgressText.ForeColor = KCColors.GreenColor;
                lblProgressText.Text = "Finished!";
            };
            photoSorter.OnError = s =>
            {
                LogHelper.SendError($"Photo sort error: {s}");
                lblProgressText.ForeColor = KCColors.RedColor;
                lblProgressText.Text = s;
            };
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            beInputFolder.Text = photoSorter.InputFolder;
            beOutputFolder.Text = photoSorter.OutputFolder;
            // Radio index 0 is "Two" and 1 is "Three", so FolderCount 3 selects index 1.
            rgFolderCount.SelectedIndex = photoSorter.FolderCount - 2;
            teFolder1Name.Text = photoSorter.FolderNames[0];
            teFolder2Name.Text = photoSorter.FolderNames[1];
            teFolder3Name.Text = photoSorter.FolderNames[2];
            ceRenameFiles.Checked = photoSorter.RenameFiles;
            // Hidden until OnStarting makes it visible.
            lciTotalPhotos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            lciProgressBar.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lblProgressText.Text = "";
            
            // Sort stays disabled until the sorter reports that its folders exist.
            btnSort.Enabled = photoSorter.FoldersExists;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Trims the window height to 16 pixels below the Close button; this runs in OnShown,
            // after the layout has placed the controls.
            ClientSize = new System.Drawing.Size(ClientSize.Width, btnClose.Bottom + 16);
        }

        private void beInputFolderButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The input picker hides the new-folder button, while the output picker at the next
            // handler shows it.
            folderBrowserDialog.ShowNewFolderButton = false;

            if (!string.IsNullOrEmpty(photoSorter.InputFolder))
            {
                folderBrowserDialog.SelectedPath = photoSorter.InputFolder;
            }

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                photoSorter.InputFolder = folderBrowserDialog.SelectedPath;
                beInputFolder.Text = photoSorter.InputFolder;
                btnSort.Enabled = photoSorter.FoldersExists;
            }
        }

        private void rgFolderCountSelectedIndexChanged(object sender, EventArgs e)
        {
            // Only index 1 ("Three") uses a third folder, so its name field is enabled only then.
            lcgFolder3Name.Enabled = rgFolderCount.SelectedIndex == 1;
        }

        private void beOutputFolderButtonClick(object sender, ButtonPressedEventArgs e)
        {
            folderBrowserDialog.ShowNewFolderButton = true;

            if (!string.IsNullOrEmpty(photoSorter.OutputFolder))
            {
                folderBrowserDialog.SelectedPath = photoSorter.OutputFolder;
            }

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                photoSorter.OutputFolder = folderBrowserDialog.SelectedPath;
                beOutputFolder.Text = photoSorter.OutputFolder;
                btnSort.Enabled = photoSorter.FoldersExists;
            }
        }

        private void btnSortClick(object sender, EventArgs e)
        {
            // Reverses the OnLoad mapping, so index 0 gives FolderCount 2. All three names are
            // copied whatever count is chosen.
            photoSorter.FolderCount = rgFolderCount.SelectedIndex + 2;
            photoSorter.FolderNames[0] = teFolder1Name.Text;
            photoSorter.FolderNames[1] = teFolder2Name.Text;
            photoSorter.FolderNames[2] = teFolder3Name.Text;
            photoSorter.RenameFiles = ceRenameFiles.Checked;
            photoSorter.Sort();
        }

        private void btnCloseClick(object sender, EventArgs e)
        {
            Close();
        }
    }
}
