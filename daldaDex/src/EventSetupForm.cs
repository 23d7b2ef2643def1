using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using daldaDex.Shared;

namespace daldaDex
{
	/// <summary>
	/// Edits one event's own settings (name, transition times, sequencer delay and repeat); the
	/// editors write to the event as they change. EventSetupForm2 edits the rest.
	/// </summary>
	public partial class EventSetupForm : XtraForm
	{
		private readonly EventEvent eventEvent;

		public EventSetupForm(EventEvent eventEvent)
		{
			this.eventEvent = eventEvent;
			InitializeComponent();
			DevExpressHelper.UpdateStyleSettings(this);

			teEventName.DataBindings.Add("EditValue", eventEvent, "EventName", true, DataSourceUpdateMode.OnPropertyChanged);
			seMinTransitionTime.DataBindings.Add("EditValue", eventEvent, "MinTransitionTime", true, DataSourceUpdateMode.OnPropertyChanged);
			seMaxTransitionTime.DataBindings.Add("EditValue", eventEvent, "MaxTransitionTime", true, DataSourceUpdateMode.OnPropertyChanged);
			// As in EventSetupForm2, the delay is shown as a TimeSpan and written back as float seconds.
			tseDefaultDelay.TimeSpan = TimeSpan.FromSeconds(eventEvent.DefaultSequencerDelay);
			ceRepeatContinuously.DataBindings.Add("EditValue", eventEvent, "RepeatContinuously", true, DataSourceUpdateMode.OnPropertyChanged);
		}

		private void tseDefaultDelayEditValueChanged(object sender, EventArgs e)
		{
			eventEvent.DefaultSequencerDelay = (float)tseDefaultDelay.TimeSpan.TotalSeconds;
		}

		/// <summary>
		/// Keeps at least 5 s between minimum and maximum, as EventSetupForm2 does.
		/// </summary>
		private void seMinTransitionTimeEditValueChanged(object sender, EventArgs e)
		{
			seMaxTransitionTime.Properties.MinValue = Math.Max(5, seMinTransitionTime.Value + 5);
		}

		private void seMaxTransitionTimeEditValueChanged(object sender, EventArgs e)
		{
			seMinTransitionTime.Properties.MaxValue = Math.Min(25, seMaxTransitionTime.Value - 5);
		}

		private void btnCloseClick(object sender, EventArgs e)
		{
			Close();
		}
	}
}
