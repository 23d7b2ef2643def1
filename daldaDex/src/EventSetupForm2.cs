/*
 * Edits the settings of the current event and some settings shared by the whole event mode. The
 * constructor binds editors to the current event and to EventMode.Manager. It fills the motor
 * choices according to the license and lists event files for import. The form's Tag acts as a
 * suppression flag: it is non-null while the form is being built and during programmatic
 * refreshes, and the change handlers that check it return early then. Once active, the handlers
 * push photo and video values onto every tile, keep photo and video mode exclusive, keep the
 * minimum and maximum transition times at least 5 seconds apart, and keep each tile's DMX values
 * in step with the channel-name grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using daldaDex.Shared;

namespace daldaDex
{
	public partial class EventSetupForm2 : XtraForm
	{
		/// <summary>
		/// Resolved on every access rather than cached. Bindings made in the constructor hold the
		/// event object that was current at that moment, while the handlers read eventEvent afresh.
		/// </summary>
		private EventMode eventMode
		{
			get { return EventMode.Manager; }
		}

		private EventEvent eventEvent
		{
			get { return eventMode.CurrentEvent; }
		}

		private readonly TimeSpan minExposure = TimeSpan.FromSeconds(1);
		private readonly TimeSpan maxExposure = TimeSpan.FromSeconds(99);

		public EventSetupForm2( )
		{
			InitializeComponent( );

			tseDefaultDelay.Tag = "DELAY";
			tsePhotoModeExposure.Tag = "EXP";

			DevExpressHelper.UpdateStyleSettings( this );

			// Non-null until OnShown, so handlers that check Tag ignore the EditValueChanged
			// events raised while the bindings below load their values.
			Tag = 1;

			teEventName.DataBindings.Add( "EditValue", eventEvent, "EventName" );
			// OnPropertyChanged makes the editor refresh whenever the bound object raises a change
			// for EventName.
			teEventName.DataBindings[ 0 ].ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;
			seMinTransitionTime.DataBindings.Add( "EditValue", eventEvent, "MinTransitionTime" );
			seMinTransitionTime.DataBindings[ 0 ].ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;
			seMaxTransitionTime.DataBindings.Add( "EditValue", eventEvent, "MaxTransitionTime" );
			seMaxTransitionTime.DataBindings[ 0 ].ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;
			// Not data-bound. The event stores the delay as float seconds, for example 2.5 becomes
			// 00:00:02.5, and tseDefaultDelayEditValueChanged writes it back. That handler does
			// not check Tag, so this assignment also writes the same value back.
			tseDefaultDelay.EditValue = TimeSpan.FromSeconds( eventEvent.DefaultSequencerDelay );
			ceRepeatContinuously.DataBindings.Add( "EditValue", eventEvent, "RepeatContinuously" );
			ceRepeatContinuously.DataBindings[ 0 ].ControlUpdateMode = ControlUpdateMode.OnPropertyChanged;
			// Editable when not in live mode, or when an uncalibrated turntable axis exists. The
			// video and motor groups below use the same rule.
			lcgPhotoMode.Enabled = !eventMode.LiveMode || eventMode.UncalibratedTurntableAxisExists;
			lciPhotoModePhotos.Text = string.Format( "Photos per Revolution ({0}-{1})", 2, 30000 );
			cePhotoModeEnabled.DataBindings.Add( "EditValue", eventEvent, "PhotoModeEnabled" );
			sePhotoModePhotos.DataBindings.Add( "EditValue", eventEvent, "PhotoModePhotos" );
			// Replaces the designer range of 1 to 30000 so the lower limit matches the label's 2.
			sePhotoModePhotos.Properties.MinValue = 2;
			sePhotoModePhotos.Properties.MaxValue = 30000;
			tsePhotoModeExposure.DataBindings.Add( "EditValue", eventEvent, "PhotoModeExposure" );
			lcgVideoMode.Enabled = !eventMode.LiveMode || eventMode.UncalibratedTurntableAxisExists;
			ceVideoModeEnabled.DataBindings.Add( "EditValue", eventEvent, "VideoModeEnabled" );
			lciVideoModeTurntableRotations.Text = string.Format( "Turntable Rotations ({0}-{1})", 0.1f, eventMode.VideoModeMaxTurntableRotations );
			seVideoModeTurntableRotations.DataBindings.Add( "EditValue", eventEvent, "VideoModeTurntableRotations" );
			seVideoModeTurntableRotations.Properties.MinValue = 0.1m;
			seVideoModeTurntableRotations.Properties.MaxValue = ( decimal ) eventMode.VideoModeMaxTurntableRotations;
			// The floor of 1000 overrides the designer's 100, and the ceiling comes from the
			// event. Max speed below follows the same pattern.
			lciVideoModeTurntableSpeed.Text = string.Format( "Turntable Speed ({0}-{1} RPM)", 1000f, eventEvent.VideoModeMaxTurntableSpeed );
			seVideoModeTurntableSpeed.DataBindings.Add( "EditValue", eventEvent, "VideoModeTurntableSpeed" );
			seVideoModeTurntableSpeed.Properties.MinValue = 1000;
			seVideoModeTurntableSpeed.Properties.MaxValue = ( decimal ) eventEvent.VideoModeMaxTurntableSpeed;
			ceReverseDirection.DataBindings.Add( "EditValue", eventEvent, "VideoModeReverseDirection" );

			lciMaxSpeed.Text = string.Format( "Max Speed ({0}-{1} RPM)", 1000f, eventMode.EventModeDefaultMaxSpeed );
			// Bound through Text rather than EditValue, unlike the other spin editors.
			seMaxSpeed.DataBindings.Add( "Text", eventMode, "MaxSpeed" );
			seMaxSpeed.Properties.MinValue = 1000;
			seMaxSpeed.Properties.MaxValue = ( decimal ) eventMode.EventModeDefaultMaxSpeed;
			seDampingSeconds.DataBindings.Add( "EditValue", eventMode, "DampingSeconds" );

			var turntableMotors = new RadioGroupItemCollection( );

			// Item values are the integers later cast to TurntableMotorType, so display order need
			// not match value order. In the second branch, value 1 is listed first.
			if ( LicenseManager.Manager.IsDorvaNia )
			{
				turntableMotors.Add( new RadioGroupItem( 0, "High Speed" ) );
				turntableMotors.Add( new RadioGroupItem( 1, "High Torque" ) );
				rgTurntableMotor.Properties.Columns = 2;
			}
			else
			{
				turntableMotors.Add( new RadioGroupItem( 1, "High Torque(V1)" ) );
				turntableMotors.Add( new RadioGroupItem( 2, "High Torque(V2)" ) );
				turntableMotors.Add( new RadioGroupItem( 0, "High Speed(V2)" ) );
				rgTurntableMotor.Properties.Columns = 3;
			}

			rgTurntableMotor.Properties.Items.Clear( );
			rgTurntableMotor.Properties.Items.AddRange( turntableMotors.Cast< RadioGroupItem >( ).ToArray( ) );
			// Tag is still set, so the SelectedIndexChanged handler does not write the type back
			// or post a notification here.
			rgTurntableMotor.EditValue = ( int ) eventMode.TurntableMotorType;
			lcgTurntableMotor.Enabled = !eventMode.LiveMode || eventMode.UncalibratedTurntableAxisExists;

			ceTriggerCameraEnabled.DataBindings.Add( "EditValue", eventMode, "NewTileDefaultTriggerCameraEnabled" );
			ceDMXControlEnabled.DataBindings.Add( "EditValue", eventMode, "NewTileDefaultDMXControlEnabled" );

			// The grid edits the event's channel-name list directly; the navigator and InitNewRow
			// handlers mirror each change into the tiles.
			gcDMXChannelNames.DataSource = eventEvent.DMXChannelNames;

			ceSelectEvent.Properties.Items.Clear( );
			ceSelectEvent.Properties.Items.AddRange( EventMode.EventFileList );
			// With no event files, import is disabled and a placeholder item is added so that
			// SelectedIndex 0 stays valid.
			if ( ceSelectEvent.Properties.Items.Count == 0 )
			{
				btnImportEvent.Enabled = false;
				ceSelectEvent.Properties.Items.Add( "No files available" );
			}
			ceSelectEvent.SelectedIndex = 0;

			lblImportEvent.Text = EventMode.ImportExportText( );
			lblExportEvent.Text = EventMode.EventExportText( teEventName.Text );
		}

		protected override void OnShown( EventArgs e )
		{
			base.OnShown( e );

			// Change handlers become active only from here on, after the form is shown.
			Tag = null;
			tabbedControlGroup.SelectedTabPageIndex = 0;
		}

		private void teEventNameEditValueChanged( object sender, EventArgs e )
		{
			if ( Tag != null )
				return;

			// Keeps the export hint in step with the name typed.
			lblExportEvent.Text = EventMode.EventExportText( teEventName.Text );
		}

		private void tseDefaultDelayEditValueChanged( object sender, EventArgs e )
		{
			// For example, a value of 00:01:30 is stored as 90.
			eventEvent.DefaultSequencerDelay = ( float ) tseDefaultDelay.TimeSpan.TotalSeconds;
		}

		private void cePhotoModeEnabledEditValueChanged( object sender, EventArgs e )
		{
			if ( Tag != null )
				return;

			// Checking one mode clears the other, both on the event and in its editor. Tag is set
			// around the change so the other handler returns early instead of reacting. Unchecking
			// changes nothing else.
			if ( cePhotoModeEnabled.Checked )
			{
				Tag = 1;
				eventEvent.VideoModeEnabled = false;
				ceVideoModeEnabled.Checked = false;
				Tag = null;
			}
		}

		private void ceVideoModeEnabledEditValueChanged( object sender, EventArgs e )
		{
			if ( Tag != null )
				return;

			if ( ceVideoModeEnabled.Checked )
			{
				Tag = 1;
				eventEvent.PhotoModeEnabled = false;
				cePhotoModeEnabled.Checked = false;
				Tag = null;
			}
		}

		private void sePhotoModePhotosEditValueChanged( object sender, EventArgs e )
		{
			if ( Tag != null )
				return;

			if ( sePhotoModePhotos.EditValue == null )
				return;

			// The event-level value is copied onto every tile. Convert.ToUInt32 turns the decimal
			// from the editor into an unsigned count.
			foreach ( EventTile eventTile in eventEvent.EventTiles )
				eventTile.PhotoModePhotos = Convert.ToUInt32( sePhotoModePhotos.EditValue );
		}

		private void seVideoModeRotationsEditValueChanged( object sender, EventArgs e )
		{
			if ( Tag != null )
				return;

			if ( seVideoModeTurntableRotations.EditValue == null )
				return;

			foreach ( EventTile eventTile in eventEvent.EventTiles )
				eventTile.VideoModeTurntableRotations = Convert.ToSingle( seVideoModeTurntableRotations.EditValue );
		}

		private void seVideoModeSpeedEditValueChanged( object sender, EventArgs e )
		{
			if ( Tag != null )
				return;

			if ( seVideoModeTurntableSpeed.EditValue == null )
				return;

			foreach ( EventTile eventTile in eventEvent.EventTiles )
				eventTile.VideoModeTurntableSpeed = Convert.ToSingle( seVideoModeTurntableSpeed.EditValue );
		}

		private void seMinTransitionTimeEditValueChanged( object sender, EventArgs e )
		{
			// Raises the floor of the maximum to 5 seconds above the minimum, never below 5. For
			// example, a minimum of 12 gives a floor of 17, and a minimum of 0 gives 5. The
			// handler below mirrors this: a maximum of 20 caps the minimum at 15.
			seMaxTransitionTime.Properties.MinValue = Math.Max( 5, seMinTransitionTime.Value + 5 );
		}

		private void seMaxTransitionTimeEditValueChanged( object sender, EventArgs e )
		{
			seMinTransitionTime.Properties.MaxValue = Math.Min( 25, seMaxTransitionTime.Value - 5 );
		}

		private void rgTurntableMotorSelectedIndexChanged( object sender, EventArgs e )
		{
			if ( Tag != null )
				return;

			// EditValue holds the chosen item's integer value. After the type changes, the default
			// rotation distance is recomputed and other listeners are notified.
			eventMode.TurntableMotorType = ( TurntableMotorType ) rgTurntableMotor.EditValue;
			eventMode.SetDefaultTurntableRotationDistanceFromMotorType( );

			NotificationCenterManager.Instance.PostNotification( "SettingsChanged" );
		}

		private void gcDMXChannelNamesEmbeddedNavigatorButtonClick( object sender, NavigatorButtonClickEventArgs e )
		{
			if ( e.Button.ButtonType == NavigatorButtonType.Append )
			{
				// Caps the list at 32 channel names; setting Handled cancels the grid's own
				// append.
				if ( eventEvent.DMXChannelNames.Count >= 32 )
				{
					e.Handled = true;
					return;
				}
			}
			else if ( e.Button.ButtonType == NavigatorButtonType.Remove )
			{
				// Remove always deletes the last row, not the focused one. Each tile then drops
				// its last channel value, so tile values stay aligned by position with the channel
				// names. With no rows left there is nothing to remove.
				if ( eventEvent.DMXChannelNames.Count == 0 )
				{
					e.Handled = true;
					return;
				}
				gvDMXChannelNames.MoveLast( );
				gvDMXChannelNames.DeleteRow( gvDMXChannelNames.FocusedRowHandle );

				foreach ( EventTile eventTile in eventEvent.EventTiles )
				{
					DMXChannelValue dmxChannelValue = eventTile.DMXChannelValues.Last( );
					eventTile.DMXChannelValues.Remove( dmxChannelValue );
				}

				e.Handled = true;
			}
		}

		private void gvDMXChannelNamesInitNewRow( object sender, InitNewRowEventArgs e )
		{
			// The new row is already in the list when InitNewRow fires, so Count - 2 is the
			// previous last row. For example, with channels 1-3 the new row is at index 3, index
			// is 2, and the new channel is 4. With no existing row, the new channel is 1.
			int index = eventEvent.DMXChannelNames.Count - 2;
			// Continues numbering from the previous row's channel, so gaps or edits earlier in the
			// list carry forward.
			int dmxChannel = index >= 0 ? eventEvent.DMXChannelNames[ index ].DMXChannel + 1 : 1;

			gvDMXChannelNames.SetRowCellValue( e.RowHandle, gcDMXChannel, dmxChannel );
			gvDMXChannelNames.SetRowCellValue( e.RowHandle, gcChannelName, string.Format( "Channel {0}", dmxChannel ) );

			foreach ( EventTile eventTile in eventEvent.EventTiles )
			{
				// Each tile gets a value for the new channel, keeping its value list the same
				// length as the name list.
				var dmxChannelValue = new DMXChannelValue {Channel = ( ushort ) dmxChannel};
				eventTile.DMXChannelValues.Add( dmxChannelValue );
			}
		}

		private void btnExportEventClick( object sender, EventArgs e )
		{
			// The form closes whether or not the export succeeded; only success shows a message.
			// Import below behaves the same.
			if ( eventEvent.ExportEvent( teEventName.Text ) )
				ZaldaTix.DisplayMessage( "The Event has been successfully exported!" );

			Close( );
		}

		private void btnImportEventClick( object sender, EventArgs e )
		{
			if ( eventEvent.ImportEvent( ceSelectEvent.Text ) )
				ZaldaTix.DisplayMessage( "The Event has been successfully imported!" );

			Close( );
		}

		private void btnDefaultsClick( object sender, EventArgs e )
		{
			// Resets the mode, then re-reads every binding with Tag set. This stops the handlers
			// from pushing values onto tiles or flipping modes mid-refresh. The event name and DMX
			// grid are not re-read.
			eventMode.SetToDefaults( );

			Tag = 1;

			seMinTransitionTime.DataBindings[ 0 ].ReadValue( );
			seMaxTransitionTime.DataBindings[ 0 ].ReadValue( );
			tseDefaultDelay.EditValue = TimeSpan.FromSeconds( eventEvent.DefaultSequencerDelay );
			ceReverseDirection.DataBindings[ 0 ].ReadValue( );
			cePhotoModeEnabled.DataBindings[ 0 ].ReadValue( );
			sePhotoModePhotos.DataBindings[ 0 ].ReadValue( );
			tsePhotoModeExposure.DataBindings[ 0 ].ReadValue( );
			ceVideoModeEnabled.DataBindings[ 0 ].ReadValue( );
			seVideoModeTurntableRotations.DataBindings[ 0 ].ReadValue( );
			seVideoModeTurntableSpeed.DataBindings[ 0 ].ReadValue( );
			seMaxSpeed.DataBindings[ 0 ].ReadValue( );
			seDampingSeconds.DataBindings[ 0 ].ReadValue( );
			rgTurntableMotor.EditValue = ( int ) eventMode.TurntableMotorType;
			ceTriggerCameraEnabled.DataBindings[ 0 ].ReadValue( );
			ceDMXControlEnabled.DataBindings[ 0 ].ReadValue( );

			Tag = null;
		}

		private void btnCloseClick( object sender, EventArgs e )
		{
			Close( );
		}
	}
}
