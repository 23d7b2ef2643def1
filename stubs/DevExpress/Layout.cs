// Stand-in for DevExpress.XtraLayout (+ .Utils) and DevExpress.XtraDataLayout, written from the program's calls.
// The hosted controls stay where the designer placed them. The layout paints each item's caption beside (or above)
// its control, a frame with a caption around bordered groups and tab headers for tabbed groups, and hides or
// disables an item's control when its Visibility/Enabled (or that of a group holding it) changes. Hiding an item
// that fills its group's height (width) moves the items to its right (below) into the freed space.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never }

    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom) { }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, Custom }
    public enum TextAlignModeItem { AutoSize, CustomSize }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class OptionsView
    {
        public bool RightToLeftMirroringApplied { get; set; }
    }

    public class BaseLayoutItemOptionsToolTip
    {
        public string ToolTip { get; set; }
    }

    public class HiddenItemsCollection : List<BaseLayoutItem> { }

    public class LayoutGroupItemCollection : List<BaseLayoutItem>
    {
        private readonly BaseLayoutItem owner;
        internal LayoutGroupItemCollection(BaseLayoutItem owner) { this.owner = owner; }

        public new void AddRange(IEnumerable<BaseLayoutItem> items)
        {
            foreach (var item in items) { item.Parent = owner; Add(item); }
        }
    }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        private string text;
        private bool enabled = true, textVisible = true;
        private LayoutVisibility visibility;
        internal BaseLayoutItem Parent;
        internal LayoutControl Owner;

        public bool AllowHide { get; set; }
        public bool AllowHotTrack { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size MaxSize { get; set; }
        public Size MinSize { get; set; }
        public string Name { get; set; }
        public BaseLayoutItemOptionsToolTip OptionsToolTip { get; } = new BaseLayoutItemOptionsToolTip();
        public Utils.Padding Padding { get; set; }
        public bool ShowInCustomizationForm { get; set; }
        public Size Size { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Utils.Padding Spacing { get; set; }
        public object Tag { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public Locations TextLocation { get; set; }
        public Size TextSize { get; set; }
        public int TextToControlDistance { get; set; } = 3;
        public int Height => Size.Height;

        public event EventHandler Click;

        public int Width
        {
            get { return Size.Width; }
            set
            {
                int delta = value - Size.Width;
                if (delta == 0) return;
                LayoutControl.ShiftNeighbours(this, delta, 0);
                Size = new Size(value, Size.Height);
                var control = (this as LayoutControlItem)?.Control;
                if (control != null) control.Width += delta;
                Layout?.Invalidate();
            }
        }

        public string Text
        {
            get { return text; }
            set { text = value; Layout?.Invalidate(); }
        }

        public bool TextVisible
        {
            get { return textVisible; }
            set { textVisible = value; Layout?.Invalidate(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Layout?.Apply(this, true); }
        }

        public LayoutVisibility Visibility
        {
            get { return visibility; }
            set
            {
                if (visibility == value) return;
                visibility = value;
                bool shown = value == LayoutVisibility.Always;
                LayoutControl.ShiftNeighbours(this, shown ? Size.Width : -Size.Width, shown ? Size.Height : -Size.Height, true);
                Layout?.Apply(this, true);
            }
        }

        internal LayoutControl Layout => Parent != null ? Parent.Layout : Owner;
        internal virtual IEnumerable<BaseLayoutItem> Children => Enumerable.Empty<BaseLayoutItem>();
        internal bool IsVisible => visibility == LayoutVisibility.Always && (Parent == null || Parent.IsVisible && Parent.Shows(this));
        internal bool IsEnabled => enabled && (Parent == null || Parent.IsEnabled);
        internal virtual bool Shows(BaseLayoutItem child) => true;
        internal void OnClick() { Click?.Invoke(this, EventArgs.Empty); }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
        public ContentAlignment ControlAlignment { get; set; }
        public bool FillControlToClientArea { get; set; }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
    }

    public class SimpleLabelItem : BaseLayoutItem
    {
    }

    public class LayoutGroup : BaseLayoutItem
    {
        public LayoutGroup() { Items = new LayoutGroupItemCollection(this); }
        public LayoutGroupItemCollection Items { get; }
        internal override IEnumerable<BaseLayoutItem> Children => Items;
    }

    public class LayoutControlGroup : LayoutGroup
    {
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; } = true;
    }

    public class TabbedGroup : BaseLayoutItem
    {
        private int selectedIndex;

        public TabbedGroup() { TabPages = new LayoutGroupItemCollection(this); }

        public LayoutGroupItemCollection TabPages { get; }
        internal override IEnumerable<BaseLayoutItem> Children => TabPages;
        internal override bool Shows(BaseLayoutItem child) => TabPages.IndexOf(child) == selectedIndex;

        public int SelectedTabPageIndex
        {
            get { return selectedIndex; }
            set { selectedIndex = value; Layout?.Apply(this, true); }
        }

        public LayoutControlGroup SelectedTabPage
        {
            get { return selectedIndex >= 0 && selectedIndex < TabPages.Count ? TabPages[selectedIndex] as LayoutControlGroup : null; }
            set { if (value != null) SelectedTabPageIndex = TabPages.IndexOf(value); }
        }
    }

    public class TabbedControlGroup : TabbedGroup
    {
    }

    public class LayoutControl : ContainerControl, IStyleController, ISupportInitialize
    {
        private const int Indent = 10, GroupCaption = 28, TabHeader = 24;
        private LayoutControlGroup root;
        private readonly List<KeyValuePair<Rectangle, Action>> hotSpots = new List<KeyValuePair<Rectangle, Action>>();

        public LayoutControl() { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true); }

        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        public LayoutControlGroup Root
        {
            get { return root; }
            set { root = value; if (value != null) value.Owner = this; }
        }

        public void BeginInit() { }

        public void EndInit()
        {
            if (root != null) Apply(root, false);
        }

        private static IEnumerable<BaseLayoutItem> Tree(BaseLayoutItem item) => new[] { item }.Concat(item.Children.SelectMany(Tree));

        /// <summary>Shows/enables the controls under an item as the layout says; with force off it only hides and disables.</summary>
        internal void Apply(BaseLayoutItem item, bool force)
        {
            foreach (var leaf in Tree(item).OfType<LayoutControlItem>().Where(i => i.Control != null))
            {
                bool visible = leaf.IsVisible, enabled = leaf.IsEnabled;
                if (force || !visible) leaf.Control.Visible = visible;
                if (force || !enabled) leaf.Control.Enabled = enabled;
            }
            Invalidate();
        }

        /// <summary>
        /// Moves the siblings beside an item that spans its group's height (or below one that spans its width) by the
        /// given amount, as when the item is resized, hidden or shown.
        /// </summary>
        internal static void ShiftNeighbours(BaseLayoutItem item, int dx, int dy, bool spanOnly = false)
        {
            var siblings = item.Parent?.Children.Where(s => s != item).ToList();
            if (siblings == null || siblings.Count == 0) return;
            var r = new Rectangle(item.Location, item.Size);
            int bottom = siblings.Max(s => s.Location.Y + s.Size.Height), right = siblings.Max(s => s.Location.X + s.Size.Width);
            bool column = r.Top == 0 && r.Bottom >= bottom, row = r.Left == 0 && r.Right >= right;
            foreach (var s in siblings)
            {
                var sr = new Rectangle(s.Location, s.Size);
                if (sr.Left >= r.Right && (column || !spanOnly && sr.Top < r.Bottom && sr.Bottom > r.Top)) Move(s, dx, 0);
                else if (spanOnly && row && !column && sr.Top >= r.Bottom) Move(s, 0, dy);
            }
        }

        private static void Move(BaseLayoutItem item, int dx, int dy)
        {
            foreach (var i in Tree(item))
            {
                i.Location = new Point(i.Location.X + (i == item ? dx : 0), i.Location.Y + (i == item ? dy : 0));
                var control = (i as LayoutControlItem)?.Control;
                if (control != null) control.Location = new Point(control.Left + dx, control.Top + dy);
            }
            item.Layout?.Invalidate();
        }

        /// <summary>Where an item's caption goes, beside or above its control.</summary>
        private Rectangle CaptionBounds(BaseLayoutItem item, Rectangle control)
        {
            if (!item.TextVisible || string.IsNullOrEmpty(item.Text)) return Rectangle.Empty;
            var size = item.TextSize.Width > 0 && item.TextSize.Height > 0 ? item.TextSize : TextRenderer.MeasureText(item.Text, CaptionFont(item));
            if (item.TextLocation == Locations.Top) return new Rectangle(control.Left, control.Top - size.Height - 2, Math.Max(size.Width, control.Width), size.Height);
            return new Rectangle(control.Left - item.TextToControlDistance - size.Width, control.Top + (control.Height - size.Height) / 2, size.Width, size.Height);
        }

        /// <summary>A control-less item (a label) is placed from a sibling whose control shows where the group's items start.</summary>
        private Rectangle OwnBounds(BaseLayoutItem item)
        {
            var sibling = item.Parent?.Children.OfType<LayoutControlItem>().FirstOrDefault(s => s.Control != null);
            if (sibling == null) return Rectangle.Empty;
            var inner = CaptionBounds(sibling, sibling.Control.Bounds);
            int left = Math.Min(sibling.Control.Left, inner.IsEmpty ? int.MaxValue : inner.Left), top = Math.Min(sibling.Control.Top, inner.IsEmpty ? int.MaxValue : inner.Top);
            return new Rectangle(left - sibling.Location.X + item.Location.X, top - sibling.Location.Y + item.Location.Y, item.Size.Width - 4, item.Size.Height - 4);
        }

        /// <summary>The area an item takes on screen (its control and caption, or the frame of a group).</summary>
        private Rectangle Area(BaseLayoutItem item, bool all)
        {
            if (!all && !item.IsVisible) return Rectangle.Empty;
            var leaf = item as LayoutControlItem;
            if (leaf?.Control != null) return Union(leaf.Control.Bounds, CaptionBounds(item, leaf.Control.Bounds));
            if (item is SimpleLabelItem) return OwnBounds(item);
            var inner = item.Children.Select(c => Area(c, all || item is TabbedGroup)).Where(r => !r.IsEmpty).DefaultIfEmpty().Aggregate(Union);
            if (inner.IsEmpty || item.Parent == null || item.Parent is TabbedGroup) return inner;
            if (item is TabbedGroup) return Rectangle.FromLTRB(inner.Left - Indent, inner.Top - Indent - TabHeader, inner.Right + Indent, inner.Bottom + Indent);
            var group = item as LayoutControlGroup;
            if (group == null || !group.GroupBordersVisible) return inner;
            return Rectangle.FromLTRB(inner.Left - Indent, inner.Top - (item.TextVisible ? GroupCaption : Indent), inner.Right + Indent, inner.Bottom + Indent);
        }

        private static Rectangle Union(Rectangle a, Rectangle b) => a.IsEmpty ? b : b.IsEmpty ? a : Rectangle.Union(a, b);

        private Font CaptionFont(BaseLayoutItem item) => item.AppearanceItemCaption.RawFont ?? Font;

        private Color CaptionColor(BaseLayoutItem item)
        {
            if (!item.IsEnabled) return SystemColors.GrayText;
            return item.AppearanceItemCaption.RawForeColor.IsEmpty ? ForeColor : item.AppearanceItemCaption.RawForeColor;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            hotSpots.Clear();
            if (root == null) return;
            var g = e.Graphics;
            foreach (var item in Tree(root).Where(i => i.IsVisible))
            {
                var leaf = item as LayoutControlItem;
                var flags = TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis;
                if (leaf?.Control != null)
                {
                    var caption = CaptionBounds(item, leaf.Control.Bounds);
                    if (!caption.IsEmpty) TextRenderer.DrawText(g, item.Text, CaptionFont(item), caption, CaptionColor(item), flags);
                    if (!caption.IsEmpty) hotSpots.Add(new KeyValuePair<Rectangle, Action>(caption, item.OnClick));
                }
                else if (item is SimpleLabelItem)
                {
                    TextRenderer.DrawText(g, item.Text, CaptionFont(item), OwnBounds(item), CaptionColor(item), flags);
                }
                else if (item is TabbedGroup)
                {
                    PaintTabs(g, (TabbedGroup)item);
                }
                else if (item.Parent != null && !(item.Parent is TabbedGroup) && (item as LayoutControlGroup)?.GroupBordersVisible == true)
                {
                    var frame = Area(item, false);
                    if (frame.IsEmpty) continue;
                    using (var pen = new Pen(SystemColors.ControlDark)) g.DrawRectangle(pen, frame.X, frame.Y, frame.Width - 1, frame.Height - 1);
                    if (!item.TextVisible) continue;
                    var band = new Rectangle(frame.X + 1, frame.Y + 1, frame.Width - 2, GroupCaption - Indent - 2);
                    g.FillRectangle(SystemBrushes.ControlLight, band);
                    TextRenderer.DrawText(g, item.Text, CaptionFont(item), Rectangle.Inflate(band, -4, 0), CaptionColor(item), flags);
                }
            }
        }

        private void PaintTabs(Graphics g, TabbedGroup group)
        {
            var frame = Area(group, false);
            if (frame.IsEmpty) return;
            using (var pen = new Pen(SystemColors.ControlDark)) g.DrawRectangle(pen, frame.X, frame.Y + TabHeader - 1, frame.Width - 1, frame.Height - TabHeader);
            int x = frame.X;
            for (int i = 0; i < group.TabPages.Count; i++)
            {
                var page = group.TabPages[i];
                if (page.Visibility != LayoutVisibility.Always) continue;
                var tab = new Rectangle(x, frame.Y, TextRenderer.MeasureText(page.Text ?? "", Font).Width + 16, TabHeader - 2);
                g.FillRectangle(i == group.SelectedTabPageIndex ? SystemBrushes.ControlLightLight : SystemBrushes.Control, tab);
                using (var pen = new Pen(SystemColors.ControlDark)) g.DrawRectangle(pen, tab);
                TextRenderer.DrawText(g, page.Text, Font, tab, CaptionColor(page), TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                int index = i;
                hotSpots.Add(new KeyValuePair<Rectangle, Action>(tab, () => group.SelectedTabPageIndex = index));
                x = tab.Right + 2;
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            foreach (var spot in hotSpots.Where(s => s.Key.Contains(e.Location)).ToList()) spot.Value();
        }
    }
}

namespace DevExpress.XtraDataLayout
{
    using DevExpress.XtraLayout;

    public class DataLayoutControl : LayoutControl
    {
        public BindingSource DataSource { get; set; }
        public HiddenItemsCollection HiddenItems { get; } = new HiddenItemsCollection();
        public OptionsView OptionsView { get; } = new OptionsView();
    }
}
