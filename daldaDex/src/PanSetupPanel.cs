/*
 * Runs a step-by-step panorama setup wizard. Each step's title and text come from JSON objects in
 * Panorama.Instance.SetupInstructions. The Paint handler draws the text on the right half and a
 * diagram for the current step on the left half. The Next handler calls one Panorama setting
 * method per step. Steps 1 and 2 advance at once, while steps 0, 3 and 4 advance only when the
 * PanoramaCalibrationCompleted notification arrives, and CalibrationStarted disables the buttons
 * in the meantime. Layout values are recomputed on every paint and handed to the drawing helpers
 * through shared fields, so each helper relies on its caller having set leftMargin and topMargin
 * first.
 */
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using daldaDex.Shared;
using daldaDex.Properties;

namespace daldaDex
{
	public class PanSetupPanel : XtraUserControl
	{
		/// <summary>
		/// Invoked by ClosePanel, after the notification observers are removed, with this panel as
		/// the argument.
		/// </summary>
		public Action<PanSetupPanel> PanSetupClosing = null;

		private enum FrameType
		{
			Regular,
			TiltedDown,
			TiltedUp
		}

		// Instructions
		int currentStep;
		/// <summary>
		/// Index of the final instruction, taken from the instruction count in the constructor; it
		/// decides when Cancel is disabled and Next reads "Done".
		/// </summary>
		readonly int lastStep;
		string stepTitle;
		string stepInstructions;

		// Constants
		readonly int kHalfLineWidth;
		readonly int kVertMargin;
		readonly int kLeftMargin;
		readonly int kTotalMargin;
		readonly int kBlueWidth;
		readonly int kBlueHeight;

		// Brushes and pens
		readonly Pen whitePen;
		readonly Pen redPen;
		readonly Pen bluePen;
		readonly Brush whiteBrush;
		readonly Brush blueBrush;
		readonly Font smallFont;
		readonly Font regularFont;
		readonly Font largeFont;
		readonly Font stepTitleFont;
		readonly Font headerFont;
		readonly Font symbolFont;

		// The height of regular text
		int smallHeight;
		// The size of the box containing "CHOSEN SUBJECT"
		int chosenSubjectWidth;
		/// <summary>
		/// Two lines tall, because "CHOSEN SUBJECT" is drawn centred into a box only as wide as
		/// "SUBJECT", so it wraps onto two lines.
		/// </summary>
		int chosenSubjectHeight;
		// The size of the letter 'x'
		SizeF xSize;
		int arrowHeight;
		int arrowWidth;
		int headerHeight;
		int stepTitleHeight;

		// Images
		Image warningImage = null;
		Image cloudImage = null;
		Image houseImage = null;
		Image mountainImage = null;
		Image doneImage = null;

		// Used to center the step text in the left panel
		readonly StringFormat alignCenter;

		// Spots where things are lined up
		int halfWidth;
		int viewHeight;
		int halfHeight;
		int rectWidth;
		int rectHeight;
		int topMargin;
		int leftMargin;
		/// <summary>
		/// Set by DrawBox for the frame it is drawing and then read again in the same call to place
		/// the scenery relative to the horizon line.
		/// </summary>
		int redLinePos;

		// Strings
		const string kGigaPixel = "GIGAPIXEL";
		readonly string kSubjectUpArrow;
		readonly string kSubjectDownArrow;
		const string kHorizon = "HORIZON";
		const string kChosenSubject = "CHOSEN SUBJECT";
		const string kNormalFrame = "NORMAL FRAME";
		const string kFrameTiltedUp = "CAMERA TILTED UP";
		const string kFrameTiltedDown = "CAMERA TILTED DOWN";

		// Controls
		System.ComponentModel.IContainer components = null;
		SimpleButton btnNext;
		SimpleButton btnCancel;
		SimpleButton btnPrevious;

		/// <summary>
		/// Reads the current move on every access rather than caching it, so a change of current
		/// move is picked up.
		/// </summary>
		AxisList axisList
		{
			get { return MoveManager.CurrentMove.AxisList; }
		}

