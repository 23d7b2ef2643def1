/*
 * Shows release notes once per program version. ReleaseNotesVersionChanged compares the stored
 * version setting with the running version. ShowReleaseNotes reads the notes file, saves and
 * commits the current version, and then opens a modal read-only text box through ShowContent.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using daldaDex.Shared;

namespace daldaDex
{
    public partial class ReleaseNotesForm : XtraForm
    {
        private const string kReleaseNotesVersion = "ReleaseNotesVersion";

        public ReleaseNotesForm()
        {
            this.InitializeComponent();
            DevExpressHelper.UpdateStyleSettings(this);
        }

        /// <summary>
        /// True until the release notes have been shown once for this program version.
        /// </summary>
        public static bool ReleaseNotesVersionChanged()
        {
            return !SettingsStore.ReadValue(kReleaseNotesVersion, "").Equals(Global.ProgramVersion());
        }

        public static void ShowReleaseNotes()
        {
            string markdown;
            try
            {
                markdown = File.ReadAllText(AppGlobal.ReleaseNotesFileName);
            }
            catch (Exception e)
            {
                LogHelper.SendException("ReleaseNotesForm.ShowReleaseNotes", e);
                ZaldaTix.DisplayError("Unable to read the release notes.\n" + e.Message);
                return;
            }
            // The version is stored only after the file was read, so a failed read leaves the
            // notes due again on the next check.
            SettingsStore.WriteValue(kReleaseNotesVersion, Global.ProgramVersion());
            SettingsStore.CommitValues();
            ShowContent("Release Notes", markdown);
        }

        /// <summary>
        /// Shows the markdown as plain text; HTML line breaks become new lines.
        /// </summary>
        public static void ShowContent(string title, string markdown)
        {
            var form = new ReleaseNotesForm { Text = title };
            // Line endings are first normalised to \n so that existing \r\n pairs do not become
            // \r\r\n. For example, "a<br>b\r\nc" becomes "a\nb\nc" and then "a\r\nb\r\nc".
            form.meContent.Text = markdown.Replace("<br>", "\n").Replace("\r\n", "\n").Replace("\n", "\r\n");
            form.ShowDialog();
        }
    }
}
