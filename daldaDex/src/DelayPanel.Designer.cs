namespace daldaDex
{
    partial class DelayPanel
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
            this.clbFlashMarkTypes = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.DelayPanellayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.tseFlashMarkPostDelay = new DevExpress.XtraEditors.TimeSpanEdit();
            this.tseCameraRollPostRoll = new DevExpress.XtraEditors.TimeSpanEdit();
            this.tseCameraRollPreRoll = new DevExpress.XtraEditors.TimeSpanEdit();
            this.tseDelayByTime = new DevExpress.XtraEditors.TimeSpanEdit();
            this.ceFlashMarkEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.rgUsingLANCCable = new DevExpress.XtraEditors.RadioGroup();
            this.btnCloseShutterFocus = new DevExpress.XtraEditors.SimpleButton();
            this.btnOpenShutterFocus = new DevExpress.XtraEditors.SimpleButton();
            this.ceCameraRollEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.ceDelayToDate = new DevExpress.XtraEditors.CheckEdit();
            this.deDelayToDate = new DevExpress.XtraEditors.DateEdit();
            this.teDelayToDate = new DevExpress.XtraEditors.TimeEdit();
            this.ceDelayByTime = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgFlashMarks = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciFlashMarkTypes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciFlashMarkPostDelay = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgCameraRoll = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCloseShutterFocus = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciOpenShutterFocus = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCameraRollPreRoll = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCameraRollPostRoll = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgDelayToDate = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgDelayByTime = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.esiBottom = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.clbFlashMarkTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DelayPanellayoutControl)).BeginInit();
            this.DelayPanellayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tseFlashMarkPostDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tseCameraRollPostRoll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tseCameraRollPreRoll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tseDelayByTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceFlashMarkEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgUsingLANCCable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCameraRollEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDelayToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDelayToDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDelayToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDelayToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDelayByTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFlashMarks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFlashMarkTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFlashMarkPostDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgCameraRoll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCloseShutterFocus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOpenShutterFocus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCameraRollPreRoll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCameraRollPostRoll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDelayToDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDelayByTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.esiBottom)).BeginInit();
            this.SuspendLayout();
            // 
            // clbFlashMarkTypes
            // 
            this.clbFlashMarkTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clbFlashMarkTypes.Cursor = System.Windows.Forms.Cursors.Default;
            this.clbFlashMarkTypes.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("2", "DorvaNia LEDs (White)"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("1", "DorvaNia Flashlight"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("3", "DorvaNia Audible Tone"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("4", "Software Screen Flash"),
            new DevExpress.XtraEditors.Controls.CheckedListBoxItem("5", "Software Audio Clap")});
            this.clbFlashMarkTypes.Location = new System.Drawing.Point(24, 497);
            this.clbFlashMarkTypes.Name = "clbFlashMarkTypes";
            this.clbFlashMarkTypes.Size = new System.Drawing.Size(204, 92);
            this.clbFlashMarkTypes.StyleController = this.DelayPanellayoutControl;
            this.clbFlashMarkTypes.TabIndex = 7;
            this.clbFlashMarkTypes.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.clbFlashMarkMethodsItemCheck);
            // 
            // DelayPanellayoutControl
            // 
            this.DelayPanellayoutControl.Controls.Add(this.tseFlashMarkPostDelay);
            this.DelayPanellayoutControl.Controls.Add(this.tseCameraRollPostRoll);
            this.DelayPanellayoutControl.Controls.Add(this.tseCameraRollPreRoll);
            this.DelayPanellayoutControl.Controls.Add(this.tseDelayByTime);
            this.DelayPanellayoutControl.Controls.Add(this.clbFlashMarkTypes);
            this.DelayPanellayoutControl.Controls.Add(this.ceFlashMarkEnabled);
            this.DelayPanellayoutControl.Controls.Add(this.rgUsingLANCCable);
            this.DelayPanellayoutControl.Controls.Add(this.btnCloseShutterFocus);
            this.DelayPanellayoutControl.Controls.Add(this.btnOpenShutterFocus);
            this.DelayPanellayoutControl.Controls.Add(this.ceCameraRollEnabled);
            this.DelayPanellayoutControl.Controls.Add(this.ceDelayToDate);
            this.DelayPanellayoutControl.Controls.Add(this.deDelayToDate);
            this.DelayPanellayoutControl.Controls.Add(this.teDelayToDate);
            this.DelayPanellayoutControl.Controls.Add(this.ceDelayByTime);
            this.DelayPanellayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DelayPanellayoutControl.Location = new System.Drawing.Point(0, 0);
            this.DelayPanellayoutControl.Name = "DelayPanellayoutControl";
            this.DelayPanellayoutControl.Root = this.layoutControlGroup1;
            this.DelayPanellayoutControl.Size = new System.Drawing.Size(252, 663);
            this.DelayPanellayoutControl.TabIndex = 21;
            // 
            // tseFlashMarkPostDelay
            // 
            this.tseFlashMarkPostDelay.EditValue = System.TimeSpan.Parse("00:00:00");
            this.tseFlashMarkPostDelay.Location = new System.Drawing.Point(101, 593);
            this.tseFlashMarkPostDelay.Name = "tseFlashMarkPostDelay";
            this.tseFlashMarkPostDelay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tseFlashMarkPostDelay.Size = new System.Drawing.Size(127, 20);
            this.tseFlashMarkPostDelay.StyleController = this.DelayPanellayoutControl;
            this.tseFlashMarkPostDelay.TabIndex = 17;
            this.tseFlashMarkPostDelay.Tag = "1";
            this.tseFlashMarkPostDelay.EditValueChanged += new System.EventHandler(this.tseFlashMarkPostDelayEditValueChanged);
            // 
            // tseCameraRollPostRoll
            // 
            this.tseCameraRollPostRoll.EditValue = System.TimeSpan.Parse("00:00:00");
            this.tseCameraRollPostRoll.Location = new System.Drawing.Point(110, 291);
            this.tseCameraRollPostRoll.Name = "tseCameraRollPostRoll";
            this.tseCameraRollPostRoll.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tseCameraRollPostRoll.Size = new System.Drawing.Size(118, 20);
            this.tseCameraRollPostRoll.StyleController = this.DelayPanellayoutControl;
            this.tseCameraRollPostRoll.TabIndex = 16;
            this.tseCameraRollPostRoll.EditValueChanged += new System.EventHandler(this.tseCameraRollPostRollEditValueChanged);
            // 
            // tseCameraRollPreRoll
            // 
            this.tseCameraRollPreRoll.EditValue = System.TimeSpan.Parse("00:00:00");
            this.tseCameraRollPreRoll.Location = new System.Drawing.Point(110, 267);
            this.tseCameraRollPreRoll.Name = "tseCameraRollPreRoll";
            this.tseCameraRollPreRoll.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tseCameraRollPreRoll.Size = new System.Drawing.Size(118, 20);
            this.tseCameraRollPreRoll.StyleController = this.DelayPanellayoutControl;
            this.tseCameraRollPreRoll.TabIndex = 15;
            this.tseCameraRollPreRoll.EditValueChanged += new System.EventHandler(this.tseCameraRollPreRollEditValueChanged);
            // 
            // tseDelayByTime
            // 
            this.tseDelayByTime.EditValue = System.TimeSpan.Parse("00:00:00");
            this.tseDelayByTime.Location = new System.Drawing.Point(24, 65);
            this.tseDelayByTime.Name = "tseDelayByTime";
            this.tseDelayByTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tseDelayByTime.Size = new System.Drawing.Size(204, 20);
            this.tseDelayByTime.StyleController = this.DelayPanellayoutControl;
            this.tseDelayByTime.TabIndex = 14;
            this.tseDelayByTime.EditValueChanged += new System.EventHandler(this.tseDelayByTimeEditValueChanged);
            // 
            // ceFlashMarkEnabled
            // 
            this.ceFlashMarkEnabled.Location = new System.Drawing.Point(24, 458);
            this.ceFlashMarkEnabled.Name = "ceFlashMarkEnabled";
            this.ceFlashMarkEnabled.Properties.Caption = "Enabled";
            this.ceFlashMarkEnabled.Size = new System.Drawing.Size(204, 19);
            this.ceFlashMarkEnabled.StyleController = this.DelayPanellayoutControl;
            this.ceFlashMarkEnabled.TabIndex = 6;
            this.ceFlashMarkEnabled.EditValueChanged += new System.EventHandler(this.ceUseFlashMarksEditValueChanged);
            // 
            // rgUsingLANCCable
            // 
            this.rgUsingLANCCable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rgUsingLANCCable.EditValue = false;
            this.rgUsingLANCCable.Location = new System.Drawing.Point(24, 315);
            this.rgUsingLANCCable.Name = "rgUsingLANCCable";
            this.rgUsingLANCCable.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Using RED One/Epic Cable"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Using LANC Cable")});
            this.rgUsingLANCCable.Size = new System.Drawing.Size(204, 45);
            this.rgUsingLANCCable.StyleController = this.DelayPanellayoutControl;
            this.rgUsingLANCCable.TabIndex = 11;
            this.rgUsingLANCCable.EditValueChanged += new System.EventHandler(this.rgUsingLANCCableEditValueChanged);
            // 
            // btnCloseShutterFocus
            // 
            this.btnCloseShutterFocus.Location = new System.Drawing.Point(24, 390);
            this.btnCloseShutterFocus.Name = "btnCloseShutterFocus";
            this.btnCloseShutterFocus.Size = new System.Drawing.Size(204, 22);
            this.btnCloseShutterFocus.StyleController = this.DelayPanellayoutControl;
            this.btnCloseShutterFocus.TabIndex = 7;
            this.btnCloseShutterFocus.Text = "Close Shutter Focus";
            // 
            // btnOpenShutterFocus
            // 
            this.btnOpenShutterFocus.Location = new System.Drawing.Point(24, 364);
            this.btnOpenShutterFocus.Name = "btnOpenShutterFocus";
            this.btnOpenShutterFocus.Size = new System.Drawing.Size(204, 22);
            this.btnOpenShutterFocus.StyleController = this.DelayPanellayoutControl;
            this.btnOpenShutterFocus.TabIndex = 6;
            this.btnOpenShutterFocus.Text = "Open Shutter Focus";
            // 
            // ceCameraRollEnabled
            // 
            this.ceCameraRollEnabled.Location = new System.Drawing.Point(24, 244);
            this.ceCameraRollEnabled.Name = "ceCameraRollEnabled";
            this.ceCameraRollEnabled.Properties.Caption = "Enabled";
            this.ceCameraRollEnabled.Size = new System.Drawing.Size(204, 19);
            this.ceCameraRollEnabled.StyleController = this.DelayPanellayoutControl;
            this.ceCameraRollEnabled.TabIndex = 0;
            this.ceCameraRollEnabled.EditValueChanged += new System.EventHandler(this.ceCameraRollEnabledCheckedChanged);
            // 
            // ceDelayToDate
            // 
            this.ceDelayToDate.Location = new System.Drawing.Point(24, 131);
            this.ceDelayToDate.Name = "ceDelayToDate";
            this.ceDelayToDate.Properties.Caption = "Enabled";
            this.ceDelayToDate.Size = new System.Drawing.Size(204, 19);
            this.ceDelayToDate.StyleController = this.DelayPanellayoutControl;
            this.ceDelayToDate.TabIndex = 5;
            this.ceDelayToDate.EditValueChanged += new System.EventHandler(this.ceDelayToDateEditValueChanged);
            // 
            // deDelayToDate
            // 
            this.deDelayToDate.EditValue = new System.DateTime(2013, 1, 5, 9, 55, 53, 0);
            this.deDelayToDate.Location = new System.Drawing.Point(24, 154);
            this.deDelayToDate.Name = "deDelayToDate";
            this.deDelayToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDelayToDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deDelayToDate.Size = new System.Drawing.Size(204, 20);
            this.deDelayToDate.StyleController = this.DelayPanellayoutControl;
            this.deDelayToDate.TabIndex = 4;
            this.deDelayToDate.EditValueChanged += new System.EventHandler(this.deDelayToDateEditValueChanged);
            this.deDelayToDate.Validating += new System.ComponentModel.CancelEventHandler(this.DelayPanelValidating);
            // 
            // teDelayToDate
            // 
            this.teDelayToDate.EditValue = new System.DateTime(2013, 1, 5, 0, 0, 0, 0);
            this.teDelayToDate.Location = new System.Drawing.Point(24, 178);
            this.teDelayToDate.Name = "teDelayToDate";
            this.teDelayToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.teDelayToDate.Size = new System.Drawing.Size(204, 20);
            this.teDelayToDate.StyleController = this.DelayPanellayoutControl;
            this.teDelayToDate.TabIndex = 4;
            this.teDelayToDate.EditValueChanged += new System.EventHandler(this.teDelayToDateEditValueChanged);
            this.teDelayToDate.Validating += new System.ComponentModel.CancelEventHandler(this.DelayPanelValidating);
            // 
            // ceDelayByTime
            // 
            this.ceDelayByTime.Location = new System.Drawing.Point(24, 42);
            this.ceDelayByTime.Name = "ceDelayByTime";
            this.ceDelayByTime.Properties.Caption = "Enabled";
            this.ceDelayByTime.Properties.EditValueChanged += new System.EventHandler(this.ceDelayByTimeEditValueChanged);
            this.ceDelayByTime.Size = new System.Drawing.Size(204, 19);
            this.ceDelayByTime.StyleController = this.DelayPanellayoutControl;
            this.ceDelayByTime.TabIndex = 3;
            this.ceDelayByTime.EditValueChanged += new System.EventHandler(this.ceDelayByTimeEditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgFlashMarks,
            this.lcgCameraRoll,
            this.lcgDelayToDate,
            this.lcgDelayByTime,
            this.esiBottom});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(252, 663);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lcgFlashMarks
            // 
            this.lcgFlashMarks.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciFlashMarkTypes,
            this.layoutControlItem3,
            this.lciFlashMarkPostDelay});
            this.lcgFlashMarks.Location = new System.Drawing.Point(0, 416);
            this.lcgFlashMarks.Name = "lcgFlashMarks";
            this.lcgFlashMarks.Size = new System.Drawing.Size(232, 201);
            this.lcgFlashMarks.Text = "Flash Marks";
            // 
            // lciFlashMarkTypes
            // 
            this.lciFlashMarkTypes.Control = this.clbFlashMarkTypes;
            this.lciFlashMarkTypes.Location = new System.Drawing.Point(0, 23);
            this.lciFlashMarkTypes.MaxSize = new System.Drawing.Size(0, 112);
            this.lciFlashMarkTypes.MinSize = new System.Drawing.Size(1, 112);
            this.lciFlashMarkTypes.Name = "lciFlashMarkTypes";
            this.lciFlashMarkTypes.Size = new System.Drawing.Size(208, 112);
            this.lciFlashMarkTypes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciFlashMarkTypes.Text = "Flash Mark Types";
            this.lciFlashMarkTypes.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciFlashMarkTypes.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.ceFlashMarkEnabled;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "ceFlashMarkEnableditem";
            this.layoutControlItem3.Size = new System.Drawing.Size(208, 23);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // lciFlashMarkPostDelay
            // 
            this.lciFlashMarkPostDelay.Control = this.tseFlashMarkPostDelay;
            this.lciFlashMarkPostDelay.Location = new System.Drawing.Point(0, 135);
            this.lciFlashMarkPostDelay.Name = "lciFlashMarkPostDelay";
            this.lciFlashMarkPostDelay.Size = new System.Drawing.Size(208, 24);
            this.lciFlashMarkPostDelay.Text = "Post Delay";
            this.lciFlashMarkPostDelay.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciFlashMarkPostDelay.TextSize = new System.Drawing.Size(72, 13);
            this.lciFlashMarkPostDelay.TextToControlDistance = 5;
            this.lciFlashMarkPostDelay.Click += new System.EventHandler(this.tseFlashMarkPostDelayEditValueChanged);
            // 
            // lcgCameraRoll
            // 
            this.lcgCameraRoll.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.lciCloseShutterFocus,
            this.lciOpenShutterFocus,
            this.layoutControlItem9,
            this.lciCameraRollPreRoll,
            this.lciCameraRollPostRoll});
            this.lcgCameraRoll.Location = new System.Drawing.Point(0, 202);
            this.lcgCameraRoll.Name = "lcgCameraRoll";
            this.lcgCameraRoll.Size = new System.Drawing.Size(232, 214);
            this.lcgCameraRoll.Text = "Camera Roll";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.rgUsingLANCCable;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 71);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 49);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(1, 49);
            this.layoutControlItem6.Name = "rgUsingLANCCableitem";
            this.layoutControlItem6.Size = new System.Drawing.Size(208, 49);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // lciCloseShutterFocus
            // 
            this.lciCloseShutterFocus.Control = this.btnCloseShutterFocus;
            this.lciCloseShutterFocus.Location = new System.Drawing.Point(0, 146);
            this.lciCloseShutterFocus.Name = "lciCloseShutterFocus";
            this.lciCloseShutterFocus.Size = new System.Drawing.Size(208, 26);
            this.lciCloseShutterFocus.TextSize = new System.Drawing.Size(0, 0);
            this.lciCloseShutterFocus.TextVisible = false;
            // 
            // lciOpenShutterFocus
            // 
            this.lciOpenShutterFocus.Control = this.btnOpenShutterFocus;
            this.lciOpenShutterFocus.Location = new System.Drawing.Point(0, 120);
            this.lciOpenShutterFocus.Name = "lciOpenShutterFocus";
            this.lciOpenShutterFocus.Size = new System.Drawing.Size(208, 26);
            this.lciOpenShutterFocus.TextSize = new System.Drawing.Size(0, 0);
            this.lciOpenShutterFocus.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.ceCameraRollEnabled;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "ceCameraRollEnableditem";
            this.layoutControlItem9.Size = new System.Drawing.Size(208, 23);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // lciCameraRollPreRoll
            // 
            this.lciCameraRollPreRoll.Control = this.tseCameraRollPreRoll;
            this.lciCameraRollPreRoll.Location = new System.Drawing.Point(0, 23);
            this.lciCameraRollPreRoll.Name = "lciCameraRollPreRoll";
            this.lciCameraRollPreRoll.Size = new System.Drawing.Size(208, 24);
            this.lciCameraRollPreRoll.Text = "Pre Roll Time";
            this.lciCameraRollPreRoll.TextSize = new System.Drawing.Size(83, 13);
            // 
            // lciCameraRollPostRoll
            // 
            this.lciCameraRollPostRoll.Control = this.tseCameraRollPostRoll;
            this.lciCameraRollPostRoll.Location = new System.Drawing.Point(0, 47);
            this.lciCameraRollPostRoll.Name = "lciCameraRollPostRoll";
            this.lciCameraRollPostRoll.Size = new System.Drawing.Size(208, 24);
            this.lciCameraRollPostRoll.Text = "Post Roll Time";
            this.lciCameraRollPostRoll.TextSize = new System.Drawing.Size(83, 13);
            this.lciCameraRollPostRoll.Click += new System.EventHandler(this.tseCameraRollPostRollEditValueChanged);
            // 
            // lcgDelayToDate
            // 
            this.lcgDelayToDate.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem12});
            this.lcgDelayToDate.Location = new System.Drawing.Point(0, 89);
            this.lcgDelayToDate.Name = "lcgDelayToDate";
            this.lcgDelayToDate.Size = new System.Drawing.Size(232, 113);
            this.lcgDelayToDate.Text = "Delay to Date";
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.ceDelayToDate;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem10.Name = "ceDelayToDateitem";
            this.layoutControlItem10.Size = new System.Drawing.Size(208, 23);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.deDelayToDate;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItem11.Name = "deDelayToDateitem";
            this.layoutControlItem11.Size = new System.Drawing.Size(208, 24);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.teDelayToDate;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 47);
            this.layoutControlItem12.Name = "teDelayToDateitem";
            this.layoutControlItem12.Size = new System.Drawing.Size(208, 24);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // lcgDelayByTime
            // 
            this.lcgDelayByTime.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem14,
            this.layoutControlItem16});
            this.lcgDelayByTime.Location = new System.Drawing.Point(0, 0);
            this.lcgDelayByTime.Name = "lcgDelayByTime";
            this.lcgDelayByTime.Size = new System.Drawing.Size(232, 89);
            this.lcgDelayByTime.Text = "Delay by Time";
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.ceDelayByTime;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem14.Name = "ceDelayByTimeitem";
            this.layoutControlItem14.Size = new System.Drawing.Size(208, 23);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.tseDelayByTime;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(208, 24);
            this.layoutControlItem16.Text = "Time";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // esiBottom
            // 
            this.esiBottom.AllowHotTrack = false;
            this.esiBottom.AppearanceItemCaption.Options.UseTextOptions = true;
            this.esiBottom.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.esiBottom.Location = new System.Drawing.Point(0, 617);
            this.esiBottom.MinSize = new System.Drawing.Size(104, 10);
            this.esiBottom.Name = "esiBottom";
            this.esiBottom.Size = new System.Drawing.Size(232, 26);
            this.esiBottom.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.esiBottom.Text = "MultiLapse Delay parameters should be set on the first enabled move.";
            this.esiBottom.TextSize = new System.Drawing.Size(0, 0);
            // 
            // DelayPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.DelayPanellayoutControl);
            this.Name = "DelayPanel";
            this.Size = new System.Drawing.Size(252, 663);
            ((System.ComponentModel.ISupportInitialize)(this.clbFlashMarkTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DelayPanellayoutControl)).EndInit();
            this.DelayPanellayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tseFlashMarkPostDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tseCameraRollPostRoll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tseCameraRollPreRoll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tseDelayByTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceFlashMarkEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgUsingLANCCable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceCameraRollEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDelayToDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDelayToDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deDelayToDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teDelayToDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDelayByTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgFlashMarks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFlashMarkTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFlashMarkPostDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgCameraRoll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCloseShutterFocus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOpenShutterFocus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCameraRollPreRoll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCameraRollPostRoll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDelayToDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDelayByTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.esiBottom)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.CheckedListBoxControl clbFlashMarkTypes;
        private DevExpress.XtraEditors.CheckEdit ceFlashMarkEnabled;
        private DevExpress.XtraEditors.SimpleButton btnCloseShutterFocus;
        private DevExpress.XtraEditors.SimpleButton btnOpenShutterFocus;
        private DevExpress.XtraEditors.CheckEdit ceCameraRollEnabled;
        private DevExpress.XtraEditors.CheckEdit ceDelayToDate;
        private DevExpress.XtraEditors.DateEdit deDelayToDate;
        private DevExpress.XtraEditors.TimeEdit teDelayToDate;
        private DevExpress.XtraEditors.CheckEdit ceDelayByTime;
        private DevExpress.XtraEditors.RadioGroup rgUsingLANCCable;
        private DevExpress.XtraLayout.LayoutControl DelayPanellayoutControl;
        private DevExpress.XtraEditors.TimeSpanEdit tseFlashMarkPostDelay;
        private DevExpress.XtraEditors.TimeSpanEdit tseCameraRollPostRoll;
        private DevExpress.XtraEditors.TimeSpanEdit tseCameraRollPreRoll;
        private DevExpress.XtraEditors.TimeSpanEdit tseDelayByTime;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup lcgFlashMarks;
        private DevExpress.XtraLayout.LayoutControlItem lciFlashMarkTypes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem lciFlashMarkPostDelay;
        private DevExpress.XtraLayout.LayoutControlGroup lcgCameraRoll;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem lciCloseShutterFocus;
        private DevExpress.XtraLayout.LayoutControlItem lciOpenShutterFocus;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem lciCameraRollPreRoll;
        private DevExpress.XtraLayout.LayoutControlItem lciCameraRollPostRoll;
        private DevExpress.XtraLayout.LayoutControlGroup lcgDelayToDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlGroup lcgDelayByTime;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.EmptySpaceItem esiBottom;
    }
}
