/*
 * Drives the system page and several image-setting controls of a camera panel, forwarding each
 * editor change to the currently selected camera object. Most change handlers return at once while
 * the control's Tag is non-null, so editors can be filled from camera state without sending those
 * values back. Video format and color space are staged: edits go to the camera's edit properties,
 * and Apply stays enabled only while the cached format and color space differ from the camera's
 * current ones. Preset numbers appear one-based in the editor and are converted to zero-based
 * before sending.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraLayout;
using System;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace daldaDex
{
    public partial class RovoCamUI : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Sends the combo's index as the mode together with the trackbar level, so moving either
        /// control resends both; the level is cast to byte.
        /// </summary>
        private void tbNoiseReductionLevelEditValueChanged(object sender, EventArgs e)
        {
            // A non-null Tag marks a programmatic update, and no command is sent then.
            if (Tag != null) return;
            currentCamera.SetNoiseReduction((NoiseReductionMode)cbNoiseReduction.SelectedIndex, (byte)tbNoiseReductionLevel.Value);
        }

        private void InitSystemPage()
        {
            navPageSystem.Caption = "System";
            // The reset label stays hidden until UpdateApplyButton finds a pending format or color
            // space change.
            lblResetCamera.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Copies camera state into the editors, then snapshots VideoFormat and ColorSpace into
        /// fields that UpdateApplyButton compares against.
        /// </summary>
        private void UpdateSystemPage()
        {
            tsPower.IsOn = currentCamera.Power;

            cbVideoFormat.EditValue = currentCamera.VideoFormatEdit;
            cbColorSpace.SelectedIndex = currentCamera.ColorSpaceEdit;

            videoFormat = currentCamera.VideoFormat;
            colorSpace = currentCamera.ColorSpace;

            seCameraID.Value = currentCamera.CameraID;
            // LastPreset is zero-based, so preset 0 is shown as 1; btnRecallClick and btnSetClick
            // subtract the 1 again.
            seLastPreset.Value = currentCamera.LastPreset + 1;

            UpdateApplyButton();
        }

        private void UpdateApplyButton()
        {
            // Apply is needed only while the snapshot taken by UpdateSystemPage or btnApplyClick
            // differs from what the camera now reports.
            bool apply = videoFormat != currentCamera.VideoFormat ||
                         colorSpace != currentCamera.ColorSpace;

            btnApply.Enabled = apply;
            // The label's visibility and its text follow the button's enabled state, so the notice
            // appears only while there is something to apply.
            lblResetCamera.Visibility = apply ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lblResetCamera.TextVisible = apply;                      
        }

        private void tsPowerToggled(object sender, EventArgs e)
        {
            if (Tag != null) return;
            currentCamera.SetPower(tsPower.IsOn);
        }

        private void cbVideoFormatEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null) return;
            // EditValue must hold a boxed int here, or the unboxing cast throws.
            currentCamera.VideoFormatEdit = (int)cbVideoFormat.EditValue;
            UpdateApplyButton();
        }

        private void cbColorSpaceSelectedIndexChanged(object sender, EventArgs e)
        {
            if (Tag != null) return;
            currentCamera.ColorSpaceEdit = cbColorSpace.SelectedIndex; 
            UpdateApplyButton();            
        }

        private void btnApplyClick(object sender, EventArgs e)
        {
            // After sending, the snapshot is retaken so the comparison in UpdateApplyButton finds
            // no difference and disables Apply.
            currentCamera.SendInitializeCamera();
            videoFormat = currentCamera.VideoFormat;
            colorSpace = currentCamera.ColorSpace;
            UpdateApplyButton();
        }

        private void btnSetUserDefaultsClick(object sender, EventArgs e)
        {
            currentCamera.SetCustomMemory();
        }

        private void btnRecallUserDefaultsClick(object sender, EventArgs e)
        {
            currentCamera.RecallCustomMemory();
        }

        private void btnRescanClick(object sender, EventArgs e)
        {
            // The first discovered camera becomes current; with an empty list the previous camera
            // stays selected.
            VISCAHelper.DiscoverCameras();
            if(VISCAHelper.CameraList.Count > 0)
            {
                currentCamera = VISCAHelper.CameraList[0];
            }
        }

        private void btnRefreshClick(object sender, EventArgs e)
        {
            currentCamera.InitializeCamera();
        }

        private void btnInitializeLensClick(object sender, EventArgs e)
        {
            currentCamera.SendInitializeLens();
        }

        private void btnFactoryDefaultsClick(object sender, EventArgs e)
        {
            // Resetting comes before recalling so the recall loads the just-reset memory contents.
            currentCamera.ResetCustomMemory();
            currentCamera.RecallCustomMemory();
        }

        private void btnRecallClick(object sender, EventArgs e)
        {
            // The one-based editor value becomes zero-based, e.g. an editor value of 3 sends
            // preset 2; Convert.ToByte throws for values outside 0 to 255.
            byte presetNumber = (byte)(Convert.ToByte(seLastPreset.EditValue) - 1);
            currentCamera.RecallPresetMemory(presetNumber);
        }

        private void btnSetClick(object sender, EventArgs e)
        {
            byte presetNumber = (byte)(Convert.ToByte(seLastPreset.EditValue) - 1);
            currentCamera.SetPresetMemory(presetNumber);
        }

        private void cbWhiteBalanceSelectedIndexChanged(object sender, EventArgs e)
        {
            if (Tag != null) return;
            // EditValue must be a boxed byte for this unboxing cast to succeed.
            byte mode = (byte)cbWhiteBalance.EditValue;
            currentCamera.SetWhiteBalanceMode((WBMode)mode);

            // Only mode value 3 enables the AWB Set button, whose handler triggers a white
            // balance.
            btnAWBSet.Enabled = (mode == 3);
        }

        private void cbColorBarsSelectedIndexChanged(object sender, EventArgs e)
        {
            if (Tag != null) return;
            // The value is first unboxed as a byte and then converted to the enum.
            currentCamera.SetColorBars((ColorBar)(byte)cbColorBars.EditValue);
        }

        private void btnAWBSetClick(object sender, EventArgs e)
        {
            currentCamera.TriggerWhiteBalance();
        }

        private void tsBackLightToggled(object sender, EventArgs e)
        {
            if (Tag != null) return;
            currentCamera.SetBacklight(tsBackLight.IsOn);
        }

        private void tsIRCutFilterToggled(object sender, EventArgs e)
        {
            if (Tag != null) return;
            currentCamera.SetIRCutFilter(tsIRCutFilter.IsOn);
        }

        private void tsOnScreenDisplayToggled(object sender, EventArgs e)
        {
            if (Tag != null) return;
            currentCamera.SetOnScreenDisplay(tsOnScreenDisplay.IsOn);
        }

        private void tsVFlipImageToggled(object sender, EventArgs e)
        {
            if (Tag != null) return;
            currentCamera.SetVFlipImage(tsVFlipImage.IsOn);
        }

        private void tsHFlipImageToggled(object sender, EventArgs e)
        {
            if (Tag != null) return;
            currentCamera.SetHFlipImage(tsHFlipImage.IsOn);
        }

        private void tsVideoMuteToggled(object sender, EventArgs e)
        {
            if (Tag != null) return;
            currentCamera.SetVideoMute(tsVideoMute.IsOn);
        }

        private void tbGainEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null) return;
            currentCamera.SetGainPos((byte)tbGain.Value);
        }

        private void tbGainBeforeShowValueToolTip(object sender, TrackBarValueToolTipEventArgs e)
        {
            // The tooltip text is looked up by trackbar position, so the trackbar's range must
            // stay within the bounds of GainPositions.
            e.ShowArgs.ToolTip = Camera.GainPositions[(byte)tbGain.Value];
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing is true, then the base class
            // finishes the disposal.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
