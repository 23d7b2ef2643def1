// Stand-in for DevExpress.XtraBars.Docking (+ .Helpers, Docking2010.Views), written from the program's calls.
// An AutoHideContainer is a strip of vertical tabs, one per auto-hidden DockPanel; a tab slides its panel out
// over the form (Expanding, cancellable) and back (Collapsing/Collapsed). A click elsewhere on the form also
// slides it back. Layouts are kept in memory under the registry key.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking.Helpers;

namespace DevExpress.XtraBars.Docking2010.Views
{
    public enum RibbonAndBarsMergeStyle { Always }
}

namespace DevExpress.XtraBars.Docking.Helpers
{
    public enum DockMode { VS2005 }
}

namespace DevExpress.XtraBars.Docking
{
    /// <summary>
    /// DockingStyle has only Right in this stub, while the real DevExpress enum also has Left, Top,
    /// Bottom, Fill and Float.
    /// </summary>
    public enum DockingStyle { Right }
    public enum DockVisibility { Visible, Hidden, AutoHide }

    public delegate void DockPanelEventHandler(object sender, DockPanelEventArgs e);
    public delegate void DockPanelCancelEventHandler(object sender, DockPanelCancelEventArgs e);
    public delegate void EndSizingEventHandler(object sender, EndSizingEventArgs e);

    public class DockPanelEventArgs : EventArgs
    {
        public DockPanelEventArgs(DockPanel panel) { Panel = panel; }
        public DockPanel Panel { get; }
    }

    public class DockPanelCancelEventArgs : DockPanelEventArgs
    {
        public DockPanelCancelEventArgs(DockPanel panel) : base(panel) { }
        public bool Cancel { get; set; }
    }

    public class EndSizingEventArgs : DockPanelEventArgs
    {
        public EndSizingEventArgs(DockPanel panel) : base(panel) { }
    }

    public class DockPanelOptions
    {
        /// <summary>
        /// The dock options are only stored here, since the user cannot drag or re-dock panels in
        /// this stub at all; the real DockPanel uses them to limit where a dragged panel may dock.
        /// </summary>
        public bool AllowDockBottom { get; set; }
        public bool AllowDockFill { get; set; }
        public bool AllowDockTop { get; set; }
    }

    public class DockingOptions
    {
        public bool AllowRestoreToAutoHideContainer { get; set; }
        /// <summary>
        /// Both options are stored but have no effect in this stub; in DevExpress,
        /// ShowMaximizeButton adds a maximize button to panel captions.
        /// </summary>
        public bool ShowMaximizeButton { get; set; }
    }

    public class TopZIndexControlCollection : List<string> { }

    public class AutoHideContainerCollection
    {
        private readonly DockManager manager;
        internal readonly List<AutoHideContainer> Items = new List<AutoHideContainer>();
        internal AutoHideContainerCollection(DockManager manager) { this.manager = manager; }

        public void AddRange(AutoHideContainer[] containers)
        {
            foreach (var c in containers) { c.Manager = manager; Items.Add(c); }
        }
    }

    public class DockManager : Component, ISupportInitialize
    {
        private ContainerControl form;
        /// <summary>
        /// Each path keeps only the Visibility of panels inside auto-hide containers; the real
        /// DockManager saves the whole layout, including dock sides, sizes and floating state.
        /// </summary>
        private readonly Dictionary<string, Dictionary<DockPanel, DockVisibility>> layouts = new Dictionary<string, Dictionary<DockPanel, DockVisibility>>();

        public DockManager(IContainer container) { container?.Add(this); AutoHideContainers = new AutoHideContainerCollection(this); }

        public DockPanel ActivePanel { get; internal set; }
        public AutoHideContainerCollection AutoHideContainers { get; }
        public DockingOptions DockingOptions { get; } = new DockingOptions();
        public DockMode DockMode { get; set; }

        public ContainerControl Form
        {
            get { return form; }
            set { form = value; if (value != null) value.ControlAdded += (s, e) => Arrange(); }
        }
        public BarManager MenuManager { get; set; }
        public TopZIndexControlCollection TopZIndexControls { get; } = new TopZIndexControlCollection();

