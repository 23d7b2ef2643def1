/*
 * Lists the licence manager's subscription options as radio items and, when the user confirms with
 * Purchase or Enter, passes the chosen option to the PayPal manager for express checkout.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;
using daldaDex.Resources;

namespace daldaDex
{
    public partial class PurchaseForm : XtraForm
    {
        public PurchaseForm()
        {
            this.InitializeComponent();
            DevExpressHelper.UpdateStyleSettings(this);
            this.Text = Strings.kPayPalPurchaseTitle;
            this.lblDescription.Text = Strings.kPayPalPurchaseDesc;
            var subOptions = Shared.LicenseManager.Manager.SubOptions;
            for (var i = 0; i < subOptions.Count; i++)
            {
                // Each item's value is its list index, so SelectedIndex maps straight back into
                // SubOptions; the third option, for example, is index 2.
                this.rgOptions.Properties.Items.Add(new RadioGroupItem(i, subOptions[i].PurchaseStr));
            }
            this.rgOptions.SelectedIndex = 0;
        }

        /// <summary>
        /// The chosen option goes to PayPal; this form sets no licence state itself.
        /// </summary>
        public static void DisplayPayPalPurchase()
        {
            var purchaseForm = new PurchaseForm();
            if (purchaseForm.ShowDialog() == DialogResult.OK)
            {
                // SubOptions is read again here, so it must still hold the same entries it had
                // when the form was built.
                PayPalManager.Manager.SetExpressCheckout(Shared.LicenseManager.Manager.SubOptions[purchaseForm.rgOptions.SelectedIndex]);
            }
        }
    }
}
