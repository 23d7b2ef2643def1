namespace daldaDex
{
    partial class EventModeSetup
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
            this.seMaxTransitionTime = new DevExpress.XtraEditors.SpinEdit();
            this.LayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.seMaxSpeed = new DevExpress.XtraEditors.SpinEdit();
            this.gcDMXChannelNames = new DevExpress.XtraGrid.GridControl();
            this.gvDMXChannelNames = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcDMXChannel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riseDMXChannel = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gcChannelName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.seDefaultDelay = new DevExpress.XtraEditors.SpinEdit();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnSetToDefault = new DevExpress.XtraEditors.SimpleButton();
            this.seDampingSeconds = new DevExpress.XtraEditors.SpinEdit();
            this.seMinTransitionTime = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciClose = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgSequencer = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMaxSpeed = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgDMXChannelNames = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciDMXChannelNames = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.seMaxTransitionTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControl)).BeginInit();
            this.LayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seMaxSpeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDMXChannelNames)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDMXChannelNames)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riseDMXChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seDefaultDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seDampingSeconds.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seMinTransitionTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSequencer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMaxSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDMXChannelNames)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDMXChannelNames)).BeginInit();
            this.SuspendLayout();
            // 
            // seMaxTransitionTime
            // 
            this.seMaxTransitionTime.EditValue = new decimal(new int[] { 5, 0, 0, 0 });
            this.seMaxTransitionTime.Location = new System.Drawing.Point(169, 156);
            this.seMaxTransitionTime.Name = "seMaxTransitionTime";
            this.seMaxTransitionTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seMaxTransitionTime.Properties.IsFloatValue = false;
            this.seMaxTransitionTime.Properties.Mask.EditMask = "D";
            this.seMaxTransitionTime.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.seMaxTransitionTime.Properties.MaxValue = new decimal(new int[] { 30, 0, 0, 0 });
            this.seMaxTransitionTime.Properties.MinValue = new decimal(new int[] { 5, 0, 0, 0 });
            this.seMaxTransitionTime.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.seMaxTransitionTime.Size = new System.Drawing.Size(99, 20);
            this.seMaxTransitionTime.StyleController = this.LayoutControl;
            this.seMaxTransitionTime.TabIndex = 3;
            this.seMaxTransitionTime.EditValueChanged += new System.EventHandler(this.seMaxTransitionTimeEditValueChanged);
            // 
            // LayoutControl
            // 
            this.LayoutControl.Controls.Add(this.seMaxSpeed);
            this.LayoutControl.Controls.Add(this.gcDMXChannelNames);
            this.LayoutControl.Controls.Add(this.seDefaultDelay);
            this.LayoutControl.Controls.Add(this.btnClose);
            this.LayoutControl.Controls.Add(this.btnSetToDefault);
            this.LayoutControl.Controls.Add(this.seDampingSeconds);
            this.LayoutControl.Controls.Add(this.seMaxTransitionTime);
            this.LayoutControl.Controls.Add(this.seMinTransitionTime);
            this.LayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LayoutControl.Location = new System.Drawing.Point(0, 0);
            this.LayoutControl.Name = "LayoutControl";
            this.LayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(636, 51, 534, 350);
            this.LayoutControl.Root = this.layoutControlGroup1;
            this.LayoutControl.Size = new System.Drawing.Size(292, 588);
            this.LayoutControl.TabIndex = 0;
            // 
            // seMaxSpeed
            // 
            this.seMaxSpeed.EditValue = new decimal(new int[] { 100, 0, 0, 0 });
            this.seMaxSpeed.Location = new System.Drawing.Point(167, 42);
            this.seMaxSpeed.Name = "seMaxSpeed";
            this.seMaxSpeed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seMaxSpeed.Properties.IsFloatValue = false;
            this.seMaxSpeed.Properties.Mask.EditMask = "D";
            this.seMaxSpeed.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.seMaxSpeed.Properties.MaxValue = new decimal(new int[] { 12000, 0, 0, 0 });
            this.seMaxSpeed.Properties.MinValue = new decimal(new int[] { 100, 0, 0, 0 });
            this.seMaxSpeed.Size = new System.Drawing.Size(101, 20);
            this.seMaxSpeed.StyleController = this.LayoutControl;
            this.seMaxSpeed.TabIndex = 0;
            // 
            // gcDMXChannelNames
            // 
            this.gcDMXChannelNames.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcDMXChannelNames.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcDMXChannelNames.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gcDMXChannelNames.EmbeddedNavigator.Buttons.First.Visible = false;
            this.gcDMXChannelNames.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.gcDMXChannelNames.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.gcDMXChannelNames.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gcDMXChannelNames.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.gcDMXChannelNames.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gcDMXChannelNames.EmbeddedNavigator.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.gcDMXChannelNames.EmbeddedNavigator.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.None;
            this.gcDMXChannelNames.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.gcDMXChannelNamesEmbeddedNavigatorButtonClick);
            this.gcDMXChannelNames.Location = new System.Drawing.Point(24, 288);
            this.gcDMXChannelNames.MainView = this.gvDMXChannelNames;
            this.gcDMXChannelNames.Name = "gcDMXChannelNames";
            this.gcDMXChannelNames.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riseDMXChannel});
            this.gcDMXChannelNames.Size = new System.Drawing.Size(244, 242);
            this.gcDMXChannelNames.TabIndex = 5;
            this.gcDMXChannelNames.UseEmbeddedNavigator = true;
            this.gcDMXChannelNames.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDMXChannelNames});
            // 
            // gvDMXChannelNames
            // 
            this.gvDMXChannelNames.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcDMXChannel,
            this.gcChannelName});
            this.gvDMXChannelNames.GridControl = this.gcDMXChannelNames;
            this.gvDMXChannelNames.Name = "gvDMXChannelNames";
            this.gvDMXChannelNames.OptionsCustomization.AllowColumnMoving = false;
            this.gvDMXChannelNames.OptionsCustomization.AllowColumnResizing = false;
            this.gvDMXChannelNames.OptionsCustomization.AllowFilter = false;
            this.gvDMXChannelNames.OptionsCustomization.AllowGroup = false;
            this.gvDMXChannelNames.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvDMXChannelNames.OptionsCustomization.AllowSort = false;
            this.gvDMXChannelNames.OptionsView.ShowGroupPanel = false;
            this.gvDMXChannelNames.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gvDMXChannelNamesInitNewRow);
            // 
            // gcDMXChannel
            // 
            this.gcDMXChannel.Caption = "Channel";
            this.gcDMXChannel.ColumnEdit = this.riseDMXChannel;
            this.gcDMXChannel.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcDMXChannel.FieldName = "DMXChannel";
            this.gcDMXChannel.MaxWidth = 80;
            this.gcDMXChannel.Name = "gcDMXChannel";
            this.gcDMXChannel.OptionsColumn.AllowEdit = false;
            this.gcDMXChannel.Visible = true;
            this.gcDMXChannel.VisibleIndex = 0;
            this.gcDMXChannel.Width = 60;
            // 
            // riseDMXChannel
            // 
            this.riseDMXChannel.AutoHeight = false;
            this.riseDMXChannel.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riseDMXChannel.MaxValue = new decimal(new int[] { 256, 0, 0, 0 });
            this.riseDMXChannel.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.riseDMXChannel.Name = "riseDMXChannel";
            // 
            // gcChannelName
            // 
            this.gcChannelName.Caption = "Name";
            this.gcChannelName.FieldName = "ChannelName";
            this.gcChannelName.Name = "gcChannelName";
            this.gcChannelName.Visible = true;
            this.gcChannelName.VisibleIndex = 1;
            this.gcChannelName.Width = 166;
            // 
            // seDefaultDelay
            // 
            this.seDefaultDelay.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.seDefaultDelay.Location = new System.Drawing.Point(169, 222);
            this.seDefaultDelay.Name = "seDefaultDelay";
            this.seDefaultDelay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seDefaultDelay.Properties.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.seDefaultDelay.Properties.Mask.EditMask = "f1";
            this.seDefaultDelay.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.seDefaultDelay.Properties.MaxValue = new decimal(new int[] { 99, 0, 0, 0 });
            this.seDefaultDelay.Size = new System.Drawing.Size(99, 20);
            this.seDefaultDelay.StyleController = this.LayoutControl;
            this.seDefaultDelay.TabIndex = 4;
            this.seDefaultDelay.ToolTip = "The delay before moving to the next tile when executing a sequence.";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(148, 554);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 22);
            this.btnClose.StyleController = this.LayoutControl;
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnCloseClick);
            // 
            // btnSetToDefault
            // 
            this.btnSetToDefault.Location = new System.Drawing.Point(44, 554);
            this.btnSetToDefault.Name = "btnSetToDefault";
            this.btnSetToDefault.Size = new System.Drawing.Size(100, 22);
            this.btnSetToDefault.StyleController = this.LayoutControl;
            this.btnSetToDefault.TabIndex = 6;
            this.btnSetToDefault.Text = "Set To Default";
            this.btnSetToDefault.Click += new System.EventHandler(this.btnSetToDefaultClick);
            // 
            // seDampingSeconds
            // 
            this.seDampingSeconds.EditValue = new decimal(new int[] { 10, 0, 0, 65536 });
            this.seDampingSeconds.Location = new System.Drawing.Point(169, 66);
            this.seDampingSeconds.Name = "seDampingSeconds";
            this.seDampingSeconds.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seDampingSeconds.Properties.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.seDampingSeconds.Properties.Mask.EditMask = "f1";
            this.seDampingSeconds.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.seDampingSeconds.Properties.MaxValue = new decimal(new int[] { 25, 0, 0, 65536 });
            this.seDampingSeconds.Properties.MinValue = new decimal(new int[] { 5, 0, 0, 65536 });
            this.seDampingSeconds.Size = new System.Drawing.Size(99, 20);
            this.seDampingSeconds.StyleController = this.LayoutControl;
            this.seDampingSeconds.TabIndex = 1;
            // 
            // seMinTransitionTime
            // 
            this.seMinTransitionTime.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.seMinTransitionTime.Location = new System.Drawing.Point(169, 132);
            this.seMinTransitionTime.Name = "seMinTransitionTime";
            this.seMinTransitionTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seMinTransitionTime.Properties.IsFloatValue = false;
            this.seMinTransitionTime.Properties.Mask.EditMask = "D";
            this.seMinTransitionTime.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.seMinTransitionTime.Properties.MaxValue = new decimal(new int[] { 25, 0, 0, 0 });
            this.seMinTransitionTime.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.seMinTransitionTime.Size = new System.Drawing.Size(99, 20);
            this.seMinTransitionTime.StyleController = this.LayoutControl;
            this.seMinTransitionTime.TabIndex = 2;
            this.seMinTransitionTime.EditValueChanged += new System.EventHandler(this.seMinTransitionTimeEditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciClose,
            this.layoutControlItem2,
            this.layoutControlGroup3,
            this.lcgSequencer,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.emptySpaceItem3,
            this.layoutControlGroup2,
            this.lcgDMXChannelNames});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(292, 588);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciClose
            // 
            this.lciClose.Control = this.btnClose;
            this.lciClose.Location = new System.Drawing.Point(136, 542);
            this.lciClose.MaxSize = new System.Drawing.Size(104, 26);
            this.lciClose.MinSize = new System.Drawing.Size(104, 26);
            this.lciClose.Name = "lciClose";
            this.lciClose.Size = new System.Drawing.Size(104, 26);
            this.lciClose.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciClose.TextSize = new System.Drawing.Size(0, 0);
            this.lciClose.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnSetToDefault;
            this.layoutControlItem2.Location = new System.Drawing.Point(32, 542);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(104, 26);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(104, 26);
            this.layoutControlItem2.Name = "btnSetToDefaultitem";
            this.layoutControlItem2.Size = new System.Drawing.Size(104, 26);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem6});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 90);
            this.layoutControlGroup3.Name = "gcTransitionTimeitem";
            this.layoutControlGroup3.Size = new System.Drawing.Size(272, 90);
            this.layoutControlGroup3.Text = "Transition Time (Event)";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.seMaxTransitionTime;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem5.Name = "seMaxTransitionTimeitem";
            this.layoutControlItem5.Size = new System.Drawing.Size(248, 24);
            this.layoutControlItem5.Text = "Maximum (5-30 sec)";
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(140, 13);
            this.layoutControlItem5.TextToControlDistance = 5;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.seMinTransitionTime;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "seMinTransitionTimeitem";
            this.layoutControlItem6.Size = new System.Drawing.Size(248, 24);
            this.layoutControlItem6.Text = "Minimum (0-25 sec)";
            this.layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(140, 13);
            this.layoutControlItem6.TextToControlDistance = 5;
            // 
            // lcgSequencer
            // 
            this.lcgSequencer.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7});
            this.lcgSequencer.Location = new System.Drawing.Point(0, 180);
            this.lcgSequencer.Name = "lcgSequencer";
            this.lcgSequencer.Size = new System.Drawing.Size(272, 66);
            this.lcgSequencer.Text = "Sequencer (Event)";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.seDefaultDelay;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(248, 24);
            this.layoutControlItem7.Text = "Default Delay (0-99 sec)";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(140, 13);
            this.layoutControlItem7.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(240, 542);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(32, 26);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 542);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(32, 26);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 534);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 8);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(272, 8);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.lciMaxSpeed});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "gcMotorControlitem";
            this.layoutControlGroup2.Size = new System.Drawing.Size(272, 90);
            this.layoutControlGroup2.Text = "Motor Control (Global)";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.seDampingSeconds;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem3.Name = "seDampingSecondsitem";
            this.layoutControlItem3.Size = new System.Drawing.Size(248, 24);
            this.layoutControlItem3.Text = "Damping (0.5-2.5 sec)";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(140, 13);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // lciMaxSpeed
            // 
            this.lciMaxSpeed.Control = this.seMaxSpeed;
            this.lciMaxSpeed.Location = new System.Drawing.Point(0, 0);
            this.lciMaxSpeed.Name = "lciMaxSpeed";
            this.lciMaxSpeed.Size = new System.Drawing.Size(248, 24);
            this.lciMaxSpeed.Text = "Max Speed (100-12000 RPM)";
            this.lciMaxSpeed.TextSize = new System.Drawing.Size(140, 13);
            // 
            // lcgDMXChannelNames
            // 
            this.lcgDMXChannelNames.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciDMXChannelNames});
            this.lcgDMXChannelNames.Location = new System.Drawing.Point(0, 246);
            this.lcgDMXChannelNames.Name = "lcgDMXChannelNames";
            this.lcgDMXChannelNames.Size = new System.Drawing.Size(272, 288);
            this.lcgDMXChannelNames.Text = "DMX Channel Names (Event)";
            // 
            // lciDMXChannelNames
            // 
            this.lciDMXChannelNames.Control = this.gcDMXChannelNames;
            this.lciDMXChannelNames.Location = new System.Drawing.Point(0, 0);
            this.lciDMXChannelNames.MinSize = new System.Drawing.Size(5, 5);
            this.lciDMXChannelNames.Name = "lciDMXChannelNames";
            this.lciDMXChannelNames.Size = new System.Drawing.Size(248, 246);
            this.lciDMXChannelNames.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciDMXChannelNames.TextSize = new System.Drawing.Size(0, 0);
            this.lciDMXChannelNames.TextVisible = false;
            // 
            // EventModeSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 588);
            this.Controls.Add(this.LayoutControl);
            this.Name = "EventModeSetup";
            this.Text = "Event Manager Setup";
            ((System.ComponentModel.ISupportInitialize)(this.seMaxTransitionTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControl)).EndInit();
            this.LayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.seMaxSpeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDMXChannelNames)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDMXChannelNames)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riseDMXChannel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seDefaultDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seDampingSeconds.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seMinTransitionTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSequencer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMaxSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDMXChannelNames)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDMXChannelNames)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.SimpleButton btnSetToDefault;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SpinEdit seMaxTransitionTime;
        private DevExpress.XtraEditors.SpinEdit seMinTransitionTime;
        private DevExpress.XtraEditors.SpinEdit seDampingSeconds;
        private DevExpress.XtraLayout.LayoutControl LayoutControl;
        private DevExpress.XtraEditors.SpinEdit seDefaultDelay;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lciClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlGroup lcgSequencer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraGrid.GridControl gcDMXChannelNames;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDMXChannelNames;
        private DevExpress.XtraLayout.LayoutControlGroup lcgDMXChannelNames;
        private DevExpress.XtraLayout.LayoutControlItem lciDMXChannelNames;
        private DevExpress.XtraGrid.Columns.GridColumn gcDMXChannel;
        private DevExpress.XtraGrid.Columns.GridColumn gcChannelName;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit riseDMXChannel;
        private DevExpress.XtraEditors.SpinEdit seMaxSpeed;
        private DevExpress.XtraLayout.LayoutControlItem lciMaxSpeed;
    }
}