        public event DockPanelCancelEventHandler ClosingPanel;
        public event DockPanelEventHandler Collapsed;
        /// <summary>
        /// EndSizing is declared but never raised in this stub, because panels cannot be resized
        /// here; the real DockManager raises it when the user finishes resizing a panel.
        /// </summary>
        public event EndSizingEventHandler EndSizing;
        public event DockPanelCancelEventHandler Expanding;

        private IEnumerable<DockPanel> Panels => AutoHideContainers.Items.SelectMany(c => c.Panels);

        /// <summary>Keeps the auto-hide strips, then the TopZIndexControls (bar dock controls), outermost on the form.</summary>
        private void Arrange()
        {
            foreach (var container in AutoHideContainers.Items.Where(c => c.Parent == form)) container.SendToBack();
            foreach (var control in form.Controls.Cast<Control>().Where(c => TopZIndexControls.Contains(c.GetType().FullName)).ToList()) control.SendToBack();
        }

        public void SaveLayoutToRegistry(string path)
        {
            layouts[path] = Panels.ToDictionary(p => p, p => p.Visibility);
        }

        public void RestoreLayoutFromRegistry(string path)
        {
            Dictionary<DockPanel, DockVisibility> layout;
            if (layouts.TryGetValue(path, out layout))
                foreach (var entry in layout) entry.Key.Visibility = entry.Value;
        }

        internal bool RaiseExpanding(DockPanel panel)
        {
            var e = new DockPanelCancelEventArgs(panel);
            Expanding?.Invoke(this, e);
            return !e.Cancel;
        }

        internal void RaiseCollapsed(DockPanel panel) { Collapsed?.Invoke(this, new DockPanelEventArgs(panel)); }

