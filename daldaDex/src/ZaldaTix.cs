/*
 * Provides the program's message dialogs: a fixed-border DevExpress form that fits itself around
 * an HTML-enabled label, and static helpers that show information, error and confirmation boxes.
 * The form measures its window border in OnLoad and uses it in OnShown to size the window to the
 * label and to place the OK and Cancel buttons below it. The static helpers do not create this
 * form; each goes through the private Show, which passes the text through Brain.DeviceString
 * before calling XtraMessageBox.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;


namespace daldaDex
{
    public class ZaldaTix : XtraForm
    {
        private const int space = 12;
        /// <summary>
        /// Difference between outer and client size (border and title bar), recorded in OnLoad for
        /// use in OnShown.
        /// </summary>
        private int clientHeight;
        private int clientWidth;
        private System.ComponentModel.IContainer components;
        public DevExpress.XtraEditors.SimpleButton btnOK;
        public DevExpress.XtraEditors.SimpleButton btnCancel;
        protected DevExpress.XtraEditors.LabelControl labelControl;

        /// <summary>
        /// Skips the style update and message setup, leaving InitializeWithMessage to the caller.
        /// </summary>
        protected ZaldaTix()
            : base()
        {
            this.InitializeComponent();
        }

        public ZaldaTix(string msg)
            : base()
        {
            this.InitializeComponent();
            DevExpressHelper.UpdateStyleSettings(this);
            
            InitializeWithMessage(msg);
        }
        
        protected void InitializeWithMessage(string msg)
        {
            this.Text = "Velbelio daldaDex";
            this.labelControl.Text = msg;
            this.labelControl.AllowHtmlString = true;

            this.btnCancel.Visible = false;
            this.labelControl.Left = space;
            this.labelControl.Top = space;
            // Caps the label at 600 by 200 pixels when OnShown assigns its best size.
            this.labelControl.MaximumSize = new Size(600, 200);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.clientHeight = this.Height - this.ClientSize.Height;
            this.clientWidth = this.Width - this.ClientSize.Width;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            this.labelControl.Size = this.labelControl.CalcBestSize();
            // Four spacings: one above the label, two between the label and the buttons, one
            // below. With a 300 by 40 label, a 23-high OK button and a border height of 39, the
            // height is 39 + 40 + 48 + 23 = 150 and the client width is 324.
            this.Height = this.clientHeight + this.labelControl.Height + space + space + space + space + this.btnOK.Height;
            this.Width = this.clientWidth + this.labelControl.Width + (space*2);

            this.btnOK.Top = this.labelControl.Top + this.labelControl.Height + (space*2);
            this.btnCancel.Top = this.labelControl.Top + this.labelControl.Height + (space*2);

            // With a client width of 324, a lone OK button goes to 162 - 37 = 125; with both
            // buttons, OK goes to 83 and Cancel to 158.
            if (this.btnCancel.Visible == false)
                this.btnOK.Left = ((this.ClientSize.Width/2) - (this.btnOK.Width/2));
            else
            {
                this.btnOK.Left = ((this.ClientSize.Width/2) - this.btnOK.Width) - 4;
                this.btnCancel.Left = (this.ClientSize.Width/2) - 4;
            }

            CenterToParent();
        }

        static private DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            text = Brain.DeviceString(text);
            // These XtraMessageBox settings are static, so they stay in effect for boxes shown
            // afterwards.
            XtraMessageBox.AllowHtmlText = true;
            XtraMessageBox.AllowCustomLookAndFeel = true;
            return XtraMessageBox.Show(text, caption, buttons, icon);
        }

        public static void DisplayMessage(string message)
        {
            Show(message, "Velbelio daldaDex", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void DisplayError(string message)
        {
            Show(message, "Velbelio daldaDex", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static bool DisplayConfirm(string message)
        {
            return (Show(message, "Velbelio daldaDex", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
        }

        public static bool DisplayConfirmWarn(string message)
        {
            return (Show(message, "Velbelio daldaDex", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes);
        }

        public static bool DisplayConfirm(string title, string message)
        {
            return (Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
        }

        public static bool DisplayConfirmCancel(string message)
        {
            // Returns true only for OK; any other result gives false.
            return (Show(message, "Velbelio daldaDex", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK);
        }

        public static void DisplayLiteModeMessage(string featureName)
        {
            DisplayMessage(string.Format(daldaDex.Resources.Strings.kPremiumFeature, featureName));
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(299, 103);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(380, 103);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            // 
            // labelControl
            // 
            this.labelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl.Location = new System.Drawing.Point(12, 47);
            this.labelControl.Name = "labelControl";
            this.labelControl.Size = new System.Drawing.Size(733, 13);
            this.labelControl.TabIndex = 2;
            this.labelControl.Text = "labelControl";
            // 
            // ZaldaTix
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(743, 151);
            this.Controls.Add(this.labelControl);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZaldaTix";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Velbelio daldaDex";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
    }
}