		/// <summary>
		/// InitializeComponent must run first because the notification handlers and
		/// updateCurrentStep touch the buttons. lastStep must be set before updateCurrentStep so
		/// the initial button states are correct.
		/// </summary>
		public PanSetupPanel()
		{
			InitializeComponent();
            DevExpressHelper.UpdateStyleSettings(this);

			NotificationCenterManager.Instance.AddObserver(OnCalibrationStarted,
				"CalibrationStarted");
			NotificationCenterManager.Instance.AddObserver(OnPanoramaCalibrationCompleted,
				"PanoramaCalibrationCompleted");

			kHalfLineWidth = 2;
			kVertMargin = 20;
			kLeftMargin = 20;
			// Room left beside the diagram box for the side text: with the default 826-pixel
			// width, halfWidth 413 gives rectWidth 413 - 180 = 233.
			kTotalMargin = kLeftMargin + 160;
			kBlueWidth = 50;
			kBlueHeight = 33;

			whitePen = new Pen(Color.White, 5);
			redPen = new Pen(Color.Red, 5);
			bluePen = new Pen(Color.Blue, 5);
			whiteBrush = new SolidBrush(Color.White);
			blueBrush = new SolidBrush(Color.Cyan);

			// Every font is sized relative to the system default font, so text scales with it.
			var regularSize = (float)Control.DefaultFont.Size + 2f;
			smallFont = new Font(Control.DefaultFont.FontFamily, regularSize - 1f);
			regularFont = new Font(Control.DefaultFont.FontFamily, regularSize);
			largeFont = new Font(Control.DefaultFont.FontFamily, regularSize + 1);
			stepTitleFont = new Font(Control.DefaultFont.FontFamily, regularSize + 2);
			headerFont = new Font(Control.DefaultFont.FontFamily, regularSize + 4);

			// The symbol font and the two arrow glyphs are chosen together, since each glyph is
			// only meaningful in the font paired with it.
			if (Windows81Helper.IsWindows8OrGreater())
			{
				symbolFont = new Font("Segoe UI Symbol", regularSize);
				kSubjectUpArrow = "↑";
				kSubjectDownArrow = "↓";
			}
			else
			{
				symbolFont = new Font("Symbol", regularSize);
				kSubjectUpArrow = "Ý";
				kSubjectDownArrow = "ß";
			}

			alignCenter = new StringFormat { Alignment = StringAlignment.Center };

			lastStep = Panorama.Instance.SetupInstructions.Count - 1;

			updateCurrentStep();
		}

		/// <summary>
		/// Keeps the user from moving between steps while a calibration is running.
		/// </summary>
		void OnCalibrationStarted(Notification notification)
        {
            btnCancel.Enabled = false;
			btnPrevious.Enabled = false;
			btnNext.Enabled = false;
		}

		/// <summary>
		/// The buttons are enabled first and then updateCurrentStep reapplies the per-step rules,
		/// so on the last step Cancel is turned off again.
		/// </summary>
		void OnPanoramaCalibrationCompleted(Notification notification)
        {
            btnCancel.Enabled = true;
			btnPrevious.Enabled = true;
			btnNext.Enabled = true;
            ++currentStep;
			updateCurrentStep();
		}

		/// <summary>
		/// Sets all three buttons alike without the per-step rules; a later updateCurrentStep call
		/// restores those rules.
		/// </summary>
		public void EnableControls(bool enable)
		{
			btnCancel.Enabled = enable;
			btnPrevious.Enabled = enable;
			btnNext.Enabled = enable;
		}

		/// <summary>
		/// Refreshes button states and the title and instruction text for currentStep, then
		/// invalidates so the Paint handler redraws the matching diagram. A bad index or a missing
		/// "header" or "text" key is logged, and the previous text stays in place.
		/// </summary>
		void updateCurrentStep()
		{
			try
			{
				btnCancel.Enabled = currentStep != lastStep;
				btnPrevious.Enabled = currentStep != 0;
				btnNext.Text = currentStep == lastStep ? "Done" : "Next";

				// Use the tilt axis when highlighting so that we don't accidentally pan up and down
				if ((currentStep == 1) || (currentStep == 2))
				{
					// Steps 1 and 2 are the steps that set the top and bottom of the field of
					// view.
					axisList.SelectedAxis = axisList.TiltAxis;
				}

				var stepDictionary = JsonConvert.DeserializeObject<Dictionary<string, string>>(Panorama.Instance.SetupInstructions[currentStep].ToString());
				stepTitle = String.Format("Step {0}: {1}", currentStep + 1, stepDictionary["header"]);
				// The instruction text is written for touch devices, so literal "\n" sequences
				// become line breaks and touch wording becomes mouse wording. "Tap" and
				// "tapping" are replaced before "tap", so their lowercase forms are not rewritten
				// piecemeal.
				stepInstructions = stepDictionary["text"].Replace("\\n", Environment.NewLine).Replace("Tap", "Click").Replace("tapping", "clicking").Replace("tap", "click");

				Invalidate();
			}
			catch (Exception e)
			{
				LogHelper.SendException("UpdateCurrentStep", e);
			}
		}

