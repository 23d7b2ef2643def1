/*
 * Lets the user edit the settings of an EventMode and of its current EventEvent in a DevExpress
 * form. Most editors are bound through WinForms data binding, either to eventMode (the global
 * settings) or to eventEvent (the per-event settings). Some handlers also copy the edited value
 * onto each EventTile of the event. The form's Tag is a suppression flag shared by the
 * constructor, OnShown, the mode toggles and the reset button, and the handlers that push values
 * to tiles return while it is non-null. The DMX channel grid keeps each tile's DMXChannelValues
 * list in step with the channel name list by adding and removing entries at the end only.
 */
using DevExpress.XtraEditors;
using daldaDex.Model;
using Aldeno.Cloud;
using Aldeno.Licensing;
using System;
using System.Linq;
using System.Windows.Forms;

namespace daldaDex
{
    /// <summary>
    /// Edits go straight into the objects passed in, through bindings and handlers. Close only
    /// closes the form and has no separate save step.
    /// </summary>
    public class EventModeSetupForm : XtraForm
    {
        /// <summary>
        /// Disposed in Dispose, but only when it is non-null.
        /// </summary>
        System.ComponentModel.IContainer components;
        DevExpress.XtraEditors.SimpleButton btnSetToDefault;
        DevExpress.XtraEditors.SimpleButton btnClose;
        DevExpress.XtraEditors.SpinEdit seMaxTransitionTime;
        DevExpress.XtraEditors.SpinEdit seMinTransitionTime;
        DevExpress.XtraEditors.SpinEdit seDampingSeconds;
        DevExpress.XtraLayout.LayoutControl LayoutControl;
        DevExpress.XtraEditors.SpinEdit seDefaultDelay;
        DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        DevExpress.XtraLayout.LayoutControlItem lciClose;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        DevExpress.XtraLayout.LayoutControlGroup lcgSequencer;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        DevExpress.XtraGrid.GridControl gcDMXChannelNames;
        DevExpress.XtraGrid.Views.Grid.GridView gvDMXChannelNames;
        DevExpress.XtraLayout.LayoutControlGroup lcgDMXChannelNames;
        DevExpress.XtraLayout.LayoutControlItem lciDMXChannelNames;
        DevExpress.XtraGrid.Columns.GridColumn gcDMXChannel;
        DevExpress.XtraGrid.Columns.GridColumn gcChannelName;
        DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit riseDMXChannel;
        DevExpress.XtraEditors.CheckEdit cePhotoModeEnabled;
        DevExpress.XtraEditors.SpinEdit sePhotoModePhotos;
        DevExpress.XtraEditors.CheckEdit ceVideoModeEnabled;
        DevExpress.XtraEditors.SpinEdit seVideoModeTurntableSpeed;
        DevExpress.XtraEditors.SpinEdit seVideoModeTurntableRotations;
        DevExpress.XtraLayout.LayoutControlGroup lcgPhotoMode;
        DevExpress.XtraLayout.LayoutControlItem lciPhotoModeEnabled;
        DevExpress.XtraLayout.LayoutControlItem lciPhotoModePhotos;
        DevExpress.XtraLayout.LayoutControlGroup lcgVideoMode;
        DevExpress.XtraLayout.LayoutControlItem lciVideoModeEnabled;
        DevExpress.XtraLayout.LayoutControlItem lciVideoModeTurntableSpeed;
        DevExpress.XtraLayout.LayoutControlItem lciVideoModeTurntableRotations;
        DevExpress.XtraEditors.TimeSpanEdit tsePhotoModeExposure;
        DevExpress.XtraLayout.LayoutControlItem lciPhotoModeExposure;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        DevExpress.XtraEditors.SpinEdit seMaxSpeed;
        DevExpress.XtraLayout.LayoutControlItem lciMaxSpeed;
        DevExpress.XtraEditors.CheckEdit ceDMXControlEnabled;
        DevExpress.XtraEditors.CheckEdit ceTriggerCameraEnabled;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        DevExpress.XtraEditors.CheckEdit ceRepeatContinuously;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        DevExpress.XtraEditors.RadioGroup rgTurntableMotor;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        DevExpress.XtraLayout.LayoutControlGroup lcgTurntableMotor;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        DevExpress.XtraEditors.CheckEdit ceReverseDirection;
        DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;

        /// <summary>
        /// The global settings object. Besides the bound properties, it supplies the upper limits
        /// used for several editor ranges.
        /// </summary>
        EventMode eventMode;
        /// <summary>
        /// Taken once in the constructor from CurrentEvent. The form keeps editing this event even
        /// if CurrentEvent changes while it is open.
        /// </summary>
        EventEvent eventEvent;

        /// <summary>
        /// Lower bound for the exposure changing handler. A value of 0 seconds is replaced with 1
        /// second.
        /// </summary>
        readonly TimeSpan minExposure = TimeSpan.FromSeconds(1);
        /// <summary>
        /// Upper bound for the exposure changing handler. A value of 120 seconds is replaced with
        /// 99 seconds.
        /// </summary>
        readonly TimeSpan maxExposure = TimeSpan.FromSeconds(99);

