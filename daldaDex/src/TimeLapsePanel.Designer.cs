namespace daldaDex
{
    partial class TimeLapsePanel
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
            this.teCalculatedDelay = new DevExpress.XtraEditors.TextEdit();
            this.TimeLapsePanelLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.sePostMovePhotos = new DevExpress.XtraEditors.SpinEdit();
            this.sePreMovePhotos = new DevExpress.XtraEditors.SpinEdit();
            this.seMovePhotos = new DevExpress.XtraEditors.SpinEdit();
            this.tseClipLength = new DevExpress.XtraEditors.TimeSpanEdit();
            this.tseMoveTime = new DevExpress.XtraEditors.TimeSpanEdit();
            this.tseDelay = new DevExpress.XtraEditors.TimeSpanEdit();
            this.tseExposure = new DevExpress.XtraEditors.TimeSpanEdit();
            this.btnTestFire = new DevExpress.XtraEditors.SimpleButton();
            this.ceExternalIntervalometer = new DevExpress.XtraEditors.CheckEdit();
            this.cbMotorInput = new DevExpress.XtraEditors.ComboBoxEdit();
            this.rgTimeLapseMode = new DevExpress.XtraEditors.RadioGroup();
            this.teTotalTime = new DevExpress.XtraEditors.TextEdit();
            this.cbFrameRate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.rgCalculatedValue = new DevExpress.XtraEditors.RadioGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgExternalIntervalometer = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciExternalIntervalometer = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgTestFire = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciTestFire = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgMotorInput = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgTimeLapseMode = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgPrePostPhotos = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciTotalTime = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPreMovePhotos = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPostMovePhotos = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgVideoClip = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciFrameRate = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciClipLength = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgTimeLapse = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciExposure = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDelay = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMoveTime = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCalculatedValue = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCalculatedDelay = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMovePhotos = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.teCalculatedDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimeLapsePanelLayoutControl)).BeginInit();
            this.TimeLapsePanelLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sePostMovePhotos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sePreMovePhotos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seMovePhotos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tseClipLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tseMoveTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tseDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tseExposure.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceExternalIntervalometer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMotorInput.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgTimeLapseMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teTotalTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFrameRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgCalculatedValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgExternalIntervalometer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciExternalIntervalometer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTestFire)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTestFire)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMotorInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTimeLapseMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgPrePostPhotos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTotalTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPreMovePhotos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPostMovePhotos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgVideoClip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFrameRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClipLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTimeLapse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciExposure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMoveTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCalculatedValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCalculatedDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMovePhotos)).BeginInit();
            this.SuspendLayout();
            // 
            // teCalculatedDelay
            // 
            this.teCalculatedDelay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.teCalculatedDelay.Location = new System.Drawing.Point(113, 90);
            this.teCalculatedDelay.Name = "teCalculatedDelay";
            this.teCalculatedDelay.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.teCalculatedDelay.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.teCalculatedDelay.Properties.ValidateOnEnterKey = true;
            this.teCalculatedDelay.Size = new System.Drawing.Size(86, 20);
            this.teCalculatedDelay.StyleController = this.TimeLapsePanelLayoutControl;
            this.teCalculatedDelay.TabIndex = 2;
            // 
            // TimeLapsePanelLayoutControl
            // 
            this.TimeLapsePanelLayoutControl.Controls.Add(this.sePostMovePhotos);
            this.TimeLapsePanelLayoutControl.Controls.Add(this.sePreMovePhotos);
            this.TimeLapsePanelLayoutControl.Controls.Add(this.seMovePhotos);
            this.TimeLapsePanelLayoutControl.Controls.Add(this.tseClipLength);
            this.TimeLapsePanelLayoutControl.Controls.Add(this.tseMoveTime);
            this.TimeLapsePanelLayoutControl.Controls.Add(this.tseDelay);
            this.TimeLapsePanelLayoutControl.Controls.Add(this.tseExposure);
            this.TimeLapsePanelLayoutControl.Controls.Add(this.btnTestFire);
            this.TimeLapsePanelLayoutControl.Controls.Add(this.ceExternalIntervalometer);
            this.TimeLapsePanelLayoutControl.Controls.Add(this.cbMotorInput);
            this.TimeLapsePanelLayoutControl.Controls.Add(this.rgTimeLapseMode);
            this.TimeLapsePanelLayoutControl.Controls.Add(this.teTotalTime);
            this.TimeLapsePanelLayoutControl.Controls.Add(this.cbFrameRate);
            this.TimeLapsePanelLayoutControl.Controls.Add(this.rgCalculatedValue);
            this.TimeLapsePanelLayoutControl.Controls.Add(this.teCalculatedDelay);
            this.TimeLapsePanelLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TimeLapsePanelLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.TimeLapsePanelLayoutControl.Name = "TimeLapsePanelLayoutControl";
            this.TimeLapsePanelLayoutControl.Root = this.layoutControlGroup1;
            this.TimeLapsePanelLayoutControl.Size = new System.Drawing.Size(240, 675);
            this.TimeLapsePanelLayoutControl.TabIndex = 9;
            // 
            // sePostMovePhotos
            // 
            this.sePostMovePhotos.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sePostMovePhotos.Location = new System.Drawing.Point(113, 374);
            this.sePostMovePhotos.Name = "sePostMovePhotos";
            this.sePostMovePhotos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.sePostMovePhotos.Size = new System.Drawing.Size(86, 20);
            this.sePostMovePhotos.StyleController = this.TimeLapsePanelLayoutControl;
            this.sePostMovePhotos.TabIndex = 14;
            this.sePostMovePhotos.EditValueChanged += new System.EventHandler(this.sePhotosEditValueChanged);
            // 
            // sePreMovePhotos
            // 
            this.sePreMovePhotos.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sePreMovePhotos.Location = new System.Drawing.Point(113, 350);
            this.sePreMovePhotos.Name = "sePreMovePhotos";
            this.sePreMovePhotos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.sePreMovePhotos.Size = new System.Drawing.Size(86, 20);
            this.sePreMovePhotos.StyleController = this.TimeLapsePanelLayoutControl;
            this.sePreMovePhotos.TabIndex = 13;
            this.sePreMovePhotos.EditValueChanged += new System.EventHandler(this.sePhotosEditValueChanged);
            // 
            // seMovePhotos
            // 
            this.seMovePhotos.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seMovePhotos.Location = new System.Drawing.Point(113, 138);
            this.seMovePhotos.Name = "seMovePhotos";
            this.seMovePhotos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seMovePhotos.Size = new System.Drawing.Size(86, 20);
            this.seMovePhotos.StyleController = this.TimeLapsePanelLayoutControl;
            this.seMovePhotos.TabIndex = 11;
            this.seMovePhotos.EditValueChanged += new System.EventHandler(this.sePhotosEditValueChanged);
            // 
            // tseClipLength
            // 
            this.tseClipLength.EditValue = System.TimeSpan.Parse("00:00:00");
            this.tseClipLength.Location = new System.Drawing.Point(113, 268);
            this.tseClipLength.Name = "tseClipLength";
            this.tseClipLength.Properties.AllowEditMilliseconds = true;
            this.tseClipLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tseClipLength.Properties.Mask.EditMask = "d.HH:mm:ss.fff";
            this.tseClipLength.Size = new System.Drawing.Size(86, 20);
            this.tseClipLength.StyleController = this.TimeLapsePanelLayoutControl;
            this.tseClipLength.TabIndex = 10;
            this.tseClipLength.EditValueChanged += new System.EventHandler(this.tseClipLengthEditValueChanged);
            this.tseClipLength.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.tseClipLengthCustomDisplayText);
            // 
            // tseMoveTime
            // 
            this.tseMoveTime.EditValue = System.TimeSpan.Parse("00:00:00");
            this.tseMoveTime.Location = new System.Drawing.Point(113, 114);
            this.tseMoveTime.Name = "tseMoveTime";
            this.tseMoveTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tseMoveTime.Size = new System.Drawing.Size(86, 20);
            this.tseMoveTime.StyleController = this.TimeLapsePanelLayoutControl;
            this.tseMoveTime.TabIndex = 9;
            this.tseMoveTime.EditValueChanged += new System.EventHandler(this.tseMoveTimeEditValueChanged);
            // 
            // tseDelay
            // 
            this.tseDelay.EditValue = System.TimeSpan.Parse("00:00:00");
            this.tseDelay.Location = new System.Drawing.Point(113, 66);
            this.tseDelay.Name = "tseDelay";
            this.tseDelay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tseDelay.Size = new System.Drawing.Size(86, 20);
            this.tseDelay.StyleController = this.TimeLapsePanelLayoutControl;
            this.tseDelay.TabIndex = 8;
            this.tseDelay.EditValueChanged += new System.EventHandler(this.tseDelayEditValueChanged);
            // 
            // tseExposure
            // 
            this.tseExposure.EditValue = System.TimeSpan.Parse("00:00:00");
            this.tseExposure.Location = new System.Drawing.Point(113, 42);
            this.tseExposure.Name = "tseExposure";
            this.tseExposure.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tseExposure.Size = new System.Drawing.Size(86, 20);
            this.tseExposure.StyleController = this.TimeLapsePanelLayoutControl;
            this.tseExposure.TabIndex = 7;
            this.tseExposure.EditValueChanged += new System.EventHandler(this.tseExposureEditValueChanged);
            // 
            // btnTestFire
            // 
            this.btnTestFire.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTestFire.ImageOptions.Image = global::daldaDex.Properties.Resources.photo_camera16;
            this.btnTestFire.Location = new System.Drawing.Point(24, 685);
            this.btnTestFire.Name = "btnTestFire";
            this.btnTestFire.Size = new System.Drawing.Size(175, 22);
            this.btnTestFire.StyleController = this.TimeLapsePanelLayoutControl;
            this.btnTestFire.TabIndex = 4;
            this.btnTestFire.Text = "Test Fire";
            this.btnTestFire.Click += new System.EventHandler(this.btnTestFireClick);
            // 
            // ceExternalIntervalometer
            // 
            this.ceExternalIntervalometer.Location = new System.Drawing.Point(24, 628);
            this.ceExternalIntervalometer.Name = "ceExternalIntervalometer";
            this.ceExternalIntervalometer.Properties.Caption = "Use External Intervalometer";
            this.ceExternalIntervalometer.Size = new System.Drawing.Size(175, 19);
            this.ceExternalIntervalometer.StyleController = this.TimeLapsePanelLayoutControl;
            this.ceExternalIntervalometer.TabIndex = 6;
            this.ceExternalIntervalometer.CheckedChanged += new System.EventHandler(this.ceExternalIntervalometerCheckedChanged);
            // 
            // cbMotorInput
            // 
            this.cbMotorInput.Location = new System.Drawing.Point(24, 570);
            this.cbMotorInput.Name = "cbMotorInput";
            this.cbMotorInput.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbMotorInput.Size = new System.Drawing.Size(175, 20);
            this.cbMotorInput.StyleController = this.TimeLapsePanelLayoutControl;
            this.cbMotorInput.TabIndex = 1;
            this.cbMotorInput.SelectedIndexChanged += new System.EventHandler(this.cbMotorInputSelectedIndexChanged);
            // 
            // rgTimeLapseMode
            // 
            this.rgTimeLapseMode.Location = new System.Drawing.Point(24, 474);
            this.rgTimeLapseMode.Name = "rgTimeLapseMode";
            this.rgTimeLapseMode.Properties.Columns = 1;
            this.rgTimeLapseMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Shoot Move Shoot"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Continuous")});
            this.rgTimeLapseMode.Size = new System.Drawing.Size(175, 40);
            this.rgTimeLapseMode.StyleController = this.TimeLapsePanelLayoutControl;
            this.rgTimeLapseMode.TabIndex = 3;
            this.rgTimeLapseMode.SelectedIndexChanged += new System.EventHandler(this.rgTimeLapseModeSelectedIndexChanged);
            // 
            // teTotalTime
            // 
            this.teTotalTime.Location = new System.Drawing.Point(113, 398);
            this.teTotalTime.Name = "teTotalTime";
            this.teTotalTime.Properties.Appearance.Options.UseTextOptions = true;
            this.teTotalTime.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.teTotalTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.teTotalTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.teTotalTime.Properties.ValidateOnEnterKey = true;
            this.teTotalTime.Size = new System.Drawing.Size(86, 20);
            this.teTotalTime.StyleController = this.TimeLapsePanelLayoutControl;
            this.teTotalTime.TabIndex = 5;
            // 
            // cbFrameRate
            // 
            this.cbFrameRate.Location = new System.Drawing.Point(113, 292);
            this.cbFrameRate.Name = "cbFrameRate";
            this.cbFrameRate.Properties.Appearance.Options.UseTextOptions = true;
            this.cbFrameRate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.cbFrameRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbFrameRate.Size = new System.Drawing.Size(86, 20);
            this.cbFrameRate.StyleController = this.TimeLapsePanelLayoutControl;
            this.cbFrameRate.TabIndex = 3;
            this.cbFrameRate.EditValueChanged += new System.EventHandler(this.cbFrameRateEditValueChanged);
            // 
            // rgCalculatedValue
            // 
            this.rgCalculatedValue.Location = new System.Drawing.Point(24, 187);
            this.rgCalculatedValue.Name = "rgCalculatedValue";
            this.rgCalculatedValue.Properties.Columns = 3;
            this.rgCalculatedValue.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Time"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Photos"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Delay")});
            this.rgCalculatedValue.Size = new System.Drawing.Size(175, 25);
            this.rgCalculatedValue.StyleController = this.TimeLapsePanelLayoutControl;
            this.rgCalculatedValue.TabIndex = 5;
            this.rgCalculatedValue.SelectedIndexChanged += new System.EventHandler(this.rgCalculatedValueSelectedIndexChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.layoutControlGroup4,
            this.layoutControlGroup5,
            this.lcgVideoClip,
            this.lcgTimeLapse});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(223, 741);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgExternalIntervalometer,
            this.lcgTestFire,
            this.emptySpaceItem2});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 594);
            this.layoutControlGroup2.Name = "gcBottomitem";
            this.layoutControlGroup2.Size = new System.Drawing.Size(203, 127);
            this.layoutControlGroup2.Text = "groupControl1";
            // 
            // lcgExternalIntervalometer
            // 
            this.lcgExternalIntervalometer.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciExternalIntervalometer});
            this.lcgExternalIntervalometer.Location = new System.Drawing.Point(0, 0);
            this.lcgExternalIntervalometer.Name = "lcgExternalIntervalometer";
            this.lcgExternalIntervalometer.Size = new System.Drawing.Size(203, 57);
            this.lcgExternalIntervalometer.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 12, 2);
            this.lcgExternalIntervalometer.TextVisible = false;
            // 
            // lciExternalIntervalometer
            // 
            this.lciExternalIntervalometer.Control = this.ceExternalIntervalometer;
            this.lciExternalIntervalometer.Location = new System.Drawing.Point(0, 0);
            this.lciExternalIntervalometer.Name = "lciExternalIntervalometer";
            this.lciExternalIntervalometer.Size = new System.Drawing.Size(179, 23);
            this.lciExternalIntervalometer.TextSize = new System.Drawing.Size(0, 0);
            this.lciExternalIntervalometer.TextVisible = false;
            // 
            // lcgTestFire
            // 
            this.lcgTestFire.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciTestFire});
            this.lcgTestFire.Location = new System.Drawing.Point(0, 57);
            this.lcgTestFire.Name = "lcgTestFire";
            this.lcgTestFire.Size = new System.Drawing.Size(203, 60);
            this.lcgTestFire.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 12, 2);
            this.lcgTestFire.TextVisible = false;
            // 
            // lciTestFire
            // 
            this.lciTestFire.Control = this.btnTestFire;
            this.lciTestFire.Location = new System.Drawing.Point(0, 0);
            this.lciTestFire.Name = "lciTestFire";
            this.lciTestFire.Size = new System.Drawing.Size(179, 26);
            this.lciTestFire.TextSize = new System.Drawing.Size(0, 0);
            this.lciTestFire.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 117);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(203, 10);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgMotorInput});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 518);
            this.layoutControlGroup3.Name = "gcMotorInputitem";
            this.layoutControlGroup3.Size = new System.Drawing.Size(203, 76);
            // 
            // lcgMotorInput
            // 
            this.lcgMotorInput.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.lcgMotorInput.Location = new System.Drawing.Point(0, 0);
            this.lcgMotorInput.Name = "lcgMotorInput";
            this.lcgMotorInput.Size = new System.Drawing.Size(203, 76);
            this.lcgMotorInput.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 12, 2);
            this.lcgMotorInput.Text = "Motor Input";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cbMotorInput;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "cbMotorInputitem";
            this.layoutControlItem3.Size = new System.Drawing.Size(179, 24);
            this.layoutControlItem3.Text = "Motor Input";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgTimeLapseMode});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 422);
            this.layoutControlGroup4.Name = "gcTimeLapseModeitem";
            this.layoutControlGroup4.Size = new System.Drawing.Size(203, 96);
            // 
            // lcgTimeLapseMode
            // 
            this.lcgTimeLapseMode.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.lcgTimeLapseMode.Location = new System.Drawing.Point(0, 0);
            this.lcgTimeLapseMode.Name = "lcgTimeLapseMode";
            this.lcgTimeLapseMode.Size = new System.Drawing.Size(203, 96);
            this.lcgTimeLapseMode.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 12, 2);
            this.lcgTimeLapseMode.Text = "Time Lapse Mode";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.rgTimeLapseMode;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "rgTimeLapseModeitem";
            this.layoutControlItem4.Size = new System.Drawing.Size(179, 44);
            this.layoutControlItem4.Text = "Time Lapse Mode";
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgPrePostPhotos});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 316);
            this.layoutControlGroup5.Name = "gcPrePostPhotositem";
            this.layoutControlGroup5.Size = new System.Drawing.Size(203, 106);
            // 
            // lcgPrePostPhotos
            // 
            this.lcgPrePostPhotos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciTotalTime,
            this.lciPreMovePhotos,
            this.lciPostMovePhotos});
            this.lcgPrePostPhotos.Location = new System.Drawing.Point(0, 0);
            this.lcgPrePostPhotos.Name = "lcgPrePostPhotos";
            this.lcgPrePostPhotos.Size = new System.Drawing.Size(203, 106);
            this.lcgPrePostPhotos.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 12, 2);
            this.lcgPrePostPhotos.TextVisible = false;
            // 
            // lciTotalTime
            // 
            this.lciTotalTime.Control = this.teTotalTime;
            this.lciTotalTime.Location = new System.Drawing.Point(0, 48);
            this.lciTotalTime.Name = "lciTotalTime";
            this.lciTotalTime.Size = new System.Drawing.Size(179, 24);
            this.lciTotalTime.Text = "Total Time";
            this.lciTotalTime.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciTotalTime.TextSize = new System.Drawing.Size(86, 13);
            // 
            // lciPreMovePhotos
            // 
            this.lciPreMovePhotos.Control = this.sePreMovePhotos;
            this.lciPreMovePhotos.Location = new System.Drawing.Point(0, 0);
            this.lciPreMovePhotos.Name = "lciPreMovePhotos";
            this.lciPreMovePhotos.Size = new System.Drawing.Size(179, 24);
            this.lciPreMovePhotos.Text = "Pre Move Photos";
            this.lciPreMovePhotos.TextSize = new System.Drawing.Size(86, 13);
            // 
            // lciPostMovePhotos
            // 
            this.lciPostMovePhotos.Control = this.sePostMovePhotos;
            this.lciPostMovePhotos.Location = new System.Drawing.Point(0, 24);
            this.lciPostMovePhotos.Name = "lciPostMovePhotos";
            this.lciPostMovePhotos.Size = new System.Drawing.Size(179, 24);
            this.lciPostMovePhotos.Text = "Post Move Photos";
            this.lciPostMovePhotos.TextSize = new System.Drawing.Size(86, 13);
            // 
            // lcgVideoClip
            // 
            this.lcgVideoClip.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciFrameRate,
            this.lciClipLength});
            this.lcgVideoClip.Location = new System.Drawing.Point(0, 216);
            this.lcgVideoClip.Name = "lcgVideoClip";
            this.lcgVideoClip.Size = new System.Drawing.Size(203, 100);
            this.lcgVideoClip.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 12, 2);
            this.lcgVideoClip.Text = "Video Clip";
            // 
            // lciFrameRate
            // 
            this.lciFrameRate.Control = this.cbFrameRate;
            this.lciFrameRate.Location = new System.Drawing.Point(0, 24);
            this.lciFrameRate.Name = "lciFrameRate";
            this.lciFrameRate.Size = new System.Drawing.Size(179, 24);
            this.lciFrameRate.Text = "Frame Rate";
            this.lciFrameRate.TextSize = new System.Drawing.Size(86, 13);
            // 
            // lciClipLength
            // 
            this.lciClipLength.Control = this.tseClipLength;
            this.lciClipLength.Location = new System.Drawing.Point(0, 0);
            this.lciClipLength.Name = "lciClipLength";
            this.lciClipLength.Size = new System.Drawing.Size(179, 24);
            this.lciClipLength.Text = "Clip Length";
            this.lciClipLength.TextSize = new System.Drawing.Size(86, 13);
            // 
            // lcgTimeLapse
            // 
            this.lcgTimeLapse.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciExposure,
            this.lciDelay,
            this.lciMoveTime,
            this.lciCalculatedValue,
            this.lciCalculatedDelay,
            this.lciMovePhotos});
            this.lcgTimeLapse.Location = new System.Drawing.Point(0, 0);
            this.lcgTimeLapse.Name = "lcgTimeLapse";
            this.lcgTimeLapse.Size = new System.Drawing.Size(203, 216);
            this.lcgTimeLapse.Text = "Time Lapse";
            // 
            // lciExposure
            // 
            this.lciExposure.Control = this.tseExposure;
            this.lciExposure.Location = new System.Drawing.Point(0, 0);
            this.lciExposure.Name = "lciExposure";
            this.lciExposure.Size = new System.Drawing.Size(179, 24);
            this.lciExposure.Text = "Exposure";
            this.lciExposure.TextSize = new System.Drawing.Size(86, 13);
            // 
            // lciDelay
            // 
            this.lciDelay.Control = this.tseDelay;
            this.lciDelay.Location = new System.Drawing.Point(0, 24);
            this.lciDelay.Name = "lciDelay";
            this.lciDelay.Size = new System.Drawing.Size(179, 24);
            this.lciDelay.Text = "Delay";
            this.lciDelay.TextSize = new System.Drawing.Size(86, 13);
            // 
            // lciMoveTime
            // 
            this.lciMoveTime.Control = this.tseMoveTime;
            this.lciMoveTime.Location = new System.Drawing.Point(0, 72);
            this.lciMoveTime.Name = "lciMoveTime";
            this.lciMoveTime.Size = new System.Drawing.Size(179, 24);
            this.lciMoveTime.Text = "Move Time";
            this.lciMoveTime.TextSize = new System.Drawing.Size(86, 13);
            // 
            // lciCalculatedValue
            // 
            this.lciCalculatedValue.Control = this.rgCalculatedValue;
            this.lciCalculatedValue.Location = new System.Drawing.Point(0, 120);
            this.lciCalculatedValue.Name = "lciCalculatedValue";
            this.lciCalculatedValue.Size = new System.Drawing.Size(179, 54);
            this.lciCalculatedValue.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 9, 0);
            this.lciCalculatedValue.Text = "Calculated Value";
            this.lciCalculatedValue.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciCalculatedValue.TextSize = new System.Drawing.Size(86, 13);
            // 
            // lciCalculatedDelay
            // 
            this.lciCalculatedDelay.Control = this.teCalculatedDelay;
            this.lciCalculatedDelay.Location = new System.Drawing.Point(0, 48);
            this.lciCalculatedDelay.Name = "lciCalculatedDelay";
            this.lciCalculatedDelay.Size = new System.Drawing.Size(179, 24);
            this.lciCalculatedDelay.Text = "Calculated Delay";
            this.lciCalculatedDelay.TextSize = new System.Drawing.Size(86, 13);
            // 
            // lciMovePhotos
            // 
            this.lciMovePhotos.Control = this.seMovePhotos;
            this.lciMovePhotos.Location = new System.Drawing.Point(0, 96);
            this.lciMovePhotos.Name = "lciMovePhotos";
            this.lciMovePhotos.Size = new System.Drawing.Size(179, 24);
            this.lciMovePhotos.Text = "Move Photos";
            this.lciMovePhotos.TextSize = new System.Drawing.Size(86, 13);
            // 
            // TimeLapsePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.TimeLapsePanelLayoutControl);
            this.MaximumSize = new System.Drawing.Size(280, 682);
            this.MinimumSize = new System.Drawing.Size(240, 0);
            this.Name = "TimeLapsePanel";
            this.Size = new System.Drawing.Size(240, 675);
            ((System.ComponentModel.ISupportInitialize)(this.teCalculatedDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimeLapsePanelLayoutControl)).EndInit();
            this.TimeLapsePanelLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sePostMovePhotos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sePreMovePhotos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seMovePhotos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tseClipLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tseMoveTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tseDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tseExposure.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceExternalIntervalometer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMotorInput.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgTimeLapseMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teTotalTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFrameRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgCalculatedValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgExternalIntervalometer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciExternalIntervalometer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTestFire)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTestFire)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMotorInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTimeLapseMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgPrePostPhotos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTotalTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPreMovePhotos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPostMovePhotos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgVideoClip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFrameRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClipLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTimeLapse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciExposure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMoveTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCalculatedValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCalculatedDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMovePhotos)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.TextEdit teTotalTime;
        private DevExpress.XtraEditors.RadioGroup rgTimeLapseMode;
        private DevExpress.XtraEditors.SimpleButton btnTestFire;
        private DevExpress.XtraEditors.TextEdit teCalculatedDelay;
        private DevExpress.XtraEditors.ComboBoxEdit cbFrameRate;
        private DevExpress.XtraEditors.RadioGroup rgCalculatedValue;
        private DevExpress.XtraEditors.CheckEdit ceExternalIntervalometer;
        private DevExpress.XtraEditors.ComboBoxEdit cbMotorInput;
        private DevExpress.XtraLayout.LayoutControl TimeLapsePanelLayoutControl;
        private DevExpress.XtraEditors.TimeSpanEdit tseClipLength;
        private DevExpress.XtraEditors.TimeSpanEdit tseMoveTime;
        private DevExpress.XtraEditors.TimeSpanEdit tseDelay;
        private DevExpress.XtraEditors.TimeSpanEdit tseExposure;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup lcgExternalIntervalometer;
        private DevExpress.XtraLayout.LayoutControlItem lciExternalIntervalometer;
        private DevExpress.XtraLayout.LayoutControlGroup lcgTestFire;
        private DevExpress.XtraLayout.LayoutControlItem lciTestFire;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup lcgMotorInput;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlGroup lcgTimeLapseMode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlGroup lcgPrePostPhotos;
        private DevExpress.XtraLayout.LayoutControlItem lciTotalTime;
        private DevExpress.XtraLayout.LayoutControlGroup lcgVideoClip;
        private DevExpress.XtraLayout.LayoutControlItem lciFrameRate;
        private DevExpress.XtraLayout.LayoutControlItem lciClipLength;
        private DevExpress.XtraLayout.LayoutControlItem lciCalculatedDelay;
        private DevExpress.XtraLayout.LayoutControlGroup lcgTimeLapse;
        private DevExpress.XtraLayout.LayoutControlItem lciExposure;
        private DevExpress.XtraLayout.LayoutControlItem lciDelay;
        private DevExpress.XtraLayout.LayoutControlItem lciMoveTime;
        private DevExpress.XtraLayout.LayoutControlItem lciCalculatedValue;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.SpinEdit sePostMovePhotos;
        private DevExpress.XtraEditors.SpinEdit sePreMovePhotos;
        private DevExpress.XtraEditors.SpinEdit seMovePhotos;
        private DevExpress.XtraLayout.LayoutControlItem lciPreMovePhotos;
        private DevExpress.XtraLayout.LayoutControlItem lciPostMovePhotos;
        private DevExpress.XtraLayout.LayoutControlItem lciMovePhotos;
    }
}
