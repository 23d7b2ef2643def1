using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using daldaDex.Shared;

namespace daldaDex
{
    public partial class PINEditor : XtraForm
    {
        public PINEditor()
        {
            this.InitializeComponent();
            DevExpressHelper.UpdateStyleSettings(this);
        }

        /// <summary>
        /// 0 means no PIN and shows as an empty field.
        /// </summary>
        public int PIN
        {
            get
            {
                int pin;
                return int.TryParse(this.tePIN.Text, out pin) ? pin : 0;
            }
            set { this.tePIN.Text = value == 0 ? "" : value.ToString(); }
        }

        /// <summary>
        /// True when no calibration PIN is set, or when the PIN entered matches it.
        /// </summary>
        public static bool CheckCalibrationPIN()
        {
            if (GUIGlobal.CalibrationPIN == 0)
            {
                return true;
            }
            var editor = new PINEditor { Text = "Enter Calibration PIN" };
            if (editor.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            if (editor.PIN == GUIGlobal.CalibrationPIN)
            {
                return true;
            }
            ZaldaTix.DisplayError("The PIN entered is not correct.");
            return false;
        }

        private void btnOKClick(object sender, EventArgs e)
        {
            // An empty or non-numeric entry is refused and the dialog stays open.
            if (this.PIN <= 0)
            {
                ZaldaTix.DisplayError("Please enter a PIN of digits.");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btnClearClick(object sender, EventArgs e)
        {
            this.PIN = 0;
            this.DialogResult = DialogResult.OK;
        }
    }
}
