using DevExpress.XtraEditors;

namespace daldaDex
{
	/// <summary>
	/// Asked when a tile set to pause after executing has finished: Continue returns
	/// DialogResult.Yes, Stop (or closing the window) ends the sequence.
	/// </summary>
	public partial class EventSequencePausedForm : XtraForm
	{
		public EventSequencePausedForm()
		{
			InitializeComponent();
			DevExpressHelper.UpdateStyleSettings(this);
		}
	}
}
