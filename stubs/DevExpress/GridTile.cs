// Stand-in for DevExpress.XtraGrid.Views.Tile (+ .ViewInfo), written from the program's calls.
// A TileView paints one tile per row of the grid's list, left to right in rows that scroll vertically (wheel,
// scroll bar, MoveNextPage/MovePrevPage). Each tile shows its template elements' column texts; ItemCustomize sets its
// colours before it is painted; the checked column draws a check mark and the enabled column dims a tile. A click
// focuses a tile and raises ItemClick (left) or ItemRightClick (right); CalcHitInfo finds the tile under a point.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Tile.ViewInfo;

namespace DevExpress.XtraGrid.Views.Tile.ViewInfo
{
    public class TileViewHitInfo
    {
        public Point HitPoint { get; internal set; }
        public TileViewItem Item { get; internal set; }
        public TileItemViewInfo ItemInfo { get; internal set; }
        public int RowHandle { get; internal set; } = -1;
    }
}

namespace DevExpress.XtraGrid.Views.Tile
{
    public delegate void TileViewItemClickEventHandler(object sender, TileViewItemClickEventArgs e);
    public delegate void TileViewItemCustomizeEventHandler(object sender, TileViewItemCustomizeEventArgs e);

    public class TileViewItemClickEventArgs : EventArgs
    {
        public TileViewItemClickEventArgs(TileViewItem item) { Item = item; }
        public TileViewItem Item { get; }
    }

    public class TileViewItemCustomizeEventArgs : EventArgs
    {
        public TileViewItemCustomizeEventArgs(TileViewItem item) { Item = item; }
        public TileViewItem Item { get; }
        public int RowHandle => Item.RowHandle;
    }

    public class TileViewItem
    {
        internal TileViewItem(int rowHandle, int elements)
        {
            RowHandle = rowHandle;
            for (int i = 0; i < elements; i++) Elements.Add(new TileItemElement());
        }

        public TileItemAppearances AppearanceItem { get; } = new TileItemAppearances();
        public List<TileItemElement> Elements { get; } = new List<TileItemElement>();
        public int RowHandle { get; }
    }

    public class TileViewItemElement : TileItemElement
    {
        public TileViewColumn Column { get; set; }
        public string Text { get; set; }
        public TileItemContentAlignment TextAlignment { get; set; }
    }

    public class TileViewItemElementCollection : List<TileViewItemElement> { }

    public class TileViewColumns
    {
        public TileViewColumn CheckedColumn { get; set; }
        public TileViewColumn EnabledColumn { get; set; }
    }

    public class TileViewOptionsTiles
    {
        public HorzAlignment HorizontalContentAlignment { get; set; }
        public Size ItemSize { get; set; } = new Size(200, 100);
        /// <summary>
        /// This stub reads neither Orientation, ShowGroupText nor the two content alignments here:
        /// tiles always run left to right in rows that scroll vertically, whereas DevExpress lays
        /// tiles out along the Orientation set here and can show group captions.
        /// </summary>
        public Orientation Orientation { get; set; }
        public bool ShowGroupText { get; set; }
        public VertAlignment VerticalContentAlignment { get; set; }
    }

    public class TileView : ColumnView
    {
        private const int Gap = 10;
        private static readonly Color TileColor = Color.FromArgb(70, 70, 70), FocusedTileColor = Color.FromArgb(110, 110, 110);
        private int focusedRow = -1, firstLine, downRow = -1;
        private Point downPoint;
        private VScrollBar scrollBar;

        public TileViewColumns ColumnSet { get; } = new TileViewColumns();
        public TileViewOptionsTiles OptionsTiles { get; } = new TileViewOptionsTiles();
        public TileViewItemElementCollection TileTemplate { get; } = new TileViewItemElementCollection();

        public event TileViewItemClickEventHandler ItemClick;
        public event TileViewItemCustomizeEventHandler ItemCustomize;
        public event TileViewItemClickEventHandler ItemRightClick;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseMove;

        public override int FocusedRowHandle
        {
            get { return focusedRow; }
            set { focusedRow = value; GridControl?.Invalidate(); }
        }

        private int TilesPerLine => Math.Max(1, (GridControl.ClientSize.Width - Gap - (scrollBar.Visible ? scrollBar.Width : 0)) / (OptionsTiles.ItemSize.Width + Gap));
        private int Lines => (RowCount + TilesPerLine - 1) / TilesPerLine;
        private int PageLines => Math.Max(1, (GridControl.ClientSize.Height - Gap) / (OptionsTiles.ItemSize.Height + Gap));

        internal override void Attach(GridControl grid)
        {
            base.Attach(grid);
            scrollBar = new VScrollBar { Dock = DockStyle.Right, Visible = false };
            scrollBar.ValueChanged += (s, e) => { firstLine = scrollBar.Value; grid.Invalidate(); };
            grid.Controls.Add(scrollBar);
        }

        public override void RefreshData() { Resized(); }
        public override void RefreshRow(int rowHandle) { GridControl?.Invalidate(); }
        public override void MoveNextPage() { ScrollTo(firstLine + PageLines); }
        public override void MovePrevPage() { ScrollTo(firstLine - PageLines); }

        public int[] GetCheckedRows()
        {
            return Enumerable.Range(0, RowCount).Where(row => ColumnSet.CheckedColumn != null && GetRowCellValue(row, ColumnSet.CheckedColumn) is true).ToArray();
        }

