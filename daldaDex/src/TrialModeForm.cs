using DevExpress.XtraEditors;

namespace daldaDex
{
    /// <summary>
    /// OK means the user chose to purchase; the caller opens the purchase.
    /// </summary>
    public partial class TrialModeForm : XtraForm
    {
        public TrialModeForm()
        {
            this.InitializeComponent();
            DevExpressHelper.UpdateStyleSettings(this);
            this.lblMessage.Text = string.Format(this.lblMessage.Text, Shared.LicenseManager.Manager.TrialDaysRemaining);
        }
    }
}
