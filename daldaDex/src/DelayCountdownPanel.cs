/*
 * A countdown overlay that starts hidden: Show adds it to a form and centres it there, UpdateTime
 * rewrites the large time label, and Hide hides it and detaches it again. Callers wire the public
 * stop button themselves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using daldaDex.Shared;

// ReSharper disable GrammarMistakeInStringLiteral

namespace daldaDex
{
	public class DelayCountdownPanel : XtraUserControl
	{
		private System.ComponentModel.IContainer components = null;
		public SimpleButton btnStop;
		private LabelControl lblTime;

		public DelayCountdownPanel()
		{
			InitializeComponent();
			DevExpressHelper.UpdateStyleSettings(this);
			btnStop.ForeColor = KCColors.RedColor;
			Visible = false;
		}

		/// <summary>
		/// The position uses the form's outer size. For example, an 800x600 form and a 358x120
		/// panel give the location (221, 240).
		/// </summary>
		public void Show(XtraForm form)
		{
			form.Controls.Add(this);
			Location = new Point((form.Width - Width)/2, (form.Height - Height)/2);
			BringToFront();
			Visible = true;
		}

		public void Hide()
		{
			Visible = false;
			// If the panel was never added to a form, ParentForm is null and nothing is removed.
			ParentForm?.Controls.Remove(this);
		}

		public void UpdateTime(TimeSpan timeSpan)
		{
			lblTime.Text = Global.TimeIntervalString(timeSpan);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.btnStop = new DevExpress.XtraEditors.SimpleButton();
			this.lblTime = new DevExpress.XtraEditors.LabelControl();
			this.SuspendLayout();
			// 
			// btnStop
			// 
			this.btnStop.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			this.btnStop.Appearance.ForeColor = System.Drawing.Color.Red;
			this.btnStop.Appearance.Options.UseFont = true;
			this.btnStop.Appearance.Options.UseForeColor = true;
			this.btnStop.Location = new System.Drawing.Point(147, 73);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(64, 36);
			this.btnStop.TabIndex = 3;
			this.btnStop.Text = "STOP";
			// 
			// lblTime
			// 
			this.lblTime.Appearance.Font = new System.Drawing.Font("Tahoma", 36F);
			this.lblTime.Location = new System.Drawing.Point(51, 4);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new System.Drawing.Size(257, 58);
			this.lblTime.TabIndex = 2;
			this.lblTime.Text = "00:00:00.00";
			// 
			// DelayCountdownPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnStop);
			this.Controls.Add(this.lblTime);
			this.Name = "DelayCountdownPanel";
			this.Size = new System.Drawing.Size(358, 120);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
