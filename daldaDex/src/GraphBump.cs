/*
 * A panel of controls that nudges and edits the current key frame on a GraphPanel, passing each
 * button click, arrow key and label click to the graph given to its constructor. HandleOpening
 * saves the key frame lock flags from MoveManager.CurrentGraphOptions, clears them and hooks the
 * repeat callback into the four arrow buttons; HandleClosing puts the saved flags back and unhooks
 * the callback, so the two calls go in pairs. The graph sends time and position text back through
 * UpdatePositionLabels.
 */
using System;
using System.Windows.Forms;
using daldaDex.Properties;
using daldaDex.Shared;

namespace daldaDex
{
	public partial class GraphBump : UserControl
	{
		private readonly GraphPanel graph;
		private bool saveKeyFrameHorizLocked;
		private bool saveKeyFrameVertLocked;

		public GraphBump()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Left and right repeat every 250 ms once repeating starts; up and down keep the
		/// designer's 500 ms unless KeyMarkMode changes them.
		/// </summary>
		public GraphBump(GraphPanel graph)
		{
			InitializeComponent();
			this.graph = graph;
			btnKeyFrameLeft.RepeatInterval = 250;
			btnKeyFrameRight.RepeatInterval = 250;
		}

		/// <summary>
		/// Read on every access, so it follows whatever options MoveManager holds at that moment,
		/// not the ones present at construction.
		/// </summary>
		private GraphOptions moveGraphOptions
		{
			get { return MoveManager.CurrentGraphOptions; }
		}

		public void HandleOpening()
		{
			// Saved so HandleClosing can restore them; a second HandleOpening before HandleClosing
			// would save the already cleared false values.
			saveKeyFrameHorizLocked = moveGraphOptions.KeyFramesHorizLocked;
			saveKeyFrameVertLocked = moveGraphOptions.KeyFramesVertLocked;
			moveGraphOptions.KeyFramesHorizLocked = false; // Ignore the lock rules while editing a key frame position.
			moveGraphOptions.KeyFramesVertLocked = false; // Ignore the lock rules while editing a key frame position.

			// Until this runs, holding a button bumps only once, through btnBumpMouseDown.
			btnKeyFrameLeft.ShouldRepeat = true;
			btnKeyFrameRight.ShouldRepeat = true;
			btnKeyFrameUp.ShouldRepeat = true;
			btnKeyFrameDown.ShouldRepeat = true;
			btnKeyFrameLeft.MouseRepeating = btnBumpMouseRepeating;
			btnKeyFrameRight.MouseRepeating = btnBumpMouseRepeating;
			btnKeyFrameUp.MouseRepeating = btnBumpMouseRepeating;
			btnKeyFrameDown.MouseRepeating = btnBumpMouseRepeating;
		}

		/// <summary>
		/// Write-only; mark mode relabels the delete buttons and makes up and down repeat at 250
		/// ms, the same rate as left and right.
		/// </summary>
		public bool KeyMarkMode
		{
			set
			{
				if (value)
				{
					btnDeleteKeyFrame.Text = "Delete Mark";
					btnDeleteAxis.Text = "Delete Axis Mark";
					btnDeleteAllAxes.Text = "Delete All Marks";
					btnKeyFrameUp.RepeatInterval = 250;
					btnKeyFrameDown.RepeatInterval = 250;
				}
				else
				{
					btnDeleteKeyFrame.Text = "Delete Key Frame";
					btnDeleteAxis.Text = "Delete Axis";
					btnDeleteAllAxes.Text = "Delete All Axes";
					btnKeyFrameUp.RepeatInterval = 500;
					btnKeyFrameDown.RepeatInterval = 500;
				}
			}
		}

		public void HandleClosing()
		{
			moveGraphOptions.KeyFramesHorizLocked = saveKeyFrameHorizLocked;
			moveGraphOptions.KeyFramesVertLocked = saveKeyFrameVertLocked;
			// With the callback null, timer ticks still pending until mouse up do nothing.
			btnKeyFrameLeft.MouseRepeating = null;
			btnKeyFrameRight.MouseRepeating = null;
			btnKeyFrameUp.MouseRepeating = null;
			btnKeyFrameDown.MouseRepeating = null;
		}

		public void UpdatePositionLabels(string timeText, string posText)
		{
			lblTime.Text = timeText;
			lblPosition.Text = posText;
		}

		private void btnMoveToMotorPositionClick(object sender, EventArgs e)
		{
			graph.MoveToMotorPosition();
		}

		private void btnMoveTimeLineClick(object sender, EventArgs e)
		{
			graph.MoveTimeLineToKeyFramePosition();
		}

		private void btnDeleteKeyFrameClick(object sender, EventArgs e)
		{
			// The panel is hidden after every single deletion, unlike delete-all below.
			graph.DeleteCurrentKeyFrame();
			graph.HideGraphBumpButtons();
		}

		private void btnDeleteAxisClick(object sender, EventArgs e)
		{
			graph.DeleteCurrentAxis();
			graph.HideGraphBumpButtons();
		}

		private void btnDeleteAllAxesClick(object sender, EventArgs e)
		{
			// Buttons are hidden only when DeleteAllAxes returns true; otherwise the panel stays
			// open.
			if (graph.DeleteAllAxes())
			{
				graph.HideGraphBumpButtons();
			}
		}

		private void btnPreviousKeyFrameClick(object sender, EventArgs e)
		{
			graph.MoveToPreviousKeyFrame();
		}

		private void btnNextKeyFrameClick(object sender, EventArgs e)
		{
			graph.MoveToNextKeyFrame();
		}

		/// <summary>
		/// Setting IsInputKey makes the arrows count as input instead of focus navigation between
		/// the buttons, so they bump the key frame; Down lowers the position and Up raises it.
		/// </summary>
		private void HandlePreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
			{
				graph.BumpTime(e.KeyCode == Keys.Left ? MoveDirection.Decrease : MoveDirection.Increase);
				e.IsInputKey = true;
			}
			else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
			{
				graph.BumpPosition(e.KeyCode == Keys.Down ? MoveDirection.Decrease : MoveDirection.Increase);
				e.IsInputKey = true;
			}
		}

		/// <summary>
		/// Runs for any mouse button and gives the first bump; any sender other than left or right
		/// counts as a position button.
		/// </summary>
		private void btnBumpMouseDown(object sender, MouseEventArgs e)
		{
			if (sender == btnKeyFrameLeft || sender == btnKeyFrameRight)
				graph.BumpTime(sender == btnKeyFrameLeft ? MoveDirection.Decrease : MoveDirection.Increase);
			else
				graph.BumpPosition(sender == btnKeyFrameDown ? MoveDirection.Decrease : MoveDirection.Increase);
		}

		/// <summary>
		/// Same mapping as btnBumpMouseDown, driven by the button's timer while it is held.
		/// </summary>
		private void btnBumpMouseRepeating(KCButton button)
		{
			if (button == btnKeyFrameLeft || button == btnKeyFrameRight)
				graph.BumpTime(button == btnKeyFrameLeft ? MoveDirection.Decrease : MoveDirection.Increase);
			else
				graph.BumpPosition(button == btnKeyFrameDown ? MoveDirection.Decrease : MoveDirection.Increase);
		}

		/// <summary>
		/// Clicking the time label hands editing of the key frame time to the graph.
		/// </summary>
		private void lblTimeMouseClick(object sender, MouseEventArgs e)
		{
			graph.EditKeyFrameTime();
		}
	}
}
