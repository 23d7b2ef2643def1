/*
 * A button that calls MouseRepeating over and over while held with the left mouse button.
 * OnMouseDown starts one timer with a 1000 ms delay, the first tick switches it to RepeatInterval,
 * and every tick calls the callback until mouse up stops the timer.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace daldaDex
{
	public class KCButton : SimpleButton
	{
		private const int kButtonDownTimerInterval = 1000;
		private readonly Timer buttonTimer;

		public Action<KCButton> MouseRepeating;

		public KCButton()
		{
			RepeatInterval = 500;
			buttonTimer = new Timer();
			buttonTimer.Tick += ButtonTimerOnTick;
		}

		public bool ShouldRepeat { private get; set; }
		public int RepeatInterval { get; set; }
		/// <summary>
		/// True once the first delay has passed; with RepeatInterval at 1000 it is also true during
		/// the delay.
		/// </summary>
		protected bool InRepeat { get { return buttonTimer.Enabled && buttonTimer.Interval == RepeatInterval; } }

		protected virtual void OnMouseRepeating()
		{
			if (MouseRepeating != null)
				MouseRepeating(this);
		}

		private void ButtonTimerOnTick(object sender, EventArgs eventArgs)
		{
			// Example: held 1.6 s with RepeatInterval 250 gives ticks near 1.0, 1.25 and 1.5 s,
			// three callbacks.
			if (buttonTimer.Interval == kButtonDownTimerInterval)
			{
				buttonTimer.Stop();
				buttonTimer.Interval = RepeatInterval;
				buttonTimer.Start();
			}
			OnMouseRepeating();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (ShouldRepeat && e.Button == MouseButtons.Left)
			{
				buttonTimer.Interval = kButtonDownTimerInterval;
				buttonTimer.Start();
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (buttonTimer.Enabled)
				buttonTimer.Stop();
			base.OnMouseUp(e);
		}
	}
}