        internal bool RaiseClosingPanel(DockPanel panel)
        {
            var e = new DockPanelCancelEventArgs(panel);
            ClosingPanel?.Invoke(this, e);
            return !e.Cancel;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The strip of tabs for auto-hidden panels along one side of the form.</summary>
    public class AutoHideContainer : Control
    {
        internal readonly List<DockPanel> Panels = new List<DockPanel>();
        private readonly List<KeyValuePair<Rectangle, DockPanel>> tabs = new List<KeyValuePair<Rectangle, DockPanel>>();

        public AutoHideContainer() { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true); }

        internal DockManager Manager { get; set; }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            var panel = e.Control as DockPanel;
            if (panel != null && !Panels.Contains(panel)) { Panels.Add(panel); panel.Owner = this; panel.Visible = false; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            tabs.Clear();
            int y = 2;
            foreach (var panel in Panels.Where(p => p.Visibility == DockVisibility.AutoHide))
            {
                string text = string.IsNullOrEmpty(panel.TabText) ? panel.Text : panel.TabText;
                var size = TextRenderer.MeasureText(text, Font);
                var rect = new Rectangle(1, y, Width - 2, size.Width + 8);
                tabs.Add(new KeyValuePair<Rectangle, DockPanel>(rect, panel));
                var back = panel == Manager?.ActivePanel ? SystemColors.ControlLight : SystemColors.ControlDark;
                using (var brush = new SolidBrush(back)) e.Graphics.FillRectangle(brush, rect);
                using (var image = new Bitmap(size.Width, size.Height))
                {
                    using (var g = Graphics.FromImage(image))
                    {
                        g.Clear(back);
                        TextRenderer.DrawText(g, text, Font, Point.Empty, Enabled && panel.Enabled ? ForeColor : SystemColors.GrayText, back);
                    }
                    image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    e.Graphics.DrawImage(image, rect.Left + (rect.Width - size.Height) / 2, rect.Top + 4);
                }
                y = rect.Bottom + 2;
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            foreach (var tab in tabs.Where(t => t.Key.Contains(e.Location)))
            {
                if (tab.Value == Manager?.ActivePanel) tab.Value.HideSliding();
                else tab.Value.ShowSliding();
            }
        }
    }

    public class ControlContainer : Panel
    {
    }

    public class DockPanel : Control
    {
        private const int CaptionHeight = 22;
        private static readonly SlideCloser closer = new SlideCloser();
        private DockVisibility visibility = DockVisibility.Visible;

        public DockPanel() { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true); }

        internal AutoHideContainer Owner { get; set; }
        private DockManager Manager => Owner?.Manager;
        private Rectangle CloseBox => new Rectangle(Width - CaptionHeight, 2, CaptionHeight - 4, CaptionHeight - 4);

        public ControlContainer ControlContainer => Controls.OfType<ControlContainer>().FirstOrDefault();
        /// <summary>
        /// Dock only stores the value here, and every shown panel is docked to the right edge of
        /// the form; in the real DockPanel, setting Dock moves the panel to that side.
        /// </summary>
        public new DockingStyle Dock { get; set; }
        public Guid ID { get; set; }
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public Size OriginalSize { get; set; }
        public DockingStyle SavedDock { get; set; }
        public int SavedIndex { get; set; }
        public string TabText { get; set; }

        public event DockPanelEventHandler Collapsing;
        public event DockPanelCancelEventHandler Expanding;

        public override Rectangle DisplayRectangle => new Rectangle(2, CaptionHeight, Math.Max(0, Width - 4), Math.Max(0, Height - CaptionHeight - 2));

        public DockVisibility Visibility
        {
            get { return visibility; }
            set
            {
                if (visibility == value) return;
                if (Manager?.ActivePanel == this) HideSliding();
                visibility = value;
                var form = Owner?.Parent;
                if (value == DockVisibility.Visible && form != null)
                {
                    form.Controls.Add(this);
                    form.Controls.SetChildIndex(this, form.Controls.GetChildIndex(Owner));
                    base.Dock = DockStyle.Right;
                    Visible = true;
                }
                else
                {
                    base.Dock = DockStyle.None;
                    Visible = false;
                }
                Owner?.Invalidate();
            }
        }

        public void ShowSliding()
        {
            var manager = Manager;
            if (Owner?.Parent == null || visibility != DockVisibility.AutoHide || manager?.ActivePanel == this) return;
            var e = new DockPanelCancelEventArgs(this);
            Expanding?.Invoke(this, e);
            if (e.Cancel || !manager.RaiseExpanding(this)) return;
            manager.ActivePanel?.HideSliding();
            var form = Owner.Parent;
            form.Controls.Add(this);
            // The panel appears at once beside its strip, whereas the real DockPanel animates the
            // slide out and back.
            Bounds = new Rectangle(Owner.Left - Width, Owner.Top, Width, Owner.Height);
            BringToFront();
            Visible = true;
            manager.ActivePanel = this;
            closer.Watch(this);
            Owner.Invalidate();
        }

        public void HideSliding()
        {
            var manager = Manager;
            if (manager == null || manager.ActivePanel != this) return;
            Collapsing?.Invoke(this, new DockPanelEventArgs(this));
            Visible = false;
            manager.ActivePanel = null;
            Owner.Invalidate();
            manager.RaiseCollapsed(this);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is ControlContainer) e.Control.Dock = DockStyle.Fill;
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); Owner?.Invalidate(); }

        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); Owner?.Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.FillRectangle(SystemBrushes.ControlDark, 0, 0, Width, CaptionHeight);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 0, Width - CaptionHeight - 4, CaptionHeight), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            TextRenderer.DrawText(e.Graphics, "\u00d7", Font, CloseBox, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left && CloseBox.Contains(e.Location) && Manager != null && Manager.RaiseClosingPanel(this))
                Visibility = DockVisibility.Hidden;
        }

        /// <summary>Slides the open panel back when the user presses the left button elsewhere on its form.</summary>
        private class SlideCloser : IMessageFilter
        {
            private DockPanel panel;

            public void Watch(DockPanel value)
            {
                if (panel == null) Application.AddMessageFilter(this);
                panel = value;
            }

            public bool PreFilterMessage(ref Message m)
            {
                const int WM_LBUTTONDOWN = 0x0201;
                if (m.Msg != WM_LBUTTONDOWN || panel == null) return false;
                var target = Control.FromHandle(m.HWnd);
                if (panel.Manager?.ActivePanel != panel)
                {
                    Application.RemoveMessageFilter(this);
                    panel = null;
                }
                else if (target != null && target.FindForm() == panel.FindForm() && !IsWithin(target, panel) && !IsWithin(target, panel.Owner))
                    panel.HideSliding();
                return false;
            }

            private static bool IsWithin(Control control, Control parent)
            {
                for (var c = control; c != null; c = c.Parent)
                    if (c == parent) return true;
                return false;
            }
        }
    }
}
