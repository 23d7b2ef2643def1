// Stand-in for DevExpress.XtraLayout (+ .Utils) and DevExpress.XtraDataLayout, written from the program's calls.
// The hosted controls start where the designer placed them. The layout paints, at the items' locations, each item's
// caption, a frame with a caption for bordered groups and the tab headers of tabbed groups, and hides or disables an
// item's control when its Visibility/Enabled (or that of a group holding it) changes. Items are laid out from their
// designer places, one under another (or beside): the rows and columns that hidden items leave empty close up, and
// a group shrinks by what closes up inside it.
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
    /// <summary>
    /// Only Always and Never exist in this stub, while DevExpress also has OnlyInCustomization and
    /// OnlyInRuntime.
    /// </summary>
    public enum LayoutVisibility { Always, Never }

    public struct Padding
    {
        internal readonly int Left, Right, Top, Bottom;
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        internal bool IsSet => Left != 0 || Right != 0 || Top != 0 || Bottom != 0;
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
        internal Rectangle Designed;

        public bool AllowHide { get; set; }
        public bool AllowHotTrack { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        /// <summary>
        /// MinSize, MaxSize and SizeConstraintsType are only stored in this stub, so no item is
        /// held to a size range, unlike DevExpress, where a Custom-constrained item stays between
        /// MinSize and MaxSize.
        /// </summary>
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
                Layout?.ResizeItem(this, value - Size.Width);
                Size = new Size(value, Size.Height);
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
                Layout?.Arrange();
                Layout?.Apply(this, true);
            }
        }

        internal LayoutControl Layout => Parent != null ? Parent.Layout : Owner;
        internal virtual IEnumerable<BaseLayoutItem> Children => Enumerable.Empty<BaseLayoutItem>();
        internal bool IsShown => visibility == LayoutVisibility.Always;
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
        internal override bool Shows(BaseLayoutItem child) => TabPages.IndexOf(child) == ShownIndex;

        /// <summary>The selected page, or the first visible one when the selected page is hidden.</summary>
        internal int ShownIndex
        {
            get
            {
                if (selectedIndex >= 0 && selectedIndex < TabPages.Count && TabPages[selectedIndex].Visibility == LayoutVisibility.Always) return selectedIndex;
                return TabPages.FindIndex(p => p.Visibility == LayoutVisibility.Always);
            }
        }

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
        private LayoutControlGroup root;
        private SizeF scale = new SizeF(1, 1);
        private bool initialized;
        private readonly List<KeyValuePair<Rectangle, Action>> hotSpots = new List<KeyValuePair<Rectangle, Action>>();

        public LayoutControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            AutoScroll = true;
        }

        /// <summary>
        /// This stub stores the customization form options but offers no runtime customization,
        /// unlike DevExpress, which lets the user open a customization form to rearrange items.
        /// </summary>
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        public LayoutControlGroup Root
        {
            get { return root; }
            set { root = value; if (value != null) value.Owner = this; }
        }

        public void BeginInit() { }

        public void EndInit() { Initialize(); }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Initialize();
        }

        /// <summary>Once the designer code is done: hides/disables what the layout says, and from then on follows changes.</summary>
        private void Initialize()
        {
            if (initialized || root == null) return;
            foreach (var item in Tree(root)) item.Designed = new Rectangle(item.Location, item.Size);
            initialized = true;
            Arrange();
            Apply(root, false);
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

        /// <summary>Widens an item's control (and moves the items to its right) when code sets the item's Width.</summary>
        internal void ResizeItem(BaseLayoutItem item, int delta)
        {
            if (!initialized || delta == 0 || item.Parent == null) return;
            var r = item.Designed;
            foreach (var s in item.Parent.Children.Where(s => s.Designed.Left >= r.Right && s.Designed.Top < r.Bottom && s.Designed.Bottom > r.Top))
                s.Designed.Offset(delta, 0);
            item.Designed.Width += delta;
            var control = (item as LayoutControlItem)?.Control;
            if (control != null) control.Width += delta;
            Arrange();
        }

        /// <summary>Lays the items out from their designer places and moves their controls along.</summary>
        internal void Arrange()
        {
            if (!initialized) return;
            var leaves = Tree(root).OfType<LayoutControlItem>().Where(i => i.Control != null).ToList();
            var before = leaves.Select(Absolute).ToList();
            if (root.Items.Count > 0) Arrange(root.Items, true, Size.Empty);
            for (int i = 0; i < leaves.Count; i++) leaves[i].Control.Location += (Size)Absolute(leaves[i]) - (Size)before[i];
            Invalidate();
        }

        private static Point Absolute(BaseLayoutItem item) => item.Parent == null ? item.Location : Absolute(item.Parent) + (Size)item.Location;

        private static Rectangle Bounds(IEnumerable<BaseLayoutItem> items) => items.Select(i => i.Designed).Aggregate(Rectangle.Union);

        /// <summary>
        /// Places items at their designer places moved by offset: split into rows (or columns) that no item crosses, each
        /// row moves up (left) by what the rows before it closed up; a row of hidden items closes up whole, and a row is
        /// split the other way in turn. Returns how much the items' bounds closed up.
        /// </summary>
        private static Size Arrange(IList<BaseLayoutItem> items, bool rows, Size offset, bool turned = false)
        {
            var bounds = Bounds(items);
            if (!items.Any(i => i.IsShown)) return bounds.Size;
            if (items.Count == 1) return Place(items[0], offset);
            var bands = new List<List<BaseLayoutItem>>();
            int bandEnd = int.MinValue;
            foreach (var item in items.OrderBy(i => rows ? i.Designed.Top : i.Designed.Left))
            {
                if ((rows ? item.Designed.Top : item.Designed.Left) >= bandEnd) bands.Add(new List<BaseLayoutItem>());
                bands[bands.Count - 1].Add(item);
                bandEnd = Math.Max(bandEnd, rows ? item.Designed.Bottom : item.Designed.Right);
            }
            if (bands.Count == 1)
            {
                if (!turned) return Arrange(items, !rows, offset, true);
                foreach (var item in items.Where(i => i.IsShown)) Place(item, offset);
                return Size.Empty;
            }
            int closed = 0, end = int.MinValue;
            foreach (var band in bands)
            {
                var shrink = Arrange(band, !rows, offset - (rows ? new Size(0, closed) : new Size(closed, 0)));
                var r = Bounds(band);
                if (band.Any(i => i.IsShown)) end = Math.Max(end, rows ? r.Right - shrink.Width : r.Bottom - shrink.Height);
                closed += rows ? shrink.Height : shrink.Width;
            }
            return rows ? new Size(bounds.Right - end, closed) : new Size(closed, bounds.Bottom - end);
        }

        /// <summary>Places a shown item and lays out its items; a group shrinks by what closes up inside it.</summary>
        private static Size Place(BaseLayoutItem item, Size offset)
        {
            item.Location = item.Designed.Location + offset;
            var children = item.Children.ToList();
            var shrink = item is LayoutGroup && children.Count > 0 ? Arrange(children, true, Size.Empty) : Size.Empty;
            if (item is TabbedGroup) foreach (var page in children) Arrange(new[] { page }, true, Size.Empty);
            item.Size = item.Designed.Size - shrink;
            return shrink;
        }

        /// <summary>Scales the items' designer geometry with the form's automatic scaling, as it scales the controls.</summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            if ((specified & BoundsSpecified.Location) != 0 && root != null)
            {
                scale = new SizeF(scale.Width * factor.Width, scale.Height * factor.Height);
                Func<Size, Size> by = size => new Size((int)Math.Round(size.Width * factor.Width), (int)Math.Round(size.Height * factor.Height));
                foreach (var item in Tree(root))
                {
                    item.Location = (Point)by((Size)item.Location);
                    item.Size = by(item.Size);
                    item.Designed = new Rectangle((Point)by((Size)item.Designed.Location), by(item.Designed.Size));
                    item.TextSize = by(item.TextSize);
                }
            }
            base.ScaleControl(factor, specified);
        }

        private Size Scaled(Size size) => new Size((int)Math.Round(size.Width * scale.Width), (int)Math.Round(size.Height * scale.Height));

        /// <summary>Where a group's items start, from the group's top-left corner (the designer's layout metrics).</summary>
        private Size ContentOffset(BaseLayoutItem group)
        {
            var spacing = group.Spacing.IsSet ? new Size(group.Spacing.Left - 2, group.Spacing.Top - 2) : Size.Empty;
            if (group is TabbedGroup) return Scaled(new Size(10, 32) + spacing);
            if (group.Parent is TabbedGroup) return Scaled(new Size(10, 10) + spacing);
            if ((group as LayoutControlGroup)?.GroupBordersVisible == true) return Scaled(new Size(12, group.TextVisible ? 30 : 12) + spacing);
            return Scaled(spacing);
        }

        /// <summary>Where an item's caption or control starts inside the item: its padding (2 by default) and spacing.</summary>
        private Size Inner(BaseLayoutItem item)
        {
            var padding = item.Padding.IsSet ? item.Padding : new Utils.Padding(2, 2, 2, 2);
            return Scaled(new Size(padding.Left + item.Spacing.Left, padding.Top + item.Spacing.Top));
        }

        /// <summary>Where the root's items start: found from a captionless control, which sits at its item's padding.</summary>
        private Point RootOrigin()
        {
            var leaf = Tree(root).OfType<LayoutControlItem>().FirstOrDefault(i => i.Control != null && !i.TextVisible && i.ControlAlignment == 0);
            if (leaf == null) return new Point(AutoScrollPosition.X + 10, AutoScrollPosition.Y + 10);
            var origin = leaf.Control.Location - Inner(leaf) - (Size)leaf.Location;
            for (var group = leaf.Parent; group != null && group.Parent != null; group = group.Parent)
                origin = origin - (Size)group.Location - ContentOffset(group);
            return origin;
        }

        /// <summary>An item's rectangle on the control: its designer location inside its group's content.</summary>
        private Rectangle Frame(BaseLayoutItem item, Point rootOrigin)
        {
            if (item.Parent == null) return new Rectangle(rootOrigin, item.Size);
            var parent = Frame(item.Parent, rootOrigin);
            var content = item.Parent.Parent == null ? rootOrigin : parent.Location + ContentOffset(item.Parent);
            return new Rectangle(content + (Size)item.Location, item.Size);
        }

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
            var origin = RootOrigin();
            var flags = TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis;
            foreach (var item in Tree(root).Where(i => i.IsVisible && i.Parent != null))
            {
                var frame = Frame(item, origin);
                var group = item as LayoutControlGroup;
                if (item is TabbedGroup)
                {
                    PaintTabs(g, (TabbedGroup)item, frame);
                }
                else if (group != null)
                {
                    if (!group.GroupBordersVisible || item.Parent is TabbedGroup) continue;
                    using (var pen = new Pen(SystemColors.ControlDark)) g.DrawRectangle(pen, frame.X, frame.Y, frame.Width - 1, frame.Height - 1);
                    if (!item.TextVisible) continue;
                    var band = new Rectangle(frame.X + 1, frame.Y + 1, frame.Width - 2, 20);
                    g.FillRectangle(SystemBrushes.ControlLight, band);
                    TextRenderer.DrawText(g, item.Text, CaptionFont(item), Rectangle.Inflate(band, -4, 0), CaptionColor(item), flags);
                }
                else if (item is SimpleLabelItem || item is LayoutControlItem && item.TextVisible)
                {
                    var inner = Inner(item);
                    var text = new Rectangle(frame.Location + inner, frame.Size - inner - inner);
                    // Only Top changes where the caption goes in this stub, and any other
                    // TextLocation paints it at the left, whereas DevExpress can also place
                    // captions at the right or bottom of the control.
                    if (item.TextLocation == Locations.Top) text.Height = Font.Height;
                    else if (item is LayoutControlItem && item.TextSize.Width > 0) text.Width = item.TextSize.Width;
                    TextRenderer.DrawText(g, item.Text, CaptionFont(item), text, CaptionColor(item), flags);
                    hotSpots.Add(new KeyValuePair<Rectangle, Action>(text, item.OnClick));
                }
            }
        }

        private void PaintTabs(Graphics g, TabbedGroup group, Rectangle frame)
        {
            using (var pen = new Pen(SystemColors.ControlDark)) g.DrawRectangle(pen, frame.X, frame.Y + 22, frame.Width - 1, frame.Height - 23);
            int x = frame.X;
            for (int i = 0; i < group.TabPages.Count; i++)
            {
                var page = group.TabPages[i];
                if (page.Visibility != LayoutVisibility.Always) continue;
                var tab = new Rectangle(x, frame.Y, TextRenderer.MeasureText(page.Text ?? "", Font).Width + 16, 22);
                g.FillRectangle(i == group.ShownIndex ? SystemBrushes.ControlLightLight : SystemBrushes.Control, tab);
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
