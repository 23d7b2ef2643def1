/*
 * Shows short messages to the user in two ways. ZaldaTix is a small fixed dialog that sizes itself
 * to its message. The constructor builds the controls, applies the shared style and fills the
 * label. OnLoad then records the window's frame size, and OnShown uses it to fit the window around
 * the label and buttons. The static Display helpers skip the form and route text through
 * Brain.DeviceString into a DevExpress XtraMessageBox, turning the clicked button into a bool
 * where they ask a question.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using daldaDex.Resources;

namespace daldaDex.Shared
{
    public class ZaldaTix : DevExpress.XtraEditors.XtraForm
    {
        private const int space = 12;
        private int clientHeight;
        private int clientWidth;
        private System.ComponentModel.IContainer components = null;
		public DevExpress.XtraEditors.SimpleButton btnOK;
		public DevExpress.XtraEditors.SimpleButton btnCancel;
		protected DevExpress.XtraEditors.LabelControl labelControl;

		/// <summary>
		/// Does not call InitializeWithMessage, so a subclass using this constructor must set the
		/// label text, position and Cancel visibility itself.
		/// </summary>
		protected ZaldaTix()
		{
		    InitializeComponent();
            DevExpressHelper.UpdateStyleSettings(this);
        }
		public ZaldaTix(string msg)
		{
			InitializeComponent();
            DevExpressHelper.UpdateStyleSettings(this);
            InitializeWithMessage(msg);
		}
		protected void InitializeWithMessage(string msg)
		{
			Text = AppGlobal.ProgramName;
			labelControl.Text = msg;
			labelControl.AllowHtmlString = true;
			// Hiding Cancel makes OnShown centre OK alone.
			btnCancel.Visible = false;
			labelControl.Left = space;
			labelControl.Top = space;
			// Caps the label at 600 by 200, so CalcBestSize in OnShown wraps long text rather than
			// widening the window without limit.
			labelControl.MaximumSize = new System.Drawing.Size(600, 200);
		}
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Frame thickness, meaning border plus title bar. OnShown adds it back so the label's
			// size can be turned into the outer Height and Width.
			clientHeight = Height - ClientSize.Height;
			clientWidth = Width - ClientSize.Width;
		}
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			labelControl.Size = labelControl.CalcBestSize();
			// 48 is the 12 px label margin, the 24 px gap above the button and 12 px below it.
			// Example: with a 39 px frame, a 40 px label and a 23 px button, Height = 39+40+48+23
			// = 150, and OK spans client rows 76 to 99, leaving 12 px.
			Height = clientHeight + labelControl.Height + 48 + btnOK.Height;
			Width = clientWidth + labelControl.Width + 2 * space;
			btnOK.Top = labelControl.Top + labelControl.Height + 2 * space;
			btnCancel.Top = labelControl.Top + labelControl.Height + 2 * space;
			if (!btnCancel.Visible)
				btnOK.Left = ClientSize.Width / 2 - btnOK.Width / 2;
			else
			{
				// With two buttons, OK ends and Cancel begins 4 px left of the client centre, so
				// the pair sits side by side around the middle.
				btnOK.Left = ClientSize.Width / 2 - btnOK.Width - 4;
				btnCancel.Left = ClientSize.Width / 2 - 4;
			}
			// Runs after resizing so the centring uses the final window size.
			CenterToParent();
		}
		private static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			text = Brain.DeviceString(text);
			// These are static settings, so they also apply to every later XtraMessageBox shown in
			// the process.
			XtraMessageBox.AllowHtmlText = true;
			XtraMessageBox.AllowCustomLookAndFeel = true;
			return XtraMessageBox.Show(text, caption, buttons, icon);
		}
		private static DialogResult Show(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return Show(text, AppGlobal.ProgramName, buttons, icon);
		}
		public static void DisplayMessage(string message)
		{
			Show(message, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		public static void DisplayError(string message)
		{
			Show(message, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		public static bool DisplayConfirm(string message)
		{
			return Show(message, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
		}
        public static bool DisplayConfirmWarn(string message)
        {
            return Show(message, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
        }
        public static bool DisplayConfirmCancel(string message)
        {
            // Returns true only for OK; Cancel or closing the box gives false.
            return Show(message, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
        }
        public static void DisplayLiteModeMessage(string featureName)
        {
            DisplayMessage(string.Format(Strings.kPremiumFeature, featureName));
        }
        protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so it stays null and only the base
			// disposal runs.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			labelControl = new DevExpress.XtraEditors.LabelControl();
			base.SuspendLayout();
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(299, 103);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(380, 103);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			labelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			labelControl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			labelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			labelControl.Location = new System.Drawing.Point(space, 47);
			labelControl.Name = "labelControl";
			labelControl.Size = new System.Drawing.Size(733, 13);
			labelControl.TabIndex = 2;
			labelControl.Text = "labelControl";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(743, 151);
			base.Controls.Add(labelControl);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnOK);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "ZaldaTix";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Velbelio daldaDex";
			base.TopMost = true;
			base.ResumeLayout(false);
		}
		#endregion
	}

    /// <summary>
    /// A message-box form that applies the shared DevExpress style when it is constructed.
    /// </summary>
    internal class ZaldaTixForm : XtraMessageBoxForm
    {
        public ZaldaTixForm()
        {
            DevExpressHelper.UpdateStyleSettings(this);
        }
    }
}