		/// <summary>
		/// Closes without completing the remaining steps.
		/// </summary>
		void btnCancelClick(object sender, EventArgs e)
		{
			ClosePanel();
		}

		/// <summary>
		/// No lower bound is checked here; updateCurrentStep disables Previous on step 0, so this
		/// handler is not reachable there through the button.
		/// </summary>
		void btnPreviousClick(object sender, EventArgs e)
		{
			--currentStep;
			updateCurrentStep();
		}

		void btnNextClick(object sender, EventArgs e)
		{
			// Steps 0, 3 and 4 only call into Panorama and leave currentStep alone. Their advance
			// comes from OnPanoramaCalibrationCompleted, which increments the step.
			switch (currentStep)
			{
				case 0:
					Panorama.Instance.ResetPanAndTilt();
					break;

				case 1:
					Panorama.Instance.SetFOVTopPosition();
					++currentStep;
					updateCurrentStep();
					break;

				case 2:
					Panorama.Instance.SetFOVBottomPosition();
					// If the top and bottom positions give a zero row height, the wizard stays on
					// step 2 so the user can set the bottom again.
					if (Global.FEqualZero(Panorama.Instance.RowHeight))
					{
						ZaldaTix.DisplayError("The field of vision height cannot be 0!");
					}
					else
					{
						++currentStep;
						updateCurrentStep();
					}
					break;

				case 3:
					Panorama.Instance.SetTopLeftPosition();
					break;

				case 4:
					Panorama.Instance.SetBottomRightPosition();
					break;

				case 5:
					ClosePanel();
					break;
			}
		}

		void ClosePanel()
		{
			// Uses the same names and handlers as the constructor's registrations, so the closed
			// panel no longer reacts to calibration notifications.
			NotificationCenterManager.Instance.RemoveObserver(OnCalibrationStarted,
				"CalibrationStarted");
			NotificationCenterManager.Instance.RemoveObserver(OnPanoramaCalibrationCompleted,
				"PanoramaCalibrationCompleted");

			if (PanSetupClosing != null)
			{
				PanSetupClosing(this);
			}
		}

		// Called once to determine the dimensions of the fonts we use
		private void InitializeFontDimensions(Graphics g)
		{
			// Used everywhere for aligning the graphics
			smallHeight = (int)g.MeasureString(kHorizon, smallFont).Height;

			// The width of "SUBJECT" alone sets the box width, which forces "CHOSEN SUBJECT" to
			// wrap into two lines.
			var chosenSubjectSize = g.MeasureString("SUBJECT", smallFont);
			chosenSubjectWidth = (int)Math.Round(chosenSubjectSize.Width);
			chosenSubjectHeight = (int)Math.Round(chosenSubjectSize.Height * 2);

			xSize = g.MeasureString("X", smallFont);
			var arrowSize = g.MeasureString(kSubjectDownArrow, symbolFont);
			// One pixel of padding is added to each arrow dimension.
			arrowWidth = (int)Math.Round(arrowSize.Width) + 1;
			arrowHeight = (int)Math.Round(arrowSize.Height) + 1;

			headerHeight = (int)Math.Round(g.MeasureString(kGigaPixel, headerFont).Height) * 2;
			// Measured from whatever stepTitle holds at the first paint, and not measured again on
			// later steps.
			stepTitleHeight = (int)Math.Round(g.MeasureString(stepTitle, stepTitleFont).Height) + 8;
		}

