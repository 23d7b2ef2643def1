/*
 * Password entry form: Protected masks or shows the typed characters, and Password reads the text
 * box back as typed.
 */
using DevExpress.XtraEditors;

namespace daldaDex
{
    public partial class PasswordEditor : XtraForm
    {
        public PasswordEditor()
        {
            this.InitializeComponent();
            DevExpressHelper.UpdateStyleSettings(this);
        }

        /// <summary>
        /// Hides the typed characters.
        /// </summary>
        public bool Protected
        {
            // Write-only, so the masking state cannot be read back through this form.
            set { this.txtPassword.UseSystemPasswordChar = value; }
        }

        public string Password
        {
            get { return this.txtPassword.Text; }
        }
    }
}
