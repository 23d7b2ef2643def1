using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
namespace daldaDex
{
    public partial class RovoCamUI : XtraUserControl
    {
        /// <summary>
        /// All nine direction buttons share btnUpLeftClick, so it must tell them apart by sender.
        /// </summary>
        void InitializeComponent()
        {
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel1 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel2 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel3 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel4 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel5 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel6 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel7 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel8 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RovoCamUI));
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel9 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel10 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel11 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel12 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            this.navPageSystem = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.lcSystem = new DevExpress.XtraLayout.LayoutControl();
            this.btnSet = new DevExpress.XtraEditors.SimpleButton();
            this.btnRecall = new DevExpress.XtraEditors.SimpleButton();
            this.seLastPreset = new DevExpress.XtraEditors.SpinEdit();
            this.seCameraID = new DevExpress.XtraEditors.SpinEdit();
            this.tsPower = new DevExpress.XtraEditors.ToggleSwitch();
            this.cbVideoFormat = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.btnInitializeLens = new DevExpress.XtraEditors.SimpleButton();
            this.btnFactoryDefaults = new DevExpress.XtraEditors.SimpleButton();
            this.btnRefreshUI = new DevExpress.XtraEditors.SimpleButton();
            this.btnRescanCameras = new DevExpress.XtraEditors.SimpleButton();
            this.btnRecalDefaults = new DevExpress.XtraEditors.SimpleButton();
            this.btnSetUserDefaults = new DevExpress.XtraEditors.SimpleButton();
            this.cbColorSpace = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgOutput = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblResetCamera = new DevExpress.XtraLayout.SimpleLabelItem();
            this.lcgUserDefaults = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcgInitialization = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem21 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem24 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup13 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem37 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.NavPageFeatures = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.lcFeatures = new DevExpress.XtraLayout.LayoutControl();
            this.cbColorBars = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.btnAWBSet = new DevExpress.XtraEditors.SimpleButton();
            this.cbWhiteBalance = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.tbGain = new DevExpress.XtraEditors.TrackBarControl();
            this.tbNoiseReductionLevel = new DevExpress.XtraEditors.TrackBarControl();
            this.cbNoiseReduction = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tsVideoMute = new DevExpress.XtraEditors.ToggleSwitch();
            this.tsHFlipImage = new DevExpress.XtraEditors.ToggleSwitch();
            this.tsVFlipImage = new DevExpress.XtraEditors.ToggleSwitch();
            this.tsOnScreenDisplay = new DevExpress.XtraEditors.ToggleSwitch();
            this.tsIRCutFilter = new DevExpress.XtraEditors.ToggleSwitch();
            this.tsBackLight = new DevExpress.XtraEditors.ToggleSwitch();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciBackLight = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem11 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciIRCutFilter = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciOnScreenDisplay = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciVFlipImage = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciHFlipImage = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciVideoMute = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem12 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup9 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciNoiseReduction = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciNoiseReductionLevel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem14 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem17 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup10 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem15 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup11 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem16 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup16 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciGain = new DevExpress.XtraLayout.LayoutControlItem();
            this.NavPageePTZ = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.lcePTZ = new DevExpress.XtraLayout.LayoutControl();
            this.panelPosOut = new DevExpress.XtraEditors.PanelControl();
            this.btnDownLeft = new DevExpress.XtraEditors.SimpleButton();
            this.btnDown = new DevExpress.XtraEditors.SimpleButton();
            this.btnDownRight = new DevExpress.XtraEditors.SimpleButton();
            this.btnRight = new DevExpress.XtraEditors.SimpleButton();
            this.btnCenter = new DevExpress.XtraEditors.SimpleButton();
            this.btnLeft = new DevExpress.XtraEditors.SimpleButton();
            this.btnUpRight = new DevExpress.XtraEditors.SimpleButton();
            this.btnUp = new DevExpress.XtraEditors.SimpleButton();
            this.btnUpLeft = new DevExpress.XtraEditors.SimpleButton();
            this.sePTZTiltPos = new DevExpress.XtraEditors.SpinEdit();
            this.sePTZPanPos = new DevExpress.XtraEditors.SpinEdit();
            this.tsPTZMode = new DevExpress.XtraEditors.ToggleSwitch();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup12 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup14 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem45 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem44 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem43 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem39 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem42 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup15 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem19 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem46 = new DevExpress.XtraLayout.LayoutControlItem();
            this.navPageCameraControl = new DevExpress.XtraBars.Navigation.NavigationPage();
            this.lcCameraControl = new DevExpress.XtraLayout.LayoutControl();
            this.cbZoomMode = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.btnManualPriority = new DevExpress.XtraEditors.CheckButton();
            this.btnShutterPriority = new DevExpress.XtraEditors.CheckButton();
            this.btnAperturePriority = new DevExpress.XtraEditors.CheckButton();
            this.btnTeleZoom = new DevExpress.XtraEditors.SimpleButton();
            this.btnWide = new DevExpress.XtraEditors.SimpleButton();
            this.ceStabilizer = new DevExpress.XtraEditors.CheckEdit();
            this.cbZoomSpeed = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbShutterSpeed = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tbZoom = new daldaDex.KCTrackBarControl();
            this.tbFocus = new daldaDex.KCTrackBarControl();
            this.tbAperturePos = new daldaDex.KCTrackBarControl();
            this.tsAutoFocus = new DevExpress.XtraEditors.ToggleSwitch();
            this.tsAutoAperture = new DevExpress.XtraEditors.ToggleSwitch();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup17 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem47 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem48 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem38 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem40 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem41 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.NavigationFrame = new DevExpress.XtraBars.Navigation.NavigationFrame();
            this.emptySpaceItem28 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem29 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem30 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem32 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem33 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.navPageSystem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcSystem)).BeginInit();
            this.lcSystem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seLastPreset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seCameraID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsPower.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVideoFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbColorSpace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgOutput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblResetCamera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgUserDefaults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgInitialization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            this.NavPageFeatures.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcFeatures)).BeginInit();
            this.lcFeatures.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbColorBars.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWhiteBalance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNoiseReductionLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNoiseReductionLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNoiseReduction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsVideoMute.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsHFlipImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsVFlipImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsOnScreenDisplay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsIRCutFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsBackLight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBackLight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIRCutFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOnScreenDisplay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciVFlipImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHFlipImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciVideoMute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNoiseReduction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNoiseReductionLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGain)).BeginInit();
            this.NavPageePTZ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcePTZ)).BeginInit();
            this.lcePTZ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelPosOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sePTZTiltPos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sePTZPanPos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsPTZMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem46)).BeginInit();
            this.navPageCameraControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcCameraControl)).BeginInit();
            this.lcCameraControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbZoomMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceStabilizer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbZoomSpeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShutterSpeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZoom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFocus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFocus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAperturePos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAperturePos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsAutoFocus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsAutoAperture.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NavigationFrame)).BeginInit();
            this.NavigationFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem33)).BeginInit();
            this.SuspendLayout();
            // 
            // navPageSystem
            // 
            this.navPageSystem.Caption = "navPageSystem";
            this.navPageSystem.Controls.Add(this.lcSystem);
            this.navPageSystem.Name = "navPageSystem";
            this.navPageSystem.Size = new System.Drawing.Size(546, 430);
            // 
            // lcSystem
            // 
            this.lcSystem.Controls.Add(this.btnSet);
            this.lcSystem.Controls.Add(this.btnRecall);
            this.lcSystem.Controls.Add(this.seLastPreset);
            this.lcSystem.Controls.Add(this.seCameraID);
            this.lcSystem.Controls.Add(this.tsPower);
            this.lcSystem.Controls.Add(this.cbVideoFormat);
            this.lcSystem.Controls.Add(this.btnApply);
            this.lcSystem.Controls.Add(this.btnInitializeLens);
            this.lcSystem.Controls.Add(this.btnFactoryDefaults);
            this.lcSystem.Controls.Add(this.btnRefreshUI);
            this.lcSystem.Controls.Add(this.btnRescanCameras);
            this.lcSystem.Controls.Add(this.btnRecalDefaults);
            this.lcSystem.Controls.Add(this.btnSetUserDefaults);
            this.lcSystem.Controls.Add(this.cbColorSpace);
            this.lcSystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcSystem.Location = new System.Drawing.Point(0, 0);
            this.lcSystem.Name = "lcSystem";
            this.lcSystem.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(723, 255, 250, 350);
            this.lcSystem.Root = this.layoutControlGroup2;
            this.lcSystem.Size = new System.Drawing.Size(546, 430);
            this.lcSystem.TabIndex = 0;
            this.lcSystem.Text = "layoutControl3";
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(164, 291);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(46, 22);
            this.btnSet.StyleController = this.lcSystem;
            this.btnSet.TabIndex = 23;
            this.btnSet.Text = "Set";
            this.btnSet.Click += new System.EventHandler(this.btnSetClick);
            // 
            // btnRecall
            // 
            this.btnRecall.Location = new System.Drawing.Point(114, 291);
            this.btnRecall.Name = "btnRecall";
            this.btnRecall.Size = new System.Drawing.Size(46, 22);
            this.btnRecall.StyleController = this.lcSystem;
            this.btnRecall.TabIndex = 22;
            this.btnRecall.Text = "Recall";
            this.btnRecall.Click += new System.EventHandler(this.btnRecallClick);
            // 
            // seLastPreset
            // 
            this.seLastPreset.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seLastPreset.Location = new System.Drawing.Point(60, 291);
            this.seLastPreset.Name = "seLastPreset";
            this.seLastPreset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.seLastPreset.Properties.IsFloatValue = false;
            this.seLastPreset.Properties.Mask.EditMask = "N00";
            this.seLastPreset.Properties.MaxValue = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.seLastPreset.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seLastPreset.Size = new System.Drawing.Size(50, 20);
            this.seLastPreset.StyleController = this.lcSystem;
            this.seLastPreset.TabIndex = 21;
            // 
            // seCameraID
            // 
            this.seCameraID.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seCameraID.Location = new System.Drawing.Point(78, 329);
            this.seCameraID.Name = "seCameraID";
            this.seCameraID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.seCameraID.Properties.IsFloatValue = false;
            this.seCameraID.Properties.Mask.EditMask = "N00";
            this.seCameraID.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.seCameraID.Size = new System.Drawing.Size(78, 20);
            this.seCameraID.StyleController = this.lcSystem;
            this.seCameraID.TabIndex = 20;
            // 
            // tsPower
            // 
            this.tsPower.Location = new System.Drawing.Point(78, 7);
            this.tsPower.Name = "tsPower";
            this.tsPower.Properties.OffText = "Off";
            this.tsPower.Properties.OnText = "On";
            this.tsPower.Size = new System.Drawing.Size(90, 24);
            this.tsPower.StyleController = this.lcSystem;
            this.tsPower.TabIndex = 18;
            this.tsPower.Toggled += new System.EventHandler(this.tsPowerToggled);
            // 
            // cbVideoFormat
            // 
            this.cbVideoFormat.Location = new System.Drawing.Point(90, 65);
            this.cbVideoFormat.Name = "cbVideoFormat";
            this.cbVideoFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.cbVideoFormat.Properties.Items.AddRange(new ImageComboBoxItem[] {
            new ImageComboBoxItem("3840x2160 29.97p", 29, -1),
            new ImageComboBoxItem("3840x2160 25p", 30, -1),
            new ImageComboBoxItem("1920x1080 59.94p", 19, -1),
            new ImageComboBoxItem("1920x1080 50p", 20, -1),
            new ImageComboBoxItem("1920x1080 29.97i", 6, -1),
            new ImageComboBoxItem("1920x1080 25i", 8, -1),
            new ImageComboBoxItem("1280x720 59.94p", 9, -1),
            new ImageComboBoxItem("1280x720 50p", 12, -1),
            new ImageComboBoxItem("720x480 59.94p", 27, -1),
            new ImageComboBoxItem("720x576 50p", 28, -1)});
            this.cbVideoFormat.Size = new System.Drawing.Size(150, 20);
            this.cbVideoFormat.StyleController = this.lcSystem;
            this.cbVideoFormat.TabIndex = 13;
            this.cbVideoFormat.EditValueChanged += new System.EventHandler(this.cbVideoFormatEditValueChanged);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(244, 76);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(76, 22);
            this.btnApply.StyleController = this.lcSystem;
            this.btnApply.TabIndex = 12;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApplyClick);
            // 
            // btnInitializeLens
            // 
            this.btnInitializeLens.Location = new System.Drawing.Point(274, 223);
            this.btnInitializeLens.Name = "btnInitializeLens";
            this.btnInitializeLens.Size = new System.Drawing.Size(116, 22);
            this.btnInitializeLens.StyleController = this.lcSystem;
            this.btnInitializeLens.TabIndex = 11;
            this.btnInitializeLens.Text = "Initialize Lens";
            this.btnInitializeLens.Click += new System.EventHandler(this.btnInitializeLensClick);
            // 
            // btnFactoryDefaults
            // 
            this.btnFactoryDefaults.Location = new System.Drawing.Point(394, 223);
            this.btnFactoryDefaults.Name = "btnFactoryDefaults";
            this.btnFactoryDefaults.Size = new System.Drawing.Size(116, 22);
            this.btnFactoryDefaults.StyleController = this.lcSystem;
            this.btnFactoryDefaults.TabIndex = 10;
            this.btnFactoryDefaults.Text = "Factory Defaults";
            this.btnFactoryDefaults.Click += new System.EventHandler(this.btnFactoryDefaultsClick);
            // 
            // btnRefreshUI
            // 
            this.btnRefreshUI.Location = new System.Drawing.Point(154, 223);
            this.btnRefreshUI.Name = "btnRefreshUI";
            this.btnRefreshUI.Size = new System.Drawing.Size(116, 22);
            this.btnRefreshUI.StyleController = this.lcSystem;
            this.btnRefreshUI.TabIndex = 9;
            this.btnRefreshUI.Text = "Refresh UI";
            this.btnRefreshUI.Click += new System.EventHandler(this.btnRefreshClick);
            // 
            // btnRescanCameras
            // 
            this.btnRescanCameras.Location = new System.Drawing.Point(24, 223);
            this.btnRescanCameras.Name = "btnRescanCameras";
            this.btnRescanCameras.Size = new System.Drawing.Size(126, 22);
            this.btnRescanCameras.StyleController = this.lcSystem;
            this.btnRescanCameras.TabIndex = 8;
            this.btnRescanCameras.Text = "Rescan for Cameras";
            this.btnRescanCameras.Click += new System.EventHandler(this.btnRescanClick);
            // 
            // btnRecalDefaults
            // 
            this.btnRecalDefaults.Location = new System.Drawing.Point(144, 155);
            this.btnRecalDefaults.Name = "btnRecalDefaults";
            this.btnRecalDefaults.Size = new System.Drawing.Size(116, 22);
            this.btnRecalDefaults.StyleController = this.lcSystem;
            this.btnRecalDefaults.TabIndex = 7;
            this.btnRecalDefaults.Text = "Recall Defaults";
            this.btnRecalDefaults.Click += new System.EventHandler(this.btnRecallUserDefaultsClick);
            // 
            // btnSetUserDefaults
            // 
            this.btnSetUserDefaults.Location = new System.Drawing.Point(24, 155);
            this.btnSetUserDefaults.Name = "btnSetUserDefaults";
            this.btnSetUserDefaults.Size = new System.Drawing.Size(116, 22);
            this.btnSetUserDefaults.StyleController = this.lcSystem;
            this.btnSetUserDefaults.TabIndex = 6;
            this.btnSetUserDefaults.Text = "Set Defaults";
            this.btnSetUserDefaults.Click += new System.EventHandler(this.btnSetUserDefaultsClick);
            // 
            // cbColorSpace
            // 
            this.cbColorSpace.Location = new System.Drawing.Point(90, 89);
            this.cbColorSpace.Name = "cbColorSpace";
            this.cbColorSpace.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.cbColorSpace.Properties.Items.AddRange(new object[] {
            "YUV",
            "RGB"});
            this.cbColorSpace.Size = new System.Drawing.Size(150, 20);
            this.cbColorSpace.StyleController = this.lcSystem;
            this.cbColorSpace.TabIndex = 5;
            this.cbColorSpace.SelectedIndexChanged += new System.EventHandler(cbColorSpaceSelectedIndexChanged);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgOutput,
            this.lcgUserDefaults,
            this.lcgInitialization,
            this.emptySpaceItem2,
            this.emptySpaceItem21,
            this.layoutControlItem30,
            this.layoutControlItem24,
            this.emptySpaceItem24,
            this.layoutControlGroup13});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 5, 10);
            this.layoutControlGroup2.Size = new System.Drawing.Size(546, 430);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // lcgOutput
            // 
            this.lcgOutput.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem11,
            this.emptySpaceItem6,
            this.layoutControlItem12,
            this.lblResetCamera});
            this.lcgOutput.Location = new System.Drawing.Point(0, 28);
            this.lcgOutput.Name = "lcgOutput";
            this.lcgOutput.Size = new System.Drawing.Size(526, 90);
            this.lcgOutput.Text = "Output";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cbColorSpace;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(220, 24);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(220, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(220, 24);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Color Space";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.btnApply;
            this.layoutControlItem11.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem11.FillControlToClientArea = false;
            this.layoutControlItem11.Location = new System.Drawing.Point(220, 0);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(80, 48);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(80, 48);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(80, 48);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(485, 0);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(17, 48);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.cbVideoFormat;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(220, 24);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(220, 24);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(220, 24);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.Text = "Video Format";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(63, 13);
            // 
            // lblResetCamera
            // 
            this.lblResetCamera.AllowHotTrack = false;
            this.lblResetCamera.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lblResetCamera.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblResetCamera.Location = new System.Drawing.Point(300, 0);
            this.lblResetCamera.Name = "lblResetCamera";
            this.lblResetCamera.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 2, 2);
            this.lblResetCamera.Size = new System.Drawing.Size(185, 48);
            this.lblResetCamera.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 0);
            this.lblResetCamera.Text = "Camera must restart for changes to take effect.";
            this.lblResetCamera.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lblResetCamera.TextSize = new System.Drawing.Size(50, 20);
            // 
            // lcgUserDefaults
            // 
            this.lcgUserDefaults.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.emptySpaceItem5});
            this.lcgUserDefaults.Location = new System.Drawing.Point(0, 118);
            this.lcgUserDefaults.Name = "lcgUserDefaults";
            this.lcgUserDefaults.Size = new System.Drawing.Size(526, 68);
            this.lcgUserDefaults.Text = "User Defaults";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.btnSetUserDefaults;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.btnRecalDefaults;
            this.layoutControlItem6.Location = new System.Drawing.Point(120, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(240, 0);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(262, 26);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lcgInitialization
            // 
            this.lcgInitialization.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem10,
            this.layoutControlItem9,
            this.emptySpaceItem1});
            this.lcgInitialization.Location = new System.Drawing.Point(0, 186);
            this.lcgInitialization.Name = "lcgInitialization";
            this.lcgInitialization.Size = new System.Drawing.Size(526, 68);
            this.lcgInitialization.Text = "Initialization";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.btnRescanCameras;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(140, 26);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(130, 26);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(130, 26);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.btnRefreshUI;
            this.layoutControlItem8.Location = new System.Drawing.Point(130, 0);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.btnInitializeLens;
            this.layoutControlItem10.Location = new System.Drawing.Point(250, 0);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.btnFactoryDefaults;
            this.layoutControlItem9.Location = new System.Drawing.Point(370, 0);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(120, 26);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(490, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(12, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 346);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(526, 69);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem21
            // 
            this.emptySpaceItem21.AllowHotTrack = false;
            this.emptySpaceItem21.Location = new System.Drawing.Point(160, 0);
            this.emptySpaceItem21.Name = "emptySpaceItem21";
            this.emptySpaceItem21.Size = new System.Drawing.Size(366, 28);
            this.emptySpaceItem21.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.tsPower;
            this.layoutControlItem30.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(160, 28);
            this.layoutControlItem30.Text = "Power";
            this.layoutControlItem30.TextSize = new System.Drawing.Size(63, 13);
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.seCameraID;
            this.layoutControlItem24.Location = new System.Drawing.Point(0, 322);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(148, 24);
            this.layoutControlItem24.Text = "Camera ID";
            this.layoutControlItem24.TextSize = new System.Drawing.Size(63, 13);
            this.layoutControlItem24.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem24
            // 
            this.emptySpaceItem24.AllowHotTrack = false;
            this.emptySpaceItem24.Location = new System.Drawing.Point(148, 322);
            this.emptySpaceItem24.Name = "emptySpaceItem24";
            this.emptySpaceItem24.Size = new System.Drawing.Size(378, 24);
            this.emptySpaceItem24.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup13
            // 
            this.layoutControlGroup13.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem37,
            this.layoutControlItem14,
            this.layoutControlItem23,
            this.emptySpaceItem4});
            this.layoutControlGroup13.Location = new System.Drawing.Point(0, 254);
            this.layoutControlGroup13.Name = "layoutControlGroup13";
            this.layoutControlGroup13.Size = new System.Drawing.Size(526, 68);
            this.layoutControlGroup13.Text = "Presets";
            // 
            // layoutControlItem37
            // 
            this.layoutControlItem37.Control = this.seLastPreset;
            this.layoutControlItem37.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem37.MaxSize = new System.Drawing.Size(90, 26);
            this.layoutControlItem37.MinSize = new System.Drawing.Size(90, 26);
            this.layoutControlItem37.Name = "layoutControlItem37";
            this.layoutControlItem37.Size = new System.Drawing.Size(90, 26);
            this.layoutControlItem37.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem37.Text = "Preset";
            this.layoutControlItem37.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem37.TextSize = new System.Drawing.Size(31, 13);
            this.layoutControlItem37.TextToControlDistance = 5;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.btnRecall;
            this.layoutControlItem14.Location = new System.Drawing.Point(90, 0);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(50, 26);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(50, 26);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(50, 26);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.btnSet;
            this.layoutControlItem23.Location = new System.Drawing.Point(140, 0);
            this.layoutControlItem23.MaxSize = new System.Drawing.Size(50, 26);
            this.layoutControlItem23.MinSize = new System.Drawing.Size(50, 26);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(50, 26);
            this.layoutControlItem23.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(190, 0);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(312, 26);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // NavPageFeatures
            // 
            this.NavPageFeatures.Caption = "Features";
            this.NavPageFeatures.Controls.Add(this.lcFeatures);
            this.NavPageFeatures.Name = "NavPageFeatures";
            this.NavPageFeatures.Size = new System.Drawing.Size(546, 430);
            // 
            // lcFeatures
            // 
            this.lcFeatures.Controls.Add(this.cbColorBars);
            this.lcFeatures.Controls.Add(this.btnAWBSet);
            this.lcFeatures.Controls.Add(this.cbWhiteBalance);
            this.lcFeatures.Controls.Add(this.tbGain);
            this.lcFeatures.Controls.Add(this.tbNoiseReductionLevel);
            this.lcFeatures.Controls.Add(this.cbNoiseReduction);
            this.lcFeatures.Controls.Add(this.tsVideoMute);
            this.lcFeatures.Controls.Add(this.tsHFlipImage);
            this.lcFeatures.Controls.Add(this.tsVFlipImage);
            this.lcFeatures.Controls.Add(this.tsOnScreenDisplay);
            this.lcFeatures.Controls.Add(this.tsIRCutFilter);
            this.lcFeatures.Controls.Add(this.tsBackLight);
            this.lcFeatures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcFeatures.Location = new System.Drawing.Point(0, 0);
            this.lcFeatures.Name = "lcFeatures";
            this.lcFeatures.Root = this.layoutControlGroup5;
            this.lcFeatures.Size = new System.Drawing.Size(546, 430);
            this.lcFeatures.TabIndex = 0;
            this.lcFeatures.Text = "layoutControl4";
            // 
            // cbColorBars
            // 
            this.cbColorBars.Location = new System.Drawing.Point(114, 182);
            this.cbColorBars.Name = "cbColorBars";
            this.cbColorBars.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.cbColorBars.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Off", ((byte)(0)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("8 Bars 100%", ((byte)(1)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("7 Bars 100%", ((byte)(2)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Grey Scale", ((byte)(3)), -1)});
            this.cbColorBars.Size = new System.Drawing.Size(128, 20);
            this.cbColorBars.StyleController = this.lcFeatures;
            this.cbColorBars.TabIndex = 19;
            this.cbColorBars.SelectedIndexChanged += new System.EventHandler(cbColorBarsSelectedIndexChanged);
            // 
            // btnAWBSet
            // 
            this.btnAWBSet.Location = new System.Drawing.Point(249, 132);
            this.btnAWBSet.Name = "btnAWBSet";
            this.btnAWBSet.Size = new System.Drawing.Size(36, 22);
            this.btnAWBSet.StyleController = this.lcFeatures;
            this.btnAWBSet.TabIndex = 18;
            this.btnAWBSet.Text = "Set";
            this.btnAWBSet.Click += new System.EventHandler(btnAWBSetClick);
            // 
            // cbWhiteBalance
            // 
            this.cbWhiteBalance.Location = new System.Drawing.Point(114, 132);
            this.cbWhiteBalance.Name = "cbWhiteBalance";
            this.cbWhiteBalance.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.cbWhiteBalance.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Auto", ((byte)(0)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Daylight", ((byte)(2)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Indoor", ((byte)(1)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("One Push WB", ((byte)(3)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Auto Trace", ((byte)(4)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Sodium", ((byte)(7)), -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Outdoor Auto", ((byte)(6)), -1)});
            this.cbWhiteBalance.Size = new System.Drawing.Size(131, 20);
            this.cbWhiteBalance.StyleController = this.lcFeatures;
            this.cbWhiteBalance.TabIndex = 16;
            this.cbWhiteBalance.SelectedIndexChanged += new System.EventHandler(cbWhiteBalanceSelectedIndexChanged);
            // 
            // tbGain
            // 
            this.tbGain.EditValue = 1;
            this.tbGain.Location = new System.Drawing.Point(24, 256);
            this.tbGain.Name = "tbGain";
            this.tbGain.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.tbGain.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarLabel1.Label = "0dB";
            trackBarLabel1.Value = 1;
            trackBarLabel2.Label = "33dB";
            trackBarLabel2.Value = 12;
            this.tbGain.Properties.Labels.AddRange(new DevExpress.XtraEditors.Repository.TrackBarLabel[] {
            trackBarLabel1,
            trackBarLabel2});
            this.tbGain.Properties.Maximum = 12;
            this.tbGain.Properties.Minimum = 1;
            this.tbGain.Properties.ShowLabels = true;
            this.tbGain.Properties.ShowValueToolTip = true;
            this.tbGain.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbGain.Size = new System.Drawing.Size(498, 72);
            this.tbGain.StyleController = this.lcFeatures;
            this.tbGain.TabIndex = 15;
            this.tbGain.Value = 1;
            this.tbGain.BeforeShowValueToolTip += new DevExpress.XtraEditors.TrackBarValueToolTipEventHandler(this.tbGainBeforeShowValueToolTip);
            this.tbGain.EditValueChanged += new System.EventHandler(this.tbGainEditValueChanged);
            // 
            // tbNoiseReductionLevel
            // 
            this.tbNoiseReductionLevel.EditValue = null;
            this.tbNoiseReductionLevel.Location = new System.Drawing.Point(24, 48);
            this.tbNoiseReductionLevel.Name = "tbNoiseReductionLevel";
            this.tbNoiseReductionLevel.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.tbNoiseReductionLevel.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarLabel3.Label = "0";
            trackBarLabel4.Label = "1";
            trackBarLabel4.Value = 1;
            trackBarLabel5.Label = "2";
            trackBarLabel5.Value = 2;
            trackBarLabel6.Label = "3";
            trackBarLabel6.Value = 3;
            trackBarLabel7.Label = "4";
            trackBarLabel7.Value = 4;
            trackBarLabel8.Label = "5";
            trackBarLabel8.Value = 5;
            this.tbNoiseReductionLevel.Properties.Labels.AddRange(new DevExpress.XtraEditors.Repository.TrackBarLabel[] {
            trackBarLabel3,
            trackBarLabel4,
            trackBarLabel5,
            trackBarLabel6,
            trackBarLabel7,
            trackBarLabel8});
            this.tbNoiseReductionLevel.Properties.LargeChange = 1;
            this.tbNoiseReductionLevel.Properties.Maximum = 5;
            this.tbNoiseReductionLevel.Properties.ShowLabels = true;
            this.tbNoiseReductionLevel.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbNoiseReductionLevel.Size = new System.Drawing.Size(206, 72);
            this.tbNoiseReductionLevel.StyleController = this.lcFeatures;
            this.tbNoiseReductionLevel.TabIndex = 13;
            this.tbNoiseReductionLevel.EditValueChanged += new System.EventHandler(this.tbNoiseReductionLevelEditValueChanged);
            // 
            // cbNoiseReduction
            // 
            this.cbNoiseReduction.Location = new System.Drawing.Point(114, 24);
            this.cbNoiseReduction.Name = "cbNoiseReduction";
            this.cbNoiseReduction.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.cbNoiseReduction.Properties.Items.AddRange(new object[] {
            "Standard",
            "2D/3D"});
            this.cbNoiseReduction.Size = new System.Drawing.Size(116, 20);
            this.cbNoiseReduction.StyleController = this.lcFeatures;
            this.cbNoiseReduction.TabIndex = 11;
            this.cbNoiseReduction.SelectedIndexChanged += new System.EventHandler(cbNoiseReductionSelectedIndexChanged);
            // 
            // tsVideoMute
            // 
            this.tsVideoMute.Location = new System.Drawing.Point(413, 164);
            this.tsVideoMute.Name = "tsVideoMute";
            this.tsVideoMute.Properties.OffText = "Off";
            this.tsVideoMute.Properties.OnText = "On";
            this.tsVideoMute.Size = new System.Drawing.Size(109, 24);
            this.tsVideoMute.StyleController = this.lcFeatures;
            this.tsVideoMute.TabIndex = 10;
            this.tsVideoMute.Toggled += new System.EventHandler(this.tsVideoMuteToggled);
            // 
            // tsHFlipImage
            // 
            this.tsHFlipImage.Location = new System.Drawing.Point(413, 136);
            this.tsHFlipImage.Name = "tsHFlipImage";
            this.tsHFlipImage.Properties.OffText = "Off";
            this.tsHFlipImage.Properties.OnText = "On";
            this.tsHFlipImage.Size = new System.Drawing.Size(109, 24);
            this.tsHFlipImage.StyleController = this.lcFeatures;
            this.tsHFlipImage.TabIndex = 9;
            this.tsHFlipImage.Toggled += new System.EventHandler(this.tsHFlipImageToggled);
            // 
            // tsVFlipImage
            // 
            this.tsVFlipImage.Location = new System.Drawing.Point(413, 108);
            this.tsVFlipImage.Name = "tsVFlipImage";
            this.tsVFlipImage.Properties.OffText = "Off";
            this.tsVFlipImage.Properties.OnText = "On";
            this.tsVFlipImage.Size = new System.Drawing.Size(109, 24);
            this.tsVFlipImage.StyleController = this.lcFeatures;
            this.tsVFlipImage.TabIndex = 8;
            this.tsVFlipImage.Toggled += new System.EventHandler(this.tsVFlipImageToggled);
            // 
            // tsOnScreenDisplay
            // 
            this.tsOnScreenDisplay.Location = new System.Drawing.Point(413, 80);
            this.tsOnScreenDisplay.Name = "tsOnScreenDisplay";
            this.tsOnScreenDisplay.Properties.OffText = "Off";
            this.tsOnScreenDisplay.Properties.OnText = "On";
            this.tsOnScreenDisplay.Size = new System.Drawing.Size(109, 24);
            this.tsOnScreenDisplay.StyleController = this.lcFeatures;
            this.tsOnScreenDisplay.TabIndex = 7;
            this.tsOnScreenDisplay.Toggled += new System.EventHandler(this.tsOnScreenDisplayToggled);
            // 
            // tsIRCutFilter
            // 
            this.tsIRCutFilter.Location = new System.Drawing.Point(413, 52);
            this.tsIRCutFilter.Name = "tsIRCutFilter";
            this.tsIRCutFilter.Properties.OffText = "Off";
            this.tsIRCutFilter.Properties.OnText = "On";
            this.tsIRCutFilter.Size = new System.Drawing.Size(109, 24);
            this.tsIRCutFilter.StyleController = this.lcFeatures;
            this.tsIRCutFilter.TabIndex = 6;
            this.tsIRCutFilter.Toggled += new System.EventHandler(this.tsIRCutFilterToggled);
            // 
            // tsBackLight
            // 
            this.tsBackLight.Location = new System.Drawing.Point(413, 24);
            this.tsBackLight.Name = "tsBackLight";
            this.tsBackLight.Properties.OffText = "Off";
            this.tsBackLight.Properties.OnText = "On";
            this.tsBackLight.Size = new System.Drawing.Size(109, 24);
            this.tsBackLight.StyleController = this.lcFeatures;
            this.tsBackLight.TabIndex = 5;
            this.tsBackLight.Toggled += new System.EventHandler(this.tsBackLightToggled);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup8,
            this.emptySpaceItem12,
            this.layoutControlGroup9,
            this.layoutControlGroup10,
            this.layoutControlGroup11,
            this.layoutControlGroup16});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup5.Name = "Root";
            this.layoutControlGroup5.Size = new System.Drawing.Size(546, 430);
            this.layoutControlGroup5.TextVisible = false;
            // 
            // layoutControlGroup8
            // 
            this.layoutControlGroup8.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciBackLight,
            this.emptySpaceItem11,
            this.lciIRCutFilter,
            this.lciOnScreenDisplay,
            this.lciVFlipImage,
            this.lciHFlipImage,
            this.lciVideoMute});
            this.layoutControlGroup8.Location = new System.Drawing.Point(299, 0);
            this.layoutControlGroup8.Name = "layoutControlGroup8";
            this.layoutControlGroup8.Size = new System.Drawing.Size(227, 206);
            this.layoutControlGroup8.TextVisible = false;
            // 
            // lciBackLight
            // 
            this.lciBackLight.Control = this.tsBackLight;
            this.lciBackLight.Location = new System.Drawing.Point(0, 0);
            this.lciBackLight.MaxSize = new System.Drawing.Size(0, 28);
            this.lciBackLight.MinSize = new System.Drawing.Size(1, 28);
            this.lciBackLight.Name = "lciBackLight";
            this.lciBackLight.Size = new System.Drawing.Size(203, 28);
            this.lciBackLight.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBackLight.Text = "Back Light";
            this.lciBackLight.TextSize = new System.Drawing.Size(87, 13);
            // 
            // emptySpaceItem11
            // 
            this.emptySpaceItem11.AllowHotTrack = false;
            this.emptySpaceItem11.Location = new System.Drawing.Point(0, 168);
            this.emptySpaceItem11.Name = "emptySpaceItem11";
            this.emptySpaceItem11.Size = new System.Drawing.Size(203, 14);
            this.emptySpaceItem11.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciIRCutFilter
            // 
            this.lciIRCutFilter.Control = this.tsIRCutFilter;
            this.lciIRCutFilter.Location = new System.Drawing.Point(0, 28);
            this.lciIRCutFilter.MaxSize = new System.Drawing.Size(0, 28);
            this.lciIRCutFilter.MinSize = new System.Drawing.Size(1, 28);
            this.lciIRCutFilter.Name = "lciIRCutFilter";
            this.lciIRCutFilter.Size = new System.Drawing.Size(203, 28);
            this.lciIRCutFilter.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciIRCutFilter.Text = "IR Cut Filter";
            this.lciIRCutFilter.TextSize = new System.Drawing.Size(87, 13);
            // 
            // lciOnScreenDisplay
            // 
            this.lciOnScreenDisplay.Control = this.tsOnScreenDisplay;
            this.lciOnScreenDisplay.Location = new System.Drawing.Point(0, 56);
            this.lciOnScreenDisplay.MaxSize = new System.Drawing.Size(0, 28);
            this.lciOnScreenDisplay.MinSize = new System.Drawing.Size(1, 28);
            this.lciOnScreenDisplay.Name = "lciOnScreenDisplay";
            this.lciOnScreenDisplay.Size = new System.Drawing.Size(203, 28);
            this.lciOnScreenDisplay.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciOnScreenDisplay.Text = "On Screen Display";
            this.lciOnScreenDisplay.TextSize = new System.Drawing.Size(87, 13);
            // 
            // lciVFlipImage
            // 
            this.lciVFlipImage.Control = this.tsVFlipImage;
            this.lciVFlipImage.CustomizationFormText = "V Flip Image";
            this.lciVFlipImage.Location = new System.Drawing.Point(0, 84);
            this.lciVFlipImage.MaxSize = new System.Drawing.Size(0, 28);
            this.lciVFlipImage.MinSize = new System.Drawing.Size(1, 28);
            this.lciVFlipImage.Name = "lciVFlipImage";
            this.lciVFlipImage.Size = new System.Drawing.Size(203, 28);
            this.lciVFlipImage.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciVFlipImage.Text = "V Flip Image";
            this.lciVFlipImage.TextSize = new System.Drawing.Size(87, 13);
            // 
            // lciHFlipImage
            // 
            this.lciHFlipImage.Control = this.tsHFlipImage;
            this.lciHFlipImage.Location = new System.Drawing.Point(0, 112);
            this.lciHFlipImage.MaxSize = new System.Drawing.Size(0, 28);
            this.lciHFlipImage.MinSize = new System.Drawing.Size(1, 28);
            this.lciHFlipImage.Name = "lciHFlipImage";
            this.lciHFlipImage.Size = new System.Drawing.Size(203, 28);
            this.lciHFlipImage.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciHFlipImage.Text = "H Flip Image";
            this.lciHFlipImage.TextSize = new System.Drawing.Size(87, 13);
            // 
            // lciVideoMute
            // 
            this.lciVideoMute.Control = this.tsVideoMute;
            this.lciVideoMute.Location = new System.Drawing.Point(0, 140);
            this.lciVideoMute.MaxSize = new System.Drawing.Size(0, 28);
            this.lciVideoMute.MinSize = new System.Drawing.Size(1, 28);
            this.lciVideoMute.Name = "lciVideoMute";
            this.lciVideoMute.Size = new System.Drawing.Size(203, 28);
            this.lciVideoMute.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciVideoMute.Text = "Video Mute";
            this.lciVideoMute.TextSize = new System.Drawing.Size(87, 13);
            // 
            // emptySpaceItem12
            // 
            this.emptySpaceItem12.AllowHotTrack = false;
            this.emptySpaceItem12.Location = new System.Drawing.Point(0, 306);
            this.emptySpaceItem12.Name = "emptySpaceItem12";
            this.emptySpaceItem12.Size = new System.Drawing.Size(526, 104);
            this.emptySpaceItem12.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup9
            // 
            this.layoutControlGroup9.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciNoiseReduction,
            this.lciNoiseReductionLevel,
            this.emptySpaceItem14,
            this.emptySpaceItem17});
            this.layoutControlGroup9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup9.Name = "layoutControlGroup9";
            this.layoutControlGroup9.Size = new System.Drawing.Size(299, 108);
            this.layoutControlGroup9.TextVisible = false;
            // 
            // lciNoiseReduction
            // 
            this.lciNoiseReduction.Control = this.cbNoiseReduction;
            this.lciNoiseReduction.Location = new System.Drawing.Point(0, 0);
            this.lciNoiseReduction.MaxSize = new System.Drawing.Size(210, 24);
            this.lciNoiseReduction.MinSize = new System.Drawing.Size(210, 24);
            this.lciNoiseReduction.Name = "lciNoiseReduction";
            this.lciNoiseReduction.Size = new System.Drawing.Size(210, 24);
            this.lciNoiseReduction.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciNoiseReduction.Text = "Noise Reduction";
            this.lciNoiseReduction.TextSize = new System.Drawing.Size(87, 13);
            // 
            // lciNoiseReductionLevel
            // 
            this.lciNoiseReductionLevel.Control = this.tbNoiseReductionLevel;
            this.lciNoiseReductionLevel.Location = new System.Drawing.Point(0, 24);
            this.lciNoiseReductionLevel.MaxSize = new System.Drawing.Size(210, 50);
            this.lciNoiseReductionLevel.MinSize = new System.Drawing.Size(210, 50);
            this.lciNoiseReductionLevel.Name = "lciNoiseReductionLevel";
            this.lciNoiseReductionLevel.Size = new System.Drawing.Size(210, 50);
            this.lciNoiseReductionLevel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciNoiseReductionLevel.TextSize = new System.Drawing.Size(0, 0);
            this.lciNoiseReductionLevel.TextVisible = false;
            // 
            // emptySpaceItem14
            // 
            this.emptySpaceItem14.AllowHotTrack = false;
            this.emptySpaceItem14.Location = new System.Drawing.Point(210, 0);
            this.emptySpaceItem14.MaxSize = new System.Drawing.Size(0, 84);
            this.emptySpaceItem14.MinSize = new System.Drawing.Size(1, 84);
            this.emptySpaceItem14.Name = "emptySpaceItem14";
            this.emptySpaceItem14.Size = new System.Drawing.Size(65, 84);
            this.emptySpaceItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem14.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem17
            // 
            this.emptySpaceItem17.AllowHotTrack = false;
            this.emptySpaceItem17.Location = new System.Drawing.Point(0, 74);
            this.emptySpaceItem17.Name = "emptySpaceItem17";
            this.emptySpaceItem17.Size = new System.Drawing.Size(210, 10);
            this.emptySpaceItem17.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup10
            // 
            this.layoutControlGroup10.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem15,
            this.layoutControlItem31,
            this.layoutControlItem33});
            this.layoutControlGroup10.Location = new System.Drawing.Point(0, 108);
            this.layoutControlGroup10.Name = "layoutControlGroup10";
            this.layoutControlGroup10.Size = new System.Drawing.Size(299, 50);
            this.layoutControlGroup10.TextVisible = false;
            // 
            // emptySpaceItem15
            // 
            this.emptySpaceItem15.AllowHotTrack = false;
            this.emptySpaceItem15.Location = new System.Drawing.Point(265, 0);
            this.emptySpaceItem15.Name = "emptySpaceItem15";
            this.emptySpaceItem15.Size = new System.Drawing.Size(10, 26);
            this.emptySpaceItem15.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.cbWhiteBalance;
            this.layoutControlItem31.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem31.MaxSize = new System.Drawing.Size(225, 26);
            this.layoutControlItem31.MinSize = new System.Drawing.Size(225, 26);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.ShowInCustomizationForm = false;
            this.layoutControlItem31.Size = new System.Drawing.Size(225, 26);
            this.layoutControlItem31.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem31.Text = "White Balance";
            this.layoutControlItem31.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItem33
            // 
            this.layoutControlItem33.Control = this.btnAWBSet;
            this.layoutControlItem33.Location = new System.Drawing.Point(225, 0);
            this.layoutControlItem33.MaxSize = new System.Drawing.Size(40, 26);
            this.layoutControlItem33.MinSize = new System.Drawing.Size(40, 26);
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.Size = new System.Drawing.Size(40, 26);
            this.layoutControlItem33.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem33.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem33.TextVisible = false;
            // 
            // layoutControlGroup11
            // 
            this.layoutControlGroup11.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem16,
            this.layoutControlItem34});
            this.layoutControlGroup11.Location = new System.Drawing.Point(0, 158);
            this.layoutControlGroup11.Name = "layoutControlGroup11";
            this.layoutControlGroup11.Size = new System.Drawing.Size(299, 48);
            this.layoutControlGroup11.TextVisible = false;
            // 
            // emptySpaceItem16
            // 
            this.emptySpaceItem16.AllowHotTrack = false;
            this.emptySpaceItem16.Location = new System.Drawing.Point(222, 0);
            this.emptySpaceItem16.Name = "emptySpaceItem16";
            this.emptySpaceItem16.Size = new System.Drawing.Size(53, 24);
            this.emptySpaceItem16.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem34
            // 
            this.layoutControlItem34.Control = this.cbColorBars;
            this.layoutControlItem34.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem34.MaxSize = new System.Drawing.Size(222, 24);
            this.layoutControlItem34.MinSize = new System.Drawing.Size(222, 24);
            this.layoutControlItem34.Name = "layoutControlItem34";
            this.layoutControlItem34.Size = new System.Drawing.Size(222, 24);
            this.layoutControlItem34.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem34.Text = "Color Bars";
            this.layoutControlItem34.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlGroup16
            // 
            this.layoutControlGroup16.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciGain});
            this.layoutControlGroup16.Location = new System.Drawing.Point(0, 206);
            this.layoutControlGroup16.Name = "layoutControlGroup16";
            this.layoutControlGroup16.Size = new System.Drawing.Size(526, 100);
            this.layoutControlGroup16.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 2);
            this.layoutControlGroup16.Text = "Gain";
            // 
            // lciGain
            // 
            this.lciGain.Control = this.tbGain;
            this.lciGain.Location = new System.Drawing.Point(0, 0);
            this.lciGain.MaxSize = new System.Drawing.Size(0, 50);
            this.lciGain.MinSize = new System.Drawing.Size(167, 50);
            this.lciGain.Name = "lciGain";
            this.lciGain.Size = new System.Drawing.Size(502, 50);
            this.lciGain.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciGain.Text = "Gain";
            this.lciGain.TextSize = new System.Drawing.Size(0, 0);
            this.lciGain.TextVisible = false;
            // 
            // NavPageePTZ
            // 
            this.NavPageePTZ.Caption = "NavPageePTZ";
            this.NavPageePTZ.Controls.Add(this.lcePTZ);
            this.NavPageePTZ.Name = "NavPageePTZ";
            this.NavPageePTZ.Size = new System.Drawing.Size(546, 430);
            // 
            // lcePTZ
            // 
            this.lcePTZ.Controls.Add(this.panelPosOut);
            this.lcePTZ.Controls.Add(this.btnDownLeft);
            this.lcePTZ.Controls.Add(this.btnDown);
            this.lcePTZ.Controls.Add(this.btnDownRight);
            this.lcePTZ.Controls.Add(this.btnRight);
            this.lcePTZ.Controls.Add(this.btnCenter);
            this.lcePTZ.Controls.Add(this.btnLeft);
            this.lcePTZ.Controls.Add(this.btnUpRight);
            this.lcePTZ.Controls.Add(this.btnUp);
            this.lcePTZ.Controls.Add(this.btnUpLeft);
            this.lcePTZ.Controls.Add(this.sePTZTiltPos);
            this.lcePTZ.Controls.Add(this.sePTZPanPos);
            this.lcePTZ.Controls.Add(this.tsPTZMode);
            this.lcePTZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcePTZ.Location = new System.Drawing.Point(0, 0);
            this.lcePTZ.Name = "lcePTZ";
            this.lcePTZ.Root = this.layoutControlGroup3;
            this.lcePTZ.Size = new System.Drawing.Size(546, 430);
            this.lcePTZ.TabIndex = 0;
            this.lcePTZ.Text = "layoutControl4";
            // 
            // panelPosOut
            // 
            this.panelPosOut.Location = new System.Drawing.Point(12, 12);
            this.panelPosOut.Name = "panelPosOut";
            this.panelPosOut.Size = new System.Drawing.Size(396, 222);
            this.panelPosOut.TabIndex = 20;
            this.panelPosOut.SizeChanged += new System.EventHandler(this.panelPosOutSizeChanged);
            this.panelPosOut.Paint += new System.Windows.Forms.PaintEventHandler(this.panelPosOutPaint);
            this.panelPosOut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelPosOutMouseDown);
            this.panelPosOut.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelPosOutMouseMove);
            this.panelPosOut.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelPosOutMouseUp);
            // 
            // btnDownLeft
            // 
            this.btnDownLeft.Location = new System.Drawing.Point(436, 116);
            this.btnDownLeft.Name = "btnDownLeft";
            this.btnDownLeft.Size = new System.Drawing.Size(22, 22);
            this.btnDownLeft.StyleController = this.lcePTZ;
            this.btnDownLeft.TabIndex = 19;
            this.btnDownLeft.Click += new System.EventHandler(this.btnUpLeftClick);
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(462, 116);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(22, 22);
            this.btnDown.StyleController = this.lcePTZ;
            this.btnDown.TabIndex = 18;
            this.btnDown.Click += new System.EventHandler(this.btnUpLeftClick);
            // 
            // btnDownRight
            // 
            this.btnDownRight.Location = new System.Drawing.Point(488, 116);
            this.btnDownRight.Name = "btnDownRight";
            this.btnDownRight.Size = new System.Drawing.Size(22, 22);
            this.btnDownRight.StyleController = this.lcePTZ;
            this.btnDownRight.TabIndex = 17;
            this.btnDownRight.Click += new System.EventHandler(this.btnUpLeftClick);
            // 
            // btnRight
            // 
            this.btnRight.Location = new System.Drawing.Point(488, 90);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(22, 22);
            this.btnRight.StyleController = this.lcePTZ;
            this.btnRight.TabIndex = 16;
            this.btnRight.Click += new System.EventHandler(this.btnUpLeftClick);
            // 
            // btnCenter
            // 
            this.btnCenter.Image = ((System.Drawing.Image)(resources.GetObject("btnCenter.Image")));
            this.btnCenter.Location = new System.Drawing.Point(462, 90);
            this.btnCenter.Name = "btnCenter";
            this.btnCenter.Size = new System.Drawing.Size(22, 22);
            this.btnCenter.StyleController = this.lcePTZ;
            this.btnCenter.TabIndex = 15;
            this.btnCenter.Click += new System.EventHandler(this.btnUpLeftClick);
            // 
            // btnLeft
            // 
            this.btnLeft.Location = new System.Drawing.Point(436, 90);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(22, 22);
            this.btnLeft.StyleController = this.lcePTZ;
            this.btnLeft.TabIndex = 14;
            this.btnLeft.Click += new System.EventHandler(this.btnUpLeftClick);
            // 
            // btnUpRight
            // 
            this.btnUpRight.Location = new System.Drawing.Point(488, 64);
            this.btnUpRight.Name = "btnUpRight";
            this.btnUpRight.Size = new System.Drawing.Size(22, 22);
            this.btnUpRight.StyleController = this.lcePTZ;
            this.btnUpRight.TabIndex = 13;
            this.btnUpRight.Click += new System.EventHandler(this.btnUpLeftClick);
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(462, 64);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(22, 22);
            this.btnUp.StyleController = this.lcePTZ;
            this.btnUp.TabIndex = 12;
            this.btnUp.Click += new System.EventHandler(this.btnUpLeftClick);
            // 
            // btnUpLeft
            // 
            this.btnUpLeft.Location = new System.Drawing.Point(436, 64);
            this.btnUpLeft.Name = "btnUpLeft";
            this.btnUpLeft.Size = new System.Drawing.Size(22, 22);
            this.btnUpLeft.StyleController = this.lcePTZ;
            this.btnUpLeft.TabIndex = 11;
            this.btnUpLeft.Click += new System.EventHandler(this.btnUpLeftClick);
            // 
            // sePTZTiltPos
            // 
            this.sePTZTiltPos.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sePTZTiltPos.Location = new System.Drawing.Point(460, 190);
            this.sePTZTiltPos.Name = "sePTZTiltPos";
            this.sePTZTiltPos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.sePTZTiltPos.Properties.IsFloatValue = false;
            this.sePTZTiltPos.Properties.Mask.EditMask = "N00";
            this.sePTZTiltPos.Properties.MaxValue = new decimal(new int[] {
            540,
            0,
            0,
            0});
            this.sePTZTiltPos.Properties.MinValue = new decimal(new int[] {
            540,
            0,
            0,
            -2147483648});
            this.sePTZTiltPos.Size = new System.Drawing.Size(55, 20);
            this.sePTZTiltPos.StyleController = this.lcePTZ;
            this.sePTZTiltPos.TabIndex = 10;
            this.sePTZTiltPos.EditValueChanged += new System.EventHandler(this.sePTZPosEditValueChanged);
            // 
            // sePTZPanPos
            // 
            this.sePTZPanPos.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sePTZPanPos.Location = new System.Drawing.Point(459, 166);
            this.sePTZPanPos.Name = "sePTZPanPos";
            this.sePTZPanPos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.sePTZPanPos.Properties.IsFloatValue = false;
            this.sePTZPanPos.Properties.Mask.EditMask = "N00";
            this.sePTZPanPos.Properties.MaxValue = new decimal(new int[] {
            960,
            0,
            0,
            0});
            this.sePTZPanPos.Properties.MinValue = new decimal(new int[] {
            960,
            0,
            0,
            -2147483648});
            this.sePTZPanPos.Size = new System.Drawing.Size(56, 20);
            this.sePTZPanPos.StyleController = this.lcePTZ;
            this.sePTZPanPos.TabIndex = 9;
            this.sePTZPanPos.EditValueChanged += new System.EventHandler(this.sePTZPosEditValueChanged);
            // 
            // tsPTZMode
            // 
            this.tsPTZMode.Location = new System.Drawing.Point(424, 24);
            this.tsPTZMode.Name = "tsPTZMode";
            this.tsPTZMode.Properties.OffText = "Off";
            this.tsPTZMode.Properties.OnText = "On";
            this.tsPTZMode.Size = new System.Drawing.Size(98, 24);
            this.tsPTZMode.StyleController = this.lcePTZ;
            this.tsPTZMode.TabIndex = 4;
            this.tsPTZMode.Toggled += new System.EventHandler(this.tsPTModeToggled);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup12,
            this.emptySpaceItem19,
            this.layoutControlItem46});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(546, 430);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlGroup12
            // 
            this.layoutControlGroup12.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem13,
            this.layoutControlGroup14,
            this.layoutControlGroup15});
            this.layoutControlGroup12.Location = new System.Drawing.Point(400, 0);
            this.layoutControlGroup12.Name = "layoutControlGroup12";
            this.layoutControlGroup12.Size = new System.Drawing.Size(126, 226);
            this.layoutControlGroup12.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.tsPTZMode;
            this.layoutControlItem13.ControlAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.layoutControlItem13.FillControlToClientArea = false;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(0, 28);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(94, 28);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(102, 28);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 10);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlGroup14
            // 
            this.layoutControlGroup14.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem26,
            this.layoutControlItem36,
            this.layoutControlItem45,
            this.layoutControlItem44,
            this.layoutControlItem32,
            this.layoutControlItem35,
            this.layoutControlItem43,
            this.layoutControlItem39,
            this.layoutControlItem42});
            this.layoutControlGroup14.Location = new System.Drawing.Point(0, 28);
            this.layoutControlGroup14.Name = "layoutControlGroup14";
            this.layoutControlGroup14.Size = new System.Drawing.Size(102, 102);
            this.layoutControlGroup14.TextVisible = false;
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.btnUpLeft;
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem26.MaxSize = new System.Drawing.Size(26, 26);
            this.layoutControlItem26.MinSize = new System.Drawing.Size(26, 26);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(26, 26);
            this.layoutControlItem26.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem26.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem26.TextVisible = false;
            // 
            // layoutControlItem36
            // 
            this.layoutControlItem36.Control = this.btnLeft;
            this.layoutControlItem36.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem36.MaxSize = new System.Drawing.Size(26, 26);
            this.layoutControlItem36.MinSize = new System.Drawing.Size(26, 26);
            this.layoutControlItem36.Name = "layoutControlItem36";
            this.layoutControlItem36.Size = new System.Drawing.Size(26, 26);
            this.layoutControlItem36.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem36.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem36.TextVisible = false;
            // 
            // layoutControlItem45
            // 
            this.layoutControlItem45.Control = this.btnDownLeft;
            this.layoutControlItem45.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem45.MaxSize = new System.Drawing.Size(26, 26);
            this.layoutControlItem45.MinSize = new System.Drawing.Size(26, 26);
            this.layoutControlItem45.Name = "layoutControlItem45";
            this.layoutControlItem45.Size = new System.Drawing.Size(26, 26);
            this.layoutControlItem45.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem45.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem45.TextVisible = false;
            // 
            // layoutControlItem44
            // 
            this.layoutControlItem44.Control = this.btnDown;
            this.layoutControlItem44.Location = new System.Drawing.Point(26, 52);
            this.layoutControlItem44.MaxSize = new System.Drawing.Size(26, 26);
            this.layoutControlItem44.MinSize = new System.Drawing.Size(26, 26);
            this.layoutControlItem44.Name = "layoutControlItem44";
            this.layoutControlItem44.Size = new System.Drawing.Size(26, 26);
            this.layoutControlItem44.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem44.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem44.TextVisible = false;
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Control = this.btnUp;
            this.layoutControlItem32.Location = new System.Drawing.Point(26, 0);
            this.layoutControlItem32.MaxSize = new System.Drawing.Size(26, 26);
            this.layoutControlItem32.MinSize = new System.Drawing.Size(26, 26);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Size = new System.Drawing.Size(26, 26);
            this.layoutControlItem32.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem32.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem32.TextVisible = false;
            // 
            // layoutControlItem35
            // 
            this.layoutControlItem35.Control = this.btnUpRight;
            this.layoutControlItem35.Location = new System.Drawing.Point(52, 0);
            this.layoutControlItem35.MaxSize = new System.Drawing.Size(26, 26);
            this.layoutControlItem35.MinSize = new System.Drawing.Size(26, 26);
            this.layoutControlItem35.Name = "layoutControlItem35";
            this.layoutControlItem35.Size = new System.Drawing.Size(26, 26);
            this.layoutControlItem35.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem35.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem35.TextVisible = false;
            // 
            // layoutControlItem43
            // 
            this.layoutControlItem43.Control = this.btnDownRight;
            this.layoutControlItem43.Location = new System.Drawing.Point(52, 52);
            this.layoutControlItem43.MaxSize = new System.Drawing.Size(26, 26);
            this.layoutControlItem43.MinSize = new System.Drawing.Size(26, 26);
            this.layoutControlItem43.Name = "layoutControlItem43";
            this.layoutControlItem43.Size = new System.Drawing.Size(26, 26);
            this.layoutControlItem43.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem43.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem43.TextVisible = false;
            // 
            // layoutControlItem39
            // 
            this.layoutControlItem39.Control = this.btnCenter;
            this.layoutControlItem39.Location = new System.Drawing.Point(26, 26);
            this.layoutControlItem39.MaxSize = new System.Drawing.Size(26, 26);
            this.layoutControlItem39.MinSize = new System.Drawing.Size(26, 26);
            this.layoutControlItem39.Name = "layoutControlItem39";
            this.layoutControlItem39.Size = new System.Drawing.Size(26, 26);
            this.layoutControlItem39.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem39.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem39.TextVisible = false;
            // 
            // layoutControlItem42
            // 
            this.layoutControlItem42.Control = this.btnRight;
            this.layoutControlItem42.Location = new System.Drawing.Point(52, 26);
            this.layoutControlItem42.MinSize = new System.Drawing.Size(26, 26);
            this.layoutControlItem42.Name = "layoutControlItem42";
            this.layoutControlItem42.Size = new System.Drawing.Size(26, 26);
            this.layoutControlItem42.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem42.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem42.TextVisible = false;
            // 
            // layoutControlGroup15
            // 
            this.layoutControlGroup15.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem28,
            this.layoutControlItem29});
            this.layoutControlGroup15.Location = new System.Drawing.Point(0, 130);
            this.layoutControlGroup15.Name = "layoutControlGroup15";
            this.layoutControlGroup15.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 9, 9);
            this.layoutControlGroup15.Size = new System.Drawing.Size(102, 72);
            this.layoutControlGroup15.TextVisible = false;
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.sePTZPanPos;
            this.layoutControlItem28.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem28.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem28.MinSize = new System.Drawing.Size(50, 24);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(88, 24);
            this.layoutControlItem28.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem28.Text = "Pan";
            this.layoutControlItem28.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem28.TextSize = new System.Drawing.Size(24, 20);
            this.layoutControlItem28.TextToControlDistance = 4;
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.sePTZTiltPos;
            this.layoutControlItem29.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem29.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem29.MinSize = new System.Drawing.Size(50, 24);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(88, 24);
            this.layoutControlItem29.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem29.Text = "Tilt";
            this.layoutControlItem29.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem29.TextSize = new System.Drawing.Size(24, 20);
            this.layoutControlItem29.TextToControlDistance = 5;
            // 
            // emptySpaceItem19
            // 
            this.emptySpaceItem19.AllowHotTrack = false;
            this.emptySpaceItem19.Location = new System.Drawing.Point(0, 226);
            this.emptySpaceItem19.Name = "emptySpaceItem19";
            this.emptySpaceItem19.Size = new System.Drawing.Size(526, 184);
            this.emptySpaceItem19.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem46
            // 
            this.layoutControlItem46.Control = this.panelPosOut;
            this.layoutControlItem46.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem46.Name = "layoutControlItem46";
            this.layoutControlItem46.Size = new System.Drawing.Size(400, 226);
            this.layoutControlItem46.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem46.TextVisible = false;
            // 
            // navPageCameraControl
            // 
            this.navPageCameraControl.Caption = "Camera Control";
            this.navPageCameraControl.Controls.Add(this.lcCameraControl);
            this.navPageCameraControl.Name = "navPageCameraControl";
            this.navPageCameraControl.Size = new System.Drawing.Size(546, 430);
            // 
            // lcCameraControl
            // 
            this.lcCameraControl.Controls.Add(this.cbZoomMode);
            this.lcCameraControl.Controls.Add(this.btnManualPriority);
            this.lcCameraControl.Controls.Add(this.btnShutterPriority);
            this.lcCameraControl.Controls.Add(this.btnAperturePriority);
            this.lcCameraControl.Controls.Add(this.btnTeleZoom);
            this.lcCameraControl.Controls.Add(this.btnWide);
            this.lcCameraControl.Controls.Add(this.ceStabilizer);
            this.lcCameraControl.Controls.Add(this.cbZoomSpeed);
            this.lcCameraControl.Controls.Add(this.cbShutterSpeed);
            this.lcCameraControl.Controls.Add(this.tbZoom);
            this.lcCameraControl.Controls.Add(this.tbFocus);
            this.lcCameraControl.Controls.Add(this.tbAperturePos);
            this.lcCameraControl.Controls.Add(this.tsAutoFocus);
            this.lcCameraControl.Controls.Add(this.tsAutoAperture);
            this.lcCameraControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcCameraControl.Location = new System.Drawing.Point(0, 0);
            this.lcCameraControl.Name = "lcCameraControl";
            this.lcCameraControl.Root = this.layoutControlGroup1;
            this.lcCameraControl.Size = new System.Drawing.Size(546, 430);
            this.lcCameraControl.TabIndex = 0;
            this.lcCameraControl.Text = "layoutControl1";
            // 
            // cbZoomMode
            // 
            this.cbZoomMode.Location = new System.Drawing.Point(224, 321);
            this.cbZoomMode.Name = "cbZoomMode";
            this.cbZoomMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.cbZoomMode.Size = new System.Drawing.Size(196, 20);
            this.cbZoomMode.StyleController = this.lcCameraControl;
            this.cbZoomMode.TabIndex = 27;
            this.cbZoomMode.EditValueChanged += new System.EventHandler(this.cbZoomModeEditValueChanged);
            // 
            // btnManualPriority
            // 
            this.btnManualPriority.AppearancePressed.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnManualPriority.AppearancePressed.Options.UseFont = true;
            this.btnManualPriority.GroupIndex = 1;
            this.btnManualPriority.Location = new System.Drawing.Point(484, 83);
            this.btnManualPriority.Name = "btnManualPriority";
            this.btnManualPriority.Size = new System.Drawing.Size(26, 22);
            this.btnManualPriority.StyleController = this.lcCameraControl;
            this.btnManualPriority.TabIndex = 26;
            this.btnManualPriority.TabStop = false;
            this.btnManualPriority.Text = "M";
            this.btnManualPriority.Click += new System.EventHandler(btnManualPriorityClick);
            // 
            // btnShutterPriority
            // 
            this.btnShutterPriority.AppearancePressed.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShutterPriority.AppearancePressed.Options.UseFont = true;
            this.btnShutterPriority.GroupIndex = 1;
            this.btnShutterPriority.Location = new System.Drawing.Point(454, 83);
            this.btnShutterPriority.Name = "btnShutterPriority";
            this.btnShutterPriority.Size = new System.Drawing.Size(26, 22);
            this.btnShutterPriority.StyleController = this.lcCameraControl;
            this.btnShutterPriority.TabIndex = 25;
            this.btnShutterPriority.TabStop = false;
            this.btnShutterPriority.Text = "SP";
            this.btnShutterPriority.Click += new System.EventHandler(btnShutterPriorityClick);
            // 
            // btnAperturePriority
            // 
            this.btnAperturePriority.AppearancePressed.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAperturePriority.AppearancePressed.Options.UseFont = true;
            this.btnAperturePriority.GroupIndex = 1;
            this.btnAperturePriority.Location = new System.Drawing.Point(424, 83);
            this.btnAperturePriority.Name = "btnAperturePriority";
            this.btnAperturePriority.Size = new System.Drawing.Size(26, 22);
            this.btnAperturePriority.StyleController = this.lcCameraControl;
            this.btnAperturePriority.TabIndex = 23;
            this.btnAperturePriority.TabStop = false;
            this.btnAperturePriority.Text = "AP";
            this.btnAperturePriority.Click += new System.EventHandler(btnAperaturePriorityClick);
            // 
            // btnTeleZoom
            // 
            this.btnTeleZoom.Location = new System.Drawing.Point(486, 281);
            this.btnTeleZoom.Name = "btnTeleZoom";
            this.btnTeleZoom.Size = new System.Drawing.Size(36, 36);
            this.btnTeleZoom.StyleController = this.lcCameraControl;
            this.btnTeleZoom.TabIndex = 22;
            this.btnTeleZoom.Text = "Tele";
            this.btnTeleZoom.Click += new System.EventHandler(btnTeleZoomClick);
            // 
            // btnWide
            // 
            this.btnWide.Location = new System.Drawing.Point(24, 281);
            this.btnWide.Name = "btnWide";
            this.btnWide.Size = new System.Drawing.Size(36, 36);
            this.btnWide.StyleController = this.lcCameraControl;
            this.btnWide.TabIndex = 21;
            this.btnWide.Text = "Wide";
            this.btnWide.Click += new System.EventHandler(btnWideZoomClick);
            // 
            // ceStabilizer
            // 
            this.ceStabilizer.Location = new System.Drawing.Point(424, 321);
            this.ceStabilizer.Name = "ceStabilizer";
            this.ceStabilizer.Properties.AutoWidth = true;
            this.ceStabilizer.Properties.Caption = "Stabilizer";
            this.ceStabilizer.Size = new System.Drawing.Size(65, 19);
            this.ceStabilizer.StyleController = this.lcCameraControl;
            this.ceStabilizer.TabIndex = 19;
            this.ceStabilizer.CheckedChanged += new System.EventHandler(ceStabilizerCheckedChanged);
            // 
            // cbZoomSpeed
            // 
            this.cbZoomSpeed.Location = new System.Drawing.Point(88, 321);
            this.cbZoomSpeed.Name = "cbZoomSpeed";
            this.cbZoomSpeed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.cbZoomSpeed.Properties.Items.AddRange(new object[] {
            "Speed 0",
            "Speed 1",
            "Speed 2",
            "Speed 3",
            "Speed 4",
            "Speed 5",
            "Speed 6",
            "Speed 7"});
            this.cbZoomSpeed.Size = new System.Drawing.Size(72, 20);
            this.cbZoomSpeed.StyleController = this.lcCameraControl;
            this.cbZoomSpeed.TabIndex = 14;
            this.cbZoomSpeed.SelectedIndexChanged += new System.EventHandler(cbZoomSpeedSelectedIndexChanged);
            // 
            // cbShutterSpeed
            // 
            this.cbShutterSpeed.Location = new System.Drawing.Point(96, 92);
            this.cbShutterSpeed.Name = "cbShutterSpeed";
            this.cbShutterSpeed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.cbShutterSpeed.Size = new System.Drawing.Size(124, 20);
            this.cbShutterSpeed.StyleController = this.lcCameraControl;
            this.cbShutterSpeed.TabIndex = 13;
            this.cbShutterSpeed.SelectedIndexChanged += new System.EventHandler(cbShutterSpeedSelectedIndexChanged);
            // 
            // tbZoom
            // 
            this.tbZoom.EditValue = 8;
            this.tbZoom.Location = new System.Drawing.Point(64, 281);
            this.tbZoom.Name = "tbZoom";
            this.tbZoom.Properties.EditValueChangedDelay = 10;
            this.tbZoom.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.tbZoom.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tbZoom.Properties.ShowLabels = true;
            this.tbZoom.Properties.ShowValueToolTip = true;
            this.tbZoom.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbZoom.Size = new System.Drawing.Size(418, 45);
            this.tbZoom.StyleController = this.lcCameraControl;
            this.tbZoom.TabIndex = 9;
            this.tbZoom.TrackbarUpdateInterval = 0;
            this.tbZoom.Value = 8;
            this.tbZoom.BeforeShowValueToolTip += new DevExpress.XtraEditors.TrackBarValueToolTipEventHandler(this.tbZoomBeforeShowValueToolTip);
            // 
            // tbFocus
            // 
            this.tbFocus.EditValue = 1152;
            this.tbFocus.Location = new System.Drawing.Point(24, 181);
            this.tbFocus.Name = "tbFocus";
            this.tbFocus.Properties.EditValueChangedDelay = 10;
            this.tbFocus.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.tbFocus.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarLabel9.Label = "10mm";
            trackBarLabel9.Value = 10;
            trackBarLabel10.Label = "1500mm";
            trackBarLabel10.Value = 1500;
            this.tbFocus.Properties.Labels.AddRange(new DevExpress.XtraEditors.Repository.TrackBarLabel[] {
            trackBarLabel9,
            trackBarLabel10});
            this.tbFocus.Properties.Maximum = 1500;
            this.tbFocus.Properties.Minimum = 10;
            this.tbFocus.Properties.ShowLabels = true;
            this.tbFocus.Properties.ShowValueToolTip = true;
            this.tbFocus.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbFocus.Size = new System.Drawing.Size(387, 72);
            this.tbFocus.StyleController = this.lcCameraControl;
            this.tbFocus.TabIndex = 8;
            this.tbFocus.TrackbarUpdateInterval = 0;
            this.tbFocus.Value = 1152;
            this.tbFocus.BeforeShowValueToolTip += new DevExpress.XtraEditors.TrackBarValueToolTipEventHandler(this.tbFocusBeforeShowValueToolTip);
            // 
            // tbAperturePos
            // 
            this.tbAperturePos.EditValue = 1;
            this.tbAperturePos.Location = new System.Drawing.Point(24, 42);
            this.tbAperturePos.Name = "tbAperturePos";
            this.tbAperturePos.Properties.EditValueChangedDelay = 10;
            this.tbAperturePos.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.tbAperturePos.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarLabel11.Label = "f1.8";
            trackBarLabel12.Label = "f14";
            trackBarLabel12.Value = 13;
            this.tbAperturePos.Properties.Labels.AddRange(new DevExpress.XtraEditors.Repository.TrackBarLabel[] {
            trackBarLabel11,
            trackBarLabel12});
            this.tbAperturePos.Properties.LargeChange = 1;
            this.tbAperturePos.Properties.Maximum = 13;
            this.tbAperturePos.Properties.ShowLabels = true;
            this.tbAperturePos.Properties.ShowValueToolTip = true;
            this.tbAperturePos.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbAperturePos.Size = new System.Drawing.Size(384, 72);
            this.tbAperturePos.StyleController = this.lcCameraControl;
            this.tbAperturePos.TabIndex = 7;
            this.tbAperturePos.TrackbarUpdateInterval = 0;
            this.tbAperturePos.Value = 1;
            this.tbAperturePos.BeforeShowValueToolTip += new DevExpress.XtraEditors.TrackBarValueToolTipEventHandler(this.tbExposureBeforeShowValueToolTip);
            // 
            // tsAutoFocus
            // 
            this.tsAutoFocus.Location = new System.Drawing.Point(415, 181);
            this.tsAutoFocus.Name = "tsAutoFocus";
            this.tsAutoFocus.Properties.OffText = "Manual";
            this.tsAutoFocus.Properties.OnText = "Auto";
            this.tsAutoFocus.Size = new System.Drawing.Size(107, 24);
            this.tsAutoFocus.StyleController = this.lcCameraControl;
            this.tsAutoFocus.TabIndex = 5;
            this.tsAutoFocus.Toggled += new System.EventHandler(this.tsAutoFocusToggled);
            // 
            // tsAutoAperture
            // 
            this.tsAutoAperture.Location = new System.Drawing.Point(412, 42);
            this.tsAutoAperture.Name = "tsAutoAperture";
            this.tsAutoAperture.Properties.OffText = "Manual";
            this.tsAutoAperture.Properties.OnText = "Auto";
            this.tsAutoAperture.Size = new System.Drawing.Size(110, 24);
            this.tsAutoAperture.StyleController = this.lcCameraControl;
            this.tsAutoAperture.TabIndex = 4;
            this.tsAutoAperture.Toggled += new System.EventHandler(this.tsAutoExposureToggled);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup4,
            this.layoutControlGroup6,
            this.layoutControlGroup7,
            this.emptySpaceItem7});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(546, 430);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem15,
            this.layoutControlItem21,
            this.emptySpaceItem9,
            this.layoutControlGroup17});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(526, 121);
            this.layoutControlGroup4.Text = "Aperture";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.tsAutoAperture;
            this.layoutControlItem1.Location = new System.Drawing.Point(388, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(114, 29);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(114, 29);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(114, 29);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.tbAperturePos;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(0, 50);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(76, 50);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(388, 50);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.cbShutterSpeed;
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem21.MaxSize = new System.Drawing.Size(200, 24);
            this.layoutControlItem21.MinSize = new System.Drawing.Size(200, 24);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(200, 29);
            this.layoutControlItem21.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem21.Text = "Shutter Speed";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(69, 13);
            // 
            // emptySpaceItem9
            // 
            this.emptySpaceItem9.AllowHotTrack = false;
            this.emptySpaceItem9.Location = new System.Drawing.Point(200, 50);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(188, 29);
            this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup17
            // 
            this.layoutControlGroup17.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem47,
            this.layoutControlItem48});
            this.layoutControlGroup17.Location = new System.Drawing.Point(388, 29);
            this.layoutControlGroup17.Name = "layoutControlGroup17";
            this.layoutControlGroup17.Size = new System.Drawing.Size(114, 50);
            this.layoutControlGroup17.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.btnAperturePriority;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem47
            // 
            this.layoutControlItem47.Control = this.btnShutterPriority;
            this.layoutControlItem47.Location = new System.Drawing.Point(30, 0);
            this.layoutControlItem47.MaxSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem47.MinSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem47.Name = "layoutControlItem47";
            this.layoutControlItem47.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem47.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem47.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem47.TextVisible = false;
            // 
            // layoutControlItem48
            // 
            this.layoutControlItem48.Control = this.btnManualPriority;
            this.layoutControlItem48.Location = new System.Drawing.Point(60, 0);
            this.layoutControlItem48.MaxSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem48.MinSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem48.Name = "layoutControlItem48";
            this.layoutControlItem48.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem48.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem48.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem48.TextVisible = false;
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem16});
            this.layoutControlGroup6.Location = new System.Drawing.Point(0, 121);
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Size = new System.Drawing.Size(526, 100);
            this.layoutControlGroup6.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 20, 2);
            this.layoutControlGroup6.Text = "Focus";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.tsAutoFocus;
            this.layoutControlItem2.Location = new System.Drawing.Point(391, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(111, 40);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(111, 40);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(111, 40);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.tbFocus;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem16.MaxSize = new System.Drawing.Size(0, 40);
            this.layoutControlItem16.MinSize = new System.Drawing.Size(76, 40);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(391, 40);
            this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlGroup7
            // 
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem17,
            this.layoutControlItem22,
            this.emptySpaceItem8,
            this.layoutControlItem38,
            this.layoutControlItem40,
            this.layoutControlItem41,
            this.layoutControlItem18});
            this.layoutControlGroup7.Location = new System.Drawing.Point(0, 221);
            this.layoutControlGroup7.Name = "layoutControlGroup7";
            this.layoutControlGroup7.Size = new System.Drawing.Size(526, 124);
            this.layoutControlGroup7.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 20, 2);
            this.layoutControlGroup7.Text = "Zoom";
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.tbZoom;
            this.layoutControlItem17.Location = new System.Drawing.Point(40, 0);
            this.layoutControlItem17.MaxSize = new System.Drawing.Size(0, 40);
            this.layoutControlItem17.MinSize = new System.Drawing.Size(1, 40);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(422, 40);
            this.layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.cbZoomSpeed;
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItem22.MaxSize = new System.Drawing.Size(150, 24);
            this.layoutControlItem22.MinSize = new System.Drawing.Size(140, 24);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(140, 24);
            this.layoutControlItem22.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem22.Text = "Zoom Speed";
            this.layoutControlItem22.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem22.TextSize = new System.Drawing.Size(59, 13);
            this.layoutControlItem22.TextToControlDistance = 5;
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.Location = new System.Drawing.Point(470, 40);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(32, 24);
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem38
            // 
            this.layoutControlItem38.Control = this.ceStabilizer;
            this.layoutControlItem38.Location = new System.Drawing.Point(400, 40);
            this.layoutControlItem38.MaxSize = new System.Drawing.Size(80, 23);
            this.layoutControlItem38.MinSize = new System.Drawing.Size(70, 23);
            this.layoutControlItem38.Name = "layoutControlItem38";
            this.layoutControlItem38.Size = new System.Drawing.Size(70, 24);
            this.layoutControlItem38.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem38.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem38.TextVisible = false;
            // 
            // layoutControlItem40
            // 
            this.layoutControlItem40.Control = this.btnWide;
            this.layoutControlItem40.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem40.MaxSize = new System.Drawing.Size(40, 40);
            this.layoutControlItem40.MinSize = new System.Drawing.Size(40, 40);
            this.layoutControlItem40.Name = "layoutControlItem40";
            this.layoutControlItem40.Size = new System.Drawing.Size(40, 40);
            this.layoutControlItem40.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem40.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem40.TextVisible = false;
            // 
            // layoutControlItem41
            // 
            this.layoutControlItem41.Control = this.btnTeleZoom;
            this.layoutControlItem41.Location = new System.Drawing.Point(462, 0);
            this.layoutControlItem41.MaxSize = new System.Drawing.Size(40, 40);
            this.layoutControlItem41.MinSize = new System.Drawing.Size(40, 40);
            this.layoutControlItem41.Name = "layoutControlItem41";
            this.layoutControlItem41.Size = new System.Drawing.Size(40, 40);
            this.layoutControlItem41.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem41.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem41.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.cbZoomMode;
            this.layoutControlItem18.Location = new System.Drawing.Point(140, 40);
            this.layoutControlItem18.MaxSize = new System.Drawing.Size(270, 24);
            this.layoutControlItem18.MinSize = new System.Drawing.Size(260, 24);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(260, 24);
            this.layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem18.Text = "Zoom Mode";
            this.layoutControlItem18.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem18.TextSize = new System.Drawing.Size(55, 13);
            this.layoutControlItem18.TextToControlDistance = 5;
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.Location = new System.Drawing.Point(0, 345);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(526, 65);
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // NavigationFrame
            // 
            this.NavigationFrame.Controls.Add(this.navPageCameraControl);
            this.NavigationFrame.Controls.Add(this.NavPageePTZ);
            this.NavigationFrame.Controls.Add(this.NavPageFeatures);
            this.NavigationFrame.Controls.Add(this.navPageSystem);
            this.NavigationFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NavigationFrame.Location = new System.Drawing.Point(0, 0);
            this.NavigationFrame.Name = "NavigationFrame";
            this.NavigationFrame.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.navPageCameraControl,
            this.NavPageePTZ,
            this.NavPageFeatures,
            this.navPageSystem});
            this.NavigationFrame.RibbonAndBarsMergeStyle = DevExpress.XtraBars.Docking2010.Views.RibbonAndBarsMergeStyle.Always;
            this.NavigationFrame.SelectedPage = this.NavPageePTZ;
            this.NavigationFrame.Size = new System.Drawing.Size(546, 430);
            this.NavigationFrame.TabIndex = 1;
            this.NavigationFrame.Text = "NavigationFrame";
            // 
            // emptySpaceItem28
            // 
            this.emptySpaceItem28.AllowHotTrack = false;
            this.emptySpaceItem28.Location = new System.Drawing.Point(0, 80);
            this.emptySpaceItem28.Name = "emptySpaceItem28";
            this.emptySpaceItem28.Size = new System.Drawing.Size(78, 28);
            this.emptySpaceItem28.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem29
            // 
            this.emptySpaceItem29.AllowHotTrack = false;
            this.emptySpaceItem29.Location = new System.Drawing.Point(0, 156);
            this.emptySpaceItem29.Name = "emptySpaceItem29";
            this.emptySpaceItem29.Size = new System.Drawing.Size(187, 117);
            this.emptySpaceItem29.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem30
            // 
            this.emptySpaceItem30.AllowHotTrack = false;
            this.emptySpaceItem30.Location = new System.Drawing.Point(0, 28);
            this.emptySpaceItem30.Name = "emptySpaceItem30";
            this.emptySpaceItem30.Size = new System.Drawing.Size(51, 26);
            this.emptySpaceItem30.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem32
            // 
            this.emptySpaceItem32.AllowHotTrack = false;
            this.emptySpaceItem32.Location = new System.Drawing.Point(0, 54);
            this.emptySpaceItem32.Name = "emptySpaceItem32";
            this.emptySpaceItem32.Size = new System.Drawing.Size(80, 26);
            this.emptySpaceItem32.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem33
            // 
            this.emptySpaceItem33.AllowHotTrack = false;
            this.emptySpaceItem33.Location = new System.Drawing.Point(0, 80);
            this.emptySpaceItem33.Name = "emptySpaceItem33";
            this.emptySpaceItem33.Size = new System.Drawing.Size(80, 26);
            this.emptySpaceItem33.TextSize = new System.Drawing.Size(0, 0);
            // 
            // RovoCamUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.NavigationFrame);
            this.Name = "RovoCamUI";
            this.Size = new System.Drawing.Size(546, 430);
            this.navPageSystem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcSystem)).EndInit();
            this.lcSystem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.seLastPreset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seCameraID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsPower.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbVideoFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbColorSpace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgOutput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblResetCamera)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgUserDefaults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgInitialization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            this.NavPageFeatures.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcFeatures)).EndInit();
            this.lcFeatures.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbColorBars.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbWhiteBalance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNoiseReductionLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNoiseReductionLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNoiseReduction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsVideoMute.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsHFlipImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsVFlipImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsOnScreenDisplay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsIRCutFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsBackLight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBackLight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIRCutFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOnScreenDisplay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciVFlipImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHFlipImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciVideoMute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNoiseReduction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNoiseReductionLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGain)).EndInit();
            this.NavPageePTZ.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcePTZ)).EndInit();
            this.lcePTZ.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelPosOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sePTZTiltPos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sePTZPanPos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsPTZMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem46)).EndInit();
            this.navPageCameraControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcCameraControl)).EndInit();
            this.lcCameraControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbZoomMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceStabilizer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbZoomSpeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShutterSpeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZoom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbZoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFocus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFocus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAperturePos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAperturePos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsAutoFocus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tsAutoAperture.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NavigationFrame)).EndInit();
            this.NavigationFrame.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem33)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
