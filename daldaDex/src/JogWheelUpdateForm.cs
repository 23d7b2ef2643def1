/*
 * Reads the JogWheel settings once when the dialog is built, fills the editors with them, and
 * writes the edited values back through JogWheelUpdater on Save.
 */
using System;
using DevExpress.XtraEditors;
using daldaDex.Shared;

namespace daldaDex
{
    /// <summary>
    /// Edits the settings file on the JogWheel's USB drive.
    /// </summary>
    public partial class JogWheelUpdateForm : XtraForm
    {
        public JogWheelUpdateForm()
        {
            this.InitializeComponent();
            DevExpressHelper.UpdateStyleSettings(this);
            // Item1 tells whether the drive was found and also gates the Save button, and Item2 to
            // Item4 fill the editors.
            var settings = JogWheelUpdater.Instance.ReadJogWheelSettings();
            this.lblStatus.Text = settings.Item1 ? "JogWheel drive found." : "No JogWheel drive found. Connect the JogWheel by USB.";
            this.btnSave.Enabled = settings.Item1;
            this.seAxis.Value = settings.Item2;
            this.teSSID.Text = settings.Item3;
            this.tePassword.Text = settings.Item4;
        }

        private void btnSaveClick(object sender, EventArgs e)
        {
            // The spin editor's decimal is cast to byte; the designer limits it to whole values
            // from 1 to 10.
            if (JogWheelUpdater.Instance.WriteJogWheelSettings((byte)this.seAxis.Value, this.teSSID.Text, this.tePassword.Text))
            {
                ZaldaTix.DisplayMessage("The JogWheel settings were saved.");
            }
            else
            {
                ZaldaTix.DisplayError("Unable to save the JogWheel settings.");
            }
        }
    }
}
