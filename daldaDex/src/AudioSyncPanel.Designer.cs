namespace daldaDex
{
    partial class AudioSyncPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.AudioSyncDataLayoutControl = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.btnResetTimes = new DevExpress.XtraEditors.SimpleButton();
            this.seWaveOpacity = new DevExpress.XtraEditors.SpinEdit();
            this.seWaveHeight = new DevExpress.XtraEditors.SpinEdit();
            this.tseMoveOffset = new DevExpress.XtraEditors.TimeSpanEdit();
            this.audioSyncManagerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tseEndTime = new DevExpress.XtraEditors.TimeSpanEdit();
            this.tseStartTime = new DevExpress.XtraEditors.TimeSpanEdit();
            this.beSourceName = new DevExpress.XtraEditors.ButtonEdit();
            this.ceEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.cbePlaybackRate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ceLoopAudio = new DevExpress.XtraEditors.CheckEdit();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupAudioPlayback = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ItemForLoopAudio = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForPlaybackRate = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForAudioStart = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForAudioEnd = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupAudioSource = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ItemForEnabled = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForMoveOffset = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroupWaveFormDisplay = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciWaveHeight = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciWaveOpacity = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.AudioSyncDataLayoutControl)).BeginInit();
            this.AudioSyncDataLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seWaveOpacity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seWaveHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tseMoveOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.audioSyncManagerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tseEndTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tseStartTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beSourceName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbePlaybackRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceLoopAudio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAudioPlayback)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForLoopAudio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForPlaybackRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAudioStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAudioEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAudioSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForMoveOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupWaveFormDisplay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWaveHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWaveOpacity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // AudioSyncDataLayoutControl
            // 
            this.AudioSyncDataLayoutControl.Controls.Add(this.btnResetTimes);
            this.AudioSyncDataLayoutControl.Controls.Add(this.seWaveOpacity);
            this.AudioSyncDataLayoutControl.Controls.Add(this.seWaveHeight);
            this.AudioSyncDataLayoutControl.Controls.Add(this.tseMoveOffset);
            this.AudioSyncDataLayoutControl.Controls.Add(this.tseEndTime);
            this.AudioSyncDataLayoutControl.Controls.Add(this.tseStartTime);
            this.AudioSyncDataLayoutControl.Controls.Add(this.beSourceName);
            this.AudioSyncDataLayoutControl.Controls.Add(this.ceEnabled);
            this.AudioSyncDataLayoutControl.Controls.Add(this.cbePlaybackRate);
            this.AudioSyncDataLayoutControl.Controls.Add(this.ceLoopAudio);
            this.AudioSyncDataLayoutControl.DataSource = this.audioSyncManagerBindingSource;
            this.AudioSyncDataLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AudioSyncDataLayoutControl.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup1});
            this.AudioSyncDataLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.AudioSyncDataLayoutControl.Name = "AudioSyncDataLayoutControl";
            this.AudioSyncDataLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1080, 75, 463, 627);
            this.AudioSyncDataLayoutControl.OptionsView.RightToLeftMirroringApplied = true;
            this.AudioSyncDataLayoutControl.Root = this.layoutControlGroup1;
            this.AudioSyncDataLayoutControl.Size = new System.Drawing.Size(246, 421);
            this.AudioSyncDataLayoutControl.TabIndex = 0;
            this.AudioSyncDataLayoutControl.Text = "dataLayoutControl1";
            // 
            // btnResetTimes
            // 
            this.btnResetTimes.Location = new System.Drawing.Point(24, 247);
            this.btnResetTimes.Name = "btnResetTimes";
            this.btnResetTimes.Size = new System.Drawing.Size(181, 22);
            this.btnResetTimes.StyleController = this.AudioSyncDataLayoutControl;
            this.btnResetTimes.TabIndex = 20;
            this.btnResetTimes.Text = "Reset Start/End Times";
            this.btnResetTimes.Click += new System.EventHandler(this.btnResetTimesClick);
            // 
            // seWaveOpacity
            // 
            this.seWaveOpacity.EditValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.seWaveOpacity.Location = new System.Drawing.Point(125, 382);
            this.seWaveOpacity.Name = "seWaveOpacity";
            this.seWaveOpacity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seWaveOpacity.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seWaveOpacity.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.seWaveOpacity.Properties.IsFloatValue = false;
            this.seWaveOpacity.Properties.Mask.EditMask = "N00";
            this.seWaveOpacity.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.seWaveOpacity.Size = new System.Drawing.Size(80, 20);
            this.seWaveOpacity.StyleController = this.AudioSyncDataLayoutControl;
            this.seWaveOpacity.TabIndex = 19;
            this.seWaveOpacity.EditValueChanged += new System.EventHandler(this.seWaveOpacityEditValueChanged);
            // 
            // seWaveHeight
            // 
            this.seWaveHeight.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seWaveHeight.Location = new System.Drawing.Point(125, 358);
            this.seWaveHeight.Name = "seWaveHeight";
            this.seWaveHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seWaveHeight.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seWaveHeight.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.seWaveHeight.Properties.IsFloatValue = false;
            this.seWaveHeight.Properties.Mask.EditMask = "N00";
            this.seWaveHeight.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.seWaveHeight.Size = new System.Drawing.Size(80, 20);
            this.seWaveHeight.StyleController = this.AudioSyncDataLayoutControl;
            this.seWaveHeight.TabIndex = 18;
            this.seWaveHeight.EditValueChanged += new System.EventHandler(this.seWaveHeightEditValueChanged);
            // 
            // tseMoveOffset
            // 
            this.tseMoveOffset.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.audioSyncManagerBindingSource, "MoveOffset", true));
            this.tseMoveOffset.EditValue = System.TimeSpan.Parse("00:00:00");
            this.tseMoveOffset.Location = new System.Drawing.Point(125, 89);
            this.tseMoveOffset.Name = "tseMoveOffset";
            this.tseMoveOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tseMoveOffset.Size = new System.Drawing.Size(80, 20);
            this.tseMoveOffset.StyleController = this.AudioSyncDataLayoutControl;
            this.tseMoveOffset.TabIndex = 17;
            this.tseMoveOffset.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.tseMoveOffsetCloseUp);
            this.tseMoveOffset.EditValueChanged += new System.EventHandler(this.tseMoveOffsetEditValueChanged);
            // 
            // audioSyncManagerBindingSource
            // 
            this.audioSyncManagerBindingSource.DataSource = typeof(daldaDex.AudioSyncManager);
            // 
            // tseEndTime
            // 
            this.tseEndTime.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.audioSyncManagerBindingSource, "AudioEnd", true));
            this.tseEndTime.EditValue = System.TimeSpan.Parse("00:00:00");
            this.tseEndTime.Location = new System.Drawing.Point(115, 223);
            this.tseEndTime.Name = "tseEndTime";
            this.tseEndTime.Properties.AllowEditDays = false;
            this.tseEndTime.Properties.AllowEditMilliseconds = true;
            this.tseEndTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tseEndTime.Properties.Mask.EditMask = "HH:mm:ss";
            this.tseEndTime.Size = new System.Drawing.Size(90, 20);
            this.tseEndTime.StyleController = this.AudioSyncDataLayoutControl;
            this.tseEndTime.TabIndex = 16;
            this.tseEndTime.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.tseEndTimeCloseUp);
            this.tseEndTime.EditValueChanged += new System.EventHandler(this.tseEndTimeEditValueChanged);
            // 
            // tseStartTime
            // 
            this.tseStartTime.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.audioSyncManagerBindingSource, "AudioStart", true));
            this.tseStartTime.EditValue = System.TimeSpan.Parse("00:00:00");
            this.tseStartTime.Location = new System.Drawing.Point(115, 199);
            this.tseStartTime.Name = "tseStartTime";
            this.tseStartTime.Properties.AllowEditDays = false;
            this.tseStartTime.Properties.AllowEditMilliseconds = true;
            this.tseStartTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tseStartTime.Properties.Mask.EditMask = "HH:mm:ss";
            this.tseStartTime.Size = new System.Drawing.Size(90, 20);
            this.tseStartTime.StyleController = this.AudioSyncDataLayoutControl;
            this.tseStartTime.TabIndex = 15;
            this.tseStartTime.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.tseStartTimeCloseUp);
            this.tseStartTime.EditValueChanged += new System.EventHandler(this.tseStartTimeEditValueChanged);
            // 
            // beSourceName
            // 
            this.beSourceName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.audioSyncManagerBindingSource, "SourceName", true));
            this.beSourceName.Location = new System.Drawing.Point(125, 65);
            this.beSourceName.Name = "beSourceName";
            this.beSourceName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.beSourceName.Size = new System.Drawing.Size(80, 20);
            this.beSourceName.StyleController = this.AudioSyncDataLayoutControl;
            this.beSourceName.TabIndex = 11;
            this.beSourceName.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beSourceNameButtonPressed);
            this.beSourceName.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.SourceNameButtonEditCustomDisplayText);
            // 
            // ceEnabled
            // 
            this.ceEnabled.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.audioSyncManagerBindingSource, "Enabled", true));
            this.ceEnabled.Location = new System.Drawing.Point(125, 42);
            this.ceEnabled.Name = "ceEnabled";
            this.ceEnabled.Properties.Caption = "Enabled";
            this.ceEnabled.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ceEnabled.Size = new System.Drawing.Size(80, 19);
            this.ceEnabled.StyleController = this.AudioSyncDataLayoutControl;
            this.ceEnabled.TabIndex = 4;
            this.ceEnabled.EditValueChanged += new System.EventHandler(this.ceEnabledEditValueChanged);
            // 
            // cbePlaybackRate
            // 
            this.cbePlaybackRate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.audioSyncManagerBindingSource, "PlaybackRateStr", true));
            this.cbePlaybackRate.Enabled = false;
            this.cbePlaybackRate.Location = new System.Drawing.Point(115, 175);
            this.cbePlaybackRate.Name = "cbePlaybackRate";
            this.cbePlaybackRate.Properties.Appearance.Options.UseTextOptions = true;
            this.cbePlaybackRate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.cbePlaybackRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbePlaybackRate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbePlaybackRate.Size = new System.Drawing.Size(90, 20);
            this.cbePlaybackRate.StyleController = this.AudioSyncDataLayoutControl;
            this.cbePlaybackRate.TabIndex = 8;
            // 
            // ceLoopAudio
            // 
            this.ceLoopAudio.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.audioSyncManagerBindingSource, "LoopAudio", true));
            this.ceLoopAudio.Location = new System.Drawing.Point(125, 273);
            this.ceLoopAudio.Name = "ceLoopAudio";
            this.ceLoopAudio.Properties.Caption = "Loop Audio";
            this.ceLoopAudio.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ceLoopAudio.Size = new System.Drawing.Size(80, 19);
            this.ceLoopAudio.StyleController = this.AudioSyncDataLayoutControl;
            this.ceLoopAudio.TabIndex = 9;
            this.ceLoopAudio.EditValueChanged += new System.EventHandler(this.ceLoopAudioEditValueChanged);
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.SelectedTabPage = null;
            this.tabbedControlGroup1.SelectedTabPageIndex = -1;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(149, 66);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupAudioPlayback,
            this.layoutControlGroupAudioSource,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.layoutControlGroupWaveFormDisplay,
            this.emptySpaceItem3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(229, 436);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroupAudioPlayback
            // 
            this.layoutControlGroupAudioPlayback.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForLoopAudio,
            this.ItemForPlaybackRate,
            this.ItemForAudioStart,
            this.ItemForAudioEnd,
            this.layoutControlItem1});
            this.layoutControlGroupAudioPlayback.Location = new System.Drawing.Point(0, 133);
            this.layoutControlGroupAudioPlayback.Name = "layoutControlGroupAudioPlayback";
            this.layoutControlGroupAudioPlayback.Size = new System.Drawing.Size(209, 163);
            this.layoutControlGroupAudioPlayback.Text = "Audio Playback";
            // 
            // ItemForLoopAudio
            // 
            this.ItemForLoopAudio.Control = this.ceLoopAudio;
            this.ItemForLoopAudio.Location = new System.Drawing.Point(0, 98);
            this.ItemForLoopAudio.Name = "ItemForLoopAudio";
            this.ItemForLoopAudio.Size = new System.Drawing.Size(185, 23);
            this.ItemForLoopAudio.Text = "Loop Audio";
            this.ItemForLoopAudio.TextSize = new System.Drawing.Size(98, 13);
            // 
            // ItemForPlaybackRate
            // 
            this.ItemForPlaybackRate.Control = this.cbePlaybackRate;
            this.ItemForPlaybackRate.Location = new System.Drawing.Point(0, 0);
            this.ItemForPlaybackRate.Name = "ItemForPlaybackRate";
            this.ItemForPlaybackRate.Size = new System.Drawing.Size(185, 24);
            this.ItemForPlaybackRate.Text = "Playback Rate";
            this.ItemForPlaybackRate.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.ItemForPlaybackRate.TextSize = new System.Drawing.Size(86, 13);
            this.ItemForPlaybackRate.TextToControlDistance = 5;
            // 
            // ItemForAudioStart
            // 
            this.ItemForAudioStart.Control = this.tseStartTime;
            this.ItemForAudioStart.Location = new System.Drawing.Point(0, 24);
            this.ItemForAudioStart.Name = "ItemForAudioStart";
            this.ItemForAudioStart.Size = new System.Drawing.Size(185, 24);
            this.ItemForAudioStart.Text = "Audio Start";
            this.ItemForAudioStart.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.ItemForAudioStart.TextSize = new System.Drawing.Size(86, 13);
            this.ItemForAudioStart.TextToControlDistance = 5;
            // 
            // ItemForAudioEnd
            // 
            this.ItemForAudioEnd.Control = this.tseEndTime;
            this.ItemForAudioEnd.Location = new System.Drawing.Point(0, 48);
            this.ItemForAudioEnd.Name = "ItemForAudioEnd";
            this.ItemForAudioEnd.Size = new System.Drawing.Size(185, 24);
            this.ItemForAudioEnd.Text = "Audio End";
            this.ItemForAudioEnd.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.ItemForAudioEnd.TextSize = new System.Drawing.Size(86, 13);
            this.ItemForAudioEnd.TextToControlDistance = 5;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnResetTimes;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(185, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroupAudioSource
            // 
            this.layoutControlGroupAudioSource.AllowHide = false;
            this.layoutControlGroupAudioSource.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForEnabled,
            this.layoutControlItem2,
            this.ItemForMoveOffset});
            this.layoutControlGroupAudioSource.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupAudioSource.Name = "layoutControlGroupAudioSource";
            this.layoutControlGroupAudioSource.Size = new System.Drawing.Size(209, 113);
            this.layoutControlGroupAudioSource.Text = "Audio Source";
            // 
            // ItemForEnabled
            // 
            this.ItemForEnabled.Control = this.ceEnabled;
            this.ItemForEnabled.Location = new System.Drawing.Point(0, 0);
            this.ItemForEnabled.Name = "ItemForEnabled";
            this.ItemForEnabled.Size = new System.Drawing.Size(185, 23);
            this.ItemForEnabled.Text = "Enabled";
            this.ItemForEnabled.TextSize = new System.Drawing.Size(98, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.beSourceName;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(185, 24);
            this.layoutControlItem2.Text = "Source Name";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(98, 13);
            // 
            // ItemForMoveOffset
            // 
            this.ItemForMoveOffset.Control = this.tseMoveOffset;
            this.ItemForMoveOffset.Location = new System.Drawing.Point(0, 47);
            this.ItemForMoveOffset.Name = "ItemForMoveOffset";
            this.ItemForMoveOffset.Size = new System.Drawing.Size(185, 24);
            this.ItemForMoveOffset.Text = "Move Offset";
            this.ItemForMoveOffset.TextSize = new System.Drawing.Size(98, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 113);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(209, 20);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(209, 20);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(209, 20);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 406);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(209, 10);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupWaveFormDisplay
            // 
            this.layoutControlGroupWaveFormDisplay.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciWaveHeight,
            this.lciWaveOpacity});
            this.layoutControlGroupWaveFormDisplay.Location = new System.Drawing.Point(0, 316);
            this.layoutControlGroupWaveFormDisplay.Name = "layoutControlGroupWaveFormDisplay";
            this.layoutControlGroupWaveFormDisplay.Size = new System.Drawing.Size(209, 90);
            this.layoutControlGroupWaveFormDisplay.Text = "Waveform Display (Global)";
            // 
            // lciWaveHeight
            // 
            this.lciWaveHeight.Control = this.seWaveHeight;
            this.lciWaveHeight.CustomizationFormText = "Height (%)";
            this.lciWaveHeight.FillControlToClientArea = false;
            this.lciWaveHeight.Location = new System.Drawing.Point(0, 0);
            this.lciWaveHeight.Name = "lciWaveHeight";
            this.lciWaveHeight.Size = new System.Drawing.Size(185, 24);
            this.lciWaveHeight.Text = "Height (% of Graph)";
            this.lciWaveHeight.TextSize = new System.Drawing.Size(98, 13);
            // 
            // lciWaveOpacity
            // 
            this.lciWaveOpacity.Control = this.seWaveOpacity;
            this.lciWaveOpacity.CustomizationFormText = "Opacity (%)";
            this.lciWaveOpacity.FillControlToClientArea = false;
            this.lciWaveOpacity.Location = new System.Drawing.Point(0, 24);
            this.lciWaveOpacity.Name = "lciWaveOpacity";
            this.lciWaveOpacity.Size = new System.Drawing.Size(185, 24);
            this.lciWaveOpacity.Text = "Opacity (%)";
            this.lciWaveOpacity.TextSize = new System.Drawing.Size(98, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 296);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(209, 20);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(209, 20);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(209, 20);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.Text = "emptySpaceItem1";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            // 
            // AudioSyncPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.AudioSyncDataLayoutControl);
            this.Name = "AudioSyncPanel";
            this.Size = new System.Drawing.Size(246, 421);
            ((System.ComponentModel.ISupportInitialize)(this.AudioSyncDataLayoutControl)).EndInit();
            this.AudioSyncDataLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.seWaveOpacity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seWaveHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tseMoveOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.audioSyncManagerBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tseEndTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tseStartTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beSourceName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbePlaybackRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceLoopAudio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAudioPlayback)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForLoopAudio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForPlaybackRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAudioStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAudioEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAudioSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForMoveOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupWaveFormDisplay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWaveHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWaveOpacity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraDataLayout.DataLayoutControl AudioSyncDataLayoutControl;
        private DevExpress.XtraEditors.CheckEdit ceEnabled;
        private System.Windows.Forms.BindingSource audioSyncManagerBindingSource;
        private DevExpress.XtraEditors.ComboBoxEdit cbePlaybackRate;
        private DevExpress.XtraEditors.CheckEdit ceLoopAudio;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupAudioPlayback;
        private DevExpress.XtraLayout.LayoutControlItem ItemForLoopAudio;
        private DevExpress.XtraLayout.LayoutControlItem ItemForPlaybackRate;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupAudioSource;
        private DevExpress.XtraLayout.LayoutControlItem ItemForEnabled;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.ButtonEdit beSourceName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private DevExpress.XtraEditors.TimeSpanEdit tseMoveOffset;
        private DevExpress.XtraEditors.TimeSpanEdit tseEndTime;
        private DevExpress.XtraEditors.TimeSpanEdit tseStartTime;
        private DevExpress.XtraLayout.LayoutControlItem ItemForAudioStart;
        private DevExpress.XtraLayout.LayoutControlItem ItemForAudioEnd;
        private DevExpress.XtraLayout.LayoutControlItem ItemForMoveOffset;
        private DevExpress.XtraEditors.SpinEdit seWaveOpacity;
        private DevExpress.XtraEditors.SpinEdit seWaveHeight;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupWaveFormDisplay;
        private DevExpress.XtraLayout.LayoutControlItem lciWaveHeight;
        private DevExpress.XtraLayout.LayoutControlItem lciWaveOpacity;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.SimpleButton btnResetTimes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
