namespace daldaDex
{
    partial class MotorConfiguration
    {
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.SimpleButton btnResetAllAxes;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl;
        private DevExpress.XtraEditors.SimpleButton btnResetAxis;
        private DevExpress.XtraEditors.TextEdit teAxisName;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnChangeAxisName;
        private DevExpress.XtraEditors.SpinEdit seCoarseInterval;
        private DevExpress.XtraEditors.SpinEdit seFineInterval;
        private DevExpress.XtraEditors.ComboBoxEdit ceIPosAuxPort;
        private DevExpress.XtraEditors.SimpleButton btnChangeAxisType;
        private DevExpress.XtraEditors.ComboBoxEdit ceAxisType;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraEditors.SpinEdit seDamping;
        private DevExpress.XtraEditors.SpinEdit seMaxMoveSpeed;
        private DevExpress.XtraEditors.SpinEdit seMaxSetupSpeed;
        private DevExpress.XtraEditors.SpinEdit seMotorAddress;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem lciResetAxis;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.LayoutControlGroup lcgIPosMotor;
        private DevExpress.XtraLayout.LayoutControlItem lciIPosAuxPort;
        private DevExpress.XtraLayout.LayoutControlGroup lcgBumpButtons;
        private DevExpress.XtraLayout.LayoutControlItem lciCoarseAdjustment;
        private DevExpress.XtraLayout.LayoutControlItem lciFineInterval;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.LayoutControlGroup lcgMotorControl;
        private DevExpress.XtraLayout.LayoutControlItem lciMaxSetupSpeed;
        private DevExpress.XtraLayout.LayoutControlItem lciMaxMoveSpeed;
        private DevExpress.XtraLayout.LayoutControlItem lciDamping;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.SimpleLabelItem lblMaxAccel;
        private DevExpress.XtraLayout.LayoutControlGroup lcgMotorID;
        private DevExpress.XtraLayout.LayoutControlItem lciAxisType;
        private DevExpress.XtraLayout.LayoutControlItem lciAxisName;
        private DevExpress.XtraLayout.LayoutControlItem lciChangeAxisType;
        private DevExpress.XtraLayout.LayoutControlItem lciChangeAxisName;
        private DevExpress.XtraLayout.LayoutControlItem lciMotorAddress;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlGroup lcgLeft;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;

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
            this.btnResetAllAxes = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.seDamping = new DevExpress.XtraEditors.SpinEdit();
            this.seMaxMoveSpeed = new DevExpress.XtraEditors.SpinEdit();
            this.seMaxSetupSpeed = new DevExpress.XtraEditors.SpinEdit();
            this.seMotorAddress = new DevExpress.XtraEditors.SpinEdit();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnResetAxis = new DevExpress.XtraEditors.SimpleButton();
            this.ceIPosAuxPort = new DevExpress.XtraEditors.ComboBoxEdit();
            this.seCoarseInterval = new DevExpress.XtraEditors.SpinEdit();
            this.seFineInterval = new DevExpress.XtraEditors.SpinEdit();
            this.ceAxisType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.teAxisName = new DevExpress.XtraEditors.TextEdit();
            this.btnChangeAxisType = new DevExpress.XtraEditors.SimpleButton();
            this.btnChangeAxisName = new DevExpress.XtraEditors.SimpleButton();
            this.listBoxControl = new DevExpress.XtraEditors.ListBoxControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciResetAxis = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcgIPosMotor = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciIPosAuxPort = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcgBumpButtons = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciCoarseAdjustment = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciFineInterval = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcgMotorControl = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciMaxSetupSpeed = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMaxMoveSpeed = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDamping = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lblMaxAccel = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lcgMotorID = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciAxisType = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAxisName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciChangeAxisType = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciChangeAxisName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMotorAddress = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcgLeft = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seDamping.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seMaxMoveSpeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seMaxSetupSpeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seMotorAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIPosAuxPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seCoarseInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seFineInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAxisType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAxisName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciResetAxis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgIPosMotor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIPosAuxPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgBumpButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCoarseAdjustment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFineInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMotorControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMaxSetupSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMaxMoveSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDamping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxAccel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMotorID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAxisType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAxisName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChangeAxisType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChangeAxisName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMotorAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // btnResetAllAxes
            // 
            this.btnResetAllAxes.Location = new System.Drawing.Point(12, 444);
            this.btnResetAllAxes.Name = "btnResetAllAxes";
            this.btnResetAllAxes.Size = new System.Drawing.Size(156, 22);
            this.btnResetAllAxes.StyleController = this.layoutControl;
            this.btnResetAllAxes.TabIndex = 1;
            this.btnResetAllAxes.Text = "All Axes to Default";
            this.btnResetAllAxes.Click += new System.EventHandler(this.btnResetAllAxesClick);
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.seDamping);
            this.layoutControl.Controls.Add(this.seMaxMoveSpeed);
            this.layoutControl.Controls.Add(this.seMaxSetupSpeed);
            this.layoutControl.Controls.Add(this.seMotorAddress);
            this.layoutControl.Controls.Add(this.btnHelp);
            this.layoutControl.Controls.Add(this.btnClose);
            this.layoutControl.Controls.Add(this.btnResetAxis);
            this.layoutControl.Controls.Add(this.ceIPosAuxPort);
            this.layoutControl.Controls.Add(this.seCoarseInterval);
            this.layoutControl.Controls.Add(this.seFineInterval);
            this.layoutControl.Controls.Add(this.ceAxisType);
            this.layoutControl.Controls.Add(this.teAxisName);
            this.layoutControl.Controls.Add(this.btnChangeAxisType);
            this.layoutControl.Controls.Add(this.btnChangeAxisName);
            this.layoutControl.Controls.Add(this.btnResetAllAxes);
            this.layoutControl.Controls.Add(this.listBoxControl);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1033, 234, 450, 400);
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new System.Drawing.Size(613, 478);
            this.layoutControl.TabIndex = 1;
            // 
            // seDamping
            // 
            this.seDamping.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seDamping.Location = new System.Drawing.Point(399, 214);
            this.seDamping.Name = "seDamping";
            this.seDamping.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seDamping.Properties.IsFloatValue = false;
            this.seDamping.Properties.Mask.EditMask = "N00";
            this.seDamping.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.seDamping.Size = new System.Drawing.Size(80, 20);
            this.seDamping.StyleController = this.layoutControl;
            this.seDamping.TabIndex = 42;
            this.seDamping.EditValueChanged += new System.EventHandler(this.seDampingEditValueChanged);
            // 
            // seMaxMoveSpeed
            // 
            this.seMaxMoveSpeed.EditValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.seMaxMoveSpeed.Location = new System.Drawing.Point(399, 190);
            this.seMaxMoveSpeed.Name = "seMaxMoveSpeed";
            this.seMaxMoveSpeed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seMaxMoveSpeed.Properties.IsFloatValue = false;
            this.seMaxMoveSpeed.Properties.Mask.EditMask = "F0";
            this.seMaxMoveSpeed.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.seMaxMoveSpeed.Properties.MinValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.seMaxMoveSpeed.Size = new System.Drawing.Size(80, 20);
            this.seMaxMoveSpeed.StyleController = this.layoutControl;
            this.seMaxMoveSpeed.TabIndex = 41;
            // 
            // seMaxSetupSpeed
            // 
            this.seMaxSetupSpeed.EditValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.seMaxSetupSpeed.Location = new System.Drawing.Point(399, 166);
            this.seMaxSetupSpeed.Name = "seMaxSetupSpeed";
            this.seMaxSetupSpeed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seMaxSetupSpeed.Properties.IsFloatValue = false;
            this.seMaxSetupSpeed.Properties.Mask.EditMask = "F0";
            this.seMaxSetupSpeed.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.seMaxSetupSpeed.Properties.MinValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.seMaxSetupSpeed.Size = new System.Drawing.Size(80, 20);
            this.seMaxSetupSpeed.StyleController = this.layoutControl;
            this.seMaxSetupSpeed.TabIndex = 40;
            // 
            // seMotorAddress
            // 
            this.seMotorAddress.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seMotorAddress.Location = new System.Drawing.Point(309, 42);
            this.seMotorAddress.Name = "seMotorAddress";
            this.seMotorAddress.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seMotorAddress.Properties.IsFloatValue = false;
            this.seMotorAddress.Properties.Mask.EditMask = "N00";
            this.seMotorAddress.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.seMotorAddress.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seMotorAddress.Size = new System.Drawing.Size(72, 20);
            this.seMotorAddress.StyleController = this.layoutControl;
            this.seMotorAddress.TabIndex = 39;
            this.seMotorAddress.TabStop = false;
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(485, 444);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(116, 22);
            this.btnHelp.StyleController = this.layoutControl;
            this.btnHelp.TabIndex = 18;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelpClick);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(365, 444);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(116, 22);
            this.btnClose.StyleController = this.layoutControl;
            this.btnClose.TabIndex = 17;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnOKClick);
            // 
            // btnResetAxis
            // 
            this.btnResetAxis.Location = new System.Drawing.Point(172, 444);
            this.btnResetAxis.Name = "btnResetAxis";
            this.btnResetAxis.Size = new System.Drawing.Size(181, 22);
            this.btnResetAxis.StyleController = this.layoutControl;
            this.btnResetAxis.TabIndex = 16;
            this.btnResetAxis.Text = "Restore Axis to Default Values";
            this.btnResetAxis.Click += new System.EventHandler(this.btnResetAxisClick);
            // 
            // ceIPosAuxPort
            // 
            this.ceIPosAuxPort.Location = new System.Drawing.Point(274, 390);
            this.ceIPosAuxPort.Name = "ceIPosAuxPort";
            this.ceIPosAuxPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ceIPosAuxPort.Properties.Items.AddRange(new object[] {
            "Output",
            "Input"});
            this.ceIPosAuxPort.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ceIPosAuxPort.Size = new System.Drawing.Size(139, 20);
            this.ceIPosAuxPort.StyleController = this.layoutControl;
            this.ceIPosAuxPort.TabIndex = 33;
            this.ceIPosAuxPort.SelectedIndexChanged += new System.EventHandler(this.ceIPosAuxPortSelectedIndexChanged);
            // 
            // seCoarseInterval
            // 
            this.seCoarseInterval.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seCoarseInterval.Location = new System.Drawing.Point(349, 314);
            this.seCoarseInterval.Name = "seCoarseInterval";
            this.seCoarseInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seCoarseInterval.Properties.IsFloatValue = false;
            this.seCoarseInterval.Properties.Mask.EditMask = "N00";
            this.seCoarseInterval.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.seCoarseInterval.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seCoarseInterval.Size = new System.Drawing.Size(83, 20);
            this.seCoarseInterval.StyleController = this.layoutControl;
            this.seCoarseInterval.TabIndex = 4;
            // 
            // seFineInterval
            // 
            this.seFineInterval.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seFineInterval.Location = new System.Drawing.Point(349, 290);
            this.seFineInterval.Name = "seFineInterval";
            this.seFineInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seFineInterval.Properties.DisplayFormat.FormatString = "f2";
            this.seFineInterval.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seFineInterval.Properties.EditFormat.FormatString = "f2";
            this.seFineInterval.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seFineInterval.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.seFineInterval.Properties.Mask.EditMask = "f2";
            this.seFineInterval.Properties.MaxValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seFineInterval.Size = new System.Drawing.Size(83, 20);
            this.seFineInterval.StyleController = this.layoutControl;
            this.seFineInterval.TabIndex = 1;
            // 
            // ceAxisType
            // 
            this.ceAxisType.EditValue = "";
            this.ceAxisType.Location = new System.Drawing.Point(309, 90);
            this.ceAxisType.Name = "ceAxisType";
            this.ceAxisType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ceAxisType.Size = new System.Drawing.Size(136, 20);
            this.ceAxisType.StyleController = this.layoutControl;
            this.ceAxisType.TabIndex = 35;
            this.ceAxisType.SelectedIndexChanged += new System.EventHandler(this.ceAxisTypeSelectedIndexChanged);
            // 
            // teAxisName
            // 
            this.teAxisName.Location = new System.Drawing.Point(309, 66);
            this.teAxisName.Name = "teAxisName";
            this.teAxisName.Size = new System.Drawing.Size(136, 20);
            this.teAxisName.StyleController = this.layoutControl;
            this.teAxisName.TabIndex = 3;
            // 
            // btnChangeAxisType
            // 
            this.btnChangeAxisType.Location = new System.Drawing.Point(449, 90);
            this.btnChangeAxisType.Name = "btnChangeAxisType";
            this.btnChangeAxisType.Size = new System.Drawing.Size(76, 20);
            this.btnChangeAxisType.StyleController = this.layoutControl;
            this.btnChangeAxisType.TabIndex = 36;
            this.btnChangeAxisType.Text = "Change";
            this.btnChangeAxisType.Click += new System.EventHandler(this.btnChangeAxisTypeClick);
            // 
            // btnChangeAxisName
            // 
            this.btnChangeAxisName.Location = new System.Drawing.Point(449, 66);
            this.btnChangeAxisName.Name = "btnChangeAxisName";
            this.btnChangeAxisName.Size = new System.Drawing.Size(76, 20);
            this.btnChangeAxisName.StyleController = this.layoutControl;
            this.btnChangeAxisName.TabIndex = 4;
            this.btnChangeAxisName.Text = "Change";
            this.btnChangeAxisName.Click += new System.EventHandler(this.btnChangeAxisNameClick);
            // 
            // listBoxControl
            // 
            this.listBoxControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.listBoxControl.Location = new System.Drawing.Point(12, 12);
            this.listBoxControl.Name = "listBoxControl";
            this.listBoxControl.Size = new System.Drawing.Size(156, 428);
            this.listBoxControl.StyleController = this.layoutControl;
            this.listBoxControl.TabIndex = 0;
            this.listBoxControl.SelectedIndexChanged += new System.EventHandler(this.listBoxControlSelectedIndexChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.lcgLeft});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(613, 478);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup4,
            this.lcgBumpButtons,
            this.lcgMotorControl,
            this.lcgMotorID,
            this.lcgIPosMotor});
            this.layoutControlGroup2.Location = new System.Drawing.Point(160, 0);
            this.layoutControlGroup2.Name = "gcRightitem";
            this.layoutControlGroup2.Size = new System.Drawing.Size(433, 458);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.lciResetAxis,
            this.emptySpaceItem8,
            this.emptySpaceItem2});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 414);
            this.layoutControlGroup4.Name = "gcButtonsitem";
            this.layoutControlGroup4.Size = new System.Drawing.Size(433, 44);
            this.layoutControlGroup4.Text = "groupControl3";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnHelp;
            this.layoutControlItem1.Location = new System.Drawing.Point(313, 18);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem1.Name = "btnHelpitem";
            this.layoutControlItem1.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnClose;
            this.layoutControlItem2.Location = new System.Drawing.Point(193, 18);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem2.Name = "btnCloseitem";
            this.layoutControlItem2.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // lciResetAxis
            // 
            this.lciResetAxis.Control = this.btnResetAxis;
            this.lciResetAxis.Location = new System.Drawing.Point(0, 18);
            this.lciResetAxis.MaxSize = new System.Drawing.Size(185, 26);
            this.lciResetAxis.MinSize = new System.Drawing.Size(185, 26);
            this.lciResetAxis.Name = "lciResetAxis";
            this.lciResetAxis.Size = new System.Drawing.Size(185, 26);
            this.lciResetAxis.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciResetAxis.TextSize = new System.Drawing.Size(0, 0);
            this.lciResetAxis.TextVisible = false;
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.Location = new System.Drawing.Point(185, 18);
            this.emptySpaceItem8.MinSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(8, 26);
            this.emptySpaceItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcgIPosMotor
            // 
            this.lcgIPosMotor.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciIPosAuxPort,
            this.emptySpaceItem7});
            this.lcgIPosMotor.Location = new System.Drawing.Point(0, 338);
            this.lcgIPosMotor.Name = "lcgIPosMotor";
            this.lcgIPosMotor.Size = new System.Drawing.Size(433, 76);
            this.lcgIPosMotor.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 12, 2);
            this.lcgIPosMotor.Text = "iPOS Motor";
            // 
            // lciIPosAuxPort
            // 
            this.lciIPosAuxPort.Control = this.ceIPosAuxPort;
            this.lciIPosAuxPort.Location = new System.Drawing.Point(0, 0);
            this.lciIPosAuxPort.MaxSize = new System.Drawing.Size(233, 24);
            this.lciIPosAuxPort.MinSize = new System.Drawing.Size(233, 24);
            this.lciIPosAuxPort.Name = "lciIPosAuxPort";
            this.lciIPosAuxPort.Size = new System.Drawing.Size(233, 24);
            this.lciIPosAuxPort.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciIPosAuxPort.Text = "iPOS Aux Port";
            this.lciIPosAuxPort.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciIPosAuxPort.TextSize = new System.Drawing.Size(80, 13);
            this.lciIPosAuxPort.TextToControlDistance = 10;
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.Location = new System.Drawing.Point(233, 0);
            this.emptySpaceItem7.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(176, 24);
            this.emptySpaceItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcgBumpButtons
            // 
            this.lcgBumpButtons.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciCoarseAdjustment,
            this.lciFineInterval,
            this.emptySpaceItem6});
            this.lcgBumpButtons.Location = new System.Drawing.Point(0, 238);
            this.lcgBumpButtons.Name = "lcgBumpButtons";
            this.lcgBumpButtons.Size = new System.Drawing.Size(433, 100);
            this.lcgBumpButtons.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 12, 2);
            this.lcgBumpButtons.Text = "Bump Buttons (Revolutions)";
            // 
            // lciCoarseAdjustment
            // 
            this.lciCoarseAdjustment.Control = this.seCoarseInterval;
            this.lciCoarseAdjustment.CustomizationFormText = "Coarse Adjustment (1-100)";
            this.lciCoarseAdjustment.Location = new System.Drawing.Point(0, 24);
            this.lciCoarseAdjustment.MaxSize = new System.Drawing.Size(252, 24);
            this.lciCoarseAdjustment.MinSize = new System.Drawing.Size(252, 24);
            this.lciCoarseAdjustment.Name = "lciCoarseAdjustment";
            this.lciCoarseAdjustment.Size = new System.Drawing.Size(252, 24);
            this.lciCoarseAdjustment.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciCoarseAdjustment.Text = "Coarse Adjustment (1-100)";
            this.lciCoarseAdjustment.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciCoarseAdjustment.TextSize = new System.Drawing.Size(160, 13);
            this.lciCoarseAdjustment.TextToControlDistance = 5;
            // 
            // lciFineInterval
            // 
            this.lciFineInterval.Control = this.seFineInterval;
            this.lciFineInterval.Location = new System.Drawing.Point(0, 0);
            this.lciFineInterval.MaxSize = new System.Drawing.Size(252, 24);
            this.lciFineInterval.MinSize = new System.Drawing.Size(252, 24);
            this.lciFineInterval.Name = "lciFineInterval";
            this.lciFineInterval.Size = new System.Drawing.Size(252, 24);
            this.lciFineInterval.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciFineInterval.Text = "Fine Adjustment (0.0-1.0)";
            this.lciFineInterval.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciFineInterval.TextSize = new System.Drawing.Size(160, 13);
            this.lciFineInterval.TextToControlDistance = 5;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(252, 0);
            this.emptySpaceItem6.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(157, 48);
            this.emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcgMotorControl
            // 
            this.lcgMotorControl.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciMaxSetupSpeed,
            this.lciMaxMoveSpeed,
            this.lciDamping,
            this.emptySpaceItem5,
            this.lblMaxAccel});
            this.lcgMotorControl.Location = new System.Drawing.Point(0, 114);
            this.lcgMotorControl.Name = "lcgMotorControl";
            this.lcgMotorControl.Size = new System.Drawing.Size(433, 124);
            this.lcgMotorControl.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 12, 2);
            this.lcgMotorControl.Text = "Motor Control";
            // 
            // lciMaxSetupSpeed
            // 
            this.lciMaxSetupSpeed.Control = this.seMaxSetupSpeed;
            this.lciMaxSetupSpeed.Location = new System.Drawing.Point(0, 0);
            this.lciMaxSetupSpeed.MaxSize = new System.Drawing.Size(299, 24);
            this.lciMaxSetupSpeed.MinSize = new System.Drawing.Size(299, 24);
            this.lciMaxSetupSpeed.Name = "lciMaxSetupSpeed";
            this.lciMaxSetupSpeed.Size = new System.Drawing.Size(299, 24);
            this.lciMaxSetupSpeed.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciMaxSetupSpeed.Text = "Max Setup Speed (100-10000 RPM)";
            this.lciMaxSetupSpeed.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciMaxSetupSpeed.TextSize = new System.Drawing.Size(210, 13);
            this.lciMaxSetupSpeed.TextToControlDistance = 5;
            // 
            // lciMaxMoveSpeed
            // 
            this.lciMaxMoveSpeed.Control = this.seMaxMoveSpeed;
            this.lciMaxMoveSpeed.Location = new System.Drawing.Point(0, 24);
            this.lciMaxMoveSpeed.MaxSize = new System.Drawing.Size(299, 24);
            this.lciMaxMoveSpeed.MinSize = new System.Drawing.Size(299, 24);
            this.lciMaxMoveSpeed.Name = "lciMaxMoveSpeed";
            this.lciMaxMoveSpeed.Size = new System.Drawing.Size(299, 24);
            this.lciMaxMoveSpeed.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciMaxMoveSpeed.Text = "Max Move Speed";
            this.lciMaxMoveSpeed.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciMaxMoveSpeed.TextSize = new System.Drawing.Size(210, 13);
            this.lciMaxMoveSpeed.TextToControlDistance = 5;
            // 
            // lciDamping
            // 
            this.lciDamping.Control = this.seDamping;
            this.lciDamping.Location = new System.Drawing.Point(0, 48);
            this.lciDamping.MaxSize = new System.Drawing.Size(299, 24);
            this.lciDamping.MinSize = new System.Drawing.Size(299, 24);
            this.lciDamping.Name = "lciDamping";
            this.lciDamping.Size = new System.Drawing.Size(299, 24);
            this.lciDamping.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciDamping.Text = "Damping (0-99%)";
            this.lciDamping.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciDamping.TextSize = new System.Drawing.Size(210, 13);
            this.lciDamping.TextToControlDistance = 5;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(299, 0);
            this.emptySpaceItem5.MaxSize = new System.Drawing.Size(110, 48);
            this.emptySpaceItem5.MinSize = new System.Drawing.Size(110, 48);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(110, 48);
            this.emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lblMaxAccel
            // 
            this.lblMaxAccel.AllowHotTrack = false;
            this.lblMaxAccel.Location = new System.Drawing.Point(299, 48);
            this.lblMaxAccel.MaxSize = new System.Drawing.Size(110, 24);
            this.lblMaxAccel.MinSize = new System.Drawing.Size(110, 24);
            this.lblMaxAccel.Name = "lblMaxAccel";
            this.lblMaxAccel.Size = new System.Drawing.Size(110, 24);
            this.lblMaxAccel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lblMaxAccel.Text = "100/100";
            this.lblMaxAccel.TextSize = new System.Drawing.Size(40, 13);
            // 
            // lcgMotorID
            // 
            this.lcgMotorID.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciAxisType,
            this.lciAxisName,
            this.lciChangeAxisType,
            this.lciChangeAxisName,
            this.lciMotorAddress,
            this.emptySpaceItem1,
            this.emptySpaceItem4,
            this.emptySpaceItem3});
            this.lcgMotorID.Location = new System.Drawing.Point(0, 0);
            this.lcgMotorID.Name = "lcgMotorID";
            this.lcgMotorID.Size = new System.Drawing.Size(433, 114);
            this.lcgMotorID.Text = "Motor Identification";
            // 
            // lciAxisType
            // 
            this.lciAxisType.Control = this.ceAxisType;
            this.lciAxisType.Location = new System.Drawing.Point(0, 48);
            this.lciAxisType.MaxSize = new System.Drawing.Size(265, 24);
            this.lciAxisType.MinSize = new System.Drawing.Size(265, 24);
            this.lciAxisType.Name = "lciAxisType";
            this.lciAxisType.Size = new System.Drawing.Size(265, 24);
            this.lciAxisType.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciAxisType.Text = "Axis Type";
            this.lciAxisType.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciAxisType.TextSize = new System.Drawing.Size(120, 13);
            this.lciAxisType.TextToControlDistance = 5;
            // 
            // lciAxisName
            // 
            this.lciAxisName.Control = this.teAxisName;
            this.lciAxisName.Location = new System.Drawing.Point(0, 24);
            this.lciAxisName.MaxSize = new System.Drawing.Size(265, 24);
            this.lciAxisName.MinSize = new System.Drawing.Size(265, 24);
            this.lciAxisName.Name = "lciAxisName";
            this.lciAxisName.Size = new System.Drawing.Size(265, 24);
            this.lciAxisName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciAxisName.Text = "Axis Name";
            this.lciAxisName.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciAxisName.TextSize = new System.Drawing.Size(120, 13);
            this.lciAxisName.TextToControlDistance = 5;
            // 
            // lciChangeAxisType
            // 
            this.lciChangeAxisType.Control = this.btnChangeAxisType;
            this.lciChangeAxisType.Location = new System.Drawing.Point(265, 48);
            this.lciChangeAxisType.MaxSize = new System.Drawing.Size(80, 24);
            this.lciChangeAxisType.MinSize = new System.Drawing.Size(80, 24);
            this.lciChangeAxisType.Name = "lciChangeAxisType";
            this.lciChangeAxisType.Size = new System.Drawing.Size(80, 24);
            this.lciChangeAxisType.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciChangeAxisType.TextSize = new System.Drawing.Size(0, 0);
            this.lciChangeAxisType.TextVisible = false;
            // 
            // lciChangeAxisName
            // 
            this.lciChangeAxisName.Control = this.btnChangeAxisName;
            this.lciChangeAxisName.Location = new System.Drawing.Point(265, 24);
            this.lciChangeAxisName.MaxSize = new System.Drawing.Size(80, 24);
            this.lciChangeAxisName.MinSize = new System.Drawing.Size(80, 24);
            this.lciChangeAxisName.Name = "lciChangeAxisName";
            this.lciChangeAxisName.Size = new System.Drawing.Size(80, 24);
            this.lciChangeAxisName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciChangeAxisName.TextSize = new System.Drawing.Size(0, 0);
            this.lciChangeAxisName.TextVisible = false;
            // 
            // lciMotorAddress
            // 
            this.lciMotorAddress.Control = this.seMotorAddress;
            this.lciMotorAddress.Location = new System.Drawing.Point(0, 0);
            this.lciMotorAddress.MaxSize = new System.Drawing.Size(201, 24);
            this.lciMotorAddress.MinSize = new System.Drawing.Size(201, 24);
            this.lciMotorAddress.Name = "lciMotorAddress";
            this.lciMotorAddress.Size = new System.Drawing.Size(201, 24);
            this.lciMotorAddress.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciMotorAddress.Text = "Motor Address";
            this.lciMotorAddress.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciMotorAddress.TextSize = new System.Drawing.Size(120, 13);
            this.lciMotorAddress.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(201, 0);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(208, 24);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(345, 24);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(64, 24);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(345, 48);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(64, 24);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcgLeft
            // 
            this.lcgLeft.GroupBordersVisible = false;
            this.lcgLeft.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem22,
            this.layoutControlItem23});
            this.lcgLeft.Location = new System.Drawing.Point(0, 0);
            this.lcgLeft.Name = "lcgLeft";
            this.lcgLeft.Size = new System.Drawing.Size(160, 458);
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.btnResetAllAxes;
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 432);
            this.layoutControlItem22.MaxSize = new System.Drawing.Size(160, 26);
            this.layoutControlItem22.MinSize = new System.Drawing.Size(160, 26);
            this.layoutControlItem22.Name = "btnResetAllAxesitem";
            this.layoutControlItem22.Size = new System.Drawing.Size(160, 26);
            this.layoutControlItem22.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.listBoxControl;
            this.layoutControlItem23.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem23.MaxSize = new System.Drawing.Size(160, 0);
            this.layoutControlItem23.MinSize = new System.Drawing.Size(160, 1);
            this.layoutControlItem23.Name = "listBoxControlitem";
            this.layoutControlItem23.Size = new System.Drawing.Size(160, 432);
            this.layoutControlItem23.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(433, 18);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // MotorConfiguration
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(613, 478);
            this.Controls.Add(this.layoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "MotorConfiguration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Motor Configuration";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.seDamping.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seMaxMoveSpeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seMaxSetupSpeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seMotorAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceIPosAuxPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seCoarseInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seFineInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceAxisType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teAxisName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciResetAxis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgIPosMotor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIPosAuxPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgBumpButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCoarseAdjustment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFineInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMotorControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMaxSetupSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMaxMoveSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDamping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxAccel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMotorID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAxisType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAxisName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChangeAxisType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChangeAxisName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMotorAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
