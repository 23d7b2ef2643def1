using System;
using System.ComponentModel;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;

namespace daldaDex
{
	/// <summary>
	/// Window for the RovoCam camera controls; the buttons choose the page of the hosted RovoCamUI.
	/// </summary>
	public partial class RovoCamForm : XtraForm
	{
		public RovoCamForm()
		{
			InitializeComponent();
			DevExpressHelper.UpdateStyleSettings(this);
		}

		/// <summary>
		/// Each button's Tag names the RovoCamUI page it shows.
		/// </summary>
		private void btnPageClick(object sender, EventArgs e)
		{
			rovoCamUI.NavigationFrame.SelectedPage = (NavigationPageBase)rovoCamUI.NavigationFrame.Controls[(string)((SimpleButton)sender).Tag];
		}

		/// <summary>
		/// Closes the serial ports that camera discovery opened.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing(e);
			rovoCamUI.Close();
		}
	}
}
