/*
 * Binds the delay, camera roll and flash mark settings of MoveManager.CurrentMove to this panel's
 * editors in both directions. UpdateControls copies the move's values into the editors while the
 * control's own Tag is non-null, and each change handler returns at once when Tag is non-null, so
 * loading never writes back into the move. Each handler then writes one field of the move, may
 * clear a conflicting option, and some call UpdateEnabled, which derives enabled states from the
 * move and the premium license flag. Tag is also set briefly around programmatic edits inside
 * handlers so that those edits do not re-enter them.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using daldaDex.Shared;

namespace daldaDex
{
    public partial class DelayPanel : XtraUserControl
    {
        public DelayPanel()
        {
            InitializeComponent();
            // These string tags are assigned after InitializeComponent, so on
            // tseFlashMarkPostDelay the designer's Tag of "1" is replaced by "DEFAULTMS".
            tseDelayByTime.Tag                    = "DELAY";
            tseCameraRollPreRoll.Tag              = "DEFAULT";
            tseCameraRollPostRoll.Tag             = "DEFAULT";
            tseFlashMarkPostDelay.Tag             = "DEFAULTMS";
        }

        /// <summary>
        /// Same object as MoveManager.CurrentMove; it is read only when the move names are compared
        /// below.
        /// </summary>
        KCMove currentMove { get { return MoveManager.CurrentMove; } }

        /// <summary>
        /// Bitwise flag test: with FlashMarkType = DeviceLed1 | ScreenFlash, testing DeviceLed1
        /// masks to DeviceLed1 and returns true, while testing SoftwareClap masks to a different
        /// value and returns false.
        /// </summary>
        static bool FlashMarkTypeIsSet(KCFlashMarkType flashMarkType)
        {
            return ((MoveManager.CurrentMove.FlashMarkType & flashMarkType) == flashMarkType);
        }

        public void UpdateControls()
        {
            // Any non-null value makes every change handler return early, so the assignments below
            // only display the move's state.
            Tag                                     = 1;
            // True outside MultiLapse playback, or when the current move has the same MoveName as
            // the first enabled MultiLapse move; only that move shows the delay settings.
            var isLeadOrSingleMove                  = !Brain.PlaybackIsMultiLapse || MultiLapse.Instance.FirstEnabledMLMove.Move.MoveName.Equals(currentMove.MoveName);

            lcgDelayByTime.Visibility               = DevExpressHelper.LayoutVisible(isLeadOrSingleMove);
            lcgDelayToDate.Visibility               = DevExpressHelper.LayoutVisible(isLeadOrSingleMove);
            lcgCameraRoll.Visibility                = DevExpressHelper.LayoutVisible(isLeadOrSingleMove);
            lcgFlashMarks.Visibility                = DevExpressHelper.LayoutVisible(isLeadOrSingleMove);
            // The bottom notice appears exactly when the four groups above are hidden.
            esiBottom.TextVisible                   = !isLeadOrSingleMove;


            ceDelayByTime.Checked                   = MoveManager.CurrentMove.DelayByTimeEnabled;
            tseDelayByTime.TimeSpan                 = MoveManager.CurrentMove.DelayByTime;

            ceDelayToDate.Checked                   = MoveManager.CurrentMove.DelayToDateEnabled;
            deDelayToDate.DateTime                  = MoveManager.CurrentMove.DelayToDate;
            teDelayToDate.Time                      = MoveManager.CurrentMove.DelayToDate;

            // In Time Lapse or MultiLapse playback the box is shown unchecked even if the move's
            // flag is true; because Tag is set, the stored flag is left as it is.
            ceCameraRollEnabled.Checked             = !Brain.PlaybackIsTimeOrMultiLapse && MoveManager.CurrentMove.CameraRollEnabled;
            tseCameraRollPreRoll.TimeSpan           = MoveManager.CurrentMove.CameraRollPreRun;
            tseCameraRollPostRoll.TimeSpan          = MoveManager.CurrentMove.CameraRollPostRun;
            
            rgUsingLANCCable.Visible                = Brain.UsingLANCCableSupported;
            // The radio items carry the values false and true, so the move's bool selects the
            // matching item.
            rgUsingLANCCable.EditValue              = MoveManager.CurrentMove.UsingLANCCable;
            
            lciOpenShutterFocus.Visibility          = DevExpressHelper.LayoutVisible(DeveloperHelper.DeveloperMode);
            lciCloseShutterFocus.Visibility         = DevExpressHelper.LayoutVisible(DeveloperHelper.DeveloperMode);

            ceFlashMarkEnabled.Checked              = MoveManager.CurrentMove.FlashMarkEnabled;
            // Lets a single click toggle an item, which raises ItemCheck and so
            // clbFlashMarkMethodsItemCheck.
            clbFlashMarkTypes.CheckOnClick          = true;

            if (Brain.IsDorvaNia)
            {
                // The designer builds five items, and this list is shared across calls. The count
                // check makes the tone item get inserted only once, even when this runs again
                // after switching from a non-DorvaNia brain.
                if (clbFlashMarkTypes.Items.Count == 4)
                {
                    clbFlashMarkTypes.Items.Insert(2, new CheckedListBoxItem("DorvaNia Audible Tone"));
                }

                clbFlashMarkTypes.Items[0].Description          = "DorvaNia LEDs (White)";
                clbFlashMarkTypes.Items[1].Description          = "DorvaNia Flashlight";

                // Index to flag mapping for the five-item layout; it has to match the switch in
                // clbFlashMarkMethodsItemCheck.
                clbFlashMarkTypes.SetItemChecked(0, FlashMarkTypeIsSet(KCFlashMarkType.DeviceLed1));
                clbFlashMarkTypes.SetItemChecked(1, FlashMarkTypeIsSet(KCFlashMarkType.DeviceLed2));
                clbFlashMarkTypes.SetItemChecked(2, FlashMarkTypeIsSet(KCFlashMarkType.BrainTone));
                clbFlashMarkTypes.SetItemChecked(3, FlashMarkTypeIsSet(KCFlashMarkType.ScreenFlash));
                clbFlashMarkTypes.SetItemChecked(4, FlashMarkTypeIsSet(KCFlashMarkType.SoftwareClap));
            }
            else
            {
                // Removes the tone item at index 2, which turns the five-item layout into four so
                // that screen flash and clap move up to indexes 2 and 3.
                if (clbFlashMarkTypes.Items.Count == 5)
                {
                    clbFlashMarkTypes.Items.RemoveAt(2);
                }

                // The first two items keep their flags but get other captions on this branch.
                clbFlashMarkTypes.Items[0].Description          = "Second Shooter Flashlight";
                clbFlashMarkTypes.Items[1].Description          = "Second Shooter Backlight";

                clbFlashMarkTypes.SetItemChecked(0, FlashMarkTypeIsSet(KCFlashMarkType.DeviceLed1));
                clbFlashMarkTypes.SetItemChecked(1, FlashMarkTypeIsSet(KCFlashMarkType.DeviceLed2));
                clbFlashMarkTypes.SetItemChecked(2, FlashMarkTypeIsSet(KCFlashMarkType.ScreenFlash));
                clbFlashMarkTypes.SetItemChecked(3, FlashMarkTypeIsSet(KCFlashMarkType.SoftwareClap));
            }

            tseFlashMarkPostDelay.TimeSpan          = MoveManager.CurrentMove.FlashMarkPostDelay;

            // Runs while Tag is still set, so any enable change that makes an editor raise events
            // is ignored by the handlers.
            UpdateEnabled();
            Tag                                     = null;

            // Only captions change after Tag is cleared, and no handler is attached to them.
            lcgDelayToDate.Text                     = daldaDex.Shared.LicenseManager.Manager.PremiumMode ? "Delay to Date" : "Delay to Date (Premium Feature)";
            lcgFlashMarks.Text                      = daldaDex.Shared.LicenseManager.Manager.PremiumMode ? "Flash Marks" : "Flash Marks (Premium Feature)";
        }

        /// <summary>
        /// Reads flags from the move, not from the checkboxes, so each handler updates the move
        /// before calling this. The delay-by-time editor and the camera roll items are not tied to
        /// the license, while delay-to-date and flash marks need premium mode.
        /// </summary>
        public void UpdateEnabled()
        {
            var    premiumMode                      = daldaDex.Shared.LicenseManager.Manager.PremiumMode;

            tseDelayByTime.Enabled                  = MoveManager.CurrentMove.DelayByTimeEnabled;

            ceDelayToDate.Enabled                   = premiumMode;
            deDelayToDate.Enabled                   = premiumMode && MoveManager.CurrentMove.DelayToDateEnabled;
            teDelayToDate.Enabled                   = premiumMode && MoveManager.CurrentMove.DelayToDateEnabled;
            
            lciCameraRollPreRoll.Enabled            = MoveManager.CurrentMove.CameraRollEnabled;
            lciCameraRollPostRoll.Enabled           = MoveManager.CurrentMove.CameraRollEnabled;
            rgUsingLANCCable.Enabled                = MoveManager.CurrentMove.CameraRollEnabled;

            ceFlashMarkEnabled.Enabled              = premiumMode;
            lciFlashMarkTypes.Enabled               = premiumMode && MoveManager.CurrentMove.FlashMarkEnabled;
            lciFlashMarkPostDelay.Enabled           = premiumMode && MoveManager.CurrentMove.FlashMarkEnabled;
        }

        void ceDelayByTimeEditValueChanged(object sender, EventArgs e)
        {
            // Non-null while UpdateControls is loading or while another handler is making a
            // programmatic edit.
            if (Tag != null)
            {
                return;
            }

            MoveManager.CurrentMove.DelayByTimeEnabled    = ceDelayByTime.Checked;

            // Delay by time and delay to date exclude each other, so turning this one on turns the
            // other off.
            if (MoveManager.CurrentMove.DelayByTimeEnabled)
            {
                MoveManager.CurrentMove.DelayToDateEnabled    = false;
                // Tag is null here, so changing the box also runs ceDelayToDateEditValueChanged
                // with the new unchecked state.
                ceDelayToDate.Checked                         = MoveManager.CurrentMove.DelayToDateEnabled;
            }

            UpdateEnabled();
        }

        void tseDelayByTimeEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null)
            {
                return;
            }

            MoveManager.CurrentMove.DelayByTime           = tseDelayByTime.TimeSpan;
        }


        void ceDelayToDateEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null)
            {
                return;
            }

            // Without premium the check is rolled back; Tag is set around the reset so this
            // handler does not run again for it.
            if (!daldaDex.Shared.LicenseManager.Manager.PremiumMode)
            {
                // The box's tooltip text is reused as the message shown to the user.
                ZaldaTix.DisplayMessage(ceDelayToDate.ToolTip);
                Tag                                     = "1";
                ceDelayToDate.Checked                   = false;
                Tag                                     = null;
                return;
            }

            MoveManager.CurrentMove.DelayToDateEnabled    = ceDelayToDate.Checked;
            deDelayToDate.Enabled                         = MoveManager.CurrentMove.DelayToDateEnabled;

            // Turning delay to date on clears delay by time, which runs
            // ceDelayByTimeEditValueChanged with an unchecked box.
            if (MoveManager.CurrentMove.DelayToDateEnabled)
            {
                MoveManager.CurrentMove.DelayByTimeEnabled    = false;
                ceDelayByTime.Checked                         = MoveManager.CurrentMove.DelayByTimeEnabled;

                // A target less than five minutes ahead is moved forward: at 10:00 with a stored
                // 09:30, the move gets 10:05.
                if (MoveManager.CurrentMove.DelayToDate < DateTime.Now.AddMinutes(5.0))
                {
                    MoveManager.CurrentMove.DelayToDate           = DateTime.Now.AddMinutes(5.0);
                    // Only the time editor is set; with Tag null its change handler copies its
                    // value back into the move and into deDelayToDate.
                    teDelayToDate.Time                            = MoveManager.CurrentMove.DelayToDate;
                }
            }
            
            UpdateEnabled();
        }

        void deDelayToDateEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null)
            {
                return;
            }

            // The date and time handlers keep both editors in step through the move's DelayToDate:
            // each writes the move first, then pushes that value into the other editor, whose
            // handler also runs because Tag is null.
            MoveManager.CurrentMove.DelayToDate           = deDelayToDate.DateTime;
            teDelayToDate.Time                            = MoveManager.CurrentMove.DelayToDate;
        }

        void teDelayToDateEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null)
            {
                return;
            }

            MoveManager.CurrentMove.DelayToDate           = teDelayToDate.Time;
            deDelayToDate.DateTime                        = MoveManager.CurrentMove.DelayToDate;
        }


        void ceCameraRollEnabledCheckedChanged(object sender, EventArgs e)
        {
            if (Tag != null)
            {
                return;
            }

            MoveManager.CurrentMove.CameraRollEnabled     = ceCameraRollEnabled.Checked;

            if (MoveManager.CurrentMove.CameraRollEnabled)
            {
                // Enabling camera roll resets both loop modes to None and tells the user why.
                if ((MoveManager.CurrentMove.LoopAfterReverse != KCLoopMode.None) || (MoveManager.CurrentMove.LoopAfterRapidReverse != KCLoopMode.None))
                {
                    ZaldaTix.DisplayMessage("Looping is not available when Camera Roll is enabled.");
                    MoveManager.CurrentMove.LoopAfterReverse      = KCLoopMode.None;
                    MoveManager.CurrentMove.LoopAfterRapidReverse = KCLoopMode.None;
                }

                if (Brain.PlaybackIsTimeOrMultiLapse)
                {
                    ZaldaTix.DisplayMessage("Camera Roll is not available when in Time Lapse or MultiLapse mode.");
                    // Tag is null, so this uncheck runs this handler again, which stores false in
                    // CameraRollEnabled before this call continues.
                    ceCameraRollEnabled.Checked               = false;
                }
            }

            // Posted for both checking and unchecking, after any loop reset above.
            NotificationCenterManager.Instance.PostNotification("SettingsChanged");
        }

        void tseCameraRollPreRollEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null)
            {
                return;
            }

            MoveManager.CurrentMove.CameraRollPreRun      = tseCameraRollPreRoll.TimeSpan;

            NotificationCenterManager.Instance.PostNotification("SettingsChanged");
        }

        void tseCameraRollPostRollEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null)
            {
                return;
            }

            MoveManager.CurrentMove.CameraRollPostRun     = tseCameraRollPostRoll.TimeSpan;

            NotificationCenterManager.Instance.PostNotification("SettingsChanged");
        }

        void rgUsingLANCCableEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null)
            {
                return;
            }

            // The cast relies on the radio items holding bool values, as the designer builds them.
            MoveManager.CurrentMove.UsingLANCCable        = (bool)rgUsingLANCCable.EditValue;
        }

        void ceUseFlashMarksEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null)
            {
                return;
            }

            // Only the enable flag is stored; the selected types stay in FlashMarkType and are
            // shown again when the box is rechecked.
            MoveManager.CurrentMove.FlashMarkEnabled      = ceFlashMarkEnabled.Checked;

            UpdateEnabled();
        }

        /// <summary>
        /// Maps a list index to a flag, so the mapping depends on the item layout set in
        /// UpdateControls. DorvaNia has five items with the tone at index 2. Otherwise there are
        /// four, and screen flash and clap move up to indexes 2 and 3. Reordering or adding items
        /// means changing both places.
        /// </summary>
        void clbFlashMarkMethodsItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            if (Tag != null)
            {
                return;
            }

            // An index outside 0 to 4 leaves NoFlashMark as the flag passed on below.
            var flashMarkType = KCFlashMarkType.NoFlashMark;

            switch (e.Index)
            {
                case 0:
                    flashMarkType = KCFlashMarkType.DeviceLed1;
                    break;
                case 1:
                    flashMarkType = KCFlashMarkType.DeviceLed2;
                    break;
                case 2:
                    flashMarkType = Brain.IsDorvaNia ? KCFlashMarkType.BrainTone : KCFlashMarkType.ScreenFlash;
                    break;
                case 3:
                    flashMarkType = Brain.IsDorvaNia ? KCFlashMarkType.ScreenFlash : KCFlashMarkType.SoftwareClap;
                    break;
                case 4:
                    flashMarkType = KCFlashMarkType.SoftwareClap;
                    break;
            }

            // e.State is the item's new state, so Checked means the user has just ticked it.
            if (e.State == CheckState.Checked)
            {
                FlashMarks.SetFlashMarkType(flashMarkType);
                if (Brain.IsDorvaNia)
                {
                    // On DorvaNia the two LED items exclude each other. Checking one unchecks the
                    // other in the list and clears its flag. Tag is set around the change so this
                    // handler does not run again for the item it unchecks.
                    if (e.Index == 0)
                    {
                        Tag                                     = 1;
                        clbFlashMarkTypes.SetItemChecked(1, false);
                        FlashMarks.ClearFlashMarkType(KCFlashMarkType.DeviceLed2);
                        Tag                                     = null;
                    }
                    else if (e.Index == 1)
                    {
                        Tag                                     = 1;
                        clbFlashMarkTypes.SetItemChecked(0, false);
                        FlashMarks.ClearFlashMarkType(KCFlashMarkType.DeviceLed1);
                        Tag                                     = null;
                    }
                }
            }
            else
            {
                FlashMarks.ClearFlashMarkType(flashMarkType);
            }

            // Read after the FlashMarks calls above; once no type is left, the enable box is
            // unchecked, and with Tag null ceUseFlashMarksEditValueChanged stores false and
            // refreshes the enabled states.
            if (MoveManager.CurrentMove.FlashMarkType == KCFlashMarkType.NoFlashMark)
            {
                ceFlashMarkEnabled.Checked                    = false;
            }
        }

        void tseFlashMarkPostDelayEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null)
            {
                return;
            }

            // Stored as the editor reports it, with no range check in this handler.
            MoveManager.CurrentMove.FlashMarkPostDelay              = tseFlashMarkPostDelay.TimeSpan;
        }
        
        /// <summary>
        /// Attached to both the date and the time editor. It compares the full DateTime with the
        /// current time, so with delay to date on, a stored 09:59 at 10:00 cancels leaving the
        /// editor and shows an error; with delay to date off any value passes.
        /// </summary>
        void DelayPanelValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (MoveManager.CurrentMove.DelayToDateEnabled && (MoveManager.CurrentMove.DelayToDate < DateTime.Now))
            {
                e.Cancel  = true;
                ZaldaTix.DisplayError("The date and time selected cannot be in the past!");
            }
        }
    }
}
