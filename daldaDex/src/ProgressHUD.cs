using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace daldaDex
{
    public partial class ProgressHUD : XtraForm
    {
        /// <summary>
        /// The HUD last made by InitializeHUD, or null once HideHUD has closed it.
        /// </summary>
        public static ProgressHUD HUD { get; private set; }

        public ProgressHUD()
        {
            this.InitializeComponent();
            DevExpressHelper.UpdateStyleSettings(this);
        }

        /// <summary>
        /// Makes a new HUD centred on the owner without showing it. A HUD already up is not closed
        /// here, so HideHUD closes only this new one.
        /// </summary>
        public static void InitializeHUD(string caption, Form owner)
        {
            HUD = new ProgressHUD { Owner = owner };
            HUD.lblCaption.Text = caption;
            HUD.Location = new Point(owner.Left + (owner.Width - HUD.Width) / 2, owner.Top + (owner.Height - HUD.Height) / 2);
        }

        public static void ShowHUD(string caption, Form owner)
        {
            InitializeHUD(caption, owner);
            HUD.Show();
        }

        public static void HideHUD()
        {
            if (HUD == null)
            {
                return;
            }
            HUD.Close();
            HUD = null;
        }
    }
}
