/*
 * Edits the shared MultiLapse settings (exposure, delay and three photo counts) and shows three
 * read-only durations computed from them. The constructor sets spin limits while a nonzero Tag
 * keeps the change handlers idle. OnLoad then binds each editor to a named property of
 * MultiLapse.Instance and clears Tag. After that, a user edit writes through its binding into the
 * model, the model recalculates, the read-only editors reread their values, and a
 * TimePanelUpdateNeeded notification is posted. UpdateControls refreshes the calculated editors
 * when the model has changed from elsewhere.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using daldaDex.Shared;

namespace daldaDex
{
  public class MultiLapsePanel : XtraUserControl
  {
    private IContainer                   components;
    private DevExpress.XtraLayout.LayoutControl MultiLapseLayoutControl;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    private DevExpress.XtraEditors.SpinEdit seMovePhotos;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    private DevExpress.XtraEditors.SpinEdit sePreMovePhotos;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    private DevExpress.XtraEditors.SpinEdit sePostMovePhotos;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    private DevExpress.XtraEditors.TimeSpanEdit tseExposure;
    private DevExpress.XtraEditors.TimeSpanEdit tseDelay;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private DateTimeChartRangeControlClient dateTimeChartRangeControlClient1;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    private TimeSpanEdit tseTotalTime;
    private TimeSpanEdit tseMoveTime;
    private TimeSpanEdit tseMinDelay;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
    private DevExpress.XtraLayout.LayoutControlItem lciTotalTime;
    private DevExpress.XtraLayout.LayoutControlItem lciMoveTime;
    private DevExpress.XtraLayout.LayoutControlItem lciMinDelay;
    private DateTimeChartRangeControlClient dateTimeChartRangeControlClient2;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
    /// <summary>
    /// Shared instance; every binding below reads and writes this one object.
    /// </summary>
    private readonly MultiLapse multiLapse = MultiLapse.Instance;

    public MultiLapsePanel()
    {
      InitializeComponent();
      // These string Tags sit on the individual editors and are not read in this class; the
      // handlers test only the panel's own Tag, set below.
      tseDelay.Tag     = "DELAY";
      tseExposure.Tag  = "EXP";
      tseMoveTime.Tag  = "MOVE";
      tseTotalTime.Tag = "MOVE";
      tseMinDelay.Tag  = "DELAY";
      // Nonzero Tag keeps both edit handlers inert while the designer defaults and limits below
      // raise EditValueChanged before any binding exists.
      Tag = 1;
      // If applying a limit changes an editor's value, the resulting EditValueChanged is ignored
      // because Tag is already set.
      sePreMovePhotos.Properties.MinValue = 0;
      sePreMovePhotos.Properties.MaxValue = KCMove.kMaxPhotos;
      sePostMovePhotos.Properties.MinValue = 0;
      sePostMovePhotos.Properties.MaxValue = KCMove.kMaxPhotos;
      // Move photos cannot go below two, while pre- and post-move counts may be zero.
      seMovePhotos.Properties.MinValue = KCMove.kMinPhotos;
      seMovePhotos.Properties.MaxValue = KCMove.kMaxPhotos;
    }

    /// <summary>
    /// A UserControl raises Load once, when first shown, so the bindings are added a single time; a
    /// second BindControls call would add bindings after index 0, which the handlers never reach.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      if (DesignMode)
        return;
      BindControls();
      // Clearing Tag only after binding means handlers never reach DataBindings[0] on an unbound
      // control. In design mode Tag stays 1 and edits are ignored.
      Tag = null;
    }

    private void BindControls()
    {
      // Each editor gets exactly one binding, so it sits at DataBindings[0], the index the
      // handlers and UpdateCalculatedValues use. Property names are strings, so renaming a
      // MultiLapse property breaks its binding only at run time.
      sePreMovePhotos.DataBindings.Add("EditValue", multiLapse, "PreMovePhotos");
      sePostMovePhotos.DataBindings.Add("EditValue", multiLapse, "PostMovePhotos");
      seMovePhotos.DataBindings.Add("EditValue", multiLapse, "MovePhotos");
      tseExposure.DataBindings.Add("TimeSpan", multiLapse, "Exposure");
      tseDelay.DataBindings.Add("TimeSpan", multiLapse, "Delay");
      // The Minimum Delay editor shows ShortestDelay, and its binding count is the guard
      // UpdateCalculatedValues checks before recalculating.
      tseMinDelay.DataBindings.Add("TimeSpan", multiLapse, "ShortestDelay");
      tseMoveTime.DataBindings.Add("TimeSpan", multiLapse, "MoveTime");
      tseTotalTime.DataBindings.Add("TimeSpan", multiLapse, "TotalTime");
    }

    /// <summary>
    /// Refreshes from multiLapse without posting TimePanelUpdateNeeded, unlike the edit handlers.
    /// </summary>
    public void UpdateControls()
    {
      // Reads values from multiLapse class
      multiLapse.ReadMoves();

      // Updates MoveTime, TotalTime, Shortest Delay control values
      UpdateCalculatedValues();
    }

    /// <summary>
    /// Shared by both edit handlers and UpdateControls, so every path that changes the model ends
    /// with the same recalculation and reread.
    /// </summary>
    private void UpdateCalculatedValues()
    {
      // Before OnLoad binds, or in design mode, there is no binding to index, so nothing is
      // recalculated.
      if (tseMinDelay.DataBindings.Count == 0)
        return;

      // Must run before the ReadValue calls so the three read-only editors pull the freshly
      // computed values.
      multiLapse.CalculateMoves();

      // ReadValue pulls model values into these three read-only editors. None of them has an
      // EditValueChanged handler wired, so the refresh triggers no further write or notification.
      tseMinDelay.DataBindings[0].ReadValue();
      tseMoveTime.DataBindings[0].ReadValue();
      tseTotalTime.DataBindings[0].ReadValue();
    }

    /// <summary>
    /// Wired to the exposure, delay, pre-move and post-move editors, so sender is always one of
    /// those four controls, each with a single binding.
    /// </summary>
    private void EditValueChanged(object sender, EventArgs e)
    {
      if (Tag != null)
        return;
      LogHelper.SendVerbose("MultiLapsePanel.EditValueChanged");
      ((Control) sender).DataBindings[0].WriteValue();
      // The edited value has already been written into multiLapse, so the calculation sees it.
      UpdateCalculatedValues();
      // Posted only after recalculation, so listeners see current totals.
      NotificationCenterManager.Instance.PostNotification("TimePanelUpdateNeeded");
    }

    /// <summary>
    /// Same steps as EditValueChanged, wired only to seMovePhotos.
    /// </summary>
    private void seMovePhotosEditValueChanged(object sender, EventArgs e)
    {
      // Same guard as EditValueChanged: the handler is ignored before OnLoad binds and in design
      // mode.
      if (Tag != null)
        return;
      LogHelper.SendVerbose("MultiLapsePanel.seMovePhotosEditValueChanged");
      ((Control) sender).DataBindings[0].WriteValue();
      UpdateCalculatedValues();
      NotificationCenterManager.Instance.PostNotification("TimePanelUpdateNeeded");
    }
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
      // base.Dispose also disposes the child controls, including the layout control that hosts
      // every editor.
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      MultiLapseLayoutControl = new DevExpress.XtraLayout.LayoutControl();
      tseTotalTime = new DevExpress.XtraEditors.TimeSpanEdit();
      tseMoveTime = new DevExpress.XtraEditors.TimeSpanEdit();
      tseMinDelay = new DevExpress.XtraEditors.TimeSpanEdit();
      tseExposure = new DevExpress.XtraEditors.TimeSpanEdit();
      tseDelay = new DevExpress.XtraEditors.TimeSpanEdit();
      sePostMovePhotos = new DevExpress.XtraEditors.SpinEdit();
      sePreMovePhotos = new DevExpress.XtraEditors.SpinEdit();
      seMovePhotos = new DevExpress.XtraEditors.SpinEdit();
      layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
      emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
      emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
      layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
      layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
      lciTotalTime = new DevExpress.XtraLayout.LayoutControlItem();
      lciMoveTime = new DevExpress.XtraLayout.LayoutControlItem();
      lciMinDelay = new DevExpress.XtraLayout.LayoutControlItem();
      emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
      layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
      layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
      dateTimeChartRangeControlClient1 = new DevExpress.XtraEditors.DateTimeChartRangeControlClient();
      dateTimeChartRangeControlClient2 = new DevExpress.XtraEditors.DateTimeChartRangeControlClient();
      ((System.ComponentModel.ISupportInitialize)(MultiLapseLayoutControl)).BeginInit();
      MultiLapseLayoutControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(tseTotalTime.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(tseMoveTime.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(tseMinDelay.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(tseExposure.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(tseDelay.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(sePostMovePhotos.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(sePreMovePhotos.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(seMovePhotos.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlGroup3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlGroup4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(lciTotalTime)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(lciMoveTime)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(lciMinDelay)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(emptySpaceItem3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlGroup2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(dateTimeChartRangeControlClient1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(dateTimeChartRangeControlClient2)).BeginInit();
      SuspendLayout();
      // 
      // MultiLapseLayoutControl
      // 
      MultiLapseLayoutControl.Controls.Add(tseTotalTime);
      MultiLapseLayoutControl.Controls.Add(tseMoveTime);
      MultiLapseLayoutControl.Controls.Add(tseMinDelay);
      MultiLapseLayoutControl.Controls.Add(tseExposure);
      MultiLapseLayoutControl.Controls.Add(tseDelay);
      MultiLapseLayoutControl.Controls.Add(sePostMovePhotos);
      MultiLapseLayoutControl.Controls.Add(sePreMovePhotos);
      MultiLapseLayoutControl.Controls.Add(seMovePhotos);
      MultiLapseLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
      MultiLapseLayoutControl.Location = new System.Drawing.Point(0, 0);
      MultiLapseLayoutControl.Name = "MultiLapseLayoutControl";
      MultiLapseLayoutControl.Root = layoutControlGroup1;
      MultiLapseLayoutControl.Size = new System.Drawing.Size(358, 503);
      MultiLapseLayoutControl.TabIndex = 0;
      MultiLapseLayoutControl.Text = "layoutControl1";
      // 
      // tseTotalTime
      // 
      tseTotalTime.EditValue = System.TimeSpan.Parse("00:00:01");
      tseTotalTime.Location = new System.Drawing.Point(113, 268);
      tseTotalTime.Name = "tseTotalTime";
      tseTotalTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      tseTotalTime.Properties.ReadOnly = true;
      tseTotalTime.Size = new System.Drawing.Size(221, 20);
      tseTotalTime.StyleController = MultiLapseLayoutControl;
      tseTotalTime.TabIndex = 18;
      // 
      // tseMoveTime
      // 
      tseMoveTime.EditValue = System.TimeSpan.Parse("00:00:01");
      tseMoveTime.Location = new System.Drawing.Point(113, 244);
      tseMoveTime.Name = "tseMoveTime";
      tseMoveTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      tseMoveTime.Properties.ReadOnly = true;
      tseMoveTime.Size = new System.Drawing.Size(221, 20);
      tseMoveTime.StyleController = MultiLapseLayoutControl;
      tseMoveTime.TabIndex = 17;
      // 
      // tseMinDelay
      // 
      tseMinDelay.EditValue = System.TimeSpan.Parse("00:00:01");
      tseMinDelay.Location = new System.Drawing.Point(113, 220);
      tseMinDelay.Name = "tseMinDelay";
      tseMinDelay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      tseMinDelay.Properties.ReadOnly = true;
      tseMinDelay.Size = new System.Drawing.Size(221, 20);
      tseMinDelay.StyleController = MultiLapseLayoutControl;
      tseMinDelay.TabIndex = 16;
      // 
      // tseExposure
      // 
      tseExposure.EditValue = System.TimeSpan.Parse("00:00:01");
      tseExposure.Location = new System.Drawing.Point(113, 24);
      tseExposure.Name = "tseExposure";
      tseExposure.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      tseExposure.Size = new System.Drawing.Size(221, 20);
      tseExposure.StyleController = MultiLapseLayoutControl;
      tseExposure.TabIndex = 14;
      tseExposure.EditValueChanged += new System.EventHandler(EditValueChanged);
      // 
      // tseDelay
      // 
      tseDelay.EditValue = System.TimeSpan.Parse("00:00:01");
      tseDelay.Location = new System.Drawing.Point(113, 48);
      tseDelay.Name = "tseDelay";
      tseDelay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      tseDelay.Size = new System.Drawing.Size(221, 20);
      tseDelay.StyleController = MultiLapseLayoutControl;
      tseDelay.TabIndex = 13;
      tseDelay.EditValueChanged += new System.EventHandler(EditValueChanged);
      // 
      // sePostMovePhotos
      // 
      sePostMovePhotos.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      sePostMovePhotos.Location = new System.Drawing.Point(113, 144);
      sePostMovePhotos.Name = "sePostMovePhotos";
      sePostMovePhotos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      sePostMovePhotos.Properties.IsFloatValue = false;
      sePostMovePhotos.Properties.Mask.EditMask = "N00";
      sePostMovePhotos.Size = new System.Drawing.Size(221, 20);
      sePostMovePhotos.StyleController = MultiLapseLayoutControl;
      sePostMovePhotos.TabIndex = 7;
      sePostMovePhotos.EditValueChanged += new System.EventHandler(EditValueChanged);
      // 
      // sePreMovePhotos
      // 
      sePreMovePhotos.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      sePreMovePhotos.Location = new System.Drawing.Point(113, 120);
      sePreMovePhotos.Name = "sePreMovePhotos";
      sePreMovePhotos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      sePreMovePhotos.Properties.IsFloatValue = false;
      sePreMovePhotos.Properties.Mask.EditMask = "N00";
      sePreMovePhotos.Size = new System.Drawing.Size(221, 20);
      sePreMovePhotos.StyleController = MultiLapseLayoutControl;
      sePreMovePhotos.TabIndex = 6;
      sePreMovePhotos.EditValueChanged += new System.EventHandler(EditValueChanged);
      // 
      // seMovePhotos
      // 
      seMovePhotos.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      seMovePhotos.Location = new System.Drawing.Point(113, 96);
      seMovePhotos.Name = "seMovePhotos";
      seMovePhotos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      seMovePhotos.Properties.IsFloatValue = false;
      seMovePhotos.Properties.Mask.EditMask = "N00";
      seMovePhotos.Size = new System.Drawing.Size(221, 20);
      seMovePhotos.StyleController = MultiLapseLayoutControl;
      seMovePhotos.TabIndex = 5;
      seMovePhotos.EditValueChanged += new System.EventHandler(seMovePhotosEditValueChanged);
      // 
      // layoutControlGroup1
      // 
      layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      layoutControlGroup1.GroupBordersVisible = false;
      layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            emptySpaceItem1,
            emptySpaceItem2,
            layoutControlGroup3,
            layoutControlGroup4,
            emptySpaceItem3,
            layoutControlGroup2});
      layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
      layoutControlGroup1.Name = "layoutControlGroup1";
      layoutControlGroup1.Size = new System.Drawing.Size(358, 503);
      layoutControlGroup1.TextVisible = false;
      // 
      // emptySpaceItem1
      // 
      emptySpaceItem1.AllowHotTrack = false;
      emptySpaceItem1.Location = new System.Drawing.Point(0, 473);
      emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 10);
      emptySpaceItem1.MinSize = new System.Drawing.Size(104, 10);
      emptySpaceItem1.Name = "emptySpaceItem1";
      emptySpaceItem1.Size = new System.Drawing.Size(338, 10);
      emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
      // 
      // emptySpaceItem2
      // 
      emptySpaceItem2.AllowHotTrack = false;
      emptySpaceItem2.Location = new System.Drawing.Point(0, 292);
      emptySpaceItem2.Name = "emptySpaceItem2";
      emptySpaceItem2.Size = new System.Drawing.Size(338, 181);
      emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
      // 
      // layoutControlGroup3
      // 
      layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem4,
            layoutControlItem5,
            layoutControlItem6});
      layoutControlGroup3.Location = new System.Drawing.Point(0, 72);
      layoutControlGroup3.Name = "layoutControlGroup3";
      layoutControlGroup3.Size = new System.Drawing.Size(338, 96);
      layoutControlGroup3.TextVisible = false;
      // 
      // layoutControlItem4
      // 
      layoutControlItem4.Control = seMovePhotos;
      layoutControlItem4.Location = new System.Drawing.Point(0, 0);
      layoutControlItem4.Name = "layoutControlItem4";
      layoutControlItem4.Size = new System.Drawing.Size(314, 24);
      layoutControlItem4.Text = "Move Photos";
      layoutControlItem4.TextSize = new System.Drawing.Size(86, 13);
      // 
      // layoutControlItem5
      // 
      layoutControlItem5.Control = sePreMovePhotos;
      layoutControlItem5.Location = new System.Drawing.Point(0, 24);
      layoutControlItem5.Name = "layoutControlItem5";
      layoutControlItem5.Size = new System.Drawing.Size(314, 24);
      layoutControlItem5.Text = "Pre Move Photos";
      layoutControlItem5.TextSize = new System.Drawing.Size(86, 13);
      // 
      // layoutControlItem6
      // 
      layoutControlItem6.Control = sePostMovePhotos;
      layoutControlItem6.Location = new System.Drawing.Point(0, 48);
      layoutControlItem6.Name = "layoutControlItem6";
      layoutControlItem6.Size = new System.Drawing.Size(314, 24);
      layoutControlItem6.Text = "Post Move Photos";
      layoutControlItem6.TextSize = new System.Drawing.Size(86, 13);
      // 
      // layoutControlGroup4
      // 
      layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            lciTotalTime,
            lciMoveTime,
            lciMinDelay});
      layoutControlGroup4.Location = new System.Drawing.Point(0, 178);
      layoutControlGroup4.Name = "layoutControlGroup4";
      layoutControlGroup4.Size = new System.Drawing.Size(338, 114);
      layoutControlGroup4.Text = "Calculated Values";
      // 
      // lciTotalTime
      // 
      lciTotalTime.Control = tseTotalTime;
      lciTotalTime.Location = new System.Drawing.Point(0, 48);
      lciTotalTime.Name = "lciTotalTime";
      lciTotalTime.Size = new System.Drawing.Size(314, 24);
      lciTotalTime.Text = "Total Time";
      lciTotalTime.TextSize = new System.Drawing.Size(86, 13);
      // 
      // lciMoveTime
      // 
      lciMoveTime.Control = tseMoveTime;
      lciMoveTime.Location = new System.Drawing.Point(0, 24);
      lciMoveTime.Name = "lciMoveTime";
      lciMoveTime.Size = new System.Drawing.Size(314, 24);
      lciMoveTime.Text = "Move Time";
      lciMoveTime.TextSize = new System.Drawing.Size(86, 13);
      // 
      // lciMinDelay
      // 
      lciMinDelay.Control = tseMinDelay;
      lciMinDelay.Location = new System.Drawing.Point(0, 0);
      lciMinDelay.Name = "lciMinDelay";
      lciMinDelay.Size = new System.Drawing.Size(314, 24);
      lciMinDelay.Text = "Mimimum Delay";
      lciMinDelay.TextSize = new System.Drawing.Size(86, 13);
      // 
      // emptySpaceItem3
      // 
      emptySpaceItem3.AllowHotTrack = false;
      emptySpaceItem3.Location = new System.Drawing.Point(0, 168);
      emptySpaceItem3.Name = "emptySpaceItem3";
      emptySpaceItem3.Size = new System.Drawing.Size(338, 10);
      emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
      // 
      // layoutControlGroup2
      // 
      layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem2,
            layoutControlItem3});
      layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
      layoutControlGroup2.Name = "layoutControlGroup2";
      layoutControlGroup2.Size = new System.Drawing.Size(338, 72);
      layoutControlGroup2.TextVisible = false;
      // 
      // layoutControlItem2
      // 
      layoutControlItem2.Control = tseDelay;
      layoutControlItem2.Location = new System.Drawing.Point(0, 24);
      layoutControlItem2.Name = "layoutControlItem2";
      layoutControlItem2.Size = new System.Drawing.Size(314, 24);
      layoutControlItem2.Text = "Delay";
      layoutControlItem2.TextSize = new System.Drawing.Size(86, 13);
      // 
      // layoutControlItem3
      // 
      layoutControlItem3.Control = tseExposure;
      layoutControlItem3.Location = new System.Drawing.Point(0, 0);
      layoutControlItem3.Name = "layoutControlItem3";
      layoutControlItem3.Size = new System.Drawing.Size(314, 24);
      layoutControlItem3.Text = "Exposure";
      layoutControlItem3.TextSize = new System.Drawing.Size(86, 13);
      // 
      // MultiLapsePanel
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.MultiLapseLayoutControl);
      this.Name = "MultiLapsePanel";
      this.Size = new System.Drawing.Size(358, 503);
      ((System.ComponentModel.ISupportInitialize)(MultiLapseLayoutControl)).EndInit();
      MultiLapseLayoutControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(tseTotalTime.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(tseMoveTime.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(tseMinDelay.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(tseExposure.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(tseDelay.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(sePostMovePhotos.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(sePreMovePhotos.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(seMovePhotos.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlGroup3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlGroup4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(lciTotalTime)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(lciMoveTime)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(lciMinDelay)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(emptySpaceItem3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlGroup2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(dateTimeChartRangeControlClient1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(dateTimeChartRangeControlClient2)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
