namespace daldaDex
{
	partial class EventSequencePausedForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblMessage = new DevExpress.XtraEditors.LabelControl();
			this.btnContinue = new DevExpress.XtraEditors.SimpleButton();
			this.btnStop = new DevExpress.XtraEditors.SimpleButton();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.lblMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblMessage.Location = new System.Drawing.Point(12, 20);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(310, 13);
			this.lblMessage.TabIndex = 0;
			this.lblMessage.Text = "The sequence is paused. Continue the sequence?";
			// 
			// btnContinue
			// 
			this.btnContinue.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btnContinue.Location = new System.Drawing.Point(86, 52);
			this.btnContinue.Name = "btnContinue";
			this.btnContinue.Size = new System.Drawing.Size(75, 23);
			this.btnContinue.TabIndex = 1;
			this.btnContinue.Text = "Continue";
			// 
			// btnStop
			// 
			this.btnStop.DialogResult = System.Windows.Forms.DialogResult.No;
			this.btnStop.Location = new System.Drawing.Point(172, 52);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(75, 23);
			this.btnStop.TabIndex = 2;
			this.btnStop.Text = "Stop";
			// 
			// EventSequencePausedForm
			// 
			this.AcceptButton = this.btnContinue;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnStop;
			this.ClientSize = new System.Drawing.Size(334, 90);
			this.Controls.Add(this.btnStop);
			this.Controls.Add(this.btnContinue);
			this.Controls.Add(this.lblMessage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EventSequencePausedForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Sequence Paused";
			this.TopMost = true;
			this.ResumeLayout(false);
		}

		private DevExpress.XtraEditors.LabelControl lblMessage;
		private DevExpress.XtraEditors.SimpleButton btnContinue;
		private DevExpress.XtraEditors.SimpleButton btnStop;
	}
}
