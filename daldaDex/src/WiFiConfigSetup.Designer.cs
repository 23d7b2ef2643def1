namespace daldaDex
{
    partial class WiFiConfigSetup
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraEditors.TextEdit teSSID;
        private DevExpress.XtraEditors.SpinEdit seChannel;
        private DevExpress.XtraEditors.CheckEdit ceClientMode;
        private DevExpress.XtraEditors.TextEdit tePassword;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem lciSSID;
        private DevExpress.XtraLayout.LayoutControlItem lciChannel;
        private DevExpress.XtraLayout.LayoutControlItem lciClientMode;
        private DevExpress.XtraLayout.LayoutControlItem lciPassword;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.teSSID = new DevExpress.XtraEditors.TextEdit();
            this.seChannel = new DevExpress.XtraEditors.SpinEdit();
            this.ceClientMode = new DevExpress.XtraEditors.CheckEdit();
            this.tePassword = new DevExpress.XtraEditors.TextEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciSSID = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciChannel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciClientMode = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPassword = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teSSID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seChannel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceClientMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSSID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClientMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.teSSID);
            this.layoutControl.Controls.Add(this.seChannel);
            this.layoutControl.Controls.Add(this.ceClientMode);
            this.layoutControl.Controls.Add(this.tePassword);
            this.layoutControl.Controls.Add(this.btnOK);
            this.layoutControl.Controls.Add(this.btnCancel);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(320, 141);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // teSSID
            // 
            this.teSSID.Location = new System.Drawing.Point(125, 12);
            this.teSSID.Name = "teSSID";
            this.teSSID.Size = new System.Drawing.Size(183, 20);
            this.teSSID.StyleController = this.layoutControl;
            this.teSSID.TabIndex = 1;
            // 
            // seChannel
            // 
            this.seChannel.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seChannel.Location = new System.Drawing.Point(125, 36);
            this.seChannel.Name = "seChannel";
            this.seChannel.Properties.IsFloatValue = false;
            this.seChannel.Properties.Mask.EditMask = "N00";
            this.seChannel.Properties.MaxValue = new decimal(new int[] {
            11,
            0,
            0,
            0});
            this.seChannel.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seChannel.Size = new System.Drawing.Size(183, 20);
            this.seChannel.StyleController = this.layoutControl;
            this.seChannel.TabIndex = 2;
            // 
            // ceClientMode
            // 
            this.ceClientMode.Location = new System.Drawing.Point(12, 60);
            this.ceClientMode.Name = "ceClientMode";
            this.ceClientMode.Properties.Caption = "Client Mode (join an existing network)";
            this.ceClientMode.Size = new System.Drawing.Size(296, 19);
            this.ceClientMode.StyleController = this.layoutControl;
            this.ceClientMode.TabIndex = 3;
            // 
            // tePassword
            // 
            this.tePassword.Location = new System.Drawing.Point(125, 83);
            this.tePassword.Name = "tePassword";
            this.tePassword.Properties.MaxLength = 63;
            this.tePassword.Size = new System.Drawing.Size(183, 20);
            this.tePassword.StyleController = this.layoutControl;
            this.tePassword.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(152, 107);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(76, 22);
            this.btnOK.StyleController = this.layoutControl;
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOKClick);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(232, 107);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 22);
            this.btnCancel.StyleController = this.layoutControl;
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciSSID,
            this.lciChannel,
            this.lciClientMode,
            this.lciPassword,
            this.emptySpaceItem1,
            this.layoutControlItem5,
            this.layoutControlItem6});
            this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup.Name = "Root";
            this.layoutControlGroup.Size = new System.Drawing.Size(320, 141);
            this.layoutControlGroup.TextVisible = false;
            // 
            // lciSSID
            // 
            this.lciSSID.Control = this.teSSID;
            this.lciSSID.Location = new System.Drawing.Point(0, 0);
            this.lciSSID.Name = "lciSSID";
            this.lciSSID.Size = new System.Drawing.Size(300, 24);
            this.lciSSID.Text = "Network (SSID)";
            this.lciSSID.TextSize = new System.Drawing.Size(110, 13);
            // 
            // lciChannel
            // 
            this.lciChannel.Control = this.seChannel;
            this.lciChannel.Location = new System.Drawing.Point(0, 24);
            this.lciChannel.Name = "lciChannel";
            this.lciChannel.Size = new System.Drawing.Size(300, 24);
            this.lciChannel.Text = "Channel";
            this.lciChannel.TextSize = new System.Drawing.Size(110, 13);
            // 
            // lciClientMode
            // 
            this.lciClientMode.Control = this.ceClientMode;
            this.lciClientMode.Location = new System.Drawing.Point(0, 48);
            this.lciClientMode.Name = "lciClientMode";
            this.lciClientMode.Size = new System.Drawing.Size(300, 23);
            this.lciClientMode.TextSize = new System.Drawing.Size(0, 0);
            this.lciClientMode.TextVisible = false;
            // 
            // lciPassword
            // 
            this.lciPassword.Control = this.tePassword;
            this.lciPassword.Location = new System.Drawing.Point(0, 71);
            this.lciPassword.Name = "lciPassword";
            this.lciPassword.Size = new System.Drawing.Size(300, 24);
            this.lciPassword.Text = "Password";
            this.lciPassword.TextSize = new System.Drawing.Size(110, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 95);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(140, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.btnOK;
            this.layoutControlItem5.Location = new System.Drawing.Point(140, 95);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(80, 26);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.btnCancel;
            this.layoutControlItem6.Location = new System.Drawing.Point(220, 95);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(80, 26);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // WiFiConfigSetup
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(320, 141);
            this.Controls.Add(this.layoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WiFiConfigSetup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wi-Fi Settings";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teSSID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seChannel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceClientMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSSID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChannel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClientMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