		// Displays the "GigaPixel" title and text instructions on the right
		private void DrawInstructions(Graphics g)
		{
			// The text column starts 8 pixels into the right half and is 16 pixels narrower,
			// leaving 8 pixels on each side.
			var leftTextMargin = halfWidth + 8;
			var textWidth = halfWidth - 16;
			var drawHeight = kVertMargin;

			g.DrawString(kGigaPixel, headerFont, whiteBrush, new Rectangle(leftTextMargin, drawHeight, textWidth, headerHeight));
			drawHeight += headerHeight;
			g.DrawString(stepTitle, stepTitleFont, whiteBrush, new Rectangle(leftTextMargin, drawHeight, textWidth, stepTitleHeight));
			drawHeight += stepTitleHeight;
			// The instructions use the remaining height down to the bottom of the control, so long
			// text wraps within the right half.
			g.DrawString(stepInstructions, regularFont, whiteBrush, new Rectangle(leftTextMargin, drawHeight, textWidth, viewHeight - drawHeight));
		}

		// Draws the rectangle representing the field of regard, and the chosen subject,
		// the horizon, the scenery, etc.
		private void DrawBox(Graphics g, FrameType frameType)
		{
			// Draw the outer box
			var rect = new Rectangle(leftMargin, topMargin, rectWidth, rectHeight);
			// Callers must set leftMargin and topMargin first; rectWidth and rectHeight come from
			// the Paint handler.
			g.DrawRectangle(whitePen, rect);

			// These are used in all the cases below
			var boxXCenter = leftMargin + (rectWidth / 2);
			var chosenSubjectLeft = boxXCenter - (chosenSubjectWidth / 2);
			var arrowLeft = boxXCenter - (arrowWidth / 2);

			switch (frameType)
			{
				case FrameType.Regular:
					// Draw the red line at the horizon
					redLinePos = (int)Math.Round(topMargin + (rectHeight * 2 / 3f));
					// Horizon two thirds down the box: with rectHeight 130 and topMargin 20, 20 +
					// 86.67 rounds to 107. The ends are inset by kHalfLineWidth so they sit inside
					// the white border.
					g.DrawLine(redPen, leftMargin + kHalfLineWidth, redLinePos, leftMargin + rectWidth - kHalfLineWidth, redLinePos);
					g.DrawString(kHorizon, smallFont, whiteBrush, new Point(leftMargin + 5, redLinePos + 8));

					// X marks the spot
					g.DrawString("X", smallFont, blueBrush, new PointF(boxXCenter - (xSize.Width / 2), redLinePos - (xSize.Height / 2)));
					// Normal arrow pointing down
					g.DrawString(kSubjectDownArrow, symbolFont, blueBrush, new Point(arrowLeft, redLinePos - arrowHeight - 8));
					// Chosen subject box
					var chosenSubjectRect = new Rectangle(chosenSubjectLeft, redLinePos - arrowHeight - chosenSubjectHeight - 6,
						chosenSubjectWidth, chosenSubjectHeight);
					g.DrawString(kChosenSubject, smallFont, blueBrush, chosenSubjectRect, alignCenter);
					break;

				case FrameType.TiltedDown:
					// Draw the red line at the horizon
					redLinePos = topMargin + kHalfLineWidth;
					g.DrawLine(redPen, leftMargin + kHalfLineWidth, redLinePos, leftMargin + rectWidth - kHalfLineWidth, redLinePos);
					g.DrawString(kHorizon, smallFont, whiteBrush, new Point(leftMargin + 5, redLinePos + 8));

					// X marks the spot
					g.DrawString("X", smallFont, blueBrush, new PointF(boxXCenter - (xSize.Width / 2), redLinePos - (xSize.Height / 2) + 2));
					// Arrow pointing up and chosen subject box
					g.DrawString(kSubjectUpArrow, symbolFont, blueBrush, new Point(arrowLeft, redLinePos + 8));
					var chosenSubjectRect2 = new Rectangle(chosenSubjectLeft, redLinePos + arrowHeight + 8, chosenSubjectWidth, chosenSubjectHeight);
					g.DrawString(kChosenSubject, smallFont, blueBrush, chosenSubjectRect2, alignCenter);
					break;

				case FrameType.TiltedUp:
					// Draw the red line at the horizon
					redLinePos = topMargin + rectHeight - kHalfLineWidth;
					g.DrawLine(redPen, leftMargin + kHalfLineWidth, redLinePos, leftMargin + rectWidth - kHalfLineWidth, redLinePos);
					g.DrawString(kHorizon, smallFont, whiteBrush, new Point(leftMargin + 5, redLinePos - smallHeight - 8));

					// X marks the spot
					g.DrawString("X", smallFont, blueBrush, new PointF(boxXCenter - (xSize.Width / 2), redLinePos - (xSize.Height / 2) - 3));
					// Normal arrow pointing down
					g.DrawString(kSubjectDownArrow, symbolFont, blueBrush, new Point(arrowLeft, redLinePos - arrowHeight - 8));
					// Chosen subject box
					var chosenSubjectRect3 = new Rectangle(chosenSubjectLeft, redLinePos - arrowHeight - chosenSubjectHeight - 6,
						chosenSubjectWidth, chosenSubjectHeight);
					g.DrawString(kChosenSubject, smallFont, blueBrush, chosenSubjectRect3, alignCenter);
					break;
			}

			// Buildings and mountains
			var cloudHouseLeft = leftMargin + rectWidth - 60;

			// Scenery at the top
			if (frameType != FrameType.TiltedDown)
			{
				// Each image is loaded from the Resources folder on first use and then cached in
				// its field for later paints.
				if (cloudImage == null)
				{
					cloudImage = Image.FromFile(System.IO.Path.Combine("Resources", "W682-weather-partly-cloudy.png"));
				}

				g.DrawImage(cloudImage, new Point(cloudHouseLeft, topMargin + 20));
			}

			// Scenery at the bottom
			if (frameType != FrameType.TiltedUp)
			{
				if (houseImage == null)
				{
					houseImage = Image.FromFile(System.IO.Path.Combine("Resources", "W502-house.png"));
				}

				// Bottom scenery sits on redLinePos, so it follows whichever horizon the switch
				// above chose.
				g.DrawImage(houseImage, new Point(cloudHouseLeft - 50, redLinePos + 16));

				if (mountainImage == null)
				{
					mountainImage = Image.FromFile(System.IO.Path.Combine("Resources", "385-mountain.png"));
				}

				g.DrawImage(mountainImage, new Point(cloudHouseLeft, redLinePos - 4));
			}
		}

