/*
 * Dialog that loads Panorama's pan and tilt reverse flags into check boxes and writes them back
 * only when the Close button is clicked.
 */
using System;
using System.Windows.Forms;

namespace daldaDex
{
	public partial class PanReverseForm : DevExpress.XtraEditors.XtraForm
	{
		public PanReverseForm()
		{
			InitializeComponent();
			DevExpressHelper.UpdateStyleSettings(this);
			ceReversePan.Checked = Panorama.Instance.ReversePan;
			ceReverseTilt.Checked = Panorama.Instance.ReverseTilt;
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Panorama.Instance.ReversePan = ceReversePan.Checked;
			Panorama.Instance.ReverseTilt = ceReverseTilt.Checked;
			Close();
		}
	}
}
