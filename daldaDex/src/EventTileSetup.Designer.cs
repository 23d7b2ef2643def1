using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;

namespace daldaDex
{
    public partial class EventTileSetup
    {
        private IContainer components = null;
        private TextEdit teTileLabel;
        private GridControl gcPositions;
        private GridView gridView;
        private GridColumn colPosition;
        private SimpleButton btnClose;
        private GridColumn colAxisName;
        private RadioGroup rgAction;
        private ComboBoxEdit cbMoveName;
        private LayoutControl EventTileSetupConvertedLayout;
        private GridControl gcDMXControl;
        private GridView gvDMXControl;
        private CheckEdit ceTriggerCamera;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem lciMoveName;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem lciClose;
        private LayoutControlItem lciPositions;
        private LayoutControlItem lciTriggerCamera;
        private LayoutControlItem lciDMXControl;
        private CheckEdit ceEnableDMX;
        private GridColumn colDMXChannel;
        private RepositoryItemSpinEdit riseDMXChannel;
        private GridColumn colDMXValue;
        private RepositoryItemSpinEdit riseDMXValue;
        private LayoutControlGroup lcgDMX;
        private LayoutControlItem lciEnableDMX;
        private LayoutControlGroup lcgPositions;
        private GridColumn colDMXValueSlider;
        private RepositoryItemTrackBar riTrackBar;
        private GridColumn colChannelName;
        private GridColumn colDMXEnable;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private SimpleButton btnGoToPositions;
        private LayoutControlItem layoutControlItem1;
        private EmptySpaceItem emptySpaceItem1;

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
            this.teTileLabel = new DevExpress.XtraEditors.TextEdit();
            this.EventTileSetupConvertedLayout = new DevExpress.XtraLayout.LayoutControl();
            this.btnGoToPositions = new DevExpress.XtraEditors.SimpleButton();
            this.ceEnableDMX = new DevExpress.XtraEditors.CheckEdit();
            this.gcDMXControl = new DevExpress.XtraGrid.GridControl();
            this.gvDMXControl = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDMXEnable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colDMXChannel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riseDMXChannel = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.colChannelName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDMXValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riseDMXValue = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.colDMXValueSlider = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riTrackBar = new DevExpress.XtraEditors.Repository.RepositoryItemTrackBar();
            this.ceTriggerCamera = new DevExpress.XtraEditors.CheckEdit();
            this.cbMoveName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.rgAction = new DevExpress.XtraEditors.RadioGroup();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.gcPositions = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAxisName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPosition = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciMoveName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciClose = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgDMX = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciDMXControl = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciEnableDMX = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgPositions = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciTriggerCamera = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPositions = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.teTileLabel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EventTileSetupConvertedLayout)).BeginInit();
            this.EventTileSetupConvertedLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceEnableDMX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDMXControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDMXControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riseDMXChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riseDMXValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceTriggerCamera.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMoveName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgAction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPositions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMoveName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDMX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDMXControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEnableDMX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgPositions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTriggerCamera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPositions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // teTileLabel
            // 
            this.teTileLabel.Location = new System.Drawing.Point(71, 15);
            this.teTileLabel.Name = "teTileLabel";
            this.teTileLabel.Size = new System.Drawing.Size(217, 20);
            this.teTileLabel.StyleController = this.EventTileSetupConvertedLayout;
            this.teTileLabel.TabIndex = 0;
            // 
            // EventTileSetupConvertedLayout
            // 
            this.EventTileSetupConvertedLayout.Controls.Add(this.btnGoToPositions);
            this.EventTileSetupConvertedLayout.Controls.Add(this.ceEnableDMX);
            this.EventTileSetupConvertedLayout.Controls.Add(this.gcDMXControl);
            this.EventTileSetupConvertedLayout.Controls.Add(this.ceTriggerCamera);
            this.EventTileSetupConvertedLayout.Controls.Add(this.cbMoveName);
            this.EventTileSetupConvertedLayout.Controls.Add(this.rgAction);
            this.EventTileSetupConvertedLayout.Controls.Add(this.teTileLabel);
            this.EventTileSetupConvertedLayout.Controls.Add(this.btnClose);
            this.EventTileSetupConvertedLayout.Controls.Add(this.gcPositions);
            this.EventTileSetupConvertedLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EventTileSetupConvertedLayout.Location = new System.Drawing.Point(0, 0);
            this.EventTileSetupConvertedLayout.Name = "EventTileSetupConvertedLayout";
            this.EventTileSetupConvertedLayout.Root = this.layoutControlGroup1;
            this.EventTileSetupConvertedLayout.Size = new System.Drawing.Size(388, 608);
            this.EventTileSetupConvertedLayout.TabIndex = 0;
            // 
            // btnGoToPositions
            // 
            this.btnGoToPositions.Location = new System.Drawing.Point(282, 268);
            this.btnGoToPositions.Name = "btnGoToPositions";
            this.btnGoToPositions.Size = new System.Drawing.Size(82, 22);
            this.btnGoToPositions.StyleController = this.EventTileSetupConvertedLayout;
            this.btnGoToPositions.TabIndex = 5;
            this.btnGoToPositions.Text = "Go To";
            this.btnGoToPositions.Click += new System.EventHandler(this.btnGoToPositionsClick);
            // 
            // ceEnableDMX
            // 
            this.ceEnableDMX.Location = new System.Drawing.Point(24, 344);
            this.ceEnableDMX.Name = "ceEnableDMX";
            this.ceEnableDMX.Properties.Caption = "Enable DMX Control";
            this.ceEnableDMX.Size = new System.Drawing.Size(340, 19);
            this.ceEnableDMX.StyleController = this.EventTileSetupConvertedLayout;
            this.ceEnableDMX.TabIndex = 6;
            // 
            // gcDMXControl
            // 
            this.gcDMXControl.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcDMXControl.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcDMXControl.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcDMXControl.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gcDMXControl.EmbeddedNavigator.Buttons.First.Visible = false;
            this.gcDMXControl.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.gcDMXControl.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.gcDMXControl.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gcDMXControl.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.gcDMXControl.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gcDMXControl.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcDMXControl.EmbeddedNavigator.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.gcDMXControl.EmbeddedNavigator.CustomButtons.AddRange(new DevExpress.XtraEditors.NavigatorCustomButton[] {
            new DevExpress.XtraEditors.NavigatorCustomButton(-1, 11, true, true, "", 1)});
            this.gcDMXControl.EmbeddedNavigator.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.Center;
            this.gcDMXControl.EmbeddedNavigator.ButtonClick += new NavigatorButtonClickEventHandler(this.gcDMXControlEmbeddedNavigatorButtonClick);
            this.gcDMXControl.Location = new System.Drawing.Point(24, 367);
            this.gcDMXControl.MainView = this.gvDMXControl;
            this.gcDMXControl.Name = "gcDMXControl";
            this.gcDMXControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riseDMXChannel,
            this.riseDMXValue,
            this.riTrackBar,
            this.repositoryItemCheckEdit1});
            this.gcDMXControl.Size = new System.Drawing.Size(340, 183);
            this.gcDMXControl.TabIndex = 7;
            this.gcDMXControl.UseEmbeddedNavigator = true;
            this.gcDMXControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDMXControl});
            // 
            // gvDMXControl
            // 
            this.gvDMXControl.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDMXEnable,
            this.colDMXChannel,
            this.colChannelName,
            this.colDMXValue,
            this.colDMXValueSlider});
            this.gvDMXControl.GridControl = this.gcDMXControl;
            this.gvDMXControl.Name = "gvDMXControl";
            this.gvDMXControl.OptionsCustomization.AllowColumnMoving = false;
            this.gvDMXControl.OptionsCustomization.AllowColumnResizing = false;
            this.gvDMXControl.OptionsCustomization.AllowFilter = false;
            this.gvDMXControl.OptionsCustomization.AllowGroup = false;
            this.gvDMXControl.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvDMXControl.OptionsCustomization.AllowSort = false;
            this.gvDMXControl.OptionsView.ShowGroupPanel = false;
            this.gvDMXControl.RowHeight = 30;
            this.gvDMXControl.InitNewRow += new InitNewRowEventHandler(this.gvDMXControlInitNewRow);
            // 
            // colDMXEnable
            // 
            this.colDMXEnable.Caption = "Enable";
            this.colDMXEnable.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colDMXEnable.FieldName = "Enable";
            this.colDMXEnable.Name = "colDMXEnable";
            this.colDMXEnable.Visible = true;
            this.colDMXEnable.VisibleIndex = 0;
            this.colDMXEnable.Width = 48;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // colDMXChannel
            // 
            this.colDMXChannel.AppearanceHeader.Options.UseTextOptions = true;
            this.colDMXChannel.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colDMXChannel.ColumnEdit = this.riseDMXChannel;
            this.colDMXChannel.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDMXChannel.FieldName = "Channel";
            this.colDMXChannel.Name = "colDMXChannel";
            this.colDMXChannel.OptionsColumn.AllowEdit = false;
            this.colDMXChannel.OptionsColumn.ShowCaption = false;
            this.colDMXChannel.Visible = true;
            this.colDMXChannel.VisibleIndex = 1;
            this.colDMXChannel.Width = 30;
            // 
            // riseDMXChannel
            // 
            this.riseDMXChannel.AutoHeight = false;
            this.riseDMXChannel.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riseDMXChannel.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.riseDMXChannel.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.riseDMXChannel.IsFloatValue = false;
            this.riseDMXChannel.Mask.EditMask = "N00";
            this.riseDMXChannel.MaxValue = new decimal(new int[] {
            512,
            0,
            0,
            0});
            this.riseDMXChannel.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.riseDMXChannel.Name = "riseDMXChannel";
            // 
            // colChannelName
            // 
            this.colChannelName.Caption = "Channel";
            this.colChannelName.FieldName = "ChannelName";
            this.colChannelName.Name = "colChannelName";
            this.colChannelName.OptionsColumn.AllowEdit = false;
            this.colChannelName.Visible = true;
            this.colChannelName.VisibleIndex = 2;
            this.colChannelName.Width = 100;
            // 
            // colDMXValue
            // 
            this.colDMXValue.ColumnEdit = this.riseDMXValue;
            this.colDMXValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDMXValue.FieldName = "Value";
            this.colDMXValue.Name = "colDMXValue";
            this.colDMXValue.OptionsColumn.ShowCaption = false;
            this.colDMXValue.Visible = true;
            this.colDMXValue.VisibleIndex = 3;
            this.colDMXValue.Width = 30;
            // 
            // riseDMXValue
            // 
            this.riseDMXValue.AutoHeight = false;
            this.riseDMXValue.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riseDMXValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.riseDMXValue.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.riseDMXValue.IsFloatValue = false;
            this.riseDMXValue.Mask.EditMask = "N00";
            this.riseDMXValue.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.riseDMXValue.Name = "riseDMXValue";
            this.riseDMXValue.EditValueChanged += new System.EventHandler(this.riseDMXValueEditValueChanged);
            // 
            // colDMXValueSlider
            // 
            this.colDMXValueSlider.Caption = "Value";
            this.colDMXValueSlider.ColumnEdit = this.riTrackBar;
            this.colDMXValueSlider.FieldName = "Value";
            this.colDMXValueSlider.Name = "colDMXValueSlider";
            this.colDMXValueSlider.Visible = true;
            this.colDMXValueSlider.VisibleIndex = 4;
            this.colDMXValueSlider.Width = 114;
            // 
            // riTrackBar
            // 
            this.riTrackBar.Alignment = DevExpress.Utils.VertAlignment.Center;
            this.riTrackBar.LabelAppearance.Options.UseTextOptions = true;
            this.riTrackBar.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.riTrackBar.Maximum = 255;
            this.riTrackBar.Name = "riTrackBar";
            this.riTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.riTrackBar.EditValueChanged += new System.EventHandler(this.ritbDMXValueEditValueChanged);
            // 
            // ceTriggerCamera
            // 
            this.ceTriggerCamera.Location = new System.Drawing.Point(24, 268);
            this.ceTriggerCamera.Name = "ceTriggerCamera";
            this.ceTriggerCamera.Properties.Caption = "Trigger camera upon reaching positions";
            this.ceTriggerCamera.Size = new System.Drawing.Size(254, 19);
            this.ceTriggerCamera.StyleController = this.EventTileSetupConvertedLayout;
            this.ceTriggerCamera.TabIndex = 4;
            // 
            // cbMoveName
            // 
            this.cbMoveName.Location = new System.Drawing.Point(71, 75);
            this.cbMoveName.Name = "cbMoveName";
            this.cbMoveName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbMoveName.Size = new System.Drawing.Size(217, 20);
            this.cbMoveName.StyleController = this.EventTileSetupConvertedLayout;
            this.cbMoveName.TabIndex = 2;
            // 
            // rgAction
            // 
            this.rgAction.Location = new System.Drawing.Point(71, 42);
            this.rgAction.Name = "rgAction";
            this.rgAction.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Set Position"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Load Move")});
            this.rgAction.Size = new System.Drawing.Size(217, 26);
            this.rgAction.StyleController = this.EventTileSetupConvertedLayout;
            this.rgAction.TabIndex = 1;
            this.rgAction.SelectedIndexChanged += new System.EventHandler(this.rgActionSelectedIndexChanged);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(144, 574);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 22);
            this.btnClose.StyleController = this.EventTileSetupConvertedLayout;
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnCloseClick);
            // 
            // gcPositions
            // 
            this.gcPositions.AllowRestoreSelectionAndFocusedRow = DevExpress.Utils.DefaultBoolean.True;
            this.gcPositions.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gcPositions.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcPositions.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gcPositions.EmbeddedNavigator.Buttons.First.Visible = false;
            this.gcPositions.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.gcPositions.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.gcPositions.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gcPositions.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.gcPositions.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gcPositions.EmbeddedNavigator.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.gcPositions.EmbeddedNavigator.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.Center;
            this.gcPositions.Location = new System.Drawing.Point(24, 140);
            this.gcPositions.MainView = this.gridView;
            this.gcPositions.Name = "gcPositions";
            this.gcPositions.Size = new System.Drawing.Size(320, 124);
            this.gcPositions.TabIndex = 3;
            this.gcPositions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAxisName,
            this.colPosition});
            this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView.GridControl = this.gcPositions;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsCustomization.AllowColumnMoving = false;
            this.gridView.OptionsCustomization.AllowColumnResizing = false;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView.OptionsCustomization.AllowSort = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            // 
            // colAxisName
            // 
            this.colAxisName.Caption = "Axis Name";
            this.colAxisName.FieldName = "AxisName";
            this.colAxisName.Name = "colAxisName";
            this.colAxisName.Visible = true;
            this.colAxisName.VisibleIndex = 0;
            // 
            // colPosition
            // 
            this.colPosition.AppearanceHeader.Options.UseTextOptions = true;
            this.colPosition.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colPosition.Caption = "Position";
            this.colPosition.DisplayFormat.FormatString = "F3";
            this.colPosition.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPosition.FieldName = "Position";
            this.colPosition.Name = "colPosition";
            this.colPosition.Visible = true;
            this.colPosition.VisibleIndex = 1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciMoveName,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.lciClose,
            this.lcgDMX,
            this.lcgPositions,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(388, 608);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciMoveName
            // 
            this.lciMoveName.Control = this.cbMoveName;
            this.lciMoveName.Location = new System.Drawing.Point(0, 60);
            this.lciMoveName.MaxSize = new System.Drawing.Size(0, 30);
            this.lciMoveName.MinSize = new System.Drawing.Size(113, 30);
            this.lciMoveName.Name = "lciMoveName";
            this.lciMoveName.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 5);
            this.lciMoveName.Size = new System.Drawing.Size(280, 30);
            this.lciMoveName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciMoveName.Text = "Move Name";
            this.lciMoveName.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciMoveName.TextSize = new System.Drawing.Size(56, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.rgAction;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 30);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(113, 30);
            this.layoutControlItem2.Name = "rgActionitem";
            this.layoutControlItem2.Size = new System.Drawing.Size(280, 30);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Action";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(56, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.teTileLabel;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 30);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(113, 30);
            this.layoutControlItem3.Name = "teTileLabelitem";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 5);
            this.layoutControlItem3.Size = new System.Drawing.Size(280, 30);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Tile Name";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(56, 13);
            // 
            // lciClose
            // 
            this.lciClose.Control = this.btnClose;
            this.lciClose.ControlAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.lciClose.FillControlToClientArea = false;
            this.lciClose.Location = new System.Drawing.Point(0, 562);
            this.lciClose.MaxSize = new System.Drawing.Size(104, 26);
            this.lciClose.MinSize = new System.Drawing.Size(104, 26);
            this.lciClose.Name = "lciClose";
            this.lciClose.Size = new System.Drawing.Size(368, 26);
            this.lciClose.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciClose.TextSize = new System.Drawing.Size(0, 0);
            this.lciClose.TextVisible = false;
            // 
            // lcgDMX
            // 
            this.lcgDMX.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciDMXControl,
            this.lciEnableDMX});
            this.lcgDMX.Location = new System.Drawing.Point(0, 294);
            this.lcgDMX.Name = "lcgDMX";
            this.lcgDMX.Size = new System.Drawing.Size(368, 268);
            this.lcgDMX.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 10);
            this.lcgDMX.Text = "DMX Control";
            // 
            // lciDMXControl
            // 
            this.lciDMXControl.Control = this.gcDMXControl;
            this.lciDMXControl.Location = new System.Drawing.Point(0, 23);
            this.lciDMXControl.MinSize = new System.Drawing.Size(104, 24);
            this.lciDMXControl.Name = "lciDMXControl";
            this.lciDMXControl.Size = new System.Drawing.Size(344, 187);
            this.lciDMXControl.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciDMXControl.TextSize = new System.Drawing.Size(0, 0);
            this.lciDMXControl.TextVisible = false;
            // 
            // lciEnableDMX
            // 
            this.lciEnableDMX.Control = this.ceEnableDMX;
            this.lciEnableDMX.Location = new System.Drawing.Point(0, 0);
            this.lciEnableDMX.Name = "lciEnableDMX";
            this.lciEnableDMX.Size = new System.Drawing.Size(344, 23);
            this.lciEnableDMX.TextSize = new System.Drawing.Size(0, 0);
            this.lciEnableDMX.TextVisible = false;
            // 
            // lcgPositions
            // 
            this.lcgPositions.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciTriggerCamera,
            this.lciPositions,
            this.layoutControlItem1});
            this.lcgPositions.Location = new System.Drawing.Point(0, 90);
            this.lcgPositions.Name = "lcgPositions";
            this.lcgPositions.Size = new System.Drawing.Size(368, 204);
            this.lcgPositions.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 2);
            this.lcgPositions.Text = "Positions";
            // 
            // lciTriggerCamera
            // 
            this.lciTriggerCamera.Control = this.ceTriggerCamera;
            this.lciTriggerCamera.Location = new System.Drawing.Point(0, 128);
            this.lciTriggerCamera.Name = "lciTriggerCamera";
            this.lciTriggerCamera.Size = new System.Drawing.Size(258, 26);
            this.lciTriggerCamera.TextSize = new System.Drawing.Size(0, 0);
            this.lciTriggerCamera.TextVisible = false;
            // 
            // lciPositions
            // 
            this.lciPositions.Control = this.gcPositions;
            this.lciPositions.Location = new System.Drawing.Point(0, 0);
            this.lciPositions.MaxSize = new System.Drawing.Size(324, 128);
            this.lciPositions.MinSize = new System.Drawing.Size(324, 128);
            this.lciPositions.Name = "lciPositions";
            this.lciPositions.Size = new System.Drawing.Size(344, 128);
            this.lciPositions.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciPositions.TextSize = new System.Drawing.Size(0, 0);
            this.lciPositions.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnGoToPositions;
            this.layoutControlItem1.Location = new System.Drawing.Point(258, 128);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(86, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(280, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(88, 90);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // EventTileSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 608);
            this.Controls.Add(this.EventTileSetupConvertedLayout);
            this.Name = "EventTileSetup";
            this.Text = "Tile Setup";
            ((System.ComponentModel.ISupportInitialize)(this.teTileLabel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EventTileSetupConvertedLayout)).EndInit();
            this.EventTileSetupConvertedLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceEnableDMX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDMXControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDMXControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riseDMXChannel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riseDMXValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceTriggerCamera.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMoveName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgAction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPositions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMoveName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDMX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDMXControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEnableDMX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgPositions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTriggerCamera)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPositions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