        public TileViewHitInfo CalcHitInfo(Point point)
        {
            var info = new TileViewHitInfo { HitPoint = point };
            for (int row = 0; row < RowCount; row++)
            {
                var bounds = TileBounds(row);
                if (!bounds.Contains(point)) continue;
                info.RowHandle = row;
                info.Item = new TileViewItem(row, TileTemplate.Count);
                info.ItemInfo = new TileItemViewInfo { Bounds = bounds };
            }
            return info;
        }

        private Rectangle TileBounds(int row)
        {
            var size = OptionsTiles.ItemSize;
            int line = row / TilesPerLine - firstLine, column = row % TilesPerLine;
            return new Rectangle(Gap + column * (size.Width + Gap), Gap + line * (size.Height + Gap), size.Width, size.Height);
        }

        private void ScrollTo(int line)
        {
            if (GridControl == null) return;
            firstLine = Math.Max(0, Math.Min(line, Lines - PageLines));
            if (scrollBar.Visible) scrollBar.Value = Math.Min(firstLine, scrollBar.Maximum);
            GridControl.Invalidate();
        }

        internal override void Resized()
        {
            if (GridControl == null) return;
            scrollBar.Visible = Lines > PageLines;
            scrollBar.Maximum = Math.Max(0, Lines - 1);
            scrollBar.LargeChange = PageLines;
            ScrollTo(firstLine);
        }

        internal override void Paint(Graphics g)
        {
            for (int row = 0; row < RowCount; row++)
            {
                var bounds = TileBounds(row);
                if (bounds.Bottom < 0 || bounds.Top > GridControl.Height) continue;
                var item = new TileViewItem(row, TileTemplate.Count);
                ItemCustomize?.Invoke(this, new TileViewItemCustomizeEventArgs(item));
                bool focused = row == focusedRow;
                var back = focused ? item.AppearanceItem.Focused.BackColor : item.AppearanceItem.Normal.BackColor;
                using (var brush = new SolidBrush(back.IsEmpty ? (focused ? FocusedTileColor : TileColor) : back)) g.FillRectangle(brush, bounds);
                if (focused) g.DrawRectangle(Pens.White, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                var fore = item.AppearanceItem.Normal.RawForeColor.IsEmpty ? Color.White : item.AppearanceItem.Normal.RawForeColor;
                for (int i = 0; i < TileTemplate.Count; i++)
                {
                    var element = TileTemplate[i];
                    if (element.Column == null || !element.Column.Visible) continue;
                    var color = item.Elements[i].Appearance.Normal.RawForeColor.IsEmpty ? fore : item.Elements[i].Appearance.Normal.RawForeColor;
                    var font = item.Elements[i].Appearance.Normal.RawFont ?? element.Appearance.Normal.RawFont ?? GridControl.Font;
                    TextRenderer.DrawText(g, DisplayText(row, element.Column), font, Rectangle.Inflate(bounds, -6, -4), color, Alignment(element.TextAlignment));
                }
                if (ColumnSet.CheckedColumn != null)
                {
                    var box = new Rectangle(bounds.Right - 20, bounds.Top + 4, 16, 16);
                    ControlPaint.DrawCheckBox(g, box, GetRowCellValue(row, ColumnSet.CheckedColumn) is true ? ButtonState.Checked : ButtonState.Normal);
                }
                if (!IsEnabled(row))
                    using (var shade = new SolidBrush(Color.FromArgb(140, GridControl.BackColor))) g.FillRectangle(shade, bounds);
            }
        }

        private bool IsEnabled(int row) => ColumnSet.EnabledColumn == null || !(GetRowCellValue(row, ColumnSet.EnabledColumn) is false);

        private static TextFormatFlags Alignment(TileItemContentAlignment alignment)
        {
            var flags = TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis;
            string name = alignment.ToString();
            flags |= name.StartsWith("Top") ? TextFormatFlags.Top : name.StartsWith("Bottom") ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter;
            flags |= name.EndsWith("Right") ? TextFormatFlags.Right : name.EndsWith("Center") ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left;
            return flags;
        }

        internal override void GridMouseDown(MouseEventArgs e)
        {
            var hit = CalcHitInfo(e.Location);
            downRow = hit.RowHandle;
            downPoint = e.Location;
            MouseDown?.Invoke(this, DXMouseEventArgs.GetMouseArgs(e));
        }

        internal override void GridMouseMove(MouseEventArgs e)
        {
            var drag = SystemInformation.DragSize;
            if (Math.Abs(e.X - downPoint.X) > drag.Width || Math.Abs(e.Y - downPoint.Y) > drag.Height) downRow = -1;
            MouseMove?.Invoke(this, DXMouseEventArgs.GetMouseArgs(e));
        }

        internal override void GridMouseUp(MouseEventArgs e)
        {
            var hit = CalcHitInfo(e.Location);
            int row = downRow;
            downRow = -1;
            if (row < 0 || hit.RowHandle != row || !IsEnabled(row)) return;
            if (e.Button == MouseButtons.Left)
            {
                FocusedRowHandle = row;
                ItemClick?.Invoke(this, new TileViewItemClickEventArgs(hit.Item));
            }
            else if (e.Button == MouseButtons.Right)
            {
                ItemRightClick?.Invoke(this, new TileViewItemClickEventArgs(hit.Item));
            }
        }

        internal override void GridMouseWheel(MouseEventArgs e) { ScrollTo(firstLine - Math.Sign(e.Delta)); }
    }
}
