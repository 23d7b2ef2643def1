/*
 * Drives a camera settings panel whose navigation pages read from and write to one current Camera
 * object. At construction the pages are set up and a handler subscribes to camera discovery; each
 * camera found gets handlers that queue page refreshes onto the UI thread, and is then
 * initialised. OnLoad runs discovery and selects the first camera, which fills every page. The
 * control's Tag serves as a guard: while it is non-null the pages are being filled from camera
 * state, so change handlers that check it return at once instead of sending values back to the
 * camera. On the ePTZ page, a box dragged inside a panel maps to pan and tilt positions.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Drawing;
using System.Threading;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;

namespace daldaDex
{
    public partial class RovoCamUI : XtraUserControl
    {
        /// <summary>
        /// Camera that every page reads in its Update methods and every change handler writes to.
        /// </summary>
        private Camera currentCamera;
        private VideoFormat videoFormat;
        private ColorSpace colorSpace;

        private System.ComponentModel.IContainer components;
        private NavigationPage navPageSystem;
        private LayoutControl lcSystem;
        private ImageComboBoxEdit cbVideoFormat;
        private SimpleButton btnApply;
        private SimpleButton btnInitializeLens;
        private SimpleButton btnFactoryDefaults;
        private SimpleButton btnRefreshUI;
        private SimpleButton btnRescanCameras;
        private SimpleButton btnRecalDefaults;
        private SimpleButton btnSetUserDefaults;
        private ComboBoxEdit cbColorSpace;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlGroup lcgOutput;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem11;
        private EmptySpaceItem emptySpaceItem6;
        private LayoutControlItem layoutControlItem12;
        private LayoutControlGroup lcgUserDefaults;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private EmptySpaceItem emptySpaceItem5;
        private LayoutControlGroup lcgInitialization;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem10;
        private LayoutControlItem layoutControlItem9;
        private EmptySpaceItem emptySpaceItem1;
        private EmptySpaceItem emptySpaceItem2;
        private EmptySpaceItem emptySpaceItem21;
        private NavigationPage NavPageFeatures;
        private LayoutControl lcFeatures;
        private TrackBarControl tbGain;
        private TrackBarControl tbNoiseReductionLevel;
        private ComboBoxEdit cbNoiseReduction;
        private ToggleSwitch tsVideoMute;
        private ToggleSwitch tsHFlipImage;
        private ToggleSwitch tsVFlipImage;
        private ToggleSwitch tsOnScreenDisplay;
        private ToggleSwitch tsIRCutFilter;
        private ToggleSwitch tsBackLight;
        private LayoutControlGroup layoutControlGroup5;
        private LayoutControlGroup layoutControlGroup8;
        private LayoutControlItem lciBackLight;
        private EmptySpaceItem emptySpaceItem11;
        private LayoutControlItem lciIRCutFilter;
        private LayoutControlItem lciOnScreenDisplay;
        private LayoutControlItem lciVFlipImage;
        private LayoutControlItem lciHFlipImage;
        private LayoutControlItem lciVideoMute;
        private EmptySpaceItem emptySpaceItem12;
        private LayoutControlGroup layoutControlGroup9;
        private LayoutControlItem lciNoiseReduction;
        private LayoutControlItem lciNoiseReductionLevel;
        private EmptySpaceItem emptySpaceItem14;
        private EmptySpaceItem emptySpaceItem17;
        private LayoutControlItem lciGain;
        private LayoutControlGroup layoutControlGroup10;
        private EmptySpaceItem emptySpaceItem15;
        private LayoutControlGroup layoutControlGroup11;
        private EmptySpaceItem emptySpaceItem16;
        private NavigationPage NavPageePTZ;
        private LayoutControl lcePTZ;
        private SpinEdit sePTZTiltPos;
        private SpinEdit sePTZPanPos;
        private ToggleSwitch tsPTZMode;
        private LayoutControlGroup layoutControlGroup3;
        private LayoutControlGroup layoutControlGroup12;
        private LayoutControlItem layoutControlItem13;
        private LayoutControlItem layoutControlItem28;
        private LayoutControlItem layoutControlItem29;
        private EmptySpaceItem emptySpaceItem19;
        private NavigationPage navPageCameraControl;
        private LayoutControl lcCameraControl;
        private ComboBoxEdit cbZoomSpeed;
        private ComboBoxEdit cbShutterSpeed;
        private KCTrackBarControl tbZoom;
        private KCTrackBarControl tbFocus;
        private KCTrackBarControl tbAperturePos;
        private ToggleSwitch tsAutoFocus;
        private ToggleSwitch tsAutoAperture;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlGroup layoutControlGroup4;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem15;
        private LayoutControlItem layoutControlItem21;
        private EmptySpaceItem emptySpaceItem9;
        private LayoutControlGroup layoutControlGroup6;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem16;
        private LayoutControlGroup layoutControlGroup7;
        private LayoutControlItem layoutControlItem17;
        private LayoutControlItem layoutControlItem22;
        private EmptySpaceItem emptySpaceItem8;
        private EmptySpaceItem emptySpaceItem7;
        private SimpleButton btnAWBSet;
        private ImageComboBoxEdit cbWhiteBalance;
        private LayoutControlItem layoutControlItem31;
        private LayoutControlItem layoutControlItem33;
        private ImageComboBoxEdit cbColorBars;
        private LayoutControlItem layoutControlItem34;
        private ToggleSwitch tsPower;
        private LayoutControlItem layoutControlItem30;
        private SpinEdit seLastPreset;
        private SpinEdit seCameraID;
        private LayoutControlItem layoutControlItem24;
        private LayoutControlItem layoutControlItem37;
        private CheckEdit ceStabilizer;
        private LayoutControlItem layoutControlItem38;
        private SimpleButton btnTeleZoom;
        private SimpleButton btnWide;
        private LayoutControlItem layoutControlItem40;
        private LayoutControlItem layoutControlItem41;
        private SimpleButton btnSet;
        private SimpleButton btnRecall;
        private LayoutControlItem layoutControlItem14;
        private LayoutControlItem layoutControlItem23;
        private EmptySpaceItem emptySpaceItem24;
        private SimpleButton btnDownLeft;
        private SimpleButton btnDown;
        private SimpleButton btnDownRight;
        private SimpleButton btnRight;
        private SimpleButton btnCenter;
        private SimpleButton btnLeft;
        private SimpleButton btnUpRight;
        private SimpleButton btnUp;
        private SimpleButton btnUpLeft;
        private LayoutControlItem layoutControlItem26;
        private LayoutControlItem layoutControlItem32;
        private LayoutControlItem layoutControlItem35;
        private LayoutControlItem layoutControlItem36;
        private LayoutControlItem layoutControlItem39;
        private LayoutControlItem layoutControlItem42;
        private LayoutControlItem layoutControlItem43;
        private LayoutControlItem layoutControlItem44;
        private LayoutControlItem layoutControlItem45;
        private EmptySpaceItem emptySpaceItem28;
        private EmptySpaceItem emptySpaceItem29;
        private EmptySpaceItem emptySpaceItem30;
        private EmptySpaceItem emptySpaceItem32;
        private EmptySpaceItem emptySpaceItem33;
        private PanelControl panelPosOut;
        private LayoutControlItem layoutControlItem46;
        private SimpleLabelItem lblResetCamera;
        private LayoutControlGroup layoutControlGroup13;
        private EmptySpaceItem emptySpaceItem4;
        private LayoutControlGroup layoutControlGroup14;
        private LayoutControlGroup layoutControlGroup15;
        private LayoutControlGroup layoutControlGroup16;
        private CheckButton btnManualPriority;
        private CheckButton btnShutterPriority;
        private CheckButton btnAperturePriority;
        private LayoutControlGroup layoutControlGroup17;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem47;
        private LayoutControlItem layoutControlItem48;
        private ImageComboBoxEdit cbZoomMode;
        private LayoutControlItem layoutControlItem18;
        public NavigationFrame NavigationFrame;
        /// <summary>
        /// Kept so that Close can remove the same delegate instance that the constructor
        /// subscribed.
        /// </summary>
        private readonly Action<Camera> cameraFound;

        public RovoCamUI()
        {
            // Must run first, because the Init methods below read and change the designer-created
            // controls.
            InitializeComponent();
            InitCameraControlPage();
            InitPTZPage();
            InitFeaturePage();
            InitSystemPage();
            // Each handler is attached before InitializeCamera runs, so a completion or position
            // event raised during initialisation still reaches it. Close detaches it again.
            VISCAHelper.CameraFound += cameraFound = camera =>
            {
                camera.InitializationCompleted += camera1 =>
                {
                    // BeginInvoke queues the refresh on the thread that owns the controls, so these
                    // camera events may be raised from any thread. A completed initialisation
                    // refreshes every page. The position events below refresh only the sliders and
                    // the shutter box.
                    this.BeginInvoke(new Action(this.UpdateControls));
                };

                camera.IrisPosUpdateNeeded += camera1 => BeginInvoke(new Action(() => UpdateCameraSliders()));
                camera.FocusPosUpdateNeeded += (camera1) => BeginInvoke(new Action(() => UpdateCameraSliders()));
                camera.ZoomPosUpdateNeeded += (camera1) => BeginInvoke(new Action(() => UpdateCameraSliders()));

                // Runs inside the CameraFound handler on the thread that raised that event, after
                // the refresh handlers are attached.
                camera.InitializeCamera();
            };
        }

        /// <summary>
        /// Write-only setter. A null camera is stored but no refresh is made, so the pages keep
        /// whatever they last showed.
        /// </summary>
        private Camera CurrentCamera
        {
            set
            {
                currentCamera = value;
                if (value == null)
                {
                    return;
                }
                UpdateControls();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Stops the designer from running camera discovery and from switching the current
            // camera.
            if (DesignMode) return;
            DoubleBuffered = true;
            VISCAHelper.DiscoverCameras();
            // With no camera discovered, a new Camera(null, 0) is used so that the pages still
            // have an object to read from.
            CurrentCamera = (VISCAHelper.CameraList.Count > 0 ? VISCAHelper.CameraList[0] : new Camera(null, 0));
        }

        public void Close()
        {
            // Removes the handler through the stored delegate so that later discoveries no longer
            // reach this control. The serial ports are closed after that.
            VISCAHelper.CameraFound -= cameraFound;
            VISCAHelper.CloseSerialPorts();
        }

        private void UpdateControls()
        {
            // Any non-null Tag makes the guarded change handlers return early, so setting control
            // values below refreshes the display without sending commands back to the camera. Tag
            // is cleared once every page is filled.
            Tag = 1;
            UpdateCameraControlPage();
            UpdatePTZPage();
            UpdateFeaturePage();
            UpdateSystemPage();
            Tag = null;
        }

        #region Camera Control Page

        private void InitCameraControlPage()
        {
            ((NavigationPageBase)navPageCameraControl).Caption = "Camera Control";
            // The items are added in the collection's order, so a list index is also the shutter
            // position number. UpdateCameraSliders selects by ShutterPos, and the change handler
            // sends SelectedIndex as the position.
            foreach (var item in Camera.ShutterPositions)
                cbShutterSpeed.Properties.Items.Add(item.Value);
            tbAperturePos.DelayUpdates = true;
            tbFocus.DelayUpdates = true;
            tbZoom.DelayUpdates = true;
            tbAperturePos.TrackbarUpdateInterval = 50;
            tbFocus.TrackbarUpdateInterval = 50;
            tbZoom.TrackbarUpdateInterval = 50;

            // These sliders report changes through assigned callbacks rather than standard events,
            // and each callback checks the same Tag guard as the event handlers.
            tbAperturePos.TrackBarValueChanged = ApertureTrackBarValueChanged;
            tbFocus.TrackBarValueChanged = FocusTrackBarValueChanged;
            tbZoom.TrackBarValueChanged = ZoomTrackBarValueChanged;

            // Makes the label text of these sliders match the zoom slider's colour.
            tbAperturePos.Properties.LabelAppearance.ForeColor = tbZoom.ForeColor;
            tbFocus.Properties.LabelAppearance.ForeColor = tbZoom.ForeColor;

            // Each item's value is a ZoomMode, so EditValue can be cast straight back to the enum
            // in cbZoomModeEditValueChanged.
            cbZoomMode.Properties.Items.Add(new ImageComboBoxItem("Zoom Optical (12x)", ZoomMode.Optical));
            cbZoomMode.Properties.Items.Add(new ImageComboBoxItem("Zoom Super (20x)", ZoomMode.Super));
            cbZoomMode.Properties.Items.Add(new ImageComboBoxItem("Zoom Optical+Digital (144x)", ZoomMode.Digital));
        }

        /// <summary>
        /// Refreshes only the position controls after a camera position event. Tag is set around
        /// the updates so the slider callbacks and the shutter handler do not send the same values
        /// back.
        /// </summary>
        private void UpdateCameraSliders()
        {
            Tag = 1;
            tbAperturePos.Value = currentCamera.IrisPosIndex;
            tbFocus.Value = currentCamera.FocusPosMM;
            tbZoom.Value = currentCamera.ZoomPos;
            cbShutterSpeed.SelectedIndex = currentCamera.ShutterPos;
            Tag = null;
        }

        private void UpdateCameraControlPage()
        {
            // Also called through UpdateControls, so Tag is already set and the toggles and
            // sliders changed here do not send commands.
            tsAutoAperture.IsOn = currentCamera.ApertureMode == ApertureMode.Auto;
            tbAperturePos.Value = currentCamera.IrisPosIndex;
            cbShutterSpeed.SelectedIndex = currentCamera.ShutterPos;
            UpdateExposureControls();

            tsAutoFocus.IsOn = currentCamera.AutoFocusMode;
            tbFocus.Value = currentCamera.FocusPosMM;
            tbFocus.Enabled = !currentCamera.AutoFocusMode;

            // The maximum comes from the camera because it follows the zoom mode. It is set before
            // the position is written.
            tbZoom.Properties.Maximum = currentCamera.MaxZoomPos;
            tbZoom.Value = currentCamera.ZoomPos;
            cbZoomSpeed.SelectedIndex = currentCamera.ZoomSpeed;
            cbZoomMode.EditValue = currentCamera.ZoomMode;
            ceStabilizer.Checked = currentCamera.Stabilizer;
        }

        /// <summary>
        /// Enables controls by exposure mode: Auto disables all three priority buttons. Iris
        /// priority enables only the aperture slider, shutter priority only the shutter list, and
        /// Manual enables aperture, shutter and the gain slider on the Features page. Exactly one
        /// priority button is shown checked, the one matching the mode, and none in Auto.
        /// </summary>
        private void UpdateExposureControls()
        {
            btnAperturePriority.Enabled = currentCamera.ApertureMode != ApertureMode.Auto;
            btnShutterPriority.Enabled = currentCamera.ApertureMode != ApertureMode.Auto;
            btnManualPriority.Enabled = currentCamera.ApertureMode != ApertureMode.Auto;
            btnAperturePriority.Checked = currentCamera.ApertureMode == ApertureMode.IrisPriority;
            btnShutterPriority.Checked = currentCamera.ApertureMode == ApertureMode.ShutterPriority;
            btnManualPriority.Checked = currentCamera.ApertureMode == ApertureMode.Manual;
            tbAperturePos.Enabled = currentCamera.ApertureMode == ApertureMode.Manual || currentCamera.ApertureMode == ApertureMode.IrisPriority;
            cbShutterSpeed.Enabled = currentCamera.ApertureMode == ApertureMode.Manual || currentCamera.ApertureMode == ApertureMode.ShutterPriority;
            tbGain.Enabled = currentCamera.ApertureMode == ApertureMode.Manual;
        }

        private void tsAutoExposureToggled(object sender, EventArgs e)
        {
            if (Tag != null) return;
            // Turning auto exposure off always selects Manual, not an earlier priority mode.
            currentCamera.SetApertureMode(tsAutoAperture.IsOn ? ApertureMode.Auto : ApertureMode.Manual);
            UpdateExposureControls();
        }

        /// <summary>
        /// The three priority button handlers do not check Tag. Each sends its mode and then
        /// re-reads the camera's mode to set the enabled and checked states.
        /// </summary>
        private void btnAperaturePriorityClick(object sender, EventArgs e)
        {
            currentCamera.SetApertureMode(ApertureMode.IrisPriority);
            UpdateExposureControls();
        }

        private void btnShutterPriorityClick(object sender, EventArgs e)
        {
            currentCamera.SetApertureMode(ApertureMode.ShutterPriority);
            UpdateExposureControls();
        }

        private void btnManualPriorityClick(object sender, EventArgs e)
        {
            currentCamera.SetApertureMode(ApertureMode.Manual);
            UpdateExposureControls();
        }

        private void ApertureTrackBarValueChanged()
        {
            if (Tag != null) return;
            // The slider value is sent as a byte index into the iris position table, the same
            // index the tooltip reads.
            currentCamera.SetIrisPosIndex((byte)tbAperturePos.Value);
        }

        private void cbShutterSpeedSelectedIndexChanged(object sender, EventArgs e)
        {
            if (Tag != null) return;
            currentCamera.SetShutterPos((byte)cbShutterSpeed.SelectedIndex);
        }

        private void tbExposureBeforeShowValueToolTip(object sender, TrackBarValueToolTipEventArgs e)
        {
            // Indexes Camera.IrisPositions by the slider value and shows the second element of
            // that entry. The slider's range therefore has to stay within the table.
            e.ShowArgs.ToolTip = Camera.IrisPositions[tbAperturePos.Value].Item2;
        }

        private void tsAutoFocusToggled(object sender, EventArgs e)
        {
            if (Tag != null) return;
            currentCamera.SetFocusMode(tsAutoFocus.IsOn);
            // Enables the focus slider from the camera's focus mode after the command, not from
            // the toggle's state.
            tbFocus.Enabled = !currentCamera.AutoFocusMode;
        }

        private void FocusTrackBarValueChanged()
        {
            if (Tag != null) return;
            currentCamera.SetFocusPosMM(tbFocus.Value);
        }

        private void tbFocusBeforeShowValueToolTip(object sender, TrackBarValueToolTipEventArgs e)
        {
            // Shows the camera's stored focus value in millimetres, not the slider's current
            // value.
            e.ShowArgs.ToolTip = string.Format("{0}mm", currentCamera.FocusPosMM);
        }

        private void cbZoomModeEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null) return;
            // Assumes EditValue holds one of the ZoomMode item values. The slider maximum is then
            // re-read, because the camera's zoom range changes with the mode.
            currentCamera.SetZoomMode((ZoomMode)cbZoomMode.EditValue);
            tbZoom.Properties.Maximum = currentCamera.MaxZoomPos;
        }

        private void ZoomTrackBarValueChanged()
        {
            if (Tag != null) return;
            currentCamera.SetZoomPos(tbZoom.Value);
        }

        private void tbZoomBeforeShowValueToolTip(object sender, TrackBarValueToolTipEventArgs e)
        {
            e.ShowArgs.ToolTip = currentCamera.ZoomStr;
        }

        private void btnWideZoomClick(object sender, EventArgs e)
        {
            currentCamera.SendZoomWide();
        }

        private void btnTeleZoomClick(object sender, EventArgs e)
        {
            currentCamera.SendZoomTelephoto();
        }

        private void cbZoomSpeedSelectedIndexChanged(object sender, EventArgs e)
        {
            if (Tag != null) return;
            // The list index is assigned as the zoom speed through the property, not through a Set
            // method. UpdateCameraControlPage reads it back as SelectedIndex.
            currentCamera.ZoomSpeed = (byte)cbZoomSpeed.SelectedIndex;
        }

        private void ceStabilizerCheckedChanged(object sender, EventArgs e)
        {
            if (Tag != null) return;
            currentCamera.SetStabilizer(ceStabilizer.Checked);
        }

        #endregion

        #region ePTZ Page

        /// <summary>
        /// Fields for the drag box: ptxBoxTimer is created on the first mouse-down, thisMousePos is
        /// the latest pointer position, and lastMousePos is where the last applied move ended.
        /// ptzBoxPos is the box's top-left corner in panel pixels, and ptzBoxMaxX and ptzBoxMaxY
        /// are the largest values that corner can take.
        /// </summary>
        private readonly SolidBrush ptzBoxBrush = new SolidBrush(Color.Blue);
        private System.Windows.Forms.Timer ptxBoxTimer;
        private bool mousePosCaptured;
        private Point thisMousePos;
        private Point lastMousePos;
        private int ptzBoxMaxX;
        private int ptzBoxMaxY;
        private Size ptzBoxSize;
        private Point ptzBoxPos;

        private void InitPTZPage()
        {
            ((NavigationPageBase)NavPageePTZ).Caption = "ePTZ";
            // Each arrow gets its own copy of the centre image so that rotating one does not turn
            // the others. The unrotated copy on btnUp means the source image points up, and
            // rotations of 90, 180 and 270 degrees give right, down and left.
            btnUp.Image = (Image)btnCenter.Image.Clone();
            btnDown.Image = (Image)btnCenter.Image.Clone();
            btnLeft.Image = (Image)btnCenter.Image.Clone();
            btnRight.Image = (Image)btnCenter.Image.Clone();

            btnRight.Image.RotateFlip(RotateFlipType.Rotate90FlipNone);
            btnDown.Image.RotateFlip(RotateFlipType.Rotate180FlipNone);
            btnLeft.Image.RotateFlip(RotateFlipType.Rotate270FlipNone);
            btnCenter.Image = null;

            // The box is half the panel in each direction, so it can move by the other half. For a
            // 200x100 panel the box is 100x50 and the corner ranges over 0..100 by 0..50.
            // panelPosOutSizeChanged repeats this on resize.
            ptzBoxSize = new Size(panelPosOut.Width / 2, panelPosOut.Height / 2);
            ptzBoxMaxX = panelPosOut.Width - ptzBoxSize.Width;
            ptzBoxMaxY = panelPosOut.Height - ptzBoxSize.Height;
        }

        private void UpdatePTZPage()
        {
            tsPTZMode.IsOn = currentCamera.PTZMode;
            sePTZPanPos.Value = currentCamera.PTZPanPosUI;
            sePTZTiltPos.Value = currentCamera.PTZTiltPosUI;
            SetBoxPosFromUIPos();
        }

        private void tsPTModeToggled(object sender, EventArgs e)
        {
            if (Tag != null) return;
            currentCamera.SetPTZMode(tsPTZMode.IsOn);
        }

        private void sePTZPosEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null) return;
            currentCamera.SetPTZUIPos((short)sePTZPanPos.Value, (short)sePTZTiltPos.Value);
            SetBoxPosFromUIPos();
        }

        private int RestrainValue(int val, int min, int max)
        {
            if (val < min) return min;
            if (val > max) return max;
            return val;
        }

        private void btnUpLeftClick(object sender, EventArgs e)
        {
            // Handles the direction buttons by searching the sender's Name for direction words, so
            // a diagonal name such as btnUpLeft applies two steps. Centre resets pan and tilt to
            // 0. Otherwise tilt moves by 4 and pan by 6 per click, clamped to each spin editor's
            // limits. For example, pan 10 and tilt 0 with btnUpLeft gives pan 4 and tilt 4.
            var name = (sender as SimpleButton).Name;
            if (name.Contains("Center"))
            {
                sePTZPanPos.Value = 0;
                sePTZTiltPos.Value = 0;
            }
            else
            {
                int x = (int)sePTZPanPos.Value;
                int y = (int)sePTZTiltPos.Value;
                if (name.Contains("Up")) y += 4;
                if (name.Contains("Down")) y -= 4;
                if (name.Contains("Left")) x -= 6;
                if (name.Contains("Right")) x += 6;
                x = RestrainValue(x,
                    (int)sePTZPanPos.Properties.MinValue, (int)sePTZPanPos.Properties.MaxValue);
                y = RestrainValue(y,
                    (int)sePTZTiltPos.Properties.MinValue, (int)sePTZTiltPos.Properties.MaxValue);
                sePTZPanPos.Value = x;
                sePTZTiltPos.Value = y;
            }
            // Sends the position in both branches, then moves the drawn box to match. Pan 0 and
            // tilt 0 put the box in the middle of its range.
            currentCamera.SetPTZUIPos((short)sePTZPanPos.Value, (short)sePTZTiltPos.Value);
            SetBoxPosFromUIPos();
        }

        private void panelPosOutSizeChanged(object sender, EventArgs e)
        {
            ptzBoxSize = new Size(panelPosOut.Width / 2, panelPosOut.Height / 2);
            ptzBoxMaxX = panelPosOut.Width - ptzBoxSize.Width;
            ptzBoxMaxY = panelPosOut.Height - ptzBoxSize.Height;
            SetBoxPosFromUIPos();
        }

        /// <summary>
        /// Maps pan -960..960 to box X 0..ptzBoxMaxX, and tilt 540..-540 to box Y 0..ptzBoxMaxY, so
        /// a higher tilt puts the box higher up. With no camera both values count as 0.
        /// </summary>
        private void SetBoxPosFromUIPos()
        {
            var castedX = currentCamera?.PTZPanPosUI ?? 0;
            var castedY = currentCamera?.PTZTiltPosUI ?? 0;
            // Example with ptzBoxMaxX 100 and ptzBoxMaxY 50: pan 480 gives 100*1440/1920 = 75.
            // Tilt 270 gives 50*(-270)/1080 = -12.5, which truncates to -12, so the box top is at
            // Y 12.
            var x = (int)(ptzBoxMaxX * (castedX + 960) / 1920f);
            var y = (int)(ptzBoxMaxY * (castedY - 540) / 1080f);
            ptzBoxPos = new Point(x, -y);
            panelPosOut.Refresh();
        }

        private void SetUIPosFromBoxPos()
        {
            // Inverse of SetBoxPosFromUIPos. Continuing that example, X 75 gives (1.5 - 1)*960 =
            // 480. Y 12 gives 540*(-24 + 50)/50 = 280.8, which truncates to 280, so truncation in
            // both directions can shift tilt by a unit or so.
            short castedX = (short)((float)((2 * ptzBoxPos.X) / (float)ptzBoxMaxX - 1) * 960);
            short castedY = (short)((float)(540 * (2 * -ptzBoxPos.Y + ptzBoxMaxY)) / (float)ptzBoxMaxY);
            // Sends the position to the camera first, then writes it into the spin editors.
            currentCamera.SetPTZUIPos(castedX, castedY);
            sePTZPanPos.Value = castedX;
            sePTZTiltPos.Value = castedY;
        }

        private void panelPosOutMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The timer is created once and reused. Its 200 ms tick lets a drag send at most one
            // position per tick, not one per mouse move.
            if (ptxBoxTimer == null)
            {
                ptxBoxTimer=new System.Windows.Forms.Timer{Interval = 200};
                ptxBoxTimer.Tick += ((o, args) => UpdateBoxPos());
            }
            thisMousePos = e.Location;
            // Both positions start equal, so the first tick sees no movement until the mouse
            // moves.
            lastMousePos = e.Location;
            mousePosCaptured = true;
            ptxBoxTimer.Start();
        }

        private void UpdateBoxPos()
        {
            // With no movement since the last applied step nothing is redrawn or sent.
            if (thisMousePos.Equals(lastMousePos)) return;
            var deltaX = thisMousePos.X - lastMousePos.X;
            var deltaY = thisMousePos.Y - lastMousePos.Y;
            // The box moves pixel for pixel with the mouse and is clamped so it stays wholly
            // inside the panel.
            var newX = ptzBoxPos.X + deltaX;
            var newY = ptzBoxPos.Y + deltaY;
            newX = RestrainValue(newX, 0, ptzBoxMaxX);
            newY = RestrainValue(newY, 0, ptzBoxMaxY);
            ptzBoxPos = new Point(newX, newY);
            panelPosOut.Refresh();
            SetUIPosFromBoxPos();
            // Set last, so that the next tick measures only the movement made after this one.
            lastMousePos = thisMousePos;
        }

        private void panelPosOutMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Moves are recorded only between mouse-down and mouse-up. UpdateBoxPos applies them
            // on the next tick.
            if (mousePosCaptured) thisMousePos = e.Location;
        }

        private void panelPosOutMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            mousePosCaptured = false;
            // Stops the timer, then applies the movement made since the last tick, so the release
            // position is always sent.
            ptxBoxTimer.Stop();
            thisMousePos = e.Location;
            UpdateBoxPos();
        }

        private void panelPosOutPaint(object sender, PaintEventArgs e)
        {
            // Paints the box at its current corner. Each change of ptzBoxPos is followed by a
            // Refresh to trigger this.
            e.Graphics.FillRectangle(ptzBoxBrush, ptzBoxPos.X, ptzBoxPos.Y, ptzBoxSize.Width, ptzBoxSize.Height);
        }

        #endregion

        #region Features Page

        private void InitFeaturePage()
        {
            ((NavigationPageBase)NavPageFeatures).Caption = "Features";
            tbNoiseReductionLevel.Properties.LabelAppearance.ForeColor = tbZoom.ForeColor;
            tbGain.Properties.LabelAppearance.ForeColor = tbZoom.ForeColor;
        }

        private void UpdateFeaturePage()
        {
            // The list index is used as the NoiseReductionMode value, so the item order must
            // follow the enum.
            cbNoiseReduction.SelectedIndex = (int)currentCamera.NoiseReductionMode;
            tbNoiseReductionLevel.Value = currentCamera.NoiseReductionLevel;
            // Values are boxed as bytes, so the white balance and colour bar items must hold byte
            // values for a match. The one-push set button is enabled only in one-push white
            // balance mode.
            cbWhiteBalance.EditValue = (byte)currentCamera.WBMode;
            btnAWBSet.Enabled = currentCamera.WBMode == WBMode.OnePushWB;
            cbColorBars.EditValue = (byte)currentCamera.ColorBar;
            tsBackLight.IsOn = currentCamera.BackLight;
            tsIRCutFilter.IsOn = currentCamera.IRCutFilter;
            tsVFlipImage.IsOn = currentCamera.VFlipImage;
            tsHFlipImage.IsOn = currentCamera.HFlipImage;
            tsOnScreenDisplay.IsOn = currentCamera.OnScreenDisplay;
            tsVideoMute.IsOn = currentCamera.VideoMute;
            // Gain's enabled state is set by UpdateExposureControls, not here.
            tbGain.Value = currentCamera.GainPos;
        }

        private void cbNoiseReductionSelectedIndexChanged(object sender, EventArgs e)
        {
            if (Tag != null) return;
            // Sends the chosen mode together with the level slider's current value, so both are
            // applied in one call.
            currentCamera.SetNoiseReduction((NoiseReductionMode)cbNoiseReduction.SelectedIndex, (byte)tbNoiseReductionLevel.Value);
        }
        #endregion

    }
}
