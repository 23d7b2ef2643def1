namespace daldaDex
{
    partial class MotorAdvConfiguration
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.ListBoxControl listBoxControl;
        private DevExpress.XtraEditors.SimpleButton btnMoveDown;
        private DevExpress.XtraEditors.SimpleButton btnMoveUp;
        private DevExpress.XtraEditors.SimpleButton btnRemove;
        private DevExpress.XtraEditors.TextEdit teOldAddress;
        private DevExpress.XtraEditors.SimpleButton btnChangeAddress;
        private DevExpress.XtraEditors.SimpleButton btnCloseCD;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.ComboBoxEdit ceProfileType;
        private DevExpress.XtraEditors.SimpleButton btnUpdateProfile;
        private DevExpress.XtraEditors.LabelControl lblMessage1;
        private DevExpress.XtraEditors.SimpleButton btnDefault;
        private DevExpress.XtraEditors.SimpleButton btnAllDefault;
        private DevExpress.XtraEditors.SimpleButton btnUpdateOldProfile;

        private DevExpress.XtraLayout.LayoutControl LayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup lcgRight;
        private DevExpress.XtraLayout.LayoutControlGroup lcgChangeMotorAddress;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlGroup lcgUpdateMotorProfile;
        private DevExpress.XtraLayout.LayoutControlItem lciProfileType;
        private DevExpress.XtraLayout.LayoutControlItem lciUpdateOldProfile;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem lciMessage1;
        private DevExpress.XtraLayout.LayoutControlGroup lcgLeft;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SpinEdit seNewAddress;
        private DevExpress.XtraLayout.LayoutControlItem lciNewAddress;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.LabelControl lblMessage2;
        private DevExpress.XtraLayout.LayoutControlItem lciMessage2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem esiClose;
        private DevExpress.XtraLayout.EmptySpaceItem esiLeft;
        private DevExpress.XtraLayout.EmptySpaceItem esiHelpSpace;
        private DevExpress.XtraLayout.LayoutControlItem lciHelp;
        private DevExpress.XtraLayout.LayoutControlItem lciClose;
        private DevExpress.XtraLayout.EmptySpaceItem esiCloseSpace;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
            this.LayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.lblMessage2 = new DevExpress.XtraEditors.LabelControl();
            this.seNewAddress = new DevExpress.XtraEditors.SpinEdit();
            this.btnCloseCD = new DevExpress.XtraEditors.SimpleButton();
            this.teOldAddress = new DevExpress.XtraEditors.TextEdit();
            this.btnChangeAddress = new DevExpress.XtraEditors.SimpleButton();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.ceProfileType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnUpdateOldProfile = new DevExpress.XtraEditors.SimpleButton();
            this.btnUpdateProfile = new DevExpress.XtraEditors.SimpleButton();
            this.lblMessage1 = new DevExpress.XtraEditors.LabelControl();
            this.btnAllDefault = new DevExpress.XtraEditors.SimpleButton();
            this.btnDefault = new DevExpress.XtraEditors.SimpleButton();
            this.btnMoveDown = new DevExpress.XtraEditors.SimpleButton();
            this.btnMoveUp = new DevExpress.XtraEditors.SimpleButton();
            this.listBoxControl = new DevExpress.XtraEditors.ListBoxControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgRight = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgChangeMotorAddress = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciNewAddress = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgUpdateMotorProfile = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciProfileType = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciUpdateOldProfile = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMessage1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMessage2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcgLeft = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciHelp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciClose = new DevExpress.XtraLayout.LayoutControlItem();
            this.esiCloseSpace = new DevExpress.XtraLayout.EmptySpaceItem();
            this.esiHelpSpace = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.esiClose = new DevExpress.XtraLayout.EmptySpaceItem();
            this.esiLeft = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControl)).BeginInit();
            this.LayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seNewAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teOldAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceProfileType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgChangeMotorAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNewAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgUpdateMotorProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProfileType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdateOldProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMessage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMessage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.esiCloseSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.esiHelpSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.esiClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.esiLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(185, 64);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(119, 22);
            this.btnRemove.StyleController = this.LayoutControl;
            this.btnRemove.TabIndex = 5;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemoveClick);
            // 
            // LayoutControl
            // 
            this.LayoutControl.Controls.Add(this.lblMessage2);
            this.LayoutControl.Controls.Add(this.seNewAddress);
            this.LayoutControl.Controls.Add(this.btnCloseCD);
            this.LayoutControl.Controls.Add(this.teOldAddress);
            this.LayoutControl.Controls.Add(this.btnChangeAddress);
            this.LayoutControl.Controls.Add(this.btnHelp);
            this.LayoutControl.Controls.Add(this.ceProfileType);
            this.LayoutControl.Controls.Add(this.btnUpdateOldProfile);
            this.LayoutControl.Controls.Add(this.btnUpdateProfile);
            this.LayoutControl.Controls.Add(this.lblMessage1);
            this.LayoutControl.Controls.Add(this.btnRemove);
            this.LayoutControl.Controls.Add(this.btnAllDefault);
            this.LayoutControl.Controls.Add(this.btnDefault);
            this.LayoutControl.Controls.Add(this.btnMoveDown);
            this.LayoutControl.Controls.Add(this.btnMoveUp);
            this.LayoutControl.Controls.Add(this.listBoxControl);
            this.LayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LayoutControl.Location = new System.Drawing.Point(0, 0);
            this.LayoutControl.Name = "LayoutControl";
            this.LayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1114, 145, 450, 400);
            this.LayoutControl.Root = this.layoutControlGroup1;
            this.LayoutControl.Size = new System.Drawing.Size(574, 324);
            this.LayoutControl.TabIndex = 2;
            // 
            // lblMessage2
            // 
            this.lblMessage2.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblMessage2.Appearance.Options.UseForeColor = true;
            this.lblMessage2.Appearance.Options.UseTextOptions = true;
            this.lblMessage2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblMessage2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblMessage2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMessage2.Location = new System.Drawing.Point(318, 237);
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.Size = new System.Drawing.Size(244, 13);
            this.lblMessage2.StyleController = this.LayoutControl;
            this.lblMessage2.TabIndex = 7;
            this.lblMessage2.Text = "Please wait...";
            // 
            // seNewAddress
            // 
            this.seNewAddress.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seNewAddress.Location = new System.Drawing.Point(429, 66);
            this.seNewAddress.Name = "seNewAddress";
            this.seNewAddress.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seNewAddress.Properties.IsFloatValue = false;
            this.seNewAddress.Properties.Mask.EditMask = "N00";
            this.seNewAddress.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.seNewAddress.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seNewAddress.Size = new System.Drawing.Size(121, 20);
            this.seNewAddress.StyleController = this.LayoutControl;
            this.seNewAddress.TabIndex = 6;
            // 
            // btnCloseCD
            // 
            this.btnCloseCD.Location = new System.Drawing.Point(151, 279);
            this.btnCloseCD.Name = "btnCloseCD";
            this.btnCloseCD.Size = new System.Drawing.Size(116, 22);
            this.btnCloseCD.StyleController = this.LayoutControl;
            this.btnCloseCD.TabIndex = 4;
            this.btnCloseCD.Text = "Close";
            this.btnCloseCD.Click += new System.EventHandler(this.btnCloseClick);
            // 
            // teOldAddress
            // 
            this.teOldAddress.Location = new System.Drawing.Point(429, 42);
            this.teOldAddress.Name = "teOldAddress";
            this.teOldAddress.Properties.Appearance.Options.UseTextOptions = true;
            this.teOldAddress.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.teOldAddress.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.teOldAddress.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.teOldAddress.Properties.ReadOnly = true;
            this.teOldAddress.Size = new System.Drawing.Size(121, 20);
            this.teOldAddress.StyleController = this.LayoutControl;
            this.teOldAddress.TabIndex = 1;
            // 
            // btnChangeAddress
            // 
            this.btnChangeAddress.Location = new System.Drawing.Point(330, 90);
            this.btnChangeAddress.Name = "btnChangeAddress";
            this.btnChangeAddress.Size = new System.Drawing.Size(220, 22);
            this.btnChangeAddress.StyleController = this.LayoutControl;
            this.btnChangeAddress.TabIndex = 2;
            this.btnChangeAddress.Text = "Change Address";
            this.btnChangeAddress.Click += new System.EventHandler(this.btnChangeAddressClick);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(271, 279);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(116, 22);
            this.btnHelp.StyleController = this.LayoutControl;
            this.btnHelp.TabIndex = 5;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelpClick);
            // 
            // ceProfileType
            // 
            this.ceProfileType.EditValue = "Slider";
            this.ceProfileType.Location = new System.Drawing.Point(429, 158);
            this.ceProfileType.Name = "ceProfileType";
            this.ceProfileType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ceProfileType.Properties.Items.AddRange(new object[] {
            "Slider",
            "F.I.Z."});
            this.ceProfileType.Size = new System.Drawing.Size(121, 20);
            this.ceProfileType.StyleController = this.LayoutControl;
            this.ceProfileType.TabIndex = 1;
            // 
            // btnUpdateOldProfile
            // 
            this.btnUpdateOldProfile.Location = new System.Drawing.Point(437, 182);
            this.btnUpdateOldProfile.Name = "btnUpdateOldProfile";
            this.btnUpdateOldProfile.Size = new System.Drawing.Size(113, 22);
            this.btnUpdateOldProfile.StyleController = this.LayoutControl;
            this.btnUpdateOldProfile.TabIndex = 5;
            this.btnUpdateOldProfile.Text = "Push Old Profile";
            this.btnUpdateOldProfile.Click += new System.EventHandler(this.btnChangeOldProfileClick);
            // 
            // btnUpdateProfile
            // 
            this.btnUpdateProfile.Location = new System.Drawing.Point(330, 182);
            this.btnUpdateProfile.Name = "btnUpdateProfile";
            this.btnUpdateProfile.Size = new System.Drawing.Size(103, 22);
            this.btnUpdateProfile.StyleController = this.LayoutControl;
            this.btnUpdateProfile.TabIndex = 4;
            this.btnUpdateProfile.Text = "Update Profile";
            this.btnUpdateProfile.Click += new System.EventHandler(this.btnChangeProfileClick);
            // 
            // lblMessage1
            // 
            this.lblMessage1.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblMessage1.Appearance.Options.UseForeColor = true;
            this.lblMessage1.Appearance.Options.UseTextOptions = true;
            this.lblMessage1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblMessage1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblMessage1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMessage1.Location = new System.Drawing.Point(318, 220);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.Size = new System.Drawing.Size(244, 13);
            this.lblMessage1.StyleController = this.LayoutControl;
            this.lblMessage1.TabIndex = 2;
            this.lblMessage1.Text = "Please wait...";
            // 
            // btnAllDefault
            // 
            this.btnAllDefault.Location = new System.Drawing.Point(12, 237);
            this.btnAllDefault.Name = "btnAllDefault";
            this.btnAllDefault.Size = new System.Drawing.Size(169, 22);
            this.btnAllDefault.StyleController = this.LayoutControl;
            this.btnAllDefault.TabIndex = 1;
            this.btnAllDefault.Text = "All Axes to Default";
            this.btnAllDefault.Click += new System.EventHandler(this.btnAllDefaultClick);
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(185, 90);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(119, 22);
            this.btnDefault.StyleController = this.LayoutControl;
            this.btnDefault.TabIndex = 4;
            this.btnDefault.Text = "Default";
            this.btnDefault.Click += new System.EventHandler(this.btnDefaultClick);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Location = new System.Drawing.Point(185, 38);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(119, 22);
            this.btnMoveDown.StyleController = this.LayoutControl;
            this.btnMoveDown.TabIndex = 3;
            this.btnMoveDown.Text = "Move Down";
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDownClick);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Location = new System.Drawing.Point(185, 12);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(119, 22);
            this.btnMoveUp.StyleController = this.LayoutControl;
            this.btnMoveUp.TabIndex = 2;
            this.btnMoveUp.Text = "Move Up";
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUpClick);
            // 
            // listBoxControl
            // 
            this.listBoxControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.listBoxControl.Location = new System.Drawing.Point(12, 12);
            this.listBoxControl.Name = "listBoxControl";
            this.listBoxControl.Size = new System.Drawing.Size(169, 221);
            this.listBoxControl.StyleController = this.LayoutControl;
            this.listBoxControl.TabIndex = 0;
            this.listBoxControl.SelectedIndexChanged += new System.EventHandler(this.listBoxControlSelectedIndexChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgRight,
            this.lcgLeft,
            this.lciHelp,
            this.lciClose,
            this.esiCloseSpace,
            this.esiHelpSpace,
            this.emptySpaceItem5});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(574, 324);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lcgRight
            // 
            this.lcgRight.GroupBordersVisible = false;
            this.lcgRight.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgChangeMotorAddress,
            this.lcgUpdateMotorProfile,
            this.lciMessage1,
            this.lciMessage2,
            this.emptySpaceItem6,
            this.emptySpaceItem2});
            this.lcgRight.Location = new System.Drawing.Point(296, 0);
            this.lcgRight.Name = "lcgRight";
            this.lcgRight.Size = new System.Drawing.Size(258, 267);
            // 
            // lcgChangeMotorAddress
            // 
            this.lcgChangeMotorAddress.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.lciNewAddress,
            this.layoutControlItem6});
            this.lcgChangeMotorAddress.Location = new System.Drawing.Point(10, 0);
            this.lcgChangeMotorAddress.Name = "lcgChangeMotorAddress";
            this.lcgChangeMotorAddress.Size = new System.Drawing.Size(248, 116);
            this.lcgChangeMotorAddress.Text = "Change Motor Address";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.btnChangeAddress;
            this.layoutControlItem7.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem7.Name = "btnChangeAddressitem";
            this.layoutControlItem7.Size = new System.Drawing.Size(224, 26);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // lciNewAddress
            // 
            this.lciNewAddress.Control = this.seNewAddress;
            this.lciNewAddress.Location = new System.Drawing.Point(0, 24);
            this.lciNewAddress.Name = "lciNewAddress";
            this.lciNewAddress.Size = new System.Drawing.Size(224, 24);
            this.lciNewAddress.Text = "New Address (1-10)";
            this.lciNewAddress.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.teOldAddress;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "teNewAddressitem";
            this.layoutControlItem6.Size = new System.Drawing.Size(224, 24);
            this.layoutControlItem6.Text = "Current Address";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(96, 13);
            // 
            // lcgUpdateMotorProfile
            // 
            this.lcgUpdateMotorProfile.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciProfileType,
            this.lciUpdateOldProfile,
            this.layoutControlItem10});
            this.lcgUpdateMotorProfile.Location = new System.Drawing.Point(10, 116);
            this.lcgUpdateMotorProfile.Name = "lcgUpdateMotorProfile";
            this.lcgUpdateMotorProfile.Size = new System.Drawing.Size(248, 92);
            this.lcgUpdateMotorProfile.Text = "Update Motor Profile";
            // 
            // lciProfileType
            // 
            this.lciProfileType.Control = this.ceProfileType;
            this.lciProfileType.Location = new System.Drawing.Point(0, 0);
            this.lciProfileType.Name = "lciProfileType";
            this.lciProfileType.Size = new System.Drawing.Size(224, 24);
            this.lciProfileType.Text = "Profile Type";
            this.lciProfileType.TextSize = new System.Drawing.Size(96, 13);
            // 
            // lciUpdateOldProfile
            // 
            this.lciUpdateOldProfile.Control = this.btnUpdateOldProfile;
            this.lciUpdateOldProfile.Location = new System.Drawing.Point(107, 24);
            this.lciUpdateOldProfile.Name = "lciUpdateOldProfile";
            this.lciUpdateOldProfile.Size = new System.Drawing.Size(117, 26);
            this.lciUpdateOldProfile.TextSize = new System.Drawing.Size(0, 0);
            this.lciUpdateOldProfile.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.btnUpdateProfile;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem10.Name = "btnUpdateProfileitem";
            this.layoutControlItem10.Size = new System.Drawing.Size(107, 26);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // lciMessage1
            // 
            this.lciMessage1.Control = this.lblMessage1;
            this.lciMessage1.Location = new System.Drawing.Point(10, 208);
            this.lciMessage1.Name = "lciMessage1";
            this.lciMessage1.Size = new System.Drawing.Size(248, 17);
            this.lciMessage1.TextSize = new System.Drawing.Size(0, 0);
            this.lciMessage1.TextVisible = false;
            // 
            // lciMessage2
            // 
            this.lciMessage2.Control = this.lblMessage2;
            this.lciMessage2.Location = new System.Drawing.Point(10, 225);
            this.lciMessage2.Name = "lciMessage2";
            this.lciMessage2.Size = new System.Drawing.Size(248, 17);
            this.lciMessage2.TextSize = new System.Drawing.Size(0, 0);
            this.lciMessage2.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(10, 242);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(248, 25);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(10, 0);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(10, 1);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(10, 267);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcgLeft
            // 
            this.lcgLeft.GroupBordersVisible = false;
            this.lcgLeft.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem12,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.emptySpaceItem1,
            this.emptySpaceItem4,
            this.layoutControlItem13});
            this.lcgLeft.Location = new System.Drawing.Point(0, 0);
            this.lcgLeft.Name = "lcgLeft";
            this.lcgLeft.Size = new System.Drawing.Size(296, 267);
            this.lcgLeft.Tag = "bor";
            this.lcgLeft.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.btnRemove;
            this.layoutControlItem12.Location = new System.Drawing.Point(173, 52);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(123, 26);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(123, 26);
            this.layoutControlItem12.Name = "btnRemoveitem";
            this.layoutControlItem12.Size = new System.Drawing.Size(123, 26);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.btnDefault;
            this.layoutControlItem14.Location = new System.Drawing.Point(173, 78);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(123, 26);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(123, 26);
            this.layoutControlItem14.Name = "btnDefaultitem";
            this.layoutControlItem14.Size = new System.Drawing.Size(123, 26);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.btnMoveDown;
            this.layoutControlItem15.Location = new System.Drawing.Point(173, 26);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(123, 26);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(123, 26);
            this.layoutControlItem15.Name = "btnMoveDownitem";
            this.layoutControlItem15.Size = new System.Drawing.Size(123, 26);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.btnMoveUp;
            this.layoutControlItem16.Location = new System.Drawing.Point(173, 0);
            this.layoutControlItem16.MaxSize = new System.Drawing.Size(123, 26);
            this.layoutControlItem16.MinSize = new System.Drawing.Size(123, 26);
            this.layoutControlItem16.Name = "btnMoveUpitem";
            this.layoutControlItem16.Size = new System.Drawing.Size(123, 26);
            this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.listBoxControl;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem17.MaxSize = new System.Drawing.Size(173, 225);
            this.layoutControlItem17.MinSize = new System.Drawing.Size(173, 225);
            this.layoutControlItem17.Name = "listBoxControlitem";
            this.layoutControlItem17.Size = new System.Drawing.Size(173, 225);
            this.layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 251);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(296, 16);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(173, 104);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(123, 147);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.btnAllDefault;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 225);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(173, 26);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(173, 26);
            this.layoutControlItem13.Name = "btnAllDefaultitem";
            this.layoutControlItem13.Size = new System.Drawing.Size(173, 26);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // lciHelp
            // 
            this.lciHelp.Control = this.btnHelp;
            this.lciHelp.Location = new System.Drawing.Point(259, 267);
            this.lciHelp.MaxSize = new System.Drawing.Size(120, 26);
            this.lciHelp.MinSize = new System.Drawing.Size(120, 26);
            this.lciHelp.Name = "btnHelpitem";
            this.lciHelp.Size = new System.Drawing.Size(120, 26);
            this.lciHelp.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciHelp.TextSize = new System.Drawing.Size(0, 0);
            this.lciHelp.TextVisible = false;
            // 
            // lciClose
            // 
            this.lciClose.Control = this.btnCloseCD;
            this.lciClose.Location = new System.Drawing.Point(139, 267);
            this.lciClose.MaxSize = new System.Drawing.Size(120, 26);
            this.lciClose.MinSize = new System.Drawing.Size(120, 26);
            this.lciClose.Name = "btnCloseCDitem";
            this.lciClose.Size = new System.Drawing.Size(120, 26);
            this.lciClose.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciClose.Text = "Please wait...";
            this.lciClose.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciClose.TextSize = new System.Drawing.Size(0, 0);
            this.lciClose.TextVisible = false;
            // 
            // esiCloseSpace
            // 
            this.esiCloseSpace.AllowHotTrack = false;
            this.esiCloseSpace.Location = new System.Drawing.Point(0, 267);
            this.esiCloseSpace.Name = "emptySpaceItem3";
            this.esiCloseSpace.Size = new System.Drawing.Size(139, 26);
            this.esiCloseSpace.TextSize = new System.Drawing.Size(0, 0);
            // 
            // esiHelpSpace
            // 
            this.esiHelpSpace.AllowHotTrack = false;
            this.esiHelpSpace.Location = new System.Drawing.Point(379, 267);
            this.esiHelpSpace.Name = "esiHelpSpace";
            this.esiHelpSpace.Size = new System.Drawing.Size(175, 26);
            this.esiHelpSpace.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 293);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(554, 11);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnHelp;
            this.layoutControlItem2.Location = new System.Drawing.Point(259, 267);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem2.Name = "btnHelpitem";
            this.layoutControlItem2.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnCloseCD;
            this.layoutControlItem1.Location = new System.Drawing.Point(139, 267);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem1.Name = "btnCloseCDitem";
            this.layoutControlItem1.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Please wait...";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 267);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(139, 26);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.Location = new System.Drawing.Point(379, 267);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(175, 26);
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // esiClose
            // 
            this.esiClose.AllowHotTrack = false;
            this.esiClose.Location = new System.Drawing.Point(0, 267);
            this.esiClose.Name = "emptySpaceItem3";
            this.esiClose.Size = new System.Drawing.Size(139, 26);
            this.esiClose.TextSize = new System.Drawing.Size(0, 0);
            // 
            // esiLeft
            // 
            this.esiLeft.AllowHotTrack = false;
            this.esiLeft.Location = new System.Drawing.Point(0, 267);
            this.esiLeft.Name = "emptySpaceItem3";
            this.esiLeft.Size = new System.Drawing.Size(139, 26);
            this.esiLeft.TextSize = new System.Drawing.Size(0, 0);
            // 
            // MotorAdvConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(574, 324);
            this.Controls.Add(this.LayoutControl);
            this.Name = "MotorAdvConfiguration";
            this.Text = "Advanced Motor Configuration";
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControl)).EndInit();
            this.LayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.seNewAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teOldAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceProfileType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgChangeMotorAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNewAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgUpdateMotorProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProfileType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdateOldProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMessage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMessage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.esiCloseSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.esiHelpSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.esiClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.esiLeft)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
