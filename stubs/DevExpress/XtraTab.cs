// Stand-in for DevExpress (namespaces DevExpress.XtraTab, DevExpress.XtraTab.Buttons, DevExpress.XtraTab.ViewInfo), written from
// the program's calls. XtraTabControl hosts a WinForms TabControl (one wrapper TabPage per XtraTabPage) plus a strip of header
// buttons (the custom header buttons and the close button of the selected page). A right click on a page header selects it, after MouseDown.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab.Buttons;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
    public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InActiveTabPageHeaderAndOnMouseHover, InAllTabPageHeaders, InAllTabPagesAndTabControlHeader, InTabControlHeader }
    public enum TabButtonShowMode { Default, Always, Never, WhenNeeded }
    [Flags] public enum TabButtons { None = 0, Prev = 1, Next = 2, Close = 4, Default = 8 }

    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage Page { get; private set; }
        public XtraTabPage PrevPage { get; private set; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
        public bool Cancel { get; set; }
    }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class XtraTabPage : Panel
    {
        internal readonly TabPage Host = new TabPage();
        internal XtraTabControl Owner;
        DefaultBoolean showCloseButton = DefaultBoolean.Default;

        public XtraTabPage()
        {
            Dock = DockStyle.Fill;
            Host.Controls.Add(this);
            Appearance = new PageAppearance();
            Appearance.Header.Changed += (s, e) => Owner?.Invalidate(true);
        }

        public PageAppearance Appearance { get; private set; }
        /// <summary>
        /// Stored only, since header width follows the WinForms tab strip; in DevExpress a nonzero
        /// value fixes the page header width.
        /// </summary>
        public int TabPageWidth { get; set; }
        public DefaultBoolean ShowCloseButton { get { return showCloseButton; } set { showCloseButton = value; Owner?.UpdateHeaderButtons(); } }

        [Browsable(true)]
        public override string Text { get { return base.Text; } set { base.Text = value; } }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Host.Text = Text; }
    }

    public class XtraTabPageCollection : StandInCollection<XtraTabPage>
    {
        public XtraTabPage Add() { return Add(""); }
        public XtraTabPage Add(string text) { var page = new XtraTabPage { Text = text }; Add(page); return page; }

        /// <summary>Moves a page to stand before the page now at newPosition (Count puts it last).</summary>
        public void Move(int newPosition, XtraTabPage page)
        {
            var old = IndexOf(page);
            if (old < 0) return;
            Items.RemoveAt(old);
            Items.Insert(Math.Max(0, Math.Min(Count, newPosition > old ? newPosition - 1 : newPosition)), page);
            OnChanged();
        }
    }

    public class XtraTabControl : Control, ISupportInitialize
    {
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill, DrawMode = TabDrawMode.OwnerDrawFixed };
        readonly FlowLayoutPanel headerButtons = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Anchor = AnchorStyles.Top | AnchorStyles.Right, WrapContents = false, Margin = Padding.Empty };
        readonly SimpleButton closeButton = new SimpleButton { Text = "x", Size = new Size(22, 20), Margin = Padding.Empty, TabStop = false };
        XtraTabPage selected;
        bool syncing;

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection();
            TabPages.Changed += (s, e) => SyncPages();
            CustomHeaderButtons = new CustomHeaderButtonCollection();
            CustomHeaderButtons.Changed += (s, e) => UpdateHeaderButtons();
            tabs.Selecting += (s, e) =>
            {
                if (syncing || e.TabPage == null) return;
                var page = (XtraTabPage)e.TabPage.Controls[0];
                var args = new TabPageChangingEventArgs(selected, page);
                SelectedPageChanging?.Invoke(this, args);
                e.Cancel = args.Cancel;
            };
            tabs.SelectedIndexChanged += (s, e) =>
            {
                if (syncing) return;
                var index = tabs.SelectedIndex;
                SetSelected(index >= 0 && index < TabPages.Count ? TabPages[index] : null);
            };
            tabs.DrawItem += (s, e) =>
            {
                if (e.Index < 0 || e.Index >= TabPages.Count) return;
                var header = TabPages[e.Index].Appearance.Header;
                // Only the header fore color is honored. DevExpress also applies the header
                // appearance's font and back color when their Use flags are set.
                var color = header.Options.UseForeColor && !header.ForeColor.IsEmpty ? header.ForeColor : ForeColor;
                using (var back = new SolidBrush((e.State & DrawItemState.Selected) != 0 ? SystemColors.Window : BackColor)) e.Graphics.FillRectangle(back, e.Bounds);
                TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, e.Bounds, color, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            };
            tabs.MouseDown += (s, e) =>
            {
                OnMouseDown(e);
                var hit = CalcHitInfo(e.Location);
                if (e.Button == MouseButtons.Right && hit.Page != null) SelectedTabPage = hit.Page;
            };
            tabs.MouseUp += (s, e) => OnMouseUp(e);
            tabs.MouseClick += (s, e) => OnMouseClick(e);
            // The event carries EventArgs.Empty. In DevExpress CloseButtonClick passes arguments
            // naming the page whose close button was pressed, and ClosePageButtonShowMode decides
            // where these buttons appear. Here that setting is ignored and one button sits in the
            // header strip.
            closeButton.Click += (s, e) => CloseButtonClick?.Invoke(this, EventArgs.Empty);
            Controls.Add(tabs);
            Controls.Add(headerButtons);
            headerButtons.BringToFront();
            Size = new Size(300, 200);
            UpdateHeaderButtons();
        }

        public XtraTabPageCollection TabPages { get; private set; }
        public CustomHeaderButtonCollection CustomHeaderButtons { get; private set; }
        public ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        /// <summary>
        /// HeaderButtons and HeaderButtonsShowMode are stored only. DevExpress uses them to show
        /// the previous, next and close buttons in the tab header.
        /// </summary>
        public TabButtons HeaderButtons { get; set; }
        public TabButtonShowMode HeaderButtonsShowMode { get; set; }

        public event TabPageChangingEventHandler SelectedPageChanging;
        public event TabPageChangedEventHandler SelectedPageChanged;
        public event EventHandler CloseButtonClick;
        public event CustomHeaderButtonEventHandler CustomHeaderButtonClick;

        public void BeginInit() { }
        public void EndInit() { }

        public XtraTabPage SelectedTabPage
        {
            get { return selected; }
            set
            {
                if (value == selected || (value != null && !TabPages.Contains(value))) return;
                var args = new TabPageChangingEventArgs(selected, value);
                SelectedPageChanging?.Invoke(this, args);
                if (!args.Cancel) SetSelected(value);
            }
        }

        public int SelectedTabPageIndex
        {
            get { return selected == null ? -1 : TabPages.IndexOf(selected); }
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; }
        }

        void SetSelected(XtraTabPage page)
        {
            var prev = selected;
            selected = page;
            syncing = true;
            try { tabs.SelectedIndex = page == null ? -1 : TabPages.IndexOf(page); } finally { syncing = false; }
            UpdateHeaderButtons();
            if (prev != page) SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, page));
        }

        /// <summary>Puts the wrapper tab pages in the collection's order; a removed selected page hands the selection on, raising both selection events.</summary>
        void SyncPages()
        {
            var index = selected == null ? 0 : tabs.TabPages.IndexOf(selected.Host);
            syncing = true;
            try
            {
                tabs.TabPages.Clear();
                foreach (var page in TabPages) { page.Owner = this; page.Host.Text = page.Text; tabs.TabPages.Add(page.Host); }
                if (selected != null && TabPages.Contains(selected)) tabs.SelectedIndex = TabPages.IndexOf(selected);
            }
            finally { syncing = false; }
            if (selected != null && TabPages.Contains(selected)) return;
            var next = TabPages.Count == 0 ? null : TabPages[Math.Max(0, Math.Min(index, TabPages.Count - 1))];
            SelectedPageChanging?.Invoke(this, new TabPageChangingEventArgs(selected, next));
            SetSelected(next);
        }

        internal void UpdateHeaderButtons()
        {
            foreach (var b in headerButtons.Controls.OfType<SimpleButton>().Where(b => b != closeButton).ToArray()) b.Dispose();
            headerButtons.Controls.Clear();
            foreach (var hb in CustomHeaderButtons.Where(b => b.Visible))
            {
                var button = new SimpleButton { Text = Caption(hb.Kind), Size = new Size(22, 20), Margin = Padding.Empty, Enabled = hb.Enabled, TabStop = false };
                var h = hb;
                hb.Changed = UpdateHeaderButtons;
                button.Click += (s, e) => CustomHeaderButtonClick?.Invoke(this, new CustomHeaderButtonEventArgs(h));
                headerButtons.Controls.Add(button);
            }
            if (selected != null && selected.ShowCloseButton != DefaultBoolean.False) headerButtons.Controls.Add(closeButton);
            headerButtons.Location = new Point(ClientSize.Width - headerButtons.PreferredSize.Width, 0);
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); headerButtons.Location = new Point(ClientSize.Width - headerButtons.PreferredSize.Width, 0); }

        /// <summary>
        /// Each predefined kind gets a text glyph here, while DevExpress draws the skin's image for
        /// that kind.
        /// </summary>
        static string Caption(ButtonPredefines kind)
        {
            switch (kind)
            {
                case ButtonPredefines.Left: case ButtonPredefines.SpinLeft: return "<";
                case ButtonPredefines.Right: case ButtonPredefines.SpinRight: return ">";
                case ButtonPredefines.Plus: return "+";
                case ButtonPredefines.Delete: case ButtonPredefines.Close: return "x";
                default: return "...";
            }
        }

        /// <summary>
        /// Only page headers are detected, so the result is PageHeader or None. The real control
        /// also reports PageClient and PageHeaderButtons hits.
        /// </summary>
        public XtraTabHitInfo CalcHitInfo(Point point)
        {
            var hit = new XtraTabHitInfo();
            for (var i = 0; i < tabs.TabCount && i < TabPages.Count; i++)
                if (tabs.GetTabRect(i).Contains(point)) { hit.HitTest = XtraTabHitTest.PageHeader; hit.Page = TabPages[i]; }
            return hit;
        }
    }
}

namespace DevExpress.XtraTab.Buttons
{
    public class CustomHeaderButton : EditorButton
    {
        /// <summary>
        /// The appearance and superTip arguments are dropped. In DevExpress they style the button
        /// and give it a rich tooltip.
        /// </summary>
        public CustomHeaderButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, EditorButtonImageOptions imageOptions,
            SerializableAppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip)
            : base(kind, caption, width, enabled, visible, false, imageOptions) { ToolTip = toolTip; Tag = tag; }
    }

    public class CustomHeaderButtonCollection : StandInCollection<CustomHeaderButton> { }
}

namespace DevExpress.XtraTab.ViewInfo
{
    public enum XtraTabHitTest { None, PageHeader, PageClient, PageHeaderButtons }

    public class XtraTabHitInfo
    {
        public XtraTabHitTest HitTest { get; internal set; }
        public XtraTabPage Page { get; internal set; }
    }

    public class CustomHeaderButtonEventArgs : EventArgs
    {
        public CustomHeaderButtonEventArgs(CustomHeaderButton button) { Button = button; }
        public CustomHeaderButton Button { get; private set; }
    }
    public delegate void CustomHeaderButtonEventHandler(object sender, CustomHeaderButtonEventArgs e);
}
