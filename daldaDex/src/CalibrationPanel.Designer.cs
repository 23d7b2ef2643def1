namespace daldaDex
{
    partial class CalibrationPanel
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.btnSetAllDefaults = new DevExpress.XtraEditors.SimpleButton();
            this.ceSwitchIsTriggered = new DevExpress.XtraEditors.CheckEdit();
            this.btnDefaults = new DevExpress.XtraEditors.SimpleButton();
            this.lblInfoText = new DevExpress.XtraEditors.LabelControl();
            this.cbPolarity = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cbInput = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.btnCalibrateAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnCalibrateOne = new DevExpress.XtraEditors.SimpleButton();
            this.seBackOffset = new DevExpress.XtraEditors.SpinEdit();
            this.seCalibrationLength = new DevExpress.XtraEditors.SpinEdit();
            this.ceSlaveRing = new DevExpress.XtraEditors.CheckEdit();
            this.ceSlaveTip = new DevExpress.XtraEditors.CheckEdit();
            this.ceMasterRing = new DevExpress.XtraEditors.CheckEdit();
            this.ceMasterTip = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciMasterTip = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMasterRing = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSlaveTip = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSlaveRing = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgSelectedAxis = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.btnBackOffSwitch = new DevExpress.XtraEditors.SimpleButton();
            this.lciBackOffSwitch = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceSwitchIsTriggered.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPolarity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbInput.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seBackOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seCalibrationLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSlaveRing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSlaveTip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceMasterRing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceMasterTip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMasterTip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMasterRing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSlaveTip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSlaveRing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSelectedAxis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBackOffSwitch)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.btnBackOffSwitch);
            this.layoutControl1.Controls.Add(this.btnSetAllDefaults);
            this.layoutControl1.Controls.Add(this.ceSwitchIsTriggered);
            this.layoutControl1.Controls.Add(this.btnDefaults);
            this.layoutControl1.Controls.Add(this.lblInfoText);
            this.layoutControl1.Controls.Add(this.cbPolarity);
            this.layoutControl1.Controls.Add(this.cbInput);
            this.layoutControl1.Controls.Add(this.btnCalibrateAll);
            this.layoutControl1.Controls.Add(this.btnCalibrateOne);
            this.layoutControl1.Controls.Add(this.seBackOffset);
            this.layoutControl1.Controls.Add(this.seCalibrationLength);
            this.layoutControl1.Controls.Add(this.ceSlaveRing);
            this.layoutControl1.Controls.Add(this.ceSlaveTip);
            this.layoutControl1.Controls.Add(this.ceMasterRing);
            this.layoutControl1.Controls.Add(this.ceMasterTip);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(553, 213, 450, 400);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(266, 552);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // btnSetAllDefaults
            // 
            this.btnSetAllDefaults.Location = new System.Drawing.Point(12, 475);
            this.btnSetAllDefaults.Name = "btnSetAllDefaults";
            this.btnSetAllDefaults.Size = new System.Drawing.Size(242, 22);
            this.btnSetAllDefaults.StyleController = this.layoutControl1;
            this.btnSetAllDefaults.TabIndex = 26;
            this.btnSetAllDefaults.Text = "Set All to Defaults";
            this.btnSetAllDefaults.Click += new System.EventHandler(this.btnSetAllDefaultsClick);
            // 
            // ceSwitchIsTriggered
            // 
            this.ceSwitchIsTriggered.Location = new System.Drawing.Point(36, 336);
            this.ceSwitchIsTriggered.Name = "ceSwitchIsTriggered";
            this.ceSwitchIsTriggered.Properties.Caption = "Switch is triggered on this axis";
            this.ceSwitchIsTriggered.Properties.ReadOnly = true;
            this.ceSwitchIsTriggered.Size = new System.Drawing.Size(194, 19);
            this.ceSwitchIsTriggered.StyleController = this.layoutControl1;
            this.ceSwitchIsTriggered.TabIndex = 25;
            this.ceSwitchIsTriggered.ToolTip = "The switch is triggered is considered triggered on this axis based on the selected input and polarity.";
            // 
            // btnDefaults
            // 
            this.btnDefaults.Location = new System.Drawing.Point(24, 280);
            this.btnDefaults.Name = "btnDefaults";
            this.btnDefaults.Size = new System.Drawing.Size(218, 22);
            this.btnDefaults.StyleController = this.layoutControl1;
            this.btnDefaults.TabIndex = 23;
            this.btnDefaults.Text = "Set to Defaults";
            this.btnDefaults.Click += new System.EventHandler(this.btnDefaultsClick);
            // 
            // lblInfoText
            // 
            this.lblInfoText.Appearance.Options.UseTextOptions = true;
            this.lblInfoText.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblInfoText.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblInfoText.Location = new System.Drawing.Point(36, 359);
            this.lblInfoText.Name = "lblInfoText";
            this.lblInfoText.Size = new System.Drawing.Size(167, 20);
            this.lblInfoText.StyleController = this.layoutControl1;
            this.lblInfoText.TabIndex = 22;
            this.lblInfoText.Text = "lblInfoText";
            // 
            // cbPolarity
            // 
            this.cbPolarity.Enabled = false;
            this.cbPolarity.Location = new System.Drawing.Point(122, 248);
            this.cbPolarity.Name = "cbPolarity";
            this.cbPolarity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbPolarity.Size = new System.Drawing.Size(120, 20);
            this.cbPolarity.StyleController = this.layoutControl1;
            this.cbPolarity.TabIndex = 21;
            this.cbPolarity.SelectedIndexChanged += new System.EventHandler(this.cbPolaritySelectedIndexChanged);
            // 
            // cbInput
            // 
            this.cbInput.Location = new System.Drawing.Point(122, 224);
            this.cbInput.Name = "cbInput";
            this.cbInput.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbInput.Properties.ImmediatePopup = true;
            this.cbInput.Size = new System.Drawing.Size(120, 20);
            this.cbInput.StyleController = this.layoutControl1;
            this.cbInput.TabIndex = 20;
            this.cbInput.SelectedIndexChanged += new System.EventHandler(this.cbInputSelectedIndexChanged);
            // 
            // btnCalibrateAll
            // 
            this.btnCalibrateAll.Location = new System.Drawing.Point(12, 449);
            this.btnCalibrateAll.Name = "btnCalibrateAll";
            this.btnCalibrateAll.Size = new System.Drawing.Size(242, 22);
            this.btnCalibrateAll.StyleController = this.layoutControl1;
            this.btnCalibrateAll.TabIndex = 19;
            this.btnCalibrateAll.Text = "Calibrate all Axes";
            this.btnCalibrateAll.Click += new System.EventHandler(this.btnCalibrateAllClick);
            // 
            // btnCalibrateOne
            // 
            this.btnCalibrateOne.Location = new System.Drawing.Point(24, 403);
            this.btnCalibrateOne.Name = "btnCalibrateOne";
            this.btnCalibrateOne.Size = new System.Drawing.Size(218, 22);
            this.btnCalibrateOne.StyleController = this.layoutControl1;
            this.btnCalibrateOne.TabIndex = 18;
            this.btnCalibrateOne.Text = "Calibrate this Axis";
            this.btnCalibrateOne.Click += new System.EventHandler(this.btnCalibrateOneClick);
            // 
            // seBackOffset
            // 
            this.seBackOffset.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seBackOffset.Location = new System.Drawing.Point(122, 200);
            this.seBackOffset.Name = "seBackOffset";
            this.seBackOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seBackOffset.Properties.Mask.EditMask = "n1";
            this.seBackOffset.Size = new System.Drawing.Size(120, 20);
            this.seBackOffset.StyleController = this.layoutControl1;
            this.seBackOffset.TabIndex = 14;
            // 
            // seCalibrationLength
            // 
            this.seCalibrationLength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seCalibrationLength.Location = new System.Drawing.Point(122, 176);
            this.seCalibrationLength.Name = "seCalibrationLength";
            this.seCalibrationLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seCalibrationLength.Properties.Mask.EditMask = "F1";
            this.seCalibrationLength.Size = new System.Drawing.Size(120, 20);
            this.seCalibrationLength.StyleController = this.layoutControl1;
            this.seCalibrationLength.TabIndex = 13;
            // 
            // ceSlaveRing
            // 
            this.ceSlaveRing.Location = new System.Drawing.Point(24, 111);
            this.ceSlaveRing.Name = "ceSlaveRing";
            this.ceSlaveRing.Properties.AllowFocused = false;
            this.ceSlaveRing.Properties.Caption = "Slave Ring";
            this.ceSlaveRing.Properties.ReadOnly = true;
            this.ceSlaveRing.Size = new System.Drawing.Size(218, 19);
            this.ceSlaveRing.StyleController = this.layoutControl1;
            this.ceSlaveRing.TabIndex = 12;
            // 
            // ceSlaveTip
            // 
            this.ceSlaveTip.Location = new System.Drawing.Point(24, 88);
            this.ceSlaveTip.Name = "ceSlaveTip";
            this.ceSlaveTip.Properties.AllowFocused = false;
            this.ceSlaveTip.Properties.Caption = "Slave Tip";
            this.ceSlaveTip.Properties.ReadOnly = true;
            this.ceSlaveTip.Size = new System.Drawing.Size(218, 19);
            this.ceSlaveTip.StyleController = this.layoutControl1;
            this.ceSlaveTip.TabIndex = 11;
            // 
            // ceMasterRing
            // 
            this.ceMasterRing.Location = new System.Drawing.Point(24, 65);
            this.ceMasterRing.Name = "ceMasterRing";
            this.ceMasterRing.Properties.AllowFocused = false;
            this.ceMasterRing.Properties.Caption = "Master Ring";
            this.ceMasterRing.Properties.ReadOnly = true;
            this.ceMasterRing.Size = new System.Drawing.Size(218, 19);
            this.ceMasterRing.StyleController = this.layoutControl1;
            this.ceMasterRing.TabIndex = 10;
            // 
            // ceMasterTip
            // 
            this.ceMasterTip.Location = new System.Drawing.Point(24, 42);
            this.ceMasterTip.Name = "ceMasterTip";
            this.ceMasterTip.Properties.AllowFocused = false;
            this.ceMasterTip.Properties.Caption = "Master Tip";
            this.ceMasterTip.Properties.ReadOnly = true;
            this.ceMasterTip.Size = new System.Drawing.Size(218, 19);
            this.ceMasterTip.StyleController = this.layoutControl1;
            this.ceMasterTip.TabIndex = 9;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.lcgSelectedAxis,
            this.layoutControlItem12,
            this.emptySpaceItem2,
            this.layoutControlItem1,
            this.lciBackOffSwitch});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(266, 552);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciMasterTip,
            this.lciMasterRing,
            this.lciSlaveTip,
            this.lciSlaveRing});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(246, 134);
            this.layoutControlGroup2.Text = "Aux Input Status";
            // 
            // lciMasterTip
            // 
            this.lciMasterTip.Control = this.ceMasterTip;
            this.lciMasterTip.Location = new System.Drawing.Point(0, 0);
            this.lciMasterTip.Name = "lciMasterTip";
            this.lciMasterTip.Size = new System.Drawing.Size(222, 23);
            this.lciMasterTip.TextSize = new System.Drawing.Size(0, 0);
            this.lciMasterTip.TextVisible = false;
            // 
            // lciMasterRing
            // 
            this.lciMasterRing.Control = this.ceMasterRing;
            this.lciMasterRing.Location = new System.Drawing.Point(0, 23);
            this.lciMasterRing.Name = "lciMasterRing";
            this.lciMasterRing.Size = new System.Drawing.Size(222, 23);
            this.lciMasterRing.TextSize = new System.Drawing.Size(0, 0);
            this.lciMasterRing.TextVisible = false;
            // 
            // lciSlaveTip
            // 
            this.lciSlaveTip.Control = this.ceSlaveTip;
            this.lciSlaveTip.Location = new System.Drawing.Point(0, 46);
            this.lciSlaveTip.Name = "lciSlaveTip";
            this.lciSlaveTip.Size = new System.Drawing.Size(222, 23);
            this.lciSlaveTip.TextSize = new System.Drawing.Size(0, 0);
            this.lciSlaveTip.TextVisible = false;
            // 
            // lciSlaveRing
            // 
            this.lciSlaveRing.Control = this.ceSlaveRing;
            this.lciSlaveRing.Location = new System.Drawing.Point(0, 69);
            this.lciSlaveRing.Name = "lciSlaveRing";
            this.lciSlaveRing.Size = new System.Drawing.Size(222, 23);
            this.lciSlaveRing.TextSize = new System.Drawing.Size(0, 0);
            this.lciSlaveRing.TextVisible = false;
            // 
            // lcgSelectedAxis
            // 
            this.lcgSelectedAxis.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItem6,
            this.layoutControlItem11,
            this.layoutControlItem5,
            this.layoutControlItem13,
            this.layoutControlItem10,
            this.layoutControlGroup4});
            this.lcgSelectedAxis.Location = new System.Drawing.Point(0, 134);
            this.lcgSelectedAxis.Name = "lcgSelectedAxis";
            this.lcgSelectedAxis.Size = new System.Drawing.Size(246, 295);
            this.lcgSelectedAxis.Text = "Selected Axis";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.seBackOffset;
            this.layoutControlItem7.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(214, 24);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(214, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(222, 24);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Back Offset";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.seCalibrationLength;
            this.layoutControlItem6.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItem6.FillControlToClientArea = false;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(214, 24);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(214, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(222, 24);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "Calibration Length";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.btnCalibrateOne;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 219);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(222, 34);
            this.layoutControlItem11.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 8, 0);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.cbInput;
            this.layoutControlItem5.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(214, 24);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(214, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(222, 24);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "Aux Input";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.cbPolarity;
            this.layoutControlItem13.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(214, 24);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(214, 24);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(222, 24);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.Text = "Switch Polarity";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.btnDefaults;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(222, 34);
            this.layoutControlItem10.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 8, 0);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem15,
            this.layoutControlItem9});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 130);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(222, 89);
            this.layoutControlGroup4.Text = "Status";
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.ceSwitchIsTriggered;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(198, 23);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.lblInfoText;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(171, 48);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(171, 24);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(198, 24);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.btnCalibrateAll;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 429);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(246, 34);
            this.layoutControlItem12.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 8, 0);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 523);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(246, 9);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnSetAllDefaults;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 463);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(246, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // btnBackOffSwitch
            // 
            this.btnBackOffSwitch.Location = new System.Drawing.Point(12, 509);
            this.btnBackOffSwitch.Name = "btnBackOffSwitch";
            this.btnBackOffSwitch.Size = new System.Drawing.Size(242, 22);
            this.btnBackOffSwitch.StyleController = this.layoutControl1;
            this.btnBackOffSwitch.TabIndex = 27;
            this.btnBackOffSwitch.Text = "Back Off Switch";
            this.btnBackOffSwitch.Click += new System.EventHandler(this.btnBackOffSwitchClick);
            // 
            // lciBackOffSwitch
            // 
            this.lciBackOffSwitch.Control = this.btnBackOffSwitch;
            this.lciBackOffSwitch.Location = new System.Drawing.Point(0, 489);
            this.lciBackOffSwitch.Name = "lciBackOffSwitch";
            this.lciBackOffSwitch.Size = new System.Drawing.Size(246, 34);
            this.lciBackOffSwitch.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 8, 0);
            this.lciBackOffSwitch.TextSize = new System.Drawing.Size(0, 0);
            this.lciBackOffSwitch.TextVisible = false;
            // 
            // CalibrationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "CalibrationPanel";
            this.Size = new System.Drawing.Size(266, 552);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceSwitchIsTriggered.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPolarity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbInput.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seBackOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seCalibrationLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSlaveRing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceSlaveTip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceMasterRing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceMasterTip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMasterTip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMasterRing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSlaveTip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSlaveRing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSelectedAxis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBackOffSwitch)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.CheckEdit ceSlaveRing;
        private DevExpress.XtraEditors.CheckEdit ceSlaveTip;
        private DevExpress.XtraEditors.CheckEdit ceMasterRing;
        private DevExpress.XtraEditors.CheckEdit ceMasterTip;
        private DevExpress.XtraLayout.LayoutControlItem lciMasterTip;
        private DevExpress.XtraLayout.LayoutControlItem lciMasterRing;
        private DevExpress.XtraLayout.LayoutControlItem lciSlaveTip;
        private DevExpress.XtraLayout.LayoutControlItem lciSlaveRing;
        private DevExpress.XtraEditors.SpinEdit seBackOffset;
        private DevExpress.XtraEditors.SpinEdit seCalibrationLength;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlGroup lcgSelectedAxis;
        private DevExpress.XtraEditors.SimpleButton btnCalibrateAll;
        private DevExpress.XtraEditors.SimpleButton btnCalibrateOne;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbPolarity;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbInput;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.LabelControl lblInfoText;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton btnDefaults;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.CheckEdit ceSwitchIsTriggered;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraEditors.SimpleButton btnSetAllDefaults;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton btnBackOffSwitch;
        private DevExpress.XtraLayout.LayoutControlItem lciBackOffSwitch;
    }
}
