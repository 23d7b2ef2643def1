using System;
using DevExpress.XtraEditors;
using daldaDex.Shared;

namespace daldaDex
{
    public partial class YouTrack : XtraForm
    {
        public YouTrack()
        {
            this.InitializeComponent();
            DevExpressHelper.UpdateStyleSettings(this);
        }

        /// <summary>
        /// No issue tracker address is known to this program, so every send fails here; the form
        /// stays open and keeps the text.
        /// </summary>
        private void btnSendClick(object sender, EventArgs e)
        {
            LogHelper.SendError("YouTrack: issue not sent, no issue tracker available: {0}", this.teSummary.Text);
            ZaldaTix.DisplayError("The issue could not be sent: no issue tracker is available.");
        }
    }
}
