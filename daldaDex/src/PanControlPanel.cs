/*
 * Provides on-screen pan and tilt jog controls for the current move's axes. While the panel sits
 * on a form it listens for motor position notifications and forces both axes' AdjustCoarse to 2,
 * restoring the saved values when it leaves. Each press of a direction button sets up that
 * button's axis, direction and coarse/fine mode from the current reverse settings and fine-control
 * toggle. Releasing a button while the axes still move disables the four direction buttons until a
 * position notification reports that motion has stopped.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using daldaDex.Shared;

namespace daldaDex
{
	public partial class PanControlPanel : DevExpress.XtraEditors.XtraUserControl
	{
		public PanControlPanel()
		{
			InitializeComponent();
			DevExpressHelper.UpdateStyleSettings(this);

			// Captured before any toggle so that turning fine control off restores the original
			// text color.
			saveColor = btnUseFineControl.ForeColor;
			InitializeButton(btnLeft);
			InitializeButton(btnRight);
			InitializeButton(btnUp);
			InitializeButton(btnDown);
		}

		/// <summary>
		/// Only the four direction buttons get this, so they repeat while held; Reverse and Fine
		/// Control stay single-click.
		/// </summary>
		private void InitializeButton(KCButton button)
		{
			button.ShouldRepeat = true;
			button.Width = 120;
			button.Height = 40;
		}

		/// <summary>
		/// Places the direction buttons in a cross around the panel center with 8-pixel gaps. For
		/// example, with an 826x193 panel and 120x40 buttons, Up lands at (353, 28), Down at (353,
		/// 124), Left at (225, 76) and Right at (481, 76).
		/// </summary>
		private void LayoutButtons()
		{
			int centerX = Width / 2;
			int centerY = Height / 2;
			int width = btnUp.Width;
			int height = btnUp.Height;

			btnUp.Left = centerX - width / 2;
			btnUp.Top = (int)(centerY - height * 1.5f - 8);
			btnDown.Left = centerX - width / 2;
			btnDown.Top = (int)(centerY + height * 0.5f + 8);
			btnLeft.Left = (int)(centerX - width * 1.5f - 8);
			btnLeft.Top = centerY - height / 2;
			btnRight.Left = (int)(centerX + width * 0.5f + 8);
			btnRight.Top = centerY - height / 2;
			btnReverse.Left = Width - btnReverse.Width - 8;
			btnReverse.Top = Height - btnReverse.Height - 8;
			btnUseFineControl.Left = Width - (btnReverse.Width + 8) * 2;
			btnUseFineControl.Top = Height - btnReverse.Height - 8;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			LayoutButtons();
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			LayoutButtons();
		}

		/// <summary>
		/// The else branch restores the values saved by the earlier attach, so attach must come
		/// first for the restore to hand back real settings.
		/// </summary>
		private void PanControlPanelParentChanged(object sender, EventArgs e)
		{
			if (ParentForm != null)
			{
				NotificationCenterManager.Instance.AddObserver(MotorPositionChanged, "MotorPositionChanged");
				savePanCoarse = axisList.PanAxis.AdjustCoarse;
				saveTiltCoarse = axisList.TiltAxis.AdjustCoarse;
				axisList.PanAxis.AdjustCoarse = 2;
				axisList.TiltAxis.AdjustCoarse = 2;
			}
			else
			{
				NotificationCenterManager.Instance.RemoveObserver(MotorPositionChanged, "MotorPositionChanged");
				axisList.PanAxis.AdjustCoarse = savePanCoarse;
				axisList.TiltAxis.AdjustCoarse = saveTiltCoarse;
			}
		}

		private void EnableButtons(bool enable)
		{
			btnLeft.Enabled = enable;
			btnRight.Enabled = enable;
			btnUp.Enabled = enable;
			btnDown.Enabled = enable;
		}

		/// <summary>
		/// Notifications can arrive off the UI thread, so the call is marshalled through Invoke
		/// before it touches the buttons.
		/// </summary>
		private void MotorPositionChanged(Notification notification)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<Notification>(MotorPositionChanged), new object[] { notification });
			}
			else
			{
				if (!axisList.AxesInMotion) EnableButtons(true);
			}
		}

		/// <summary>
		/// Up shares Left's direction and Down shares Right's. Each axis's reverse flag then flips
		/// it: with ReverseTilt set, Up gives Right.
		/// </summary>
		private MoveDirection MoveDirectionFromButton(KCButton button)
		{
			MoveDirection direction = (button == btnLeft || button == btnUp) ? MoveDirection.Left : MoveDirection.Right;

			if (Panorama.Instance.ReversePan &&
				(button == btnLeft || button == btnRight) ||
				Panorama.Instance.ReverseTilt &&
				(button == btnUp || button == btnDown))
			{
				direction = direction == MoveDirection.Left ? MoveDirection.Right : MoveDirection.Left;
			}

			return direction;
		}

		/// <summary>
		/// Set on every press, so reverse or fine-control changes made in the meantime take effect
		/// on the next move.
		/// </summary>
		private void btnMouseDown(object sender, MouseEventArgs e)
		{
			KCMotorButton button = (KCMotorButton)sender;

			button.Axis = (button == btnUp || button == btnDown) ? axisList.TiltAxis : axisList.PanAxis;
			button.MoveDirection = MoveDirectionFromButton(button);
			button.CoarseAdjustment = !useFineControl;
		}

		private void btnMouseUp(object sender, MouseEventArgs e)
		{
			if (Brain.Online && axisList.AxesInMotion)
			{
				EnableButtons(false);
			}
		}
		
		private void btnReverseClick(object sender, EventArgs e)
		{
			PanReverseForm reverseForm = new PanReverseForm();
			// Settings are written only after the modal dialog returns, so they include any flags
			// it changed.
			reverseForm.ShowDialog();
			Settings.WriteSettings();
		}

		private void btnUseFineControlClick(object sender, EventArgs e)
		{
			useFineControl = !useFineControl;
			btnUseFineControl.ForeColor = useFineControl ? Color.LightGreen : saveColor;
		}

		/// <summary>
		/// Read fresh on every use, so it always follows MoveManager's current move.
		/// </summary>
		private AxisList axisList
		{
			get { return MoveManager.CurrentMove.AxisList; }
		}
		
		private float savePanCoarse;
		private float saveTiltCoarse;
		private bool useFineControl;
		private readonly Color saveColor;
	}
}