        public EventModeSetupForm(EventMode eventMode)
        {
            this.eventMode = eventMode;
            eventEvent = eventMode.CurrentEvent;

            // Must run before the bindings below, because it creates the controls they attach to.
            InitializeComponent();

            // Tag doubles as a "loading" flag: while it is non-null, the change handlers below
            // return early, so binding the initial values does not push them to the tiles. OnShown
            // clears it.
            Tag = 1;

            DevExpressHelper.UpdateStyleSettings(this);

			// Event - common

            lciMaxSpeed.Text = string.Format("Max Speed ({0}-{1})", 1000, eventMode.EventModeDefaultMaxSpeed);
            // Bound through Text rather than EditValue, so the value passes through the binding's
            // string conversion.
            seMaxSpeed.DataBindings.Add("Text", eventMode, "MaxSpeed");
			// These limits replace the designer's 100 to 12000 range. The label above is built
			// from the same two numbers so it matches.
			seMaxSpeed.Properties.MinValue = 1000;
			seMaxSpeed.Properties.MaxValue = (decimal)eventMode.EventModeDefaultMaxSpeed;
            seDampingSeconds.DataBindings.Add("EditValue", eventMode, "DampingSeconds");

            // The transition limit handlers do not check Tag. Binding these two editors therefore
            // already adjusts each other's range to the loaded values.
            seMinTransitionTime.DataBindings.Add("EditValue", eventEvent, "MinTransitionTime");
            // Refreshes the editor whenever the bound property changes, so later updates to the
            // model, such as a reset, show up without a manual reread.
            seMinTransitionTime.DataBindings[0].ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;
            seMaxTransitionTime.DataBindings.Add("EditValue", eventEvent, "MaxTransitionTime");
            seMaxTransitionTime.DataBindings[0].ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;

            // The designer gives this editor a range of 0 to 99 in steps of 0.1.
            seDefaultDelay.DataBindings.Add("EditValue", eventEvent, "DefaultSequencerDelay");
            seDefaultDelay.DataBindings[0].ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;

            // Sequencer settings belong to the event, unlike the motor settings above, which
            // belong to eventMode.
            ceRepeatContinuously.DataBindings.Add("EditValue", eventEvent, "RepeatContinuously");
			ceRepeatContinuously.DataBindings[0].ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;

			// DMX Channel Names, Event-specific
			gcDMXChannelNames.DataSource = eventEvent.DMXChannelNames;

            // Photo Mode
            cePhotoModeEnabled.DataBindings.Add("EditValue", eventEvent, "PhotoModeEnabled");

            // Label and limits use the same 1 to 30000 bounds. The editor only accepts whole
            // numbers.
            lciPhotoModePhotos.Text = string.Format("Photos per Revolution ({0}-{1})", 1, 30000);
            sePhotoModePhotos.DataBindings.Add("EditValue", eventEvent, "PhotoModePhotos");
			sePhotoModePhotos.Properties.MinValue = 1;
			sePhotoModePhotos.Properties.MaxValue = 30000;

			// The editor itself has no range. The 1 to 99 second limit is enforced in the
			// EditValueChanging handler using minExposure and maxExposure.
			lciPhotoModeExposure.Text = string.Format("Exposure ({0}-{1} sec)", 1, 99);
			tsePhotoModeExposure.DataBindings.Add("EditValue", eventEvent, "PhotoModeExposure");

			// Video Mode
			ceVideoModeEnabled.DataBindings.Add("EditValue", eventEvent, "VideoModeEnabled");

			// The upper limit comes from eventMode, so it is shared by all events. The lower limit
			// of 0.1 replaces the designer's value.
			lciVideoModeTurntableRotations.Text = string.Format("Turntable Rotations ({0}-{1})", 0.1f, eventMode.VideoModeMaxTurntableRotations);
            seVideoModeTurntableRotations.DataBindings.Add("EditValue", eventEvent, "VideoModeTurntableRotations");
			seVideoModeTurntableRotations.Properties.MinValue = 0.1M;
			seVideoModeTurntableRotations.Properties.MaxValue = (decimal)eventMode.VideoModeMaxTurntableRotations;

			// The maximum is read from the EventEvent type, not from this instance, so it is the
			// same for every event.
			lciVideoModeTurntableSpeed.Text = string.Format("Turntable Speed ({0}-{1} RPM)", 1000, EventEvent.VideoModeMaxTurntableSpeed);
            seVideoModeTurntableSpeed.DataBindings.Add("EditValue", eventEvent, "VideoModeTurntableSpeed");
			seVideoModeTurntableSpeed.Properties.MinValue = 1000;
			seVideoModeTurntableSpeed.Properties.MaxValue = (decimal)EventEvent.VideoModeMaxTurntableSpeed;

			// The items are built into a separate collection first. The designer's items are
			// cleared and replaced only once the list is complete.
			var turntableMotorTypes = new DevExpress.XtraEditors.Controls.RadioGroupItemCollection();
            // The set of selectable motor types depends on the license. The value 2 is offered
            // only when IsDorvaNia is false.
            if (LicenseManager.Manager.IsDorvaNia)
            {
				// Each radio item's value is the integer of a motor type. The order shown on
				// screen does not have to follow those values.
				turntableMotorTypes.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "High Speed"));
				turntableMotorTypes.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "High Torque"));
                // The column count equals the number of items, so all the choices sit side by side
                // in one row.
                rgTurntableMotor.Properties.Columns = 2;
            }
            else
            {
				// In this branch the display order is 1, 2, 0. The handler reads EditValue, not
				// the index, so this order does not matter there.
				turntableMotorTypes.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "High Torque(V1)"));
				turntableMotorTypes.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "High Torque(V2)"));
				turntableMotorTypes.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "High Speed(V2)"));
                rgTurntableMotor.Properties.Columns = 3;
            }
            
			// Removes the designer's two items before the license-dependent ones are added.
			rgTurntableMotor.Properties.Items.Clear();
            rgTurntableMotor.Properties.Items.AddRange(turntableMotorTypes.ToArray());
            // Set while Tag is still non-null, so the selection handler does not treat this as a
            // user change.
            rgTurntableMotor.EditValue = (int)eventMode.TurntableMotorType;

            // The reverse-direction setting is stored on the event, but it sits in the motor group
            // and is enabled or disabled with it.
            ceReverseDirection.DataBindings.Add("EditValue", eventEvent, "VideoModeReverseDirection");

            // New Tile Defaults
			ceTriggerCameraEnabled.DataBindings.Add("EditValue", eventMode, "NewTileDefaultTriggerCameraEnabled");
			// New tile defaults live on eventMode, so they apply across events.
			ceDMXControlEnabled.DataBindings.Add("EditValue", eventMode, "NewTileDefaultDMXControlEnabled");

			// Photo, video and motor settings can be edited only outside live mode, or when an
			// uncalibrated turntable axis exists.
			lcgPhotoMode.Enabled = lcgVideoMode.Enabled = lcgTurntableMotor.Enabled = !eventMode.LiveMode || EventMode.UncalibratedTurntableAxisExists;
        }

        /// <summary>
        /// Runs once the form is first displayed, after all construction-time binding is done.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
			// Fits the window height to the laid-out content plus 8 pixels.
			ClientSize = new System.Drawing.Size(ClientSize.Width, LayoutControl.Height + 8);

            // From here on, user edits reach the tiles and the model.
            Tag = null;
        }

		/// <summary>
		/// Not gated by Tag. Bindings and the reset's ReadValue calls therefore also recompute the
		/// maximum's range.
		/// </summary>
		void seMinTransitionTimeEditValueChanged(object sender, EventArgs e)
        {
            // Raises the maximum's floor to minimum + 5, never below 5. For example, a minimum of
            // 10 makes 15 the lowest allowed maximum.
            seMaxTransitionTime.Properties.MinValue = Math.Max(5.0M, seMinTransitionTime.Value + 5.0M);
        }

        /// <summary>
        /// Together with the handler above, this keeps the maximum at least 5 seconds above the
        /// minimum in both directions.
        /// </summary>
        void seMaxTransitionTimeEditValueChanged(object sender, EventArgs e)
        {
            // Keeps at least 5 seconds between minimum and maximum, with the minimum capped at 25.
            // For example, a maximum of 12 lets the minimum go up to 7.
            seMinTransitionTime.Properties.MaxValue = Math.Min(25.0M, seMaxTransitionTime.Value - 5.0M);
		}

		/// <summary>
		/// Only Append and Remove are handled here. The designer hides the other navigator buttons
		/// that move or edit rows.
		/// </summary>
		void gcDMXChannelNamesEmbeddedNavigatorButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
		{
			if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Append)
			{
				// Caps the event at 32 channels. Handled cancels the append.
				if (eventEvent.DMXChannelNames.Count >= 32)
				{
					// Setting Handled stops the grid from adding a row, so InitNewRow does not run
					// and no tile gains a value.
					e.Handled = true;
					return;
				}
			}
			else if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove)
			{
				// Remove always drops the last channel, whichever row is focused. The last value
				// of each tile is then trimmed to match, and Handled stops the grid's own delete.
				// With no rows left there is nothing to remove.
				if (eventEvent.DMXChannelNames.Count == 0)
				{
					e.Handled = true;
					return;
				}
				// Moves focus to the last row so that the following DeleteRow removes that row and
				// not the selected one.
				gvDMXChannelNames.MoveLast();
				gvDMXChannelNames.DeleteRow(gvDMXChannelNames.FocusedRowHandle);

				// Each tile loses its final value, matching the channel name that was just removed
				// from the end.
				foreach (var eventTile in eventEvent.EventTiles)
				{
					var dmxChannelValue = eventTile.DMXChannelValues.Last();
					eventTile.DMXChannelValues.Remove(dmxChannelValue);
				}

				e.Handled = true;
			}
		}

		/// <summary>
		/// Runs when the navigator appends a row, after the Append check above has allowed it.
		/// </summary>
		void gvDMXChannelNamesInitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
		{
			// The new row already counts in the list, so the last existing entry sits at Count -
			// 2. For example, with channels 1 to 3 plus the new row, Count is 4, index 2 holds
			// channel 3, and the new row gets 4. With no existing rows, the new row gets channel 1.
			var prevEntryIndex = eventEvent.DMXChannelNames.Count - 2;
			var newChannelNumber = prevEntryIndex < 0 ? 1 : eventEvent.DMXChannelNames[prevEntryIndex].DMXChannel + 1;
			// The Channel column cannot be edited (AllowEdit is false), so this handler is the
			// only place that assigns channel numbers.
			gvDMXChannelNames.SetRowCellValue(e.RowHandle, gcDMXChannel, newChannelNumber);
			// With channel 4, for example, the default name is "Channel 4". The user can rename it
			// in the Name column.
			gvDMXChannelNames.SetRowCellValue(e.RowHandle, gcChannelName, string.Format("Channel {0}", newChannelNumber));

			// Every tile gets a value for the new channel, so each tile's value list stays
			// one-to-one with the channel names.
			foreach (var eventTile in eventEvent.EventTiles)
			{
				// The value records its channel number, cast to ushort, so it matches the name row
				// that was just added.
				var newDMXChannelValue = new DMXChannelValue { Channel = (ushort)newChannelNumber };
				eventTile.DMXChannelValues.Add(newDMXChannelValue);
			}
		}

        /// <summary>
        /// Only checking a box has an effect here. Unchecking one leaves the other as it is, so
        /// both modes can be off at once.
        /// </summary>
        void cePhotoModeEnabledEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null)
                return;

            if (cePhotoModeEnabled.Checked)
            {
                // Set before unchecking the other box, so its handler returns instead of echoing
                // back. This keeps photo and video mode mutually exclusive.
                Tag = 1;
                // Writes both the model and the checkbox, so the model does not have to wait for
                // the checkbox binding to write the change back.
                eventEvent.VideoModeEnabled = false;
                ceVideoModeEnabled.Checked = false;
                Tag = null;
            }
        }

        /// <summary>
        /// Mirrors the photo toggle: checking video mode turns photo mode off in both the model and
        /// the UI.
        /// </summary>
        void ceVideoModeEnabledEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null)
                return;

            if (ceVideoModeEnabled.Checked)
            {
                Tag = 1;
                eventEvent.PhotoModeEnabled = false;
                cePhotoModeEnabled.Checked = false;
                Tag = null;
            }
        }

        /// <summary>
        /// Besides the event-level binding, this handler copies the photo count onto every tile of
        /// the event.
        /// </summary>
        void sePhotoModePhotosEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null)
                return;

            // A cleared editor yields null, which is skipped rather than written to the tiles. The
            // value is copied to every tile of the event.
            if (sePhotoModePhotos.EditValue == null)
                return;

            // The editor holds a decimal and only allows whole numbers, so converting it to UInt32
            // keeps the value. For example, 36 becomes 36.
            foreach (EventTile eventTile in eventEvent.EventTiles)
                eventTile.PhotoModePhotos = Convert.ToUInt32(sePhotoModePhotos.EditValue);
        }

        /// <summary>
        /// Runs before the new value is committed. Any replacement set on e.NewValue is what
        /// reaches the binding.
        /// </summary>
        void tsePhotoModeExposureEditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                // Clamps exposure to 1-99 seconds before the value is committed. A value that is
                // not a TimeSpan, such as null, makes the cast throw. That exception is logged and
                // the edit passes unclamped.
                if ((TimeSpan)e.NewValue < minExposure)
                {
                    e.NewValue = minExposure;
                }
                else if ((TimeSpan)e.NewValue > maxExposure)
                {
                    e.NewValue = maxExposure;
                }
            }
            catch (Exception ex)
            {
                // The logged message identifies this handler, so a failed cast can be traced in
                // the logs.
                LogHelper.SendException("EventManager: Exposure changing", ex);
            }           
        }

        /// <summary>
        /// Copies the rotation count onto every tile, converted from decimal to float. For example,
        /// 2.5 becomes 2.5f.
        /// </summary>
        void seVideoModeRotationsEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null)
                return;

            if (seVideoModeTurntableRotations.EditValue == null)
                return;

            foreach (EventTile eventTile in eventEvent.EventTiles)
                eventTile.VideoModeTurntableRotations = Convert.ToSingle(seVideoModeTurntableRotations.EditValue);
        }

        /// <summary>
        /// Copies the turntable speed onto every tile as a float, in the same way as the rotation
        /// count.
        /// </summary>
        void seVideoModeSpeedEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null)
                return;

            if (seVideoModeTurntableSpeed.EditValue == null)
                return;

            foreach (EventTile eventTile in eventEvent.EventTiles)
                eventTile.VideoModeTurntableSpeed = Convert.ToSingle(seVideoModeTurntableSpeed.EditValue);
        }

        /// <summary>
        /// The motor type has no data binding. This handler is the only path by which a user's
        /// choice reaches eventMode.
        /// </summary>
        void rgTurntableMotorSelectedIndexChanged(object sender, EventArgs e)
        {
            if (Tag != null)
                return;

            // The radio item values are the motor type's integer values, not their display order.
            // The rotation distance is reset only after the new type is stored.
            eventMode.TurntableMotorType = (TurntableMotorType)rgTurntableMotor.EditValue;
            eventMode.SetDefaultTurntableRotationDistanceFromMotorType();
            // Posted after both the type and the distance are updated, so listeners see the final
            // values.
            NotificationCenterManager.Instance.PostNotification("SettingsChanged");
        }

        /// <summary>
        /// Resets eventMode, then rereads every binding into its control, because the model was
        /// changed in code and not through the editors.
        /// </summary>
        void btnSetToDefaultClick(object sender, EventArgs e)
        {
            // Replaces the model values. The controls still show the old values until the
            // ReadValue calls below.
            eventMode.SetToDefaults();

			// Each ReadValue call relies on every one of these editors having exactly one binding,
			// which the constructor adds.
			seMaxSpeed.DataBindings[0].ReadValue();
			seDampingSeconds.DataBindings[0].ReadValue();
            seMinTransitionTime.DataBindings[0].ReadValue();
            seMaxTransitionTime.DataBindings[0].ReadValue();
            seDefaultDelay.DataBindings[0].ReadValue();

			// Suppresses the handlers while the photo, video, motor and new-tile values are
			// reread. Otherwise the reads would push values to every tile, toggle the opposite
			// mode off, or re-run the motor-type change and notification. The motor and transition
			// reads above stay unsuppressed, so the transition limit handlers still run.
			Tag = 1;

            // Rereading the mode checkboxes while Tag is set keeps their handlers from switching
            // the other mode off.
            cePhotoModeEnabled.DataBindings[0].ReadValue();
            sePhotoModePhotos.DataBindings[0].ReadValue();
            tsePhotoModeExposure.DataBindings[0].ReadValue();

            ceVideoModeEnabled.DataBindings[0].ReadValue();
            // With Tag set, these reads update only the controls. The tiles keep their own values.
            seVideoModeTurntableRotations.DataBindings[0].ReadValue();
            seVideoModeTurntableSpeed.DataBindings[0].ReadValue();

        	ceTriggerCameraEnabled.DataBindings[0].ReadValue();
			ceDMXControlEnabled.DataBindings[0].ReadValue();

			// Set directly because the radio group has no binding. With Tag set, the motor handler
			// returns and does not reset the rotation distance again.
			rgTurntableMotor.EditValue = (int)eventMode.TurntableMotorType;
            ceReverseDirection.DataBindings[0].ReadValue();

			// From here on, user edits again reach the tiles and the model.
			Tag = null;
        }

		/// <summary>
		/// Closing needs no extra steps, because the edits were already written to the model.
		/// </summary>
		void btnCloseClick(object sender, EventArgs e)
		{
			Close();
		}

        /// <summary>
        /// Disposes the components container only when disposing and when it is non-null. Controls
        /// and everything else go to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and the layout tree and attaches the event handlers. The constructor
        /// later overrides some of the ranges, labels and radio items set here.
        /// </summary>
        void InitializeComponent()
        {
            this.seMaxTransitionTime = new DevExpress.XtraEditors.SpinEdit();
            this.LayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.ceReverseDirection = new DevExpress.XtraEditors.CheckEdit();
            this.rgTurntableMotor = new DevExpress.XtraEditors.RadioGroup();
            this.ceRepeatContinuously = new DevExpress.XtraEditors.CheckEdit();
            this.ceDMXControlEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.ceTriggerCameraEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.seMaxSpeed = new DevExpress.XtraEditors.SpinEdit();
            this.tsePhotoModeExposure = new DevExpress.XtraEditors.TimeSpanEdit();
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
            this.cePhotoModeEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.sePhotoModePhotos = new DevExpress.XtraEditors.SpinEdit();
            this.ceVideoModeEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.seVideoModeTurntableSpeed = new DevExpress.XtraEditors.SpinEdit();
            this.seVideoModeTurntableRotations = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciClose = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciMaxSpeed = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgDMXChannelNames = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciDMXChannelNames = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgPhotoMode = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciPhotoModeEnabled = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPhotoModePhotos = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPhotoModeExposure = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcgSequencer = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgVideoMode = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciVideoModeEnabled = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciVideoModeTurntableSpeed = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciVideoModeTurntableRotations = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcgTurntableMotor = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.seMaxTransitionTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControl)).BeginInit();
            this.LayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceReverseDirection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgTurntableMotor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceRepeatContinuously.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDMXControlEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceTriggerCameraEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seMaxSpeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsePhotoModeExposure.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDMXChannelNames)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDMXChannelNames)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riseDMXChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seDefaultDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seDampingSeconds.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seMinTransitionTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePhotoModeEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sePhotoModePhotos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceVideoModeEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seVideoModeTurntableSpeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seVideoModeTurntableRotations.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMaxSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDMXChannelNames)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDMXChannelNames)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgPhotoMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPhotoModeEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPhotoModePhotos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPhotoModeExposure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSequencer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgVideoMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciVideoModeEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciVideoModeTurntableSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciVideoModeTurntableRotations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTurntableMotor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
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
            this.seMaxTransitionTime.Size = new System.Drawing.Size(119, 20);
            this.seMaxTransitionTime.StyleController = this.LayoutControl;
            this.seMaxTransitionTime.TabIndex = 3;
            this.seMaxTransitionTime.EditValueChanged += new System.EventHandler(this.seMaxTransitionTimeEditValueChanged);
            // 
            // LayoutControl
            // 
            this.LayoutControl.Controls.Add(this.ceReverseDirection);
            this.LayoutControl.Controls.Add(this.rgTurntableMotor);
            this.LayoutControl.Controls.Add(this.ceRepeatContinuously);
            this.LayoutControl.Controls.Add(this.ceDMXControlEnabled);
            this.LayoutControl.Controls.Add(this.ceTriggerCameraEnabled);
            this.LayoutControl.Controls.Add(this.seMaxSpeed);
            this.LayoutControl.Controls.Add(this.tsePhotoModeExposure);
            this.LayoutControl.Controls.Add(this.gcDMXChannelNames);
            this.LayoutControl.Controls.Add(this.seDefaultDelay);
            this.LayoutControl.Controls.Add(this.btnClose);
            this.LayoutControl.Controls.Add(this.btnSetToDefault);
            this.LayoutControl.Controls.Add(this.seDampingSeconds);
            this.LayoutControl.Controls.Add(this.seMaxTransitionTime);
            this.LayoutControl.Controls.Add(this.seMinTransitionTime);
            this.LayoutControl.Controls.Add(this.cePhotoModeEnabled);
            this.LayoutControl.Controls.Add(this.sePhotoModePhotos);
            this.LayoutControl.Controls.Add(this.ceVideoModeEnabled);
            this.LayoutControl.Controls.Add(this.seVideoModeTurntableSpeed);
            this.LayoutControl.Controls.Add(this.seVideoModeTurntableRotations);
            this.LayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LayoutControl.Location = new System.Drawing.Point(0, 0);
            this.LayoutControl.Name = "LayoutControl";
            this.LayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(636, 51, 534, 350);
            this.LayoutControl.Root = this.layoutControlGroup1;
            this.LayoutControl.Size = new System.Drawing.Size(605, 661);
            this.LayoutControl.TabIndex = 0;
            // 
            // ceReverseDirection
            // 
            this.ceReverseDirection.Location = new System.Drawing.Point(24, 584);
            this.ceReverseDirection.Name = "ceReverseDirection";
            this.ceReverseDirection.Properties.Caption = "Reverse Turntable Direction (Event)";
            this.ceReverseDirection.Size = new System.Drawing.Size(387, 19);
            this.ceReverseDirection.StyleController = this.LayoutControl;
            this.ceReverseDirection.TabIndex = 20;
            // 
            // rgTurntableMotor
            // 
            this.rgTurntableMotor.Location = new System.Drawing.Point(22, 557);
            this.rgTurntableMotor.Name = "rgTurntableMotor";
            this.rgTurntableMotor.Properties.Columns = 3;
            this.rgTurntableMotor.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "High Speed Motor"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "High Torque Motor")});
            this.rgTurntableMotor.Size = new System.Drawing.Size(391, 23);
            this.rgTurntableMotor.StyleController = this.LayoutControl;
            this.rgTurntableMotor.TabIndex = 19;
            this.rgTurntableMotor.SelectedIndexChanged += new System.EventHandler(this.rgTurntableMotorSelectedIndexChanged);
            // 
            // ceRepeatContinuously
            // 
            this.ceRepeatContinuously.Location = new System.Drawing.Point(316, 156);
            this.ceRepeatContinuously.Name = "ceRepeatContinuously";
            this.ceRepeatContinuously.Properties.Caption = "Repeat Continuously";
            this.ceRepeatContinuously.Size = new System.Drawing.Size(265, 19);
            this.ceRepeatContinuously.StyleController = this.LayoutControl;
            this.ceRepeatContinuously.TabIndex = 18;
            this.ceRepeatContinuously.ToolTip = "Repeat the sequence continuously, but pause after each time through";
            // 
            // ceDMXControlEnabled
            // 
            this.ceDMXControlEnabled.Location = new System.Drawing.Point(439, 564);
            this.ceDMXControlEnabled.Name = "ceDMXControlEnabled";
            this.ceDMXControlEnabled.Properties.Caption = "DMX Control Enabled";
            this.ceDMXControlEnabled.Size = new System.Drawing.Size(142, 19);
            this.ceDMXControlEnabled.StyleController = this.LayoutControl;
            this.ceDMXControlEnabled.TabIndex = 17;
            // 
            // ceTriggerCameraEnabled
            // 
            this.ceTriggerCameraEnabled.Location = new System.Drawing.Point(439, 541);
            this.ceTriggerCameraEnabled.Name = "ceTriggerCameraEnabled";
            this.ceTriggerCameraEnabled.Properties.Caption = "Trigger Camera Enabled";
            this.ceTriggerCameraEnabled.Size = new System.Drawing.Size(142, 19);
            this.ceTriggerCameraEnabled.StyleController = this.LayoutControl;
            this.ceTriggerCameraEnabled.TabIndex = 16;
            // 
            // seMaxSpeed
            // 
            this.seMaxSpeed.EditValue = new decimal(new int[] { 100, 0, 0, 0 });
            this.seMaxSpeed.Location = new System.Drawing.Point(195, 42);
            this.seMaxSpeed.Name = "seMaxSpeed";
            this.seMaxSpeed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seMaxSpeed.Properties.IsFloatValue = false;
            this.seMaxSpeed.Properties.Mask.EditMask = "D";
            this.seMaxSpeed.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.seMaxSpeed.Properties.MaxValue = new decimal(new int[] { 12000, 0, 0, 0 });
            this.seMaxSpeed.Properties.MinValue = new decimal(new int[] { 100, 0, 0, 0 });
            this.seMaxSpeed.Size = new System.Drawing.Size(87, 20);
            this.seMaxSpeed.StyleController = this.LayoutControl;
            this.seMaxSpeed.TabIndex = 0;
            // 
            // tsePhotoModeExposure
            // 
            this.tsePhotoModeExposure.EditValue = System.TimeSpan.Parse("00:00:00");
            this.tsePhotoModeExposure.Location = new System.Drawing.Point(195, 465);
            this.tsePhotoModeExposure.Name = "tsePhotoModeExposure";
            this.tsePhotoModeExposure.Properties.AllowEditDays = false;
            this.tsePhotoModeExposure.Properties.Appearance.Options.UseTextOptions = true;
            this.tsePhotoModeExposure.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tsePhotoModeExposure.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tsePhotoModeExposure.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.tsePhotoModeExposure.Properties.Mask.EditMask = "HH:mm:ss";
            this.tsePhotoModeExposure.Properties.TouchUIMaxValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.tsePhotoModeExposure.Properties.TouchUIMinValue = new System.DateTime(0L);
            this.tsePhotoModeExposure.Size = new System.Drawing.Size(93, 20);
            this.tsePhotoModeExposure.StyleController = this.LayoutControl;
            this.tsePhotoModeExposure.TabIndex = 8;
            this.tsePhotoModeExposure.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.tsePhotoModeExposureEditValueChanging);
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
            this.gcDMXChannelNames.Location = new System.Drawing.Point(24, 222);
            this.gcDMXChannelNames.MainView = this.gvDMXChannelNames;
            this.gcDMXChannelNames.Name = "gcDMXChannelNames";
            this.gcDMXChannelNames.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.riseDMXChannel});
            this.gcDMXChannelNames.Size = new System.Drawing.Size(557, 150);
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
            this.seDefaultDelay.Location = new System.Drawing.Point(461, 132);
            this.seDefaultDelay.Name = "seDefaultDelay";
            this.seDefaultDelay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seDefaultDelay.Properties.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.seDefaultDelay.Properties.Mask.EditMask = "f1";
            this.seDefaultDelay.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.seDefaultDelay.Properties.MaxValue = new decimal(new int[] { 99, 0, 0, 0 });
            this.seDefaultDelay.Size = new System.Drawing.Size(120, 20);
            this.seDefaultDelay.StyleController = this.LayoutControl;
            this.seDefaultDelay.TabIndex = 4;
            this.seDefaultDelay.ToolTip = "The delay before moving to the next tile when executing a sequence.";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(304, 627);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 22);
            this.btnClose.StyleController = this.LayoutControl;
            this.btnClose.TabIndex = 15;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnCloseClick);
            // 
            // btnSetToDefault
            // 
            this.btnSetToDefault.Location = new System.Drawing.Point(200, 627);
            this.btnSetToDefault.Name = "btnSetToDefault";
            this.btnSetToDefault.Size = new System.Drawing.Size(100, 22);
            this.btnSetToDefault.StyleController = this.LayoutControl;
            this.btnSetToDefault.TabIndex = 14;
            this.btnSetToDefault.Text = "Set To Default";
            this.btnSetToDefault.Click += new System.EventHandler(this.btnSetToDefaultClick);
            // 
            // seDampingSeconds
            // 
            this.seDampingSeconds.EditValue = new decimal(new int[] { 10, 0, 0, 65536 });
            this.seDampingSeconds.Location = new System.Drawing.Point(195, 66);
            this.seDampingSeconds.Name = "seDampingSeconds";
            this.seDampingSeconds.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seDampingSeconds.Properties.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.seDampingSeconds.Properties.Mask.EditMask = "f1";
            this.seDampingSeconds.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.seDampingSeconds.Properties.MaxValue = new decimal(new int[] { 25, 0, 0, 65536 });
            this.seDampingSeconds.Properties.MinValue = new decimal(new int[] { 5, 0, 0, 65536 });
            this.seDampingSeconds.Size = new System.Drawing.Size(87, 20);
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
            this.seMinTransitionTime.Size = new System.Drawing.Size(119, 20);
            this.seMinTransitionTime.StyleController = this.LayoutControl;
            this.seMinTransitionTime.TabIndex = 2;
            this.seMinTransitionTime.EditValueChanged += new System.EventHandler(this.seMinTransitionTimeEditValueChanged);
            // 
            // cePhotoModeEnabled
            // 
            this.cePhotoModeEnabled.Location = new System.Drawing.Point(24, 418);
            this.cePhotoModeEnabled.Name = "cePhotoModeEnabled";
            this.cePhotoModeEnabled.Properties.Caption = "Enabled";
            this.cePhotoModeEnabled.Size = new System.Drawing.Size(264, 19);
            this.cePhotoModeEnabled.StyleController = this.LayoutControl;
            this.cePhotoModeEnabled.TabIndex = 6;
            this.cePhotoModeEnabled.EditValueChanged += new System.EventHandler(this.cePhotoModeEnabledEditValueChanged);
            // 
            // sePhotoModePhotos
            // 
            this.sePhotoModePhotos.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.sePhotoModePhotos.Location = new System.Drawing.Point(195, 441);
            this.sePhotoModePhotos.Name = "sePhotoModePhotos";
            this.sePhotoModePhotos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.sePhotoModePhotos.Properties.IsFloatValue = false;
            this.sePhotoModePhotos.Properties.Mask.EditMask = "D";
            this.sePhotoModePhotos.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.sePhotoModePhotos.Properties.MaxValue = new decimal(new int[] { 30000, 0, 0, 0 });
            this.sePhotoModePhotos.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.sePhotoModePhotos.Size = new System.Drawing.Size(93, 20);
            this.sePhotoModePhotos.StyleController = this.LayoutControl;
            this.sePhotoModePhotos.TabIndex = 7;
            this.sePhotoModePhotos.EditValueChanged += new System.EventHandler(this.sePhotoModePhotosEditValueChanged);
            // 
            // ceVideoModeEnabled
            // 
            this.ceVideoModeEnabled.Location = new System.Drawing.Point(316, 418);
            this.ceVideoModeEnabled.Name = "ceVideoModeEnabled";
            this.ceVideoModeEnabled.Properties.Caption = "Enabled";
            this.ceVideoModeEnabled.Size = new System.Drawing.Size(265, 19);
            this.ceVideoModeEnabled.StyleController = this.LayoutControl;
            this.ceVideoModeEnabled.TabIndex = 11;
            this.ceVideoModeEnabled.EditValueChanged += new System.EventHandler(this.ceVideoModeEnabledEditValueChanged);
            // 
            // seVideoModeTurntableSpeed
            // 
            this.seVideoModeTurntableSpeed.EditValue = new decimal(new int[] { 100, 0, 0, 0 });
            this.seVideoModeTurntableSpeed.Location = new System.Drawing.Point(487, 465);
            this.seVideoModeTurntableSpeed.Name = "seVideoModeTurntableSpeed";
            this.seVideoModeTurntableSpeed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seVideoModeTurntableSpeed.Properties.IsFloatValue = false;
            this.seVideoModeTurntableSpeed.Properties.Mask.EditMask = "D";
            this.seVideoModeTurntableSpeed.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.seVideoModeTurntableSpeed.Properties.MaxValue = new decimal(new int[] { 12000, 0, 0, 0 });
            this.seVideoModeTurntableSpeed.Properties.MinValue = new decimal(new int[] { 100, 0, 0, 0 });
            this.seVideoModeTurntableSpeed.Size = new System.Drawing.Size(94, 20);
            this.seVideoModeTurntableSpeed.StyleController = this.LayoutControl;
            this.seVideoModeTurntableSpeed.TabIndex = 13;
            this.seVideoModeTurntableSpeed.EditValueChanged += new System.EventHandler(this.seVideoModeSpeedEditValueChanged);
            // 
            // seVideoModeTurntableRotations
            // 
            this.seVideoModeTurntableRotations.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.seVideoModeTurntableRotations.Location = new System.Drawing.Point(487, 441);
            this.seVideoModeTurntableRotations.Name = "seVideoModeTurntableRotations";
            this.seVideoModeTurntableRotations.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.seVideoModeTurntableRotations.Properties.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.seVideoModeTurntableRotations.Properties.Mask.EditMask = "f1";
            this.seVideoModeTurntableRotations.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.seVideoModeTurntableRotations.Properties.MaxValue = new decimal(new int[] { 999, 0, 0, 0 });
            this.seVideoModeTurntableRotations.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 65536 });
            this.seVideoModeTurntableRotations.Size = new System.Drawing.Size(94, 20);
            this.seVideoModeTurntableRotations.StyleController = this.LayoutControl;
            this.seVideoModeTurntableRotations.TabIndex = 12;
            this.seVideoModeTurntableRotations.EditValueChanged += new System.EventHandler(this.seVideoModeRotationsEditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.lciClose,
                this.layoutControlItem2,
                this.layoutControlGroup3,
                this.emptySpaceItem1,
                this.emptySpaceItem2,
                this.emptySpaceItem3,
                this.layoutControlGroup2,
                this.lcgDMXChannelNames,
                this.lcgPhotoMode,
                this.lcgSequencer,
                this.lcgVideoMode,
                this.layoutControlGroup4,
                this.lcgTurntableMotor});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(605, 661);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciClose
            // 
            this.lciClose.Control = this.btnClose;
            this.lciClose.Location = new System.Drawing.Point(292, 615);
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
            this.layoutControlItem2.Location = new System.Drawing.Point(188, 615);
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
            this.layoutControlGroup3.Size = new System.Drawing.Size(292, 90);
            this.layoutControlGroup3.Text = "Transition Time (Event)";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.seMaxTransitionTime;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem5.Name = "seMaxTransitionTimeitem";
            this.layoutControlItem5.Size = new System.Drawing.Size(268, 24);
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
            this.layoutControlItem6.Size = new System.Drawing.Size(268, 24);
            this.layoutControlItem6.Text = "Minimum (0-25 sec)";
            this.layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(140, 13);
            this.layoutControlItem6.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(396, 615);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(189, 26);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 615);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(188, 26);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 607);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 8);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(585, 8);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem3,
                this.emptySpaceItem4,
                this.lciMaxSpeed});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "gcMotorControlitem";
            this.layoutControlGroup2.Size = new System.Drawing.Size(585, 90);
            this.layoutControlGroup2.Text = "Motor Control (Global)";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.seDampingSeconds;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem3.Name = "seDampingSecondsitem";
            this.layoutControlItem3.Size = new System.Drawing.Size(262, 24);
            this.layoutControlItem3.Text = "Damping (0.5-2.5 sec)";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(168, 13);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(262, 0);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(299, 48);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciMaxSpeed
            // 
            this.lciMaxSpeed.Control = this.seMaxSpeed;
            this.lciMaxSpeed.Location = new System.Drawing.Point(0, 0);
            this.lciMaxSpeed.Name = "lciMaxSpeed";
            this.lciMaxSpeed.Size = new System.Drawing.Size(262, 24);
            this.lciMaxSpeed.Text = "Max Speed (100-12000 RPM)";
            this.lciMaxSpeed.TextSize = new System.Drawing.Size(168, 13);
            // 
            // lcgDMXChannelNames
            // 
            this.lcgDMXChannelNames.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.lciDMXChannelNames});
            this.lcgDMXChannelNames.Location = new System.Drawing.Point(0, 180);
            this.lcgDMXChannelNames.Name = "lcgDMXChannelNames";
            this.lcgDMXChannelNames.Size = new System.Drawing.Size(585, 196);
            this.lcgDMXChannelNames.Text = "DMX Channel Names (Event)";
            // 
            // lciDMXChannelNames
            // 
            this.lciDMXChannelNames.Control = this.gcDMXChannelNames;
            this.lciDMXChannelNames.Location = new System.Drawing.Point(0, 0);
            this.lciDMXChannelNames.MinSize = new System.Drawing.Size(5, 5);
            this.lciDMXChannelNames.Name = "lciDMXChannelNames";
            this.lciDMXChannelNames.Size = new System.Drawing.Size(561, 154);
            this.lciDMXChannelNames.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciDMXChannelNames.TextSize = new System.Drawing.Size(0, 0);
            this.lciDMXChannelNames.TextVisible = false;
            // 
            // lcgPhotoMode
            // 
            this.lcgPhotoMode.CustomizationFormText = "Photo Mode";
            this.lcgPhotoMode.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.lciPhotoModeEnabled,
                this.lciPhotoModePhotos,
                this.lciPhotoModeExposure,
                this.emptySpaceItem6});
            this.lcgPhotoMode.Location = new System.Drawing.Point(0, 376);
            this.lcgPhotoMode.Name = "lcgPhotoMode";
            this.lcgPhotoMode.Size = new System.Drawing.Size(292, 123);
            this.lcgPhotoMode.Text = "Photo Mode (Event)";
            // 
            // lciPhotoModeEnabled
            // 
            this.lciPhotoModeEnabled.Control = this.cePhotoModeEnabled;
            this.lciPhotoModeEnabled.CustomizationFormText = "lciPhotoModeEnabled";
            this.lciPhotoModeEnabled.Location = new System.Drawing.Point(0, 0);
            this.lciPhotoModeEnabled.Name = "lciPhotoModeEnabled";
            this.lciPhotoModeEnabled.Size = new System.Drawing.Size(268, 23);
            this.lciPhotoModeEnabled.TextSize = new System.Drawing.Size(0, 0);
            this.lciPhotoModeEnabled.TextVisible = false;
            // 
            // lciPhotoModePhotos
            // 
            this.lciPhotoModePhotos.Control = this.sePhotoModePhotos;
            this.lciPhotoModePhotos.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this.lciPhotoModePhotos.CustomizationFormText = "Photos for One Rotation (1-)";
            this.lciPhotoModePhotos.Location = new System.Drawing.Point(0, 23);
            this.lciPhotoModePhotos.Name = "lciPhotoModePhotos";
            this.lciPhotoModePhotos.Size = new System.Drawing.Size(268, 24);
            this.lciPhotoModePhotos.Text = "Photos for One Rotation (1-30000)";
            this.lciPhotoModePhotos.TextSize = new System.Drawing.Size(168, 13);
            // 
            // lciPhotoModeExposure
            // 
            this.lciPhotoModeExposure.Control = this.tsePhotoModeExposure;
            this.lciPhotoModeExposure.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this.lciPhotoModeExposure.Location = new System.Drawing.Point(0, 47);
            this.lciPhotoModeExposure.Name = "lciPhotoModeExposure";
            this.lciPhotoModeExposure.Size = new System.Drawing.Size(268, 24);
            this.lciPhotoModeExposure.Text = "Exposure";
            this.lciPhotoModeExposure.TextSize = new System.Drawing.Size(168, 13);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 71);
            this.emptySpaceItem6.MaxSize = new System.Drawing.Size(268, 10);
            this.emptySpaceItem6.MinSize = new System.Drawing.Size(268, 10);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(268, 10);
            this.emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcgSequencer
            // 
            this.lcgSequencer.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem7,
                this.layoutControlItem8});
            this.lcgSequencer.Location = new System.Drawing.Point(292, 90);
            this.lcgSequencer.Name = "lcgSequencer";
            this.lcgSequencer.Size = new System.Drawing.Size(293, 90);
            this.lcgSequencer.Text = "Sequencer (Event)";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.seDefaultDelay;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(269, 24);
            this.layoutControlItem7.Text = "Default Delay (0-99 sec)";
            this.layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(140, 13);
            this.layoutControlItem7.TextToControlDistance = 5;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.ceRepeatContinuously;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(269, 24);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // lcgVideoMode
            // 
            this.lcgVideoMode.CustomizationFormText = "Video Mode";
            this.lcgVideoMode.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.lciVideoModeEnabled,
                this.lciVideoModeTurntableSpeed,
                this.lciVideoModeTurntableRotations,
                this.emptySpaceItem5});
            this.lcgVideoMode.Location = new System.Drawing.Point(292, 376);
            this.lcgVideoMode.Name = "lcgVideoMode";
            this.lcgVideoMode.Size = new System.Drawing.Size(293, 123);
            this.lcgVideoMode.Text = "Video Mode (Event)";
            // 
            // lciVideoModeEnabled
            // 
            this.lciVideoModeEnabled.Control = this.ceVideoModeEnabled;
            this.lciVideoModeEnabled.CustomizationFormText = "lciVideoModeEnabled";
            this.lciVideoModeEnabled.Location = new System.Drawing.Point(0, 0);
            this.lciVideoModeEnabled.Name = "lciVideoModeEnabled";
            this.lciVideoModeEnabled.Size = new System.Drawing.Size(269, 23);
            this.lciVideoModeEnabled.TextSize = new System.Drawing.Size(0, 0);
            this.lciVideoModeEnabled.TextVisible = false;
            // 
            // lciVideoModeTurntableSpeed
            // 
            this.lciVideoModeTurntableSpeed.Control = this.seVideoModeTurntableSpeed;
            this.lciVideoModeTurntableSpeed.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this.lciVideoModeTurntableSpeed.Location = new System.Drawing.Point(0, 47);
            this.lciVideoModeTurntableSpeed.Name = "lciVideoModeTurntableSpeed";
            this.lciVideoModeTurntableSpeed.Size = new System.Drawing.Size(269, 24);
            this.lciVideoModeTurntableSpeed.Text = "Turntable Speed (100-12000 RPM)";
            this.lciVideoModeTurntableSpeed.TextSize = new System.Drawing.Size(168, 13);
            // 
            // lciVideoModeTurntableRotations
            // 
            this.lciVideoModeTurntableRotations.Control = this.seVideoModeTurntableRotations;
            this.lciVideoModeTurntableRotations.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this.lciVideoModeTurntableRotations.Location = new System.Drawing.Point(0, 23);
            this.lciVideoModeTurntableRotations.Name = "lciVideoModeTurntableRotations";
            this.lciVideoModeTurntableRotations.Size = new System.Drawing.Size(269, 24);
            this.lciVideoModeTurntableRotations.Text = "Turntable Rotations (0.1-999)";
            this.lciVideoModeTurntableRotations.TextSize = new System.Drawing.Size(168, 13);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 71);
            this.emptySpaceItem5.MaxSize = new System.Drawing.Size(269, 10);
            this.emptySpaceItem5.MinSize = new System.Drawing.Size(269, 10);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(269, 10);
            this.emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem4,
                this.layoutControlItem1,
                this.emptySpaceItem7});
            this.layoutControlGroup4.Location = new System.Drawing.Point(415, 499);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(170, 108);
            this.layoutControlGroup4.Text = "New Tile Defaults (Global)";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.ceDMXControlEnabled;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(146, 23);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.ceTriggerCameraEnabled;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(146, 23);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.Location = new System.Drawing.Point(0, 46);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(146, 20);
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcgTurntableMotor
            // 
            this.lcgTurntableMotor.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem9,
                this.layoutControlItem10});
            this.lcgTurntableMotor.Location = new System.Drawing.Point(0, 499);
            this.lcgTurntableMotor.Name = "lcgTurntableMotor";
            this.lcgTurntableMotor.Size = new System.Drawing.Size(415, 108);
            this.lcgTurntableMotor.Text = "Photo/Video Mode";
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.rgTurntableMotor;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(0, 43);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(1, 43);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 2);
            this.layoutControlItem9.Size = new System.Drawing.Size(391, 43);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "Turntable Motor Type (Global)";
            this.layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(168, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.ceReverseDirection;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 43);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(391, 23);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // EventModeSetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(605, 661);
            this.Controls.Add(this.LayoutControl);
            this.Name = "EventModeSetupForm";
            this.Text = "Event Manager Setup";
            ((System.ComponentModel.ISupportInitialize)(this.seMaxTransitionTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControl)).EndInit();
            this.LayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceReverseDirection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgTurntableMotor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceRepeatContinuously.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDMXControlEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceTriggerCameraEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seMaxSpeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsePhotoModeExposure.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcDMXChannelNames)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDMXChannelNames)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riseDMXChannel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seDefaultDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seDampingSeconds.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seMinTransitionTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePhotoModeEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sePhotoModePhotos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceVideoModeEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seVideoModeTurntableSpeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seVideoModeTurntableRotations.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMaxSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDMXChannelNames)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDMXChannelNames)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgPhotoMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPhotoModeEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPhotoModePhotos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPhotoModeExposure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSequencer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgVideoMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciVideoModeEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciVideoModeTurntableSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciVideoModeTurntableRotations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTurntableMotor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
