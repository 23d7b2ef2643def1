// Stand-in for DevExpress.XtraBars (BarManager, bars, bar items, popup menus), written from the program's calls.
// On EndInit the manager turns each Bar's links into a MenuStrip (main menu), ToolStrip (other top bars) or
// StatusStrip (bottom bar) inside its BarDockControls. Sub-menus are rebuilt whenever they open, so Popup handlers
// and Reset/AddItem take effect; Caption, Enabled, Visibility and Checked update the menu entries at once, and a
// click raises ItemClick. PopupMenu.ShowPopup opens a ContextMenuStrip built the same way.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Unlike DevExpress, which paints its own bar controls, these types sit on WinForms strips;
    /// the enums keep only the members the program uses, so BarItemVisibility lacks the library's
    /// OnlyInCustomizing and OnlyInRuntime values.
    /// </summary>
    public enum BarCanDockStyle { Top, Bottom }
    public enum BarDockStyle { Top, Bottom }
    public enum BarItemPaintStyle { Standard }
    public enum BarItemVisibility { Always, Never }
    public enum BarLinkUserDefines { FullRow }
    public enum BarStaticItemSize { None, Spring }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public class BarShortcut
    {
        public BarShortcut(Keys key) { Key = key; }
        internal Keys Key { get; }
    }

    public class BarManagerCategory
    {
        /// <summary>
        /// The name and guid are dropped here, unlike DevExpress, where a category keeps them as
        /// its Name and Guid.
        /// </summary>
        public BarManagerCategory(string name, Guid guid) { }
    }

    public class BarManagerCategoryCollection : List<BarManagerCategory> { }
    public class BarItems : List<BarItem> { }
    public class Bars : List<Bar> { }
    public class BarDockControls : List<BarDockControl> { }
    public class LinksInfo : List<LinkPersistInfo> { }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item, bool beginGroup = false) { Item = item; BeginGroup = beginGroup; }

        /// <summary>
        /// Only item and beginGroup are kept; the caption, visibility, enabled state, width, glyph,
        /// paint style, hint and tag that DevExpress applies to the link are ignored.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string caption, bool beginGroup, bool visible, bool enabled,
            int width, object glyph, BarItemPaintStyle paintStyle, string hint, string tag) : this(item, beginGroup) { }

        internal BarItem Item { get; }
        internal bool BeginGroup { get; }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class StateAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager(IContainer container) { container?.Add(this); }

        /// <summary>
        /// Stored but ignored here; DevExpress saves and restores the bar layout in the registry
        /// when this is true.
        /// </summary>
        public bool AutoSaveInRegistry { get; set; }
        public Bars Bars { get; } = new Bars();
        public BarManagerCategoryCollection Categories { get; } = new BarManagerCategoryCollection();
        public BarDockControls DockControls { get; } = new BarDockControls();
        public DockManager DockManager { get; set; }
        public Control Form { get; set; }
        public BarItems Items { get; } = new BarItems();
        public Bar MainMenu { get; set; }
        public int MaxItemId { get; set; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public Bar StatusBar { get; set; }

        public void BeginInit() { }

        public void EndInit()
        {
            foreach (var bar in Bars) bar.Build(this);
        }
    }

    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }

    public class Bar
    {
        private bool visible = true;
        private ToolStrip strip;
        private BarDockControl host;
        private BarManager manager;

        public string BarName { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        /// <summary>
        /// Stored only: Build never reads these options, so drag borders, whole-row stretching and
        /// customization settings have no effect, unlike in DevExpress.
        /// </summary>
        public BarOptions OptionsBar { get; } = new BarOptions();
        public string Text { get; set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (strip == null) return;
                strip.Visible = value;
                FitHost();
            }
        }

        internal void Build(BarManager manager)
        {
            bool status = DockStyle == BarDockStyle.Bottom;
            strip = status ? new StatusStrip() : manager.MainMenu == this ? new MenuStrip() : new ToolStrip();
            strip.Text = Text;
            strip.Visible = visible;
            strip.Dock = status ? System.Windows.Forms.DockStyle.Bottom : System.Windows.Forms.DockStyle.Top;
            BarItem.Fill(strip.Items, LinksPersistInfo, status);
            host = manager.DockControls.FirstOrDefault(d => d.Dock == strip.Dock);
            (host ?? manager.Form)?.Controls.Add(strip);
            var form = manager.Form as Form;
            if (form != null && strip is MenuStrip) form.MainMenuStrip = (MenuStrip)strip;
            this.manager = manager;
            FitHost();
        }

        /// <summary>Sizes the dock control to the visible bars it holds.</summary>
        private void FitHost()
        {
            if (host != null) host.Height = manager.Bars.Where(b => b.host == host && b.visible).Sum(b => b.strip.PreferredSize.Height);
        }
    }

    public class BarItem : Component
    {
        private string caption;
        private bool enabled = true;
        private BarItemVisibility visibility;
        internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public Guid CategoryGuid { get; set; }
        /// <summary>
        /// Stored only; no tooltip is shown, unlike DevExpress, which shows the hint as the item's
        /// tooltip.
        /// </summary>
        public string Hint { get; set; }
        public int Id { get; set; }
        public StateAppearances ItemAppearance { get; } = new StateAppearances();
        public BarShortcut ItemShortcut { get; set; }
        public string Name { get; set; }

        public event ItemClickEventHandler ItemClick;

        public BarItem()
        {
            Appearance.Changed += (s, e) => Sync();
            ItemAppearance.Normal.Changed += (s, e) => Sync();
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; Sync(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Sync(); }
        }

        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; Sync(); }
        }

        internal virtual void OnClick() { ItemClick?.Invoke(this, new ItemClickEventArgs(this)); }

        internal virtual ToolStripItem CreateView(bool status)
        {
            var view = status ? (ToolStripItem)new ToolStripStatusLabel() : new ToolStripMenuItem();
            view.Click += (s, e) => OnClick();
            if (!status && ItemShortcut != null) ((ToolStripMenuItem)view).ShortcutKeys = ItemShortcut.Key;
            return Register(view);
        }

        internal ToolStripItem Register(ToolStripItem view)
        {
            view.Tag = this;
            Views.Add(view);
            Sync(view);
            return view;
        }

        internal void Sync()
        {
            foreach (var view in Views) Sync(view);
        }

        internal virtual void Sync(ToolStripItem view)
        {
            view.Text = caption;
            view.Enabled = enabled;
            view.Visible = visibility == BarItemVisibility.Always;
            var fore = Appearance.RawForeColor.IsEmpty ? ItemAppearance.Normal.RawForeColor : Appearance.RawForeColor;
            if (!fore.IsEmpty) view.ForeColor = fore;
            if (Appearance.RawFont != null) view.Font = Appearance.RawFont;
        }

        /// <summary>Replaces the entries of a menu or strip with views of the given links (a group's separator shows with its item).</summary>
        internal static void Fill(ToolStripItemCollection target, IEnumerable<LinkPersistInfo> links, bool status)
        {
            Clear(target);
            foreach (var link in links)
            {
                if (link.BeginGroup && target.Count > 0) target.Add(link.Item.Register(new ToolStripSeparator()));
                target.Add(link.Item.CreateView(status));
            }
        }

        private static void Clear(ToolStripItemCollection items)
        {
            foreach (var view in items.Cast<ToolStripItem>().ToList())
            {
                (view.Tag as BarItem)?.Views.Remove(view);
                var dropDown = view as ToolStripDropDownItem;
                if (dropDown != null) Clear(dropDown.DropDownItems);
                view.Dispose();
            }
            items.Clear();
        }
    }

    public class BarBaseButtonItem : BarItem
    {
    }

    public class BarButtonItem : BarBaseButtonItem
    {
        public BarButtonItem() { }
        /// <summary>
        /// The manager is ignored, unlike DevExpress, where this constructor adds the item to the
        /// manager's Items.
        /// </summary>
        public BarButtonItem(BarManager manager, string caption) { Caption = caption; }
    }

    public class BarCheckItem : BarBaseButtonItem
    {
        private bool isChecked;

        public event ItemClickEventHandler CheckedChanged;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                Sync();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this));
            }
        }

        internal override void OnClick()
        {
            Checked = !Checked;
            base.OnClick();
        }

        internal override void Sync(ToolStripItem view)
        {
            base.Sync(view);
            var menuItem = view as ToolStripMenuItem;
            if (menuItem != null) menuItem.Checked = isChecked;
        }
    }

    public class BarStaticItem : BarItem
    {
        public BarStaticItemSize AutoSize { get; set; }
        public int LeftIndent { get; set; }
        public int RightIndent { get; set; }
        public Size Size { get; set; }
        public int Width { get; set; }

        internal override ToolStripItem CreateView(bool status)
        {
            var view = base.CreateView(status);
            var label = view as ToolStripStatusLabel;
            if (label != null && AutoSize == BarStaticItemSize.Spring) { label.Spring = true; label.TextAlign = ContentAlignment.MiddleLeft; }
            return view;
        }
    }

    public class BarCustomContainerItem : BarItem
    {
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        public event EventHandler Popup;

        public void AddItem(BarItem item) { LinksPersistInfo.Add(new LinkPersistInfo(item)); }

        public void Reset() { LinksPersistInfo.Clear(); }

        internal override ToolStripItem CreateView(bool status)
        {
            var view = new ToolStripMenuItem();
            Fill(view.DropDownItems, LinksPersistInfo, false);
            view.DropDownOpening += (s, e) =>
            {
                Popup?.Invoke(this, EventArgs.Empty);
                Fill(view.DropDownItems, LinksPersistInfo, false);
            };
            return Register(view);
        }
    }

    public class BarSubItem : BarCustomContainerItem
    {
    }

    public class BarEditItem : BarItem
    {
        private object editValue;

        public HorzAlignment CaptionAlignment { get; set; }
        public RepositoryItem Edit { get; set; }
        public int EditWidth { get; set; }

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                Sync();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private bool IsCheck => Edit is RepositoryItemCheckEdit;

        /// <summary>A check edit becomes a checkable entry; a text edit a sub-entry holding a box that commits when it closes (Enter closes it).</summary>
        internal override ToolStripItem CreateView(bool status)
        {
            // DevExpress shows the editor inline in the bar; this stub shows a menu entry instead,
            // with a text box in its drop-down for a non-check edit.
            var view = new ToolStripMenuItem();
            if (IsCheck)
            {
                view.Click += (s, e) => EditValue = !(editValue is bool && (bool)editValue);
            }
            else
            {
                var box = new ToolStripTextBox();
                box.KeyDown += (s, e) =>
                {
                    if (e.KeyCode != Keys.Enter) return;
                    e.SuppressKeyPress = true;
                    (view.Owner as ToolStripDropDown)?.Close();
                    EditValue = box.Text;
                };
                view.DropDownItems.Add(box);
                view.DropDownOpening += (s, e) => box.Text = Convert.ToString(editValue);
                view.DropDown.Closed += (s, e) => EditValue = box.Text;
            }
            return Register(view);
        }

        internal override void Sync(ToolStripItem view)
        {
            base.Sync(view);
            var menuItem = view as ToolStripMenuItem;
            if (menuItem != null && IsCheck) menuItem.Checked = editValue is bool && (bool)editValue;
        }
    }

    public class PopupMenuBase : Component
    {
        private ContextMenuStrip menu;

        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarManager Manager { get; set; }
        public string Name { get; set; }

        public event EventHandler CloseUp;
        public event EventHandler Popup;

        public void ShowPopup(Point point)
        {
            Popup?.Invoke(this, EventArgs.Empty);
            if (menu == null)
            {
                menu = new ContextMenuStrip();
                menu.Closed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            }
            BarItem.Fill(menu.Items, LinksPersistInfo, false);
            menu.Show(point);
        }
    }

    public class PopupMenu : PopupMenuBase, ISupportInitialize
    {
        public PopupMenu(IContainer container) { container?.Add(this); }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
