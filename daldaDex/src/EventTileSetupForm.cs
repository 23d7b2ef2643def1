/*
 * Lets the user edit one EventTile. The constructor binds each editor to a tile property, points
 * the two grids at the tile's position and DMX channel lists, and narrows several spin ranges
 * using limits from EventMode.Manager and its current event. Picking an action in the radio group
 * enables either the move controls or the position, DMX, photo and video groups. Changing a DMX
 * level in the spin or slider column copies it to the other column and, while the DMXProUSB
 * controller reports connected, sends it to the controller at once. Defaults resets the tile and
 * makes each binding re-read it, and Go To asks the tile to move with timing and speed taken from
 * the mode and the current event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using daldaDex.Annotations;
using daldaDex.Shared;
using Sniper.Lighting.DMX;

namespace daldaDex {
    /// <summary>
    /// Setup dialog that edits one EventTile in place; edits go straight into the tile through data
    /// bindings, so the dialog has no separate save or cancel step.
    /// </summary>
    public class EventTileSetupForm : XtraForm {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.TextEdit teTileLabel;
        private DevExpress.XtraGrid.GridControl gcPositions;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn colPosition;
        private DevExpress.XtraGrid.Columns.GridColumn colAxisName;
        /// <summary>
        /// Its items carry the values 0 ("Set Position") and 1 ("Load Move"), and these are what
        /// reach the Action property.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup rgAction;
        private DevExpress.XtraEditors.ComboBoxEdit cbMoveName;
        private DevExpress.XtraLayout.LayoutControl EventTileSetupConvertedLayout;
        private DevExpress.XtraGrid.GridControl gcDMXControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDMXControl;
        private DevExpress.XtraEditors.CheckEdit ceTriggerCameraEnabled;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lciMoveName;
        private DevExpress.XtraLayout.LayoutControlItem lciAction;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem lciPositions;
        private DevExpress.XtraLayout.LayoutControlItem lciTriggerCamera;
        private DevExpress.XtraLayout.LayoutControlItem lciDMXControl;
        private DevExpress.XtraEditors.CheckEdit ceDMXControlEnabled;
        private DevExpress.XtraGrid.Columns.GridColumn colDMXChannel;
        /// <summary>
        /// Limits the channel editor to 1 through 512, so the controller index sent by the value
        /// handlers runs from 0 to 511.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit riseDMXChannel;
        private DevExpress.XtraGrid.Columns.GridColumn colDMXValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit riseDMXValue;
        private DevExpress.XtraLayout.LayoutControlGroup lcgDMX;
        private DevExpress.XtraLayout.LayoutControlItem lciEnableDMX;
        private DevExpress.XtraLayout.LayoutControlGroup lcgPositions;
        /// <summary>
        /// Bound to the same "Value" field as colDMXValue. The two value handlers copy each edit
        /// between these two columns.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colDMXValueSlider;
        private DevExpress.XtraEditors.Repository.RepositoryItemTrackBar riTrackBar;
        private DevExpress.XtraGrid.Columns.GridColumn colChannelName;
        private DevExpress.XtraGrid.Columns.GridColumn colDMXEnable;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.SimpleButton btnGoToPositions;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraLayout.LayoutControlItem lciClose;
        private DevExpress.XtraLayout.LayoutControlGroup lcgPhotoMode;
        private SpinEdit sePhotoModePhotos;
        private SpinEdit seVideoModeTurntableRotations;
        private SpinEdit seVideoModeTurntableSpeed;
        private DevExpress.XtraLayout.LayoutControlItem lciPhotoModePhotos;
        private DevExpress.XtraLayout.LayoutControlGroup lcgVideoMode;
        private DevExpress.XtraLayout.LayoutControlItem lciVideoModeTurntableSpeed;
        private DevExpress.XtraLayout.LayoutControlItem lciVideoModeTurntableRotations;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private CheckEdit cePauseAfterExecuting;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private CheckEdit ceMoveToStartOnLoad;
        private DevExpress.XtraLayout.LayoutControlItem lciMoveToStartOnLoad;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlGroup lcgMove;
        private DevExpress.XtraLayout.LayoutControlGroup lcgTileAction;
        private DevExpress.XtraEditors.SimpleButton btnDefaults;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

        /// <summary>
        /// Set once in the constructor. Every binding, grid and handler writes into this same
        /// object, so nothing is copied back when the dialog closes.
        /// </summary>
        private EventTile eventTile { get; }

        /// <summary>
        /// The action is exposed as an int because the radio items carry the int values 0 and 1.
        /// Only the "Action" binding string refers to this property, so renaming it breaks the
        /// binding.
        /// </summary>
        [UsedImplicitly]
        public int Action {
            // The enum is cast to int so the radio group's EditValue, which is one of its items'
            // int values, can match it.
            get { return (int)eventTile.Action; }
            // The cast does no range check. In this form only the radio items' 0 and 1 arrive here
            // through the binding.
            set { eventTile.Action = (TileAction)value; }
        }

        /// <summary>
        /// Read on every access, so it follows whichever event is current at that moment.
        /// </summary>
        private EventEvent eventEvent => eventMode.CurrentEvent;

        /// <summary>
        /// Read once when the form is built. The rotations limit and the damping and max speed
        /// passed by Go To all come from this instance.
        /// </summary>
        private readonly EventMode eventMode = EventMode.Manager;

        public EventTileSetupForm(EventTile eventTile) {
            // Must run first, since the bindings and data sources below are attached to controls
            // it creates.
            InitializeComponent();

            DevExpressHelper.UpdateStyleSettings(this);

            this.eventTile = eventTile;

            // With the default binding mode, the tile is updated when the editor validates, not on
            // each keystroke.
            teTileLabel.DataBindings.Add("Text", eventTile, "TileLabel");
            // The source is this form and not the tile, so values pass through the Action
            // property's casts in both directions.
            rgAction.DataBindings.Add("EditValue", this, "Action");
            // The list is filled before the Text binding so the saved MoveName appears among
            // loaded items.
            cbMoveName.Properties.Items.AddRange(MoveManager.FullMoveFileList);
            cbMoveName.DataBindings.Add("Text", eventTile, "MoveName");
            ceMoveToStartOnLoad.DataBindings.Add("EditValue", eventTile, "MoveToStartOnLoad");

            // The designer leaves the positions grid read-only; only developer mode makes it
            // editable.
            gridView.OptionsBehavior.Editable = DeveloperHelper.DeveloperMode;

            // rgActionSelectedIndexChanged may later set this to null or set it again.
            gcPositions.DataSource = eventTile.Positions;

            ceTriggerCameraEnabled.DataBindings.Add("EditValue", eventTile, "TriggerCameraEnabled");
            cePauseAfterExecuting.DataBindings.Add("EditValue", eventTile, "PauseAfterExecuting");
            ceDMXControlEnabled.DataBindings.Add("EditValue", eventTile, "DMXControlEnabled");

            // Channel names are filled in before the grid is bound because the name column cannot
            // be edited.
            foreach (DMXChannelValue channelValue in eventTile.DMXChannelValues) {
                // Each channel is looked up once, here. Rows added later get their name only if
                // the list itself supplies it.
                channelValue.ChannelName = eventTile.ChannelNameForChannel(channelValue.Channel);
            }
            gcDMXControl.DataSource = eventTile.DMXChannelValues;

            // These runtime ranges replace the designer's. Photos go from 1 to 2 and speed from
            // 100 to 1000. The speed maximum comes from the current event, while the rotations
            // maximum comes from the mode.
            lciPhotoModePhotos.Text =
                "Photos per Revolution (2-30000)";
            // The binding is added before the range is changed, so the range check applies to the
            // value the tile already holds.
            sePhotoModePhotos.DataBindings.Add("EditValue", eventTile, "PhotoModePhotos");
            sePhotoModePhotos.Properties.MinValue = 2;
            sePhotoModePhotos.Properties.MaxValue = 30000;

            // The label and MaxValue read the same mode property, so the text and the limit agree.
            // For example, a limit of 50 reads "Turntable Rotations (0.1-50)" and the spinner
            // stops at 50.
            lciVideoModeTurntableRotations.Text =
                $"Turntable Rotations ({0.1f}-{eventMode.VideoModeMaxTurntableRotations})";
            seVideoModeTurntableRotations.DataBindings.Add("EditValue", eventTile, "VideoModeTurntableRotations");
            seVideoModeTurntableRotations.Properties.MinValue = 0.1m;
            seVideoModeTurntableRotations.Properties.MaxValue = (decimal)eventMode.VideoModeMaxTurntableRotations;

            // eventEvent is read twice here and once more for MaxValue. Each read returns whatever
            // event is current at that moment.
            lciVideoModeTurntableSpeed.Text =
                $"Turntable Speed (1000-{eventEvent.VideoModeMaxTurntableSpeed} RPM)";
            seVideoModeTurntableSpeed.DataBindings.Add("EditValue", eventTile, "VideoModeTurntableSpeed");
            seVideoModeTurntableSpeed.Properties.MinValue = 1000;
            seVideoModeTurntableSpeed.Properties.MaxValue = (decimal)eventEvent.VideoModeMaxTurntableSpeed;
        }

        /// <summary>
        /// Runs on every selection change and ties the enabled state of the groups to the chosen
        /// action.
        /// </summary>
        private void rgActionSelectedIndexChanged(object sender, EventArgs e) {
            // Index 0 is "Set Position" and 1 is "Load Move". Clearing the data sources blanks
            // both grids in move mode, and choosing 0 again rebinds them.
            bool setPosition = rgAction.SelectedIndex == 0;
            cbMoveName.Enabled = !setPosition;
            ceMoveToStartOnLoad.Enabled = !setPosition;
            lcgPositions.Enabled = setPosition;
            lcgDMX.Enabled = setPosition;
            // A null source only empties the grid and leaves the tile's lists as they were, so
            // choosing "Set Position" again shows the same rows.
            gcPositions.DataSource = setPosition ? eventTile.Positions : null;
            gcDMXControl.DataSource = setPosition ? eventTile.DMXChannelValues : null;
            lcgPhotoMode.Enabled = setPosition;
            lcgVideoMode.Enabled = setPosition;
        }

        private void btnGoToPositionsClick(object sender, EventArgs e) {
            // Transition time comes from the current event at click time, while damping and max
            // speed come from the mode.
            eventTile.GotoPosition(
                eventEvent.TransitionTime,
                eventMode.DampingSeconds,
                eventMode.MaxSpeed
            );
        }

        private void gcDMXControlEmbeddedNavigatorButtonClick(object sender, NavigatorButtonClickEventArgs e) {
            // Image index 11 identifies the single custom navigator button added in
            // InitializeComponent. Setting Handled keeps the grid from running its own handling
            // for that click.
            if (e.Button.ImageIndex == 11) {
                eventTile.CreateDefaultDMXChannelValues();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Adding a row switches DMX control on, both on the tile and on the checkbox, and starts
        /// the row at channel 1 with value 0.
        /// </summary>
        private void gvDMXControlInitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e) {
            // Setting the checkbox shows the change at once. Setting the property puts it in the
            // tile without waiting for the checkbox binding to validate.
            ceDMXControlEnabled.Checked = true;
            eventTile.DMXControlEnabled = true;
            // Starts the new row on channel 1, which the existing comment on the value handler
            // shows is sent to the controller as index 0.
            gvDMXControl.SetRowCellValue(e.RowHandle, colDMXChannel, 1);
            // Both value columns point at "Value", so this line and the next write the same field
            // and keep the two editors in step.
            gvDMXControl.SetRowCellValue(e.RowHandle, colDMXValue, 0);
            gvDMXControl.SetRowCellValue(e.RowHandle, colDMXValueSlider, 0);
        }

        /// <summary>
        /// The spin column and the slider column are both bound to the row's "Value" field. Each
        /// editor writes into the other so both show the same level while it is being changed.
        /// </summary>
        private void riseDMXValueEditValueChanged(object sender, EventArgs e) {
            // This assumes the row being edited is the focused row.
            int rowId = gvDMXControl.FocusedRowHandle;
            // The spin editor's maximum of 255 keeps the value inside byte range. If the sender is
            // not a SpinEdit the result is null, which Convert.ToByte turns into 0.
            var editValue = Convert.ToByte((sender as SpinEdit)?.EditValue);
            gvDMXControl.SetRowCellValue(rowId, colDMXValueSlider, editValue);
            // With no controller connected, only the row changes and nothing goes to the lights.
            if (DmxController<DMXProUSB>.Connected) {
                // Read from the focused row, so the level goes to that row's channel.
                var channel = Convert.ToInt32(gvDMXControl.GetRowCellValue(rowId, colDMXChannel));
                // Grid channels start at 1 and the controller index starts at 0, so channel 1 is
                // sent as 0.
                DmxController<DMXProUSB>.SetDmxValue(Guid.Empty, channel - 1, 1, editValue);
            }
        }

        /// <summary>
        /// Does the same as the spin handler, but in the other direction: a slider edit is copied
        /// into the spin column and sent under the same conditions.
        /// </summary>
        private void ritbDMXValueEditValueChanged(object sender, EventArgs e) {
            int rowId = gvDMXControl.FocusedRowHandle;
            // The track bar's Maximum of 255 keeps the value inside byte range.
            var editValue = Convert.ToByte((sender as TrackBarControl)?.EditValue);
            gvDMXControl.SetRowCellValue(rowId, colDMXValue, editValue);
            if (DmxController<DMXProUSB>.Connected) {
                var channel = Convert.ToInt32(gvDMXControl.GetRowCellValue(rowId, colDMXChannel));
                DmxController<DMXProUSB>.SetDmxValue(Guid.Empty, channel - 1, 1, editValue);
            }
        }

        /// <summary>
        /// Defaults are written to the tile directly, so each binding re-reads its value
        /// afterwards. Index 0 works only because the constructor gives each of these controls
        /// exactly one binding.
        /// </summary>
        private void btnDefaultsClick(object sender, EventArgs e) {
            // SetToDefaults runs before the DMX list is rebuilt. The bindings below are read only
            // after both calls have changed the tile.
            eventTile.SetToDefaults();
            eventTile.CreateDefaultDMXChannelValues();
            teTileLabel.DataBindings[0].ReadValue(); /* TileLabel */
            // Reads back through the form's Action property, which takes the tile's new action and
            // casts it to int.
            rgAction.DataBindings[0].ReadValue(); /* Action */
            cbMoveName.DataBindings[0].ReadValue(); /* MoveName */
            ceMoveToStartOnLoad.DataBindings[0].ReadValue(); /* MoveToStartOnLoad */
            ceTriggerCameraEnabled.DataBindings[0].ReadValue(); /* TriggerCameraEnabled */
            cePauseAfterExecuting.DataBindings[0].ReadValue(); /* PauseAfterExecuting */
            ceDMXControlEnabled.DataBindings[0].ReadValue(); /* DMXControlEnabled */
            sePhotoModePhotos.DataBindings[0].ReadValue(); /* PhotoModePhotos */
            seVideoModeTurntableRotations.DataBindings[0].ReadValue(); /* VideoModeTurntableRotations */
            seVideoModeTurntableSpeed.DataBindings[0].ReadValue(); /* VideoModeTurntableSpeed */
        }

        /// <summary>
        /// Closing keeps every edit the bindings have already written into the tile, since there is
        /// no rollback step.
        /// </summary>
        private void btnCloseClick(object sender, EventArgs e) => Close();

        /// <summary>
        /// Releases the designer container if one exists, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and the layout tree. Its photo, speed and rotations ranges and
        /// labels are replaced in the constructor. It also adds the DMX navigator's single custom
        /// button with image index 11 and wires the handlers above.
        /// </summary>
        private void InitializeComponent() {
            this.teTileLabel = new DevExpress.XtraEditors.TextEdit();
            this.EventTileSetupConvertedLayout = new DevExpress.XtraLayout.LayoutControl();
            this.ceMoveToStartOnLoad = new DevExpress.XtraEditors.CheckEdit();
            this.cePauseAfterExecuting = new DevExpress.XtraEditors.CheckEdit();
            this.sePhotoModePhotos = new DevExpress.XtraEditors.SpinEdit();
            this.seVideoModeTurntableRotations = new DevExpress.XtraEditors.SpinEdit();
            this.seVideoModeTurntableSpeed = new DevExpress.XtraEditors.SpinEdit();
            this.btnGoToPositions = new DevExpress.XtraEditors.SimpleButton();
            this.ceDMXControlEnabled = new DevExpress.XtraEditors.CheckEdit();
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
            this.ceTriggerCameraEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.cbMoveName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.rgAction = new DevExpress.XtraEditors.RadioGroup();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.gcPositions = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAxisName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPosition = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciAction = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciClose = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgPositions = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciTriggerCamera = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPositions = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgPhotoMode = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciPhotoModePhotos = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcgDMX = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciDMXControl = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciEnableDMX = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgVideoMode = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciVideoModeTurntableSpeed = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciVideoModeTurntableRotations = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciMoveToStartOnLoad = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMoveName = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcgMove = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgTileAction = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.btnDefaults = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.teTileLabel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EventTileSetupConvertedLayout)).BeginInit();
            this.EventTileSetupConvertedLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceMoveToStartOnLoad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePauseAfterExecuting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sePhotoModePhotos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seVideoModeTurntableRotations.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seVideoModeTurntableSpeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDMXControlEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDMXControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDMXControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riseDMXChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riseDMXValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceTriggerCameraEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMoveName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgAction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPositions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgPositions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTriggerCamera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPositions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgPhotoMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPhotoModePhotos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDMX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDMXControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEnableDMX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgVideoMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciVideoModeTurntableSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciVideoModeTurntableRotations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMoveToStartOnLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMoveName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTileAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // teTileLabel
            // 
            this.teTileLabel.Location = new System.Drawing.Point(71, 15);
            this.teTileLabel.Name = "teTileLabel";
            this.teTileLabel.Size = new System.Drawing.Size(287, 20);
            this.teTileLabel.StyleController = this.EventTileSetupConvertedLayout;
            this.teTileLabel.TabIndex = 0;
            // 
            // EventTileSetupConvertedLayout
            // 
            this.EventTileSetupConvertedLayout.Controls.Add(this.btnDefaults);
            this.EventTileSetupConvertedLayout.Controls.Add(this.ceMoveToStartOnLoad);
            this.EventTileSetupConvertedLayout.Controls.Add(this.cePauseAfterExecuting);
            this.EventTileSetupConvertedLayout.Controls.Add(this.sePhotoModePhotos);
            this.EventTileSetupConvertedLayout.Controls.Add(this.seVideoModeTurntableRotations);
            this.EventTileSetupConvertedLayout.Controls.Add(this.seVideoModeTurntableSpeed);
            this.EventTileSetupConvertedLayout.Controls.Add(this.btnGoToPositions);
            this.EventTileSetupConvertedLayout.Controls.Add(this.ceDMXControlEnabled);
            this.EventTileSetupConvertedLayout.Controls.Add(this.gcDMXControl);
            this.EventTileSetupConvertedLayout.Controls.Add(this.ceTriggerCameraEnabled);
            this.EventTileSetupConvertedLayout.Controls.Add(this.cbMoveName);
            this.EventTileSetupConvertedLayout.Controls.Add(this.rgAction);
            this.EventTileSetupConvertedLayout.Controls.Add(this.teTileLabel);
            this.EventTileSetupConvertedLayout.Controls.Add(this.btnClose);
            this.EventTileSetupConvertedLayout.Controls.Add(this.gcPositions);
            this.EventTileSetupConvertedLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EventTileSetupConvertedLayout.Location = new System.Drawing.Point(0, 0);
            this.EventTileSetupConvertedLayout.Name = "EventTileSetupConvertedLayout";
            this.EventTileSetupConvertedLayout.Root = this.layoutControlGroup1;
            this.EventTileSetupConvertedLayout.Size = new System.Drawing.Size(749, 560);
            this.EventTileSetupConvertedLayout.TabIndex = 0;
            // 
            // ceMoveToStartOnLoad
            // 
            this.ceMoveToStartOnLoad.Location = new System.Drawing.Point(374, 102);
            this.ceMoveToStartOnLoad.Name = "ceMoveToStartOnLoad";
            this.ceMoveToStartOnLoad.Properties.Caption = "Move motors to starting position when tile is selected";
            this.ceMoveToStartOnLoad.Size = new System.Drawing.Size(351, 19);
            this.ceMoveToStartOnLoad.StyleController = this.EventTileSetupConvertedLayout;
            this.ceMoveToStartOnLoad.TabIndex = 13;
            // 
            // cePauseAfterExecuting
            // 
            this.cePauseAfterExecuting.Location = new System.Drawing.Point(24, 367);
            this.cePauseAfterExecuting.Name = "cePauseAfterExecuting";
            this.cePauseAfterExecuting.Properties.Caption = "Pause after reaching positions when sequencing";
            this.cePauseAfterExecuting.Size = new System.Drawing.Size(280, 19);
            this.cePauseAfterExecuting.StyleController = this.EventTileSetupConvertedLayout;
            this.cePauseAfterExecuting.TabIndex = 12;
            // 
            // sePhotoModePhotos
            // 
            this.sePhotoModePhotos.EditValue = new decimal(new int[] { 1, 0, 0, 0});
            this.sePhotoModePhotos.Location = new System.Drawing.Point(274, 432);
            this.sePhotoModePhotos.Name = "sePhotoModePhotos";
            this.sePhotoModePhotos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.sePhotoModePhotos.Properties.IsFloatValue = false;
            this.sePhotoModePhotos.Properties.Mask.EditMask = "D";
            this.sePhotoModePhotos.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.sePhotoModePhotos.Properties.MaxValue = new decimal(new int[] { 30000, 0, 0, 0});
            this.sePhotoModePhotos.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0});
            this.sePhotoModePhotos.Size = new System.Drawing.Size(87, 20);
            this.sePhotoModePhotos.StyleController = this.EventTileSetupConvertedLayout;
            this.sePhotoModePhotos.TabIndex = 8;
            // 
            // seVideoModeTurntableRotations
            // 
            this.seVideoModeTurntableRotations.EditValue = new decimal(new int[] { 1, 0, 0, 0});
            this.seVideoModeTurntableRotations.Location = new System.Drawing.Point(639, 432);
            this.seVideoModeTurntableRotations.Name = "seVideoModeTurntableRotations";
            this.seVideoModeTurntableRotations.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seVideoModeTurntableRotations.Properties.Increment = new decimal(new int[] { 1, 0, 0, 65536});
            this.seVideoModeTurntableRotations.Properties.Mask.EditMask = "f1";
            this.seVideoModeTurntableRotations.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.seVideoModeTurntableRotations.Properties.MaxValue = new decimal(new int[] { 999, 0, 0, 0});
            this.seVideoModeTurntableRotations.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 65536});
            this.seVideoModeTurntableRotations.Size = new System.Drawing.Size(86, 20);
            this.seVideoModeTurntableRotations.StyleController = this.EventTileSetupConvertedLayout;
            this.seVideoModeTurntableRotations.TabIndex = 9;
            // 
            // seVideoModeTurntableSpeed
            // 
            this.seVideoModeTurntableSpeed.EditValue = new decimal(new int[] { 100, 0, 0, 0});
            this.seVideoModeTurntableSpeed.Location = new System.Drawing.Point(639, 456);
            this.seVideoModeTurntableSpeed.Name = "seVideoModeTurntableSpeed";
            this.seVideoModeTurntableSpeed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seVideoModeTurntableSpeed.Properties.IsFloatValue = false;
            this.seVideoModeTurntableSpeed.Properties.Mask.EditMask = "D";
            this.seVideoModeTurntableSpeed.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.seVideoModeTurntableSpeed.Properties.MaxValue = new decimal(new int[] { 12000, 0, 0, 0});
            this.seVideoModeTurntableSpeed.Properties.MinValue = new decimal(new int[] { 100, 0, 0, 0});
            this.seVideoModeTurntableSpeed.Size = new System.Drawing.Size(86, 20);
            this.seVideoModeTurntableSpeed.StyleController = this.EventTileSetupConvertedLayout;
            this.seVideoModeTurntableSpeed.TabIndex = 10;
            // 
            // btnGoToPositions
            // 
            this.btnGoToPositions.Location = new System.Drawing.Point(249, 341);
            this.btnGoToPositions.Name = "btnGoToPositions";
            this.btnGoToPositions.Size = new System.Drawing.Size(55, 22);
            this.btnGoToPositions.StyleController = this.EventTileSetupConvertedLayout;
            this.btnGoToPositions.TabIndex = 5;
            this.btnGoToPositions.Text = "Go To";
            this.btnGoToPositions.Click += new System.EventHandler(this.btnGoToPositionsClick);
            // 
            // ceDMXControlEnabled
            // 
            this.ceDMXControlEnabled.Location = new System.Drawing.Point(332, 175);
            this.ceDMXControlEnabled.Name = "ceDMXControlEnabled";
            this.ceDMXControlEnabled.Properties.Caption = "Enabled";
            this.ceDMXControlEnabled.Size = new System.Drawing.Size(393, 19);
            this.ceDMXControlEnabled.StyleController = this.EventTileSetupConvertedLayout;
            this.ceDMXControlEnabled.TabIndex = 6;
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
            this.gcDMXControl.EmbeddedNavigator.CustomButtons.AddRange(new DevExpress.XtraEditors.NavigatorCustomButton[] { new DevExpress.XtraEditors.NavigatorCustomButton(-1, 11, true, true, "", 1)});
            this.gcDMXControl.EmbeddedNavigator.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.None;
            this.gcDMXControl.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.gcDMXControlEmbeddedNavigatorButtonClick);
            this.gcDMXControl.Location = new System.Drawing.Point(332, 198);
            this.gcDMXControl.MainView = this.gvDMXControl;
            this.gcDMXControl.Name = "gcDMXControl";
            this.gcDMXControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.riseDMXChannel, this.riseDMXValue, this.riTrackBar, this.repositoryItemCheckEdit1});
            this.gcDMXControl.Size = new System.Drawing.Size(393, 180);
            this.gcDMXControl.TabIndex = 7;
            this.gcDMXControl.UseEmbeddedNavigator = true;
            this.gcDMXControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvDMXControl});
            // 
            // gvDMXControl
            // 
            this.gvDMXControl.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colDMXEnable, this.colDMXChannel, this.colChannelName, this.colDMXValue, this.colDMXValueSlider});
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
            this.gvDMXControl.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gvDMXControlInitNewRow);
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
            this.riseDMXChannel.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riseDMXChannel.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.riseDMXChannel.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.riseDMXChannel.IsFloatValue = false;
            this.riseDMXChannel.Mask.EditMask = "N00";
            this.riseDMXChannel.MaxValue = new decimal(new int[] { 512, 0, 0, 0});
            this.riseDMXChannel.MinValue = new decimal(new int[] { 1, 0, 0, 0});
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
            this.riseDMXValue.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riseDMXValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.riseDMXValue.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.riseDMXValue.IsFloatValue = false;
            this.riseDMXValue.Mask.EditMask = "N00";
            this.riseDMXValue.MaxValue = new decimal(new int[] { 255, 0, 0, 0});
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
            // ceTriggerCameraEnabled
            // 
            this.ceTriggerCameraEnabled.Location = new System.Drawing.Point(24, 341);
            this.ceTriggerCameraEnabled.Name = "ceTriggerCameraEnabled";
            this.ceTriggerCameraEnabled.Properties.Caption = "Trigger camera upon reaching positions";
            this.ceTriggerCameraEnabled.Size = new System.Drawing.Size(221, 19);
            this.ceTriggerCameraEnabled.StyleController = this.EventTileSetupConvertedLayout;
            this.ceTriggerCameraEnabled.TabIndex = 4;
            // 
            // cbMoveName
            // 
            this.cbMoveName.Location = new System.Drawing.Point(433, 75);
            this.cbMoveName.Name = "cbMoveName";
            this.cbMoveName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbMoveName.Size = new System.Drawing.Size(292, 20);
            this.cbMoveName.StyleController = this.EventTileSetupConvertedLayout;
            this.cbMoveName.TabIndex = 2;
            // 
            // rgAction
            // 
            this.rgAction.Location = new System.Drawing.Point(24, 72);
            this.rgAction.Name = "rgAction";
            this.rgAction.Properties.Columns = 1;
            this.rgAction.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Set Position"), new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Load Move")});
            this.rgAction.Size = new System.Drawing.Size(322, 49);
            this.rgAction.StyleController = this.EventTileSetupConvertedLayout;
            this.rgAction.TabIndex = 1;
            this.rgAction.SelectedIndexChanged += new System.EventHandler(this.rgActionSelectedIndexChanged);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(256, 514);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(116, 22);
            this.btnClose.StyleController = this.EventTileSetupConvertedLayout;
            this.btnClose.TabIndex = 11;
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
            this.gcPositions.EmbeddedNavigator.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.None;
            this.gcPositions.Location = new System.Drawing.Point(24, 175);
            this.gcPositions.MainView = this.gridView;
            this.gcPositions.Name = "gcPositions";
            this.gcPositions.Size = new System.Drawing.Size(280, 162);
            this.gcPositions.TabIndex = 3;
            this.gcPositions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView});
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colAxisName, this.colPosition});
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
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem3, this.lcgPositions, this.lcgPhotoMode, this.lcgDMX, this.lcgVideoMode, this.emptySpaceItem3, this.lcgMove, this.lcgTileAction, this.layoutControlGroup2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(749, 560);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciAction
            // 
            this.lciAction.Control = this.rgAction;
            this.lciAction.Location = new System.Drawing.Point(0, 0);
            this.lciAction.Name = "lciAction";
            this.lciAction.Size = new System.Drawing.Size(326, 53);
            this.lciAction.Text = "Action";
            this.lciAction.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciAction.TextSize = new System.Drawing.Size(0, 0);
            this.lciAction.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.teTileLabel;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 30);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(223, 30);
            this.layoutControlItem3.Name = "teTileLabelitem";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 5);
            this.layoutControlItem3.Size = new System.Drawing.Size(350, 30);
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
            this.lciClose.Location = new System.Drawing.Point(232, 0);
            this.lciClose.MaxSize = new System.Drawing.Size(120, 26);
            this.lciClose.MinSize = new System.Drawing.Size(120, 26);
            this.lciClose.Name = "lciClose";
            this.lciClose.Size = new System.Drawing.Size(120, 26);
            this.lciClose.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciClose.TextSize = new System.Drawing.Size(0, 0);
            this.lciClose.TextVisible = false;
            // 
            // lcgPositions
            // 
            this.lcgPositions.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.lciTriggerCamera, this.lciPositions, this.layoutControlItem1, this.layoutControlItem4});
            this.lcgPositions.Location = new System.Drawing.Point(0, 125);
            this.lcgPositions.Name = "lcgPositions";
            this.lcgPositions.Size = new System.Drawing.Size(308, 265);
            this.lcgPositions.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 2);
            this.lcgPositions.Text = "Positions";
            // 
            // lciTriggerCamera
            // 
            this.lciTriggerCamera.Control = this.ceTriggerCameraEnabled;
            this.lciTriggerCamera.Location = new System.Drawing.Point(0, 166);
            this.lciTriggerCamera.Name = "lciTriggerCamera";
            this.lciTriggerCamera.Size = new System.Drawing.Size(225, 26);
            this.lciTriggerCamera.TextSize = new System.Drawing.Size(0, 0);
            this.lciTriggerCamera.TextVisible = false;
            // 
            // lciPositions
            // 
            this.lciPositions.Control = this.gcPositions;
            this.lciPositions.Location = new System.Drawing.Point(0, 0);
            this.lciPositions.Name = "lciPositions";
            this.lciPositions.Size = new System.Drawing.Size(284, 166);
            this.lciPositions.TextSize = new System.Drawing.Size(0, 0);
            this.lciPositions.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnGoToPositions;
            this.layoutControlItem1.Location = new System.Drawing.Point(225, 166);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(59, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cePauseAfterExecuting;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(284, 23);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // lcgPhotoMode
            // 
            this.lcgPhotoMode.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.lciPhotoModePhotos, this.emptySpaceItem1});
            this.lcgPhotoMode.Location = new System.Drawing.Point(0, 390);
            this.lcgPhotoMode.Name = "lcgPhotoMode";
            this.lcgPhotoMode.Size = new System.Drawing.Size(365, 100);
            this.lcgPhotoMode.Text = "Photo Mode";
            // 
            // lciPhotoModePhotos
            // 
            this.lciPhotoModePhotos.Control = this.sePhotoModePhotos;
            this.lciPhotoModePhotos.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lciPhotoModePhotos.Location = new System.Drawing.Point(0, 0);
            this.lciPhotoModePhotos.MaxSize = new System.Drawing.Size(0, 24);
            this.lciPhotoModePhotos.MinSize = new System.Drawing.Size(1, 24);
            this.lciPhotoModePhotos.Name = "lciPhotoModePhotos";
            this.lciPhotoModePhotos.Size = new System.Drawing.Size(341, 24);
            this.lciPhotoModePhotos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciPhotoModePhotos.Text = "Photos for One Rotation (1-30000)";
            this.lciPhotoModePhotos.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciPhotoModePhotos.TextSize = new System.Drawing.Size(240, 13);
            this.lciPhotoModePhotos.TextToControlDistance = 10;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 24);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(341, 34);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcgDMX
            // 
            this.lcgDMX.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.lciDMXControl, this.lciEnableDMX});
            this.lcgDMX.Location = new System.Drawing.Point(308, 125);
            this.lcgDMX.Name = "lcgDMX";
            this.lcgDMX.Size = new System.Drawing.Size(421, 265);
            this.lcgDMX.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 10);
            this.lcgDMX.Text = "DMX Control";
            // 
            // lciDMXControl
            // 
            this.lciDMXControl.Control = this.gcDMXControl;
            this.lciDMXControl.Location = new System.Drawing.Point(0, 23);
            this.lciDMXControl.Name = "lciDMXControl";
            this.lciDMXControl.Size = new System.Drawing.Size(397, 184);
            this.lciDMXControl.TextSize = new System.Drawing.Size(0, 0);
            this.lciDMXControl.TextVisible = false;
            // 
            // lciEnableDMX
            // 
            this.lciEnableDMX.Control = this.ceDMXControlEnabled;
            this.lciEnableDMX.Location = new System.Drawing.Point(0, 0);
            this.lciEnableDMX.Name = "lciEnableDMX";
            this.lciEnableDMX.Size = new System.Drawing.Size(397, 23);
            this.lciEnableDMX.TextSize = new System.Drawing.Size(0, 0);
            this.lciEnableDMX.TextVisible = false;
            // 
            // lcgVideoMode
            // 
            this.lcgVideoMode.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.lciVideoModeTurntableSpeed, this.lciVideoModeTurntableRotations, this.emptySpaceItem2});
            this.lcgVideoMode.Location = new System.Drawing.Point(365, 390);
            this.lcgVideoMode.Name = "lcgVideoMode";
            this.lcgVideoMode.Size = new System.Drawing.Size(364, 100);
            this.lcgVideoMode.Text = "Video Mode";
            // 
            // lciVideoModeTurntableSpeed
            // 
            this.lciVideoModeTurntableSpeed.Control = this.seVideoModeTurntableSpeed;
            this.lciVideoModeTurntableSpeed.Location = new System.Drawing.Point(0, 24);
            this.lciVideoModeTurntableSpeed.MaxSize = new System.Drawing.Size(0, 24);
            this.lciVideoModeTurntableSpeed.MinSize = new System.Drawing.Size(223, 24);
            this.lciVideoModeTurntableSpeed.Name = "lciVideoModeTurntableSpeed";
            this.lciVideoModeTurntableSpeed.Size = new System.Drawing.Size(340, 24);
            this.lciVideoModeTurntableSpeed.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciVideoModeTurntableSpeed.Text = "Turntable Speed (100-12000 RPM)";
            this.lciVideoModeTurntableSpeed.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciVideoModeTurntableSpeed.TextSize = new System.Drawing.Size(240, 13);
            this.lciVideoModeTurntableSpeed.TextToControlDistance = 10;
            // 
            // lciVideoModeTurntableRotations
            // 
            this.lciVideoModeTurntableRotations.Control = this.seVideoModeTurntableRotations;
            this.lciVideoModeTurntableRotations.Location = new System.Drawing.Point(0, 0);
            this.lciVideoModeTurntableRotations.MaxSize = new System.Drawing.Size(0, 24);
            this.lciVideoModeTurntableRotations.MinSize = new System.Drawing.Size(210, 24);
            this.lciVideoModeTurntableRotations.Name = "lciVideoModeTurntableRotations";
            this.lciVideoModeTurntableRotations.Size = new System.Drawing.Size(340, 24);
            this.lciVideoModeTurntableRotations.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciVideoModeTurntableRotations.Text = "Turntable Rotations (0.1-999)";
            this.lciVideoModeTurntableRotations.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciVideoModeTurntableRotations.TextSize = new System.Drawing.Size(240, 13);
            this.lciVideoModeTurntableRotations.TextToControlDistance = 10;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 48);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(104, 10);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(340, 10);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciMoveToStartOnLoad
            // 
            this.lciMoveToStartOnLoad.Control = this.ceMoveToStartOnLoad;
            this.lciMoveToStartOnLoad.Location = new System.Drawing.Point(0, 30);
            this.lciMoveToStartOnLoad.Name = "lciMoveToStartOnLoad";
            this.lciMoveToStartOnLoad.Size = new System.Drawing.Size(355, 23);
            this.lciMoveToStartOnLoad.TextSize = new System.Drawing.Size(0, 0);
            this.lciMoveToStartOnLoad.TextVisible = false;
            // 
            // lciMoveName
            // 
            this.lciMoveName.Control = this.cbMoveName;
            this.lciMoveName.Location = new System.Drawing.Point(0, 0);
            this.lciMoveName.MaxSize = new System.Drawing.Size(0, 30);
            this.lciMoveName.MinSize = new System.Drawing.Size(223, 30);
            this.lciMoveName.Name = "lciMoveName";
            this.lciMoveName.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 5);
            this.lciMoveName.Size = new System.Drawing.Size(355, 30);
            this.lciMoveName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciMoveName.Text = "Move Name";
            this.lciMoveName.TextLocation = DevExpress.Utils.Locations.Left;
            this.lciMoveName.TextSize = new System.Drawing.Size(56, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(350, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(379, 30);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcgMove
            // 
            this.lcgMove.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.lciMoveName, this.lciMoveToStartOnLoad});
            this.lcgMove.Location = new System.Drawing.Point(350, 30);
            this.lcgMove.Name = "lcgMove";
            this.lcgMove.Size = new System.Drawing.Size(379, 95);
            this.lcgMove.Text = "Move";
            // 
            // lcgTileAction
            // 
            this.lcgTileAction.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.lciAction});
            this.lcgTileAction.Location = new System.Drawing.Point(0, 30);
            this.lcgTileAction.Name = "lcgTileAction";
            this.lcgTileAction.Size = new System.Drawing.Size(350, 95);
            this.lcgTileAction.Text = "Tile Action";
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.lciClose, this.emptySpaceItem4, this.emptySpaceItem5, this.layoutControlItem2});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 490);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(729, 50);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // btnDefaults
            // 
            this.btnDefaults.Location = new System.Drawing.Point(376, 514);
            this.btnDefaults.Name = "btnDefaults";
            this.btnDefaults.Size = new System.Drawing.Size(116, 22);
            this.btnDefaults.StyleController = this.EventTileSetupConvertedLayout;
            this.btnDefaults.TabIndex = 14;
            this.btnDefaults.Text = "Defaults";
            this.btnDefaults.Click += new System.EventHandler(this.btnDefaultsClick);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnDefaults;
            this.layoutControlItem2.Location = new System.Drawing.Point(352, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(472, 0);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(233, 26);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(232, 26);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // EventTileSetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(749, 560);
            this.Controls.Add(this.EventTileSetupConvertedLayout);
            this.Name = "EventTileSetupForm";
            this.Text = "Tile Setup";
            ((System.ComponentModel.ISupportInitialize)(this.teTileLabel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EventTileSetupConvertedLayout)).EndInit();
            this.EventTileSetupConvertedLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceMoveToStartOnLoad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePauseAfterExecuting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sePhotoModePhotos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seVideoModeTurntableRotations.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seVideoModeTurntableSpeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDMXControlEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDMXControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDMXControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riseDMXChannel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riseDMXValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceTriggerCameraEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMoveName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgAction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcPositions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgPositions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTriggerCamera)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPositions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgPhotoMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPhotoModePhotos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDMX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDMXControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEnableDMX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgVideoMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciVideoModeTurntableSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciVideoModeTurntableRotations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMoveToStartOnLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMoveName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTileAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
