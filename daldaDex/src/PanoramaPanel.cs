/*
 * A strip that shows the current panorama (GigaPixel) settings read from the shared Panorama
 * instance, with buttons to set up, fine-tune and start a capture. Setup and Start add overlay
 * controls straight onto the main form's control collection. They are sized from the main form's
 * panels and removed by closing callbacks, which clear the matching field and refresh the labels.
 * OnLoad must run before any overlay is opened, because the sizing helpers read mainForm. The
 * label values are not stored here: UpdateControls reads them again from Panorama.Instance on each
 * call.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using daldaDex.Shared;
using System.Windows.Forms;

namespace daldaDex
{
    /// <summary>
    /// Its host calls PanoramaPanelDisplayed and EnableControls from outside. The button click
    /// handlers are wired up in InitializeComponent.
    /// </summary>
    public class PanoramaPanel : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Stays null until OnLoad runs. Every sizing helper and overlay handler dereferences it.
        /// </summary>
        MainForm mainForm;
        /// <summary>
        /// Non-null only while the setup overlay is on the main form. OnResize and EnableControls
        /// use null to mean closed.
        /// </summary>
        PanSetupPanel panSetupPanel;
        /// <summary>
        /// Created and cleared together with panSetupPanel, so OnResize does not test it
        /// separately.
        /// </summary>
        PanControlPanel panControlPanel;
        /// <summary>
        /// Non-null only while a capture's progress overlay is shown. Its closing callback sets it
        /// back to null.
        /// </summary>
        PanProgressPanel panProgressPanel;
        
        /// <summary>
        /// Always read from the current move, so a change of move is picked up without caching.
        /// </summary>
        AxisList axisList { get { return daldaDex.Shared.MoveManager.CurrentMove.AxisList; } }

        public PanoramaPanel()
        {
            InitializeComponent();
        }

        #region Overrides

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The main form is read here instead of in the constructor; sizing the overlays
            // depends on it, so they cannot be opened before load.
            mainForm = (MainForm)Platform.MainForm;
            // The main form is handed to Panorama as its SynchronizingObject, the usual
            // ISynchronizeInvoke hook for running callbacks on the form's thread.
            Panorama.Instance.SynchronizingObject = mainForm;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // At design time mainForm is never set and no overlays exist, so resizing stops here.
            if (DesignMode) { return; }
            // Only one overlay is open at a time: the setup pair or the progress view; each is
            // sized to cover the main form's graph and time area.
            if (panSetupPanel != null)
            {
                SetPanelSize(panSetupPanel);
                panSetupPanel.Invalidate();

                // The control panel exists exactly when the setup panel does, so it is resized
                // under the same null check.
                SetControlPanelSize(panControlPanel);
                panControlPanel.Invalidate();
            }
            else if (panProgressPanel != null)
            {
                SetPanelSize(panProgressPanel);
                panProgressPanel.Invalidate();
            }
        }

        #endregion Overrides

        #region Events

        /// <summary>
        /// The reset runs before the validity check, so the check sees the state after the reset.
        /// </summary>
        public void PanoramaPanelDisplayed()
        {
            // Without calibrated pan and tilt axes any stored setup is discarded, so the labels
            // are refreshed to show the reset values.
            if (!axisList.PanAndTiltCalibrated)
            {
                Panorama.Instance.ResetPanoramaSetup();
                UpdateControls();
            }

            if (!Panorama.Instance.SetupIsValid)
            {
                // An invalid setup opens the setup screen directly, reusing the click handler with
                // no sender.
                btnPanSetupClick(null, null);
            }
        }

        /// <summary>
        /// Forwards the flag only to the overlays that are currently open.
        /// </summary>
        public void EnableControls(bool enable)
        {
            // Either panel may be closed (null), in which case nothing is done for it.
            panProgressPanel?.EnableControls(enable);
            panSetupPanel?.EnableControls(enable);
        }

        #endregion Events

        #region Update Controls

        /// <summary>
        /// Setup needs the pan and tilt axes to exist. Advanced Setup and Start need a valid setup.
        /// </summary>
        void UpdateButtons()
        {
            //  Buttons
            btnSetup.Enabled = axisList.PanAndTiltExist;
            // The highlight colour is shown only while the setup is valid, as a cue that capture
            // can start.
            btnSetup.Appearance.Options.UseForeColor =  Panorama.Instance.SetupIsValid;
            btnAdvSetup.Enabled = Panorama.Instance.SetupIsValid;
            btnStart.Enabled = Panorama.Instance.SetupIsValid;
            btnStart.Appearance.Options.UseForeColor = Panorama.Instance.SetupIsValid;

            // The Start caption reflects playback state: a paused capture shows Resume, and a
            // stopped one shows Start.
            switch (Panorama.Instance.PanPlaybackState)
            {
                case PanPlaybackState.Stopped:
                    btnStart.Text = "Start";
                    break;
                case PanPlaybackState.Paused:
                    btnStart.Text = "Resume";
                    break;
                // While running the caption keeps whatever text it last had.
                case PanPlaybackState.Running:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Called after each overlay or dialog closes and from PanoramaPanelDisplayed, so the
        /// labels match Panorama.Instance at those points.
        /// </summary>
        public void UpdateControls()
        {
            UpdateButtons();

            //  Set the textual info
            lblTotalRows.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            // InitializeComponent already sets the same right alignment on these three labels; it
            // is applied again on each refresh.
            lblTotalColumns.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblTotalPictures.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

            // The overlap is shown as a percentage, e.g. a RowOverlap of 33 gives "33%".
            lblRowOverlap.Text = String.Format("{0}%", Panorama.Instance.RowOverlap);
            // Panorama turns its own enum values into display text, so the labels need no mapping
            // here.
            lblAspectRatio.Text = Panorama.Instance.AspectRatioString(Panorama.Instance.AspectRatio);
            lblPictureOrder.Text = Panorama.Instance.PictureOrderString(Panorama.Instance.PictureOrder);
            // The exposure is formatted by the shared Global helper, the same one used elsewhere
            // in the program.
            lblExposure.Text = Global.TimeIntervalString(Panorama.Instance.Exposure, 1);
            lblRepeat.Text = Panorama.Instance.Repeat ? "Yes" : "No";
            lblTotalRows.Text = Panorama.Instance.Rows.ToString();
            lblTotalColumns.Text = Panorama.Instance.Columns.ToString();
            // Total pictures is rows times columns, e.g. 4 rows by 12 columns gives 48.
            lblTotalPictures.Text = (Panorama.Instance.Columns * Panorama.Instance.Rows).ToString();
        }

        #endregion Update Controls

        #region Control Panel

        /// <summary>
        /// Places an overlay over the graph's parent container and extends it down to the time
        /// panel. E.g. parent Top 100, Left 0, Width 800 and timePanel.Bottom 500 give a 800 by 400
        /// panel at (0, 100).
        /// </summary>
        void SetPanelSize(XtraUserControl panel)
        {
            panel.Top = mainForm.graphPanel.Parent.Top;
            panel.Left = mainForm.graphPanel.Parent.Left;
            panel.Width = mainForm.graphPanel.Parent.Width;
            // Height spans from the top of the graph container down to the bottom of the time
            // panel, so the overlay covers both.
            panel.Height = mainForm.timePanel.Bottom - mainForm.graphPanel.Parent.Top;
        }
        /// <summary>
        /// Shares the graph container's left edge and width but spans the position and axis panels.
        /// E.g. positionPanel.Top 520 and axisPanel.Bottom 700 give a height of 180.
        /// </summary>
        void SetControlPanelSize(XtraUserControl panel)
        {
            panel.Top = mainForm.positionPanel.Top;
            panel.Left = mainForm.graphPanel.Parent.Left;
            panel.Width = mainForm.graphPanel.Parent.Width;
            // Covers the area from the position panel down to the bottom of the axis panel, beside
            // the setup overlay.
            panel.Height = mainForm.axisPanel.Bottom - mainForm.positionPanel.Top;
        }

        #endregion Control Panel

        #region Buttons

        /// <summary>
        /// Neither argument is read, which lets PanoramaPanelDisplayed call this with nulls.
        /// </summary>
        void btnPanSetupClick(object sender, EventArgs e)
        {
            // Pan and tilt axes are found by name, so the capture cannot run unless both are
            // present.
            if (!axisList.PanAndTiltExist)
            {
                ZaldaTix.DisplayError("The GigaPixel feature requires that the name of the Pan axis contain 'pan' and the name of the Tilt axis contain 'tilt'.");
                return;
            }

            // Each call builds a fresh setup panel and sizes it at once, before it is added to the
            // main form.
            panSetupPanel = new PanSetupPanel();
            SetPanelSize(panSetupPanel);

            // The callback detaches itself first so a second close request cannot run the teardown
            // twice; both overlay panels are removed together because they are always created as a
            // pair.
            panSetupPanel.PanSetupClosing = (PanSetupPanel setupPanel) =>
            {
                setupPanel.PanSetupClosing = null;
                mainForm.Controls.Remove(panSetupPanel);
                mainForm.Controls.Remove(panControlPanel);
                panSetupPanel = null;
                panControlPanel = null;
                UpdateControls();
                Settings.WriteSettings();
            };
            // Adding the panel to the main form and bringing it to the front lifts it above the
            // form's own panels.
            mainForm.Controls.Add(panSetupPanel);
            panSetupPanel.BringToFront();

            // The closing callback reads this field when it runs, so it removes the control panel
            // created here. The control panel is added last and ends up topmost.
            panControlPanel = new PanControlPanel();
            SetControlPanelSize(panControlPanel);
            mainForm.Controls.Add(panControlPanel);
            panControlPanel.BringToFront();
        }

        /// <summary>
        /// ShowDialog blocks until the dialog closes, so the refresh below sees any changes made in
        /// it.
        /// </summary>
        void btnAdvSetupClick(object sender, EventArgs e)
        {
            Form advSetup = new PanoramaAdvSetup();

            advSetup.StartPosition = FormStartPosition.CenterScreen;
            advSetup.ShowDialog();

            // Labels are refreshed and settings saved after the modal dialog closes, whatever the
            // user chose in it.
            UpdateControls();
            Settings.WriteSettings();
        }


        /// <summary>
        /// Repeats the axis check from btnPanSetupClick, with the same message, before anything on
        /// the main form is disabled.
        /// </summary>
        void btnStartClick(object sender, EventArgs e)
        {
            if (!axisList.PanAndTiltExist)
            {
                ZaldaTix.DisplayError("The GigaPixel feature requires that the name of the Pan axis contain 'pan' and the name of the Tilt axis contain 'tilt'.");
                return;
            }

            // Main form controls stay disabled for the whole capture and are enabled again only
            // when the progress view closes.
            mainForm.EnableControls(false, false);

            // Covers the same area as the setup overlay, and OnResize keeps it sized while it is
            // open.
            panProgressPanel = new PanProgressPanel();
            SetPanelSize(panProgressPanel);
            // Matching the time panel's background makes the progress view blend with the area it
            // covers.
            panProgressPanel.BackColor = mainForm.timePanel.BackColor;

            panProgressPanel.PanProgressClosing = (PanProgressPanel progressPanel) =>
            {
                // Clears its own callback before removal so the closing panel holds no reference
                // back to this control once it is gone.
                panProgressPanel.PanProgressClosing = null;
                mainForm.Controls.Remove(panProgressPanel);
                panProgressPanel = null;

                // Re-enables the main form's controls that were disabled when the capture started,
                // then refreshes the Start caption and labels.
                mainForm.EnableControls(true, false);
                UpdateControls();
            };
            mainForm.Controls.Add(panProgressPanel);
            panProgressPanel.BringToFront();

            // Capture starts only after the progress view is added and on top, so it is shown from
            // the first picture.
            Panorama.Instance.StartPanorama();
        }

        #endregion Buttons

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            btnSetup = new DevExpress.XtraEditors.SimpleButton();
            btnAdvSetup = new DevExpress.XtraEditors.SimpleButton();
            btnStart = new DevExpress.XtraEditors.SimpleButton();
            labelControl7 = new DevExpress.XtraEditors.LabelControl();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            lblAspectRatio = new DevExpress.XtraEditors.LabelControl();
            lblPictureOrder = new DevExpress.XtraEditors.LabelControl();
            lblExposure = new DevExpress.XtraEditors.LabelControl();
            lblRepeat = new DevExpress.XtraEditors.LabelControl();
            lblRowOverlap = new DevExpress.XtraEditors.LabelControl();
            lblTotalRows = new DevExpress.XtraEditors.LabelControl();
            lblTotalColumns = new DevExpress.XtraEditors.LabelControl();
            labelControl15 = new DevExpress.XtraEditors.LabelControl();
            labelControl16 = new DevExpress.XtraEditors.LabelControl();
            lblTotalPictures = new DevExpress.XtraEditors.LabelControl();
            labelControl8 = new DevExpress.XtraEditors.LabelControl();
            SuspendLayout();
            // 
            // btnSetup
            // 
            btnSetup.Appearance.ForeColor = System.Drawing.Color.LightGreen;
            btnSetup.Appearance.Options.UseForeColor = true;
            btnSetup.Location = new System.Drawing.Point(3, 13);
            btnSetup.Name = "btnSetup";
            btnSetup.Size = new System.Drawing.Size(117, 23);
            btnSetup.TabIndex = 0;
            btnSetup.Text = "Setup GigaPixel";
            btnSetup.Click += new EventHandler(btnPanSetupClick);
            // 
            // btnAdvSetup
            // 
            btnAdvSetup.Location = new System.Drawing.Point(3, 43);
            btnAdvSetup.Name = "btnAdvSetup";
            btnAdvSetup.Size = new System.Drawing.Size(117, 23);
            btnAdvSetup.TabIndex = 1;
            btnAdvSetup.Text = "Advanced Setup";
            btnAdvSetup.Click += new EventHandler(btnAdvSetupClick);
            // 
            // btnStart
            // 
            btnStart.Appearance.ForeColor = System.Drawing.Color.LightGreen;
            btnStart.Appearance.Options.UseForeColor = true;
            btnStart.Location = new System.Drawing.Point(525, 28);
            btnStart.Name = "btnStart";
            btnStart.Size = new System.Drawing.Size(75, 23);
            btnStart.TabIndex = 2;
            btnStart.Text = "Start";
            btnStart.Click += new EventHandler(btnStartClick);
            // 
            // labelControl7
            // 
            labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl7.Location = new System.Drawing.Point(160, 32);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new System.Drawing.Size(80, 15);
            labelControl7.TabIndex = 16;
            labelControl7.Text = "Aspect Ratio";
            // 
            // labelControl6
            // 
            labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl6.Location = new System.Drawing.Point(160, 51);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(80, 15);
            labelControl6.TabIndex = 15;
            labelControl6.Text = "Picture Order";
            // 
            // labelControl5
            // 
            labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl5.Location = new System.Drawing.Point(343, 13);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(80, 15);
            labelControl5.TabIndex = 14;
            labelControl5.Text = "Exposure";
            // 
            // labelControl3
            // 
            labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl3.Location = new System.Drawing.Point(343, 32);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(80, 15);
            labelControl3.TabIndex = 12;
            labelControl3.Text = "Repeat";
            // 
            // labelControl1
            // 
            labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl1.Location = new System.Drawing.Point(160, 13);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(80, 15);
            labelControl1.TabIndex = 11;
            labelControl1.Text = "Row Overlap";
            // 
            // lblAspectRatio
            // 
            lblAspectRatio.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblAspectRatio.Location = new System.Drawing.Point(250, 32);
            lblAspectRatio.Name = "lblAspectRatio";
            lblAspectRatio.Size = new System.Drawing.Size(60, 15);
            lblAspectRatio.TabIndex = 22;
            lblAspectRatio.Tag = "2";
            lblAspectRatio.Text = "16x9";
            // 
            // lblPictureOrder
            // 
            lblPictureOrder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblPictureOrder.Location = new System.Drawing.Point(250, 51);
            lblPictureOrder.Name = "lblPictureOrder";
            lblPictureOrder.Size = new System.Drawing.Size(60, 15);
            lblPictureOrder.TabIndex = 21;
            lblPictureOrder.Tag = "2";
            lblPictureOrder.Text = "Column";
            // 
            // lblExposure
            // 
            lblExposure.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblExposure.Location = new System.Drawing.Point(433, 13);
            lblExposure.Name = "lblExposure";
            lblExposure.Size = new System.Drawing.Size(68, 15);
            lblExposure.TabIndex = 20;
            lblExposure.Tag = "2";
            lblExposure.Text = "00:00:00";
            // 
            // lblRepeat
            // 
            lblRepeat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblRepeat.Location = new System.Drawing.Point(433, 32);
            lblRepeat.Name = "lblRepeat";
            lblRepeat.Size = new System.Drawing.Size(68, 15);
            lblRepeat.TabIndex = 18;
            lblRepeat.Tag = "2";
            lblRepeat.Text = "Yes";
            // 
            // lblRowOverlap
            // 
            lblRowOverlap.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblRowOverlap.Location = new System.Drawing.Point(250, 13);
            lblRowOverlap.Name = "lblRowOverlap";
            lblRowOverlap.Size = new System.Drawing.Size(60, 15);
            lblRowOverlap.TabIndex = 17;
            lblRowOverlap.Tag = "2";
            lblRowOverlap.Text = "33%";
            // 
            // lblTotalRows
            // 
            lblTotalRows.Appearance.Options.UseTextOptions = true;
            lblTotalRows.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblTotalRows.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblTotalRows.Location = new System.Drawing.Point(721, 13);
            lblTotalRows.Name = "lblTotalRows";
            lblTotalRows.Size = new System.Drawing.Size(30, 15);
            lblTotalRows.TabIndex = 26;
            lblTotalRows.Tag = "2";
            lblTotalRows.Text = "999";
            // 
            // lblTotalColumns
            // 
            lblTotalColumns.Appearance.Options.UseTextOptions = true;
            lblTotalColumns.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblTotalColumns.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblTotalColumns.Location = new System.Drawing.Point(721, 32);
            lblTotalColumns.Name = "lblTotalColumns";
            lblTotalColumns.Size = new System.Drawing.Size(30, 15);
            lblTotalColumns.TabIndex = 25;
            lblTotalColumns.Tag = "2";
            lblTotalColumns.Text = "999";
            // 
            // labelControl15
            // 
            labelControl15.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl15.Location = new System.Drawing.Point(632, 13);
            labelControl15.Name = "labelControl15";
            labelControl15.Size = new System.Drawing.Size(88, 15);
            labelControl15.TabIndex = 24;
            labelControl15.Text = "Total Rows";
            // 
            // labelControl16
            // 
            labelControl16.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl16.Location = new System.Drawing.Point(632, 32);
            labelControl16.Name = "labelControl16";
            labelControl16.Size = new System.Drawing.Size(88, 15);
            labelControl16.TabIndex = 23;
            labelControl16.Text = "Total Columns";
            // 
            // lblTotalPictures
            // 
            lblTotalPictures.Appearance.Options.UseTextOptions = true;
            lblTotalPictures.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lblTotalPictures.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblTotalPictures.Location = new System.Drawing.Point(721, 51);
            lblTotalPictures.Name = "lblTotalPictures";
            lblTotalPictures.Size = new System.Drawing.Size(30, 15);
            lblTotalPictures.TabIndex = 28;
            lblTotalPictures.Tag = "2";
            lblTotalPictures.Text = "999";
            // 
            // labelControl8
            // 
            labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl8.Location = new System.Drawing.Point(632, 51);
            labelControl8.Name = "labelControl8";
            labelControl8.Size = new System.Drawing.Size(88, 15);
            labelControl8.TabIndex = 27;
            labelControl8.Text = "Total Pictures";
            // 
            // PanoramaPanel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lblTotalPictures);
            Controls.Add(labelControl8);
            Controls.Add(lblTotalRows);
            Controls.Add(lblTotalColumns);
            Controls.Add(labelControl15);
            Controls.Add(labelControl16);
            Controls.Add(lblAspectRatio);
            Controls.Add(lblPictureOrder);
            Controls.Add(lblExposure);
            Controls.Add(lblRepeat);
            Controls.Add(lblRowOverlap);
            Controls.Add(labelControl7);
            Controls.Add(labelControl6);
            Controls.Add(labelControl5);
            Controls.Add(labelControl3);
            Controls.Add(labelControl1);
            Controls.Add(btnStart);
            Controls.Add(btnAdvSetup);
            Controls.Add(btnSetup);
            Name = "PanoramaPanel";
            Size = new System.Drawing.Size(762, 82);
            ResumeLayout(false);
        }

        /// <summary>
        /// These fields are created and laid out in InitializeComponent.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnSetup;
        private DevExpress.XtraEditors.SimpleButton btnAdvSetup;
        private DevExpress.XtraEditors.SimpleButton btnStart;
        /// <summary>
        /// The labelControl fields hold fixed captions. No shown code touches them after
        /// InitializeComponent.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Designer text on the lbl fields, such as "16x9" or "999", is replaced when
        /// UpdateControls runs.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblAspectRatio;
        private DevExpress.XtraEditors.LabelControl lblPictureOrder;
        private DevExpress.XtraEditors.LabelControl lblExposure;
        private DevExpress.XtraEditors.LabelControl lblRepeat;
        private DevExpress.XtraEditors.LabelControl lblRowOverlap;
        private DevExpress.XtraEditors.LabelControl lblTotalRows;
        private DevExpress.XtraEditors.LabelControl lblTotalColumns;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl lblTotalPictures;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        #endregion
    }
}