		// Displays the "Normal frame," etc. on the right of the box
		private void DrawSideText(Graphics g, FrameType frameType)
		{
			// With defaults, textLeft = 20 + 233 + 10 = 263 and width = 413 - 263 - 10 = 140.
			var textLeft = leftMargin + rectWidth + 10;
			var textHeight = topMargin + rectHeight - 20;
			var textWidth = halfWidth - textLeft - 10;

			switch (frameType)
			{
				case FrameType.Regular:
					var regularRect = new Rectangle(textLeft, textHeight, textWidth, 20);
					g.DrawString(kNormalFrame, largeFont, whiteBrush, regularRect);
					break;

				case FrameType.TiltedDown:
					// The tilted labels get a 40-pixel-high rectangle starting 20 pixels higher,
					// which leaves room for two lines of wrapped text.
					var tiltedDownRect = new Rectangle(textLeft, textHeight - 20, textWidth, 40);
					g.DrawString(kFrameTiltedDown, largeFont, whiteBrush, tiltedDownRect);
					break;

				case FrameType.TiltedUp:
					var tiltedUpRect = new Rectangle(textLeft, textHeight - 20, textWidth, 40);
					g.DrawString(kFrameTiltedUp, largeFont, whiteBrush, tiltedUpRect);
					break;
			}
		}

