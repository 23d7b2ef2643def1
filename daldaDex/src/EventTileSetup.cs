/*
 * Edits one EventTile in a dialog. The constructor binds the label, action, move name, camera
 * trigger and DMX enable flag to the tile, and hands its positions and DMX channel values to two
 * grids. Picking an action switches which controls can be used, and detaches both grids when a
 * move is loaded. In the focused DMX row, the value spin edit and the slider keep each other in
 * step. When a DMX controller is connected, each change is also passed to
 * DmxController<DMXProUSB>.SetDmxValue.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using daldaDex.Annotations;
using Sniper.Lighting.DMX;

namespace daldaDex
{
    public partial class EventTileSetup : XtraForm
    {
        private EventTile eventTile { get; }

        /// <summary>
        /// Turns the tile's TileAction into an int, so the radio group, whose item values are 0 and
        /// 1, can bind to it by the name "Action".
        /// </summary>
        [UsedImplicitly]
        public int Action
        {
            get { return (int)eventTile.Action; }
            set { eventTile.Action = (TileAction)value; }
        }

        public EventTileSetup(EventTile eventTile)
        {
            InitializeComponent();
            DevExpressHelper.UpdateStyleSettings(this);
            this.eventTile = eventTile;
            teTileLabel.DataBindings.Add("Text", eventTile, "TileLabel");
            rgAction.DataBindings.Add("EditValue", this, "Action");
            cbMoveName.Properties.Items.AddRange(MoveManager.FullMoveFileList);
            cbMoveName.DataBindings.Add("Text", eventTile, "MoveName");
            gcPositions.DataSource = eventTile.Positions;
            ceTriggerCamera.DataBindings.Add("EditValue", eventTile, "TriggerCamera");
            ceEnableDMX.DataBindings.Add("EditValue", eventTile, "EnableDMXControl");
            // Channel names are filled in before the grid is bound, so the read-only ChannelName
            // column shows them from the start.
            foreach (DMXChannelValue channelValue in eventTile.DMXChannelValues)
            {
                channelValue.ChannelName = eventTile.ChannelNameForChannel(channelValue.Channel);
            }
            gcDMXControl.DataSource = eventTile.DMXChannelValues;
        }

        /// <summary>
        /// Index 0 is Set Position and 1 is Load Move. Loading a move disables the position and DMX
        /// groups and clears both grids' data sources.
        /// </summary>
        private void rgActionSelectedIndexChanged(object sender, EventArgs e)
        {
            bool setPosition = rgAction.SelectedIndex == 0;
            cbMoveName.Enabled = !setPosition;
            lcgPositions.Enabled = setPosition;
            lcgDMX.Enabled = setPosition;
            gcPositions.DataSource = setPosition ? eventTile.Positions : null;
            gcDMXControl.DataSource = setPosition ? eventTile.DMXChannelValues : null;
        }

        private void btnGoToPositionsClick(object sender, EventArgs e)
        {
            EventMode eventMode = Global.EventMode;
            EventModeEvent eventModeEvent = eventMode.EventModeEvent;
            eventTile.GotoPosition(eventModeEvent.TransitionTime, eventMode.DampingSeconds, eventMode.MaxSpeed);
        }

        private void gcDMXControlEmbeddedNavigatorButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            // Image index 11 matches the one custom navigator button set up for this grid. Handled
            // stops the navigator from doing anything more.
            if (e.Button.ImageIndex == 11)
            {
                eventTile.CreateDefaultDMXChannelValues();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Adding a row also turns DMX control on. The new row starts at channel 1 with value 0 in
        /// both value columns.
        /// </summary>
        private void gvDMXControlInitNewRow(object sender, InitNewRowEventArgs e)
        {
            ceEnableDMX.Checked = true;
            eventTile.EnableDMXControl = true;
            gvDMXControl.SetRowCellValue(e.RowHandle, colDMXChannel, 1);
            gvDMXControl.SetRowCellValue(e.RowHandle, colDMXValue, 0);
            gvDMXControl.SetRowCellValue(e.RowHandle, colDMXValueSlider, 0);
        }

        private void riseDMXValueEditValueChanged(object sender, EventArgs e)
        {
            int rowHandle = gvDMXControl.FocusedRowHandle;
            SpinEdit spinEdit = sender as SpinEdit;
            // The spin edit is capped at 255, so the value fits in a byte.
            byte value = spinEdit == null ? (byte)0 : Convert.ToByte(spinEdit.EditValue);
            gvDMXControl.SetRowCellValue(rowHandle, colDMXValueSlider, value);
            if (DmxController<DMXProUSB>.Connected)
            {
                int channel = Convert.ToInt32(gvDMXControl.GetRowCellValue(rowHandle, colDMXChannel));
                // The grid's channel (1–512) is shifted down by one, so channel 1 is sent as 0.
                DmxController<DMXProUSB>.SetDmxValue(Guid.Empty, channel - 1, 1, value);
            }
        }

        private void ritbDMXValueEditValueChanged(object sender, EventArgs e)
        {
            int rowHandle = gvDMXControl.FocusedRowHandle;
            TrackBarControl trackBar = sender as TrackBarControl;
            byte value = trackBar == null ? (byte)0 : Convert.ToByte(trackBar.EditValue);
            // Mirrors the slider into the spin column, as riseDMXValueEditValueChanged does the
            // other way.
            gvDMXControl.SetRowCellValue(rowHandle, colDMXValue, value);
            if (DmxController<DMXProUSB>.Connected)
            {
                int channel = Convert.ToInt32(gvDMXControl.GetRowCellValue(rowHandle, colDMXChannel));
                DmxController<DMXProUSB>.SetDmxValue(Guid.Empty, channel - 1, 1, value);
            }
        }

        private void btnCloseClick(object sender, EventArgs e)
        {
            Close();
        }
    }
}
