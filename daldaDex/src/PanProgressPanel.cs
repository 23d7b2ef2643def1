/*
 * Shows a running panorama's progress as a grid of one rectangle per shot, with finished shots in
 * green, along with the estimated time remaining and Pause/Stop buttons. The constructor attaches
 * the panel's handlers to the Panorama singleton's progress, pause, resume and end callbacks. The
 * progress handler stores the current row, column and completed counts and invalidates the panel,
 * and Paint then redraws the grid from those fields. Stopping or the panorama ending raises
 * PanProgressClosing so the owner can remove the panel.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using System;
using System.Windows.Forms;
using daldaDex.Shared;

namespace daldaDex
{
	public partial class PanProgressPanel : DevExpress.XtraEditors.XtraUserControl
	{
		public PanProgressPanel()
		{
			InitializeComponent();
			DevExpressHelper.UpdateStyleSettings(this);
			DoubleBuffered = true;
			panelControls.BackColor = System.Drawing.Color.Transparent;
			panelControls.BorderStyle = BorderStyles.NoBorder;

			btnPause.Appearance.ForeColor = System.Drawing.Color.Yellow;
			btnStop.Appearance.ForeColor = System.Drawing.Color.Red;

			// These are assignments, so any handler set earlier on these Panorama members is
			// replaced by this panel's.
			Panorama.Instance.PanoramaProgress = OnPanoramaProgress;
			Panorama.Instance.PanoramaPaused = OnPanoramaPaused;
			Panorama.Instance.PanoramaResumed = OnPanoramaResumed;
			Panorama.Instance.PanoramaEnded = OnPanoramaEnded;
		}

		/// <summary>
		/// Only turns Pause back on; a false argument changes nothing.
		/// </summary>
		public void EnableControls(bool enable)
		{
			if (enable)
			{
				btnPause.Enabled = true;
			}
		}

		private void btnPauseClick(object sender, EventArgs e)
		{
			if (Panorama.Instance.PanPlaybackState == PanPlaybackState.Running)
			{
				Panorama.Instance.PausePanorama();
				// Pause stays disabled while the axes are still moving; EnableControls(true) turns
				// it back on.
				if (axisList.AxesInMotion) btnPause.Enabled = false;
			}
			else
			{
				Panorama.Instance.ResumePanorama();
			}
		}

		private void btnStopClick(object sender, EventArgs e)
		{
			Panorama.Instance.StopPanorama();
			ClosePanel();
		}

		private void ClosePanel()
		{
			PanProgressClosing?.Invoke(this);
		}

		/// <summary>
		/// Raised both on Stop and when the panorama ends; with no subscriber, the null-conditional
		/// call does nothing.
		/// </summary>
		public Action<PanProgressPanel> PanProgressClosing;
		
		private void OnPanoramaProgress(float progress, int row, int column, TimeSpan remainingTime)
		{
			lblEstimatedTimeValue.Text = Global.TimeIntervalString(remainingTime);
			currentRow = row;
			currentColumn = column;

			// Row 0 clears both completed counts so the grid starts out all white.
			if (row == 0)
			{
				rowsCompleted = 0;
				columnsCompleted = 0;
			}
			else if (Panorama.Instance.PictureOrder == PanPictureOrder.ByRow)
			{
				rowsCompleted = (row - 1) * Panorama.Instance.Columns / Panorama.Instance.Columns;
			}
			else if (Panorama.Instance.PictureOrder == PanPictureOrder.ByColumn)
			{
				columnsCompleted = (column - 1) * Panorama.Instance.Rows / Panorama.Instance.Rows;
			}
			Invalidate();
		}

		private void OnPanoramaPaused()
		{
			btnPause.Text = "Resume";
			btnPause.Appearance.ForeColor = System.Drawing.Color.LightGreen;
		}

		private void OnPanoramaResumed()
		{
			btnPause.Text = "Pause";
			btnPause.Appearance.ForeColor = System.Drawing.Color.Yellow;
		}

		private void OnPanoramaEnded()
		{
			ClosePanel();
		}

		/// <summary>
		/// Any aspect ratio other than 3x2 or 4x3 falls back to a width-to-height divisor of 1.78.
		/// </summary>
		private float RectHeightFromWidth(float width)
		{
			if (Panorama.Instance.AspectRatio == PanAspectRatio.ar3x2)
			{
				return width / (3.0f / 2.0f);
			}

			if (Panorama.Instance.AspectRatio == PanAspectRatio.ar4x3)
			{
				return width / 1.33f;
			}
			return width / 1.78f;
		}

		private void PanProgressPanelPaint(object sender, PaintEventArgs e)
		{
			System.Drawing.Graphics graphics = e.Graphics;

			// Example: 5 columns give 16, plus 10 is 26; on a 629-wide panel each cell is (629 -
			// 26) / 5 = 120.6 wide, and at 3x2 it is 80.4 high.
			float rectInitialWidth = Panorama.Instance.Columns * 4 - 4;			// Initial width contains only margins (4-pixel wide) between columns.

			rectInitialWidth += 10;												// Add some extra to avoid overlapping window border.
			float rectWidth = (Width - rectInitialWidth) / Panorama.Instance.Columns;
			float rectHeight = RectHeightFromWidth(rectWidth);
			float rectTotalHeight = Panorama.Instance.Rows * (rectHeight + 4) - 4;

			// Shrinks cells one pixel of width at a time until the grid fits 100 pixels short of
			// the panel height, which leaves room for the controls below; 3 rows of 80.4 take
			// 249.2, under 378, so no shrinking happens.
			while (rectTotalHeight > Height - 100)
			{
				--rectWidth;
				rectHeight = RectHeightFromWidth(rectWidth);
				rectTotalHeight = Panorama.Instance.Rows * (rectHeight + 4) - 4;
			}

			float rectTotalWidth = Panorama.Instance.Columns * (rectWidth + 4) - 4;
			float initialX = (Width - rectTotalWidth) / 2;

			for (int row = 0; row < Panorama.Instance.Rows; ++row)
			{
				for (int column = 0; column < Panorama.Instance.Columns; ++column) 
				{
					float y = 10 + row * (rectHeight + 4);
					float x = initialX + column * (rectWidth + 4);

					// Because && binds tighter than ||, a cell is green if its whole row or column
					// is complete, or if it lies both above and left of the current shot.
					if (rowsCompleted > row || columnsCompleted > column || currentRow > row && currentColumn > column)
					{
						graphics.FillRectangle(System.Drawing.Brushes.LightGreen, x, y, rectWidth, rectHeight);
					}
					else
					{
						graphics.FillRectangle(System.Drawing.Brushes.White, x, y, rectWidth, rectHeight);
					}
				}
			}
		}

		private AxisList axisList
		{
			get { return MoveManager.CurrentMove.AxisList; }
		}
		
		int currentRow;
		int currentColumn;
		int rowsCompleted;
		int columnsCompleted;
	}
}