		void PanSetupPanelPaint(object sender, PaintEventArgs e)
		{
			var g = e.Graphics;
			// Clears only the clip area, which is the region being repainted.
			g.FillRectangle(Brushes.Black, e.ClipRectangle);

			// smallHeight is zero until the first measurement, so the fonts are measured once,
			// with the first Graphics.
			if (smallHeight == 0)
			{
				InitializeFontDimensions(g);
			}

			// Recomputed on every paint so the diagram follows resizing. At 826 by 340, rectWidth
			// is 233 and rectHeight is 170 - 40 = 130.
			halfWidth = Width / 2;
			viewHeight = Height;
			halfHeight = Height / 2;
			rectWidth = halfWidth - kTotalMargin;
			rectHeight = halfHeight - (kVertMargin * 2);

			DrawInstructions(g);

			// First step, display the warning symbol
			if (currentStep == 0)
			{
				if (warningImage == null)
				{
					warningImage = new Bitmap(Properties.Resources.Warning);
				}

				var warningPoint = new Point(((halfWidth - warningImage.Size.Width) / 2), (Height - warningImage.Size.Height) / 2);
				g.DrawImage(warningImage, warningPoint);
			}
			else if (currentStep == 1)
			{
				// Second step, display the normal FOV and the camera tilted down
				leftMargin = kLeftMargin;
				topMargin = kVertMargin;
				DrawBox(g, FrameType.Regular);
				DrawSideText(g, FrameType.Regular);

				// The second box goes in the lower half of the left column.
				topMargin = halfHeight + kVertMargin;
				DrawBox(g, FrameType.TiltedDown);
				DrawSideText(g, FrameType.TiltedDown);
			}
			else if (currentStep == 2)
			{
				// Third step, display the normal FOV and camera tilted up
				leftMargin = kLeftMargin;
				topMargin = kVertMargin;
				DrawBox(g, FrameType.Regular);
				DrawSideText(g, FrameType.Regular);

				topMargin = halfHeight + kVertMargin;
				DrawBox(g, FrameType.TiltedUp);
				DrawSideText(g, FrameType.TiltedUp);
			}
			else if (currentStep == 3 || currentStep == 4)
			{
				// Fourth step (top left position), and fifth step (bottom right position)
				// No need for all the calculations above, because there's only one box, and we want it centered
				leftMargin = (halfWidth - rectWidth) / 2;
				// At 826 by 340 this centres the single box at (90, 105) within the left half.
				topMargin = (Height - rectHeight) / 2;
				DrawBox(g, FrameType.Regular);

				int topLeft;
				int topRight;

				if (currentStep == 3)
				{
					topLeft = leftMargin + kHalfLineWidth;
					topRight = topMargin + kHalfLineWidth;
				}
				else
				{
					// Step 4 puts the blue box in the bottom-right corner: 90 + 233 - 50 - 2 = 271
					// across and 105 + 130 - 33 - 2 = 200 down. Step 3 puts it just inside the
					// top-left corner.
					topLeft = leftMargin + rectWidth - kBlueWidth - kHalfLineWidth;
					topRight = topMargin + rectHeight - kBlueHeight - kHalfLineWidth;
				}

				var blueBoxRect = new Rectangle(topLeft, topRight, kBlueWidth, kBlueHeight);
				g.DrawRectangle(bluePen, blueBoxRect);
			}
			else if (currentStep == 5)
			{
				// Sixth step, display done graphic
				if (doneImage == null)
				{
					doneImage = new Bitmap(Properties.Resources.Done);
				}

				// The done image is scaled into a 256-pixel square centred in the left half.
				var doneRect = new Rectangle((halfWidth - 256) / 2, (Height - 256) / 2, 256, 256);
				g.DrawImage(doneImage, doneRect);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Places the three buttons at the bottom right, anchored there so they follow resizing,
		/// and hooks up their click handlers and the Paint handler. The tab order runs Previous,
		/// Cancel, Next, while the left-to-right order on screen is Cancel, Previous, Next.
		/// </summary>
		private void InitializeComponent()
		{
			btnNext = new SimpleButton();
			btnCancel = new SimpleButton();
			btnPrevious = new SimpleButton();
			SuspendLayout();

			// btnNext
			btnNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnNext.Location = new Point(736, 302);
			btnNext.Name = "btnNext";
			btnNext.Size = new Size(75, 23);
			btnNext.TabIndex = 9;
			btnNext.Text = "Next";
			btnNext.Click += btnNextClick;

			// btnCancel
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.Location = new Point(574, 302);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 8;
			btnCancel.Text = "Cancel";
			btnCancel.Click += btnCancelClick;

			// btnPrevious
			btnPrevious.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnPrevious.Location = new Point(655, 302);
			btnPrevious.Name = "btnPrevious";
			btnPrevious.Size = new Size(75, 23);
			btnPrevious.TabIndex = 7;
			btnPrevious.Text = "Previous";
			btnPrevious.Click += btnPreviousClick;

			// PanSetupPanel
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(btnNext);
			Controls.Add(btnCancel);
			Controls.Add(btnPrevious);
			Name = "PanSetupPanel";
			Size = new Size(826, 340);
			Paint += PanSetupPanelPaint;
			ResumeLayout(false);
		}
	}
}
