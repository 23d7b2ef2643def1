// Stand-in for DevExpress.XtraGrid (+ .Columns, .Views.Base, .Views.Grid), written from the program's calls.
// GridControl shows its list DataSource (a BindingList) through its MainView and follows the list's changes. A GridView
// is a DataGridView: cells show the items' properties named by the columns' FieldName, edits write back to them, a
// column's repository editor (spin edit, track bar) opens over the current cell and raises its own events. The
// embedded navigator appends (InitNewRow) and removes rows unless a ButtonClick handler sets Handled.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class ViewCollection : List<BaseView> { }

    public class GridControl : Control, ISupportInitialize
    {
        private object dataSource;
        private BaseView mainView;

        public GridControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            EmbeddedNavigator = new ControlNavigator { Dock = DockStyle.Bottom, Visible = false };
            EmbeddedNavigator.DefaultAction = b => (mainView as ColumnView)?.NavigatorAction(b);
            Controls.Add(EmbeddedNavigator);
        }

        public DefaultBoolean AllowRestoreSelectionAndFocusedRow { get; set; }
        public ControlNavigator EmbeddedNavigator { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ViewCollection ViewCollection { get; } = new ViewCollection();
        internal IList List => dataSource as IList;

        public bool UseEmbeddedNavigator
        {
            get { return EmbeddedNavigator.Visible; }
            set { EmbeddedNavigator.Visible = value; }
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                var old = dataSource as IBindingList;
                if (old != null) old.ListChanged -= OnListChanged;
                dataSource = value;
                var list = value as IBindingList;
                if (list != null) list.ListChanged += OnListChanged;
                RefreshDataSource();
            }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set { mainView = value; value?.Attach(this); }
        }

        public void RefreshDataSource() { mainView?.RefreshData(); }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged) (mainView as ColumnView)?.RefreshRow(e.NewIndex);
            else RefreshDataSource();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            mainView?.Paint(e.Graphics);
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e) { Focus(); mainView?.GridMouseDown(e); base.OnMouseDown(e); }
        protected override void OnMouseMove(MouseEventArgs e) { mainView?.GridMouseMove(e); base.OnMouseMove(e); }
        protected override void OnMouseUp(MouseEventArgs e) { mainView?.GridMouseUp(e); base.OnMouseUp(e); }
        protected override void OnMouseWheel(MouseEventArgs e) { mainView?.GridMouseWheel(e); base.OnMouseWheel(e); }
        protected override void OnResize(EventArgs e) { base.OnResize(e); mainView?.Resized(); }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnCollection : List<GridColumn> { }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ShowCaption { get; set; } = true;
    }

    public class GridColumn : Component
    {
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public string Caption { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public string FieldName { get; set; }
        public int MaxWidth { get; set; }
        public string Name { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public int Width { get; set; } = 75;
    }

    public class TileViewColumn : GridColumn
    {
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        internal CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText) { Column = column; Value = value; DisplayText = displayText; }
        public GridColumn Column { get; }
        public string DisplayText { get; set; }
        public object Value { get; }
    }

    public class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; }

        public virtual void RefreshData() { }

        internal virtual void Attach(GridControl grid) { GridControl = grid; }
        internal virtual void Paint(Graphics g) { }
        internal virtual void GridMouseDown(MouseEventArgs e) { }
        internal virtual void GridMouseMove(MouseEventArgs e) { }
        internal virtual void GridMouseUp(MouseEventArgs e) { }
        internal virtual void GridMouseWheel(MouseEventArgs e) { }
        internal virtual void Resized() { }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A view of rows (the list's items, by index) and columns (their properties, by FieldName).</summary>
    public class ColumnView : BaseView
    {
        public GridColumnCollection Columns { get; } = new GridColumnCollection();

        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event InitNewRowEventHandler InitNewRow;

        internal IList List => GridControl?.List;
        internal int RowCount => List?.Count ?? 0;

        public virtual int FocusedRowHandle { get; set; } = -1;

        public virtual void RefreshRow(int rowHandle) { }
        public virtual void MoveNextPage() { }
        public virtual void MovePrevPage() { }
        public virtual void SelectRow(int rowHandle) { FocusedRowHandle = rowHandle; }

        public void MoveLast() { FocusedRowHandle = RowCount - 1; }

        public void DeleteRow(int rowHandle)
        {
            if (rowHandle >= 0 && rowHandle < RowCount) List.RemoveAt(rowHandle);
            if (!(List is IBindingList)) RefreshData();
        }

        private PropertyDescriptor Property(int rowHandle, GridColumn column)
        {
            if (column == null || rowHandle < 0 || rowHandle >= RowCount || List[rowHandle] == null) return null;
            return TypeDescriptor.GetProperties(List[rowHandle])[column.FieldName ?? ""];
        }

        public object GetRowCellValue(int rowHandle, GridColumn column) { return Property(rowHandle, column)?.GetValue(List[rowHandle]); }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            var property = Property(rowHandle, column);
            if (property == null || property.IsReadOnly) return;
            var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            try
            {
                if (value is string && type != typeof(string)) value = property.Converter.ConvertFromString((string)value);
                else if (value != null && !type.IsInstanceOfType(value)) value = type.IsEnum ? Enum.ToObject(type, value) : Convert.ChangeType(value, type);
            }
            catch (Exception) { RefreshRow(rowHandle); return; }
            property.SetValue(List[rowHandle], value);
            RefreshRow(rowHandle);
        }

        /// <summary>The text shown for a cell: the column's display format, then CustomColumnDisplayText.</summary>
        internal string DisplayText(int rowHandle, GridColumn column)
        {
            var value = GetRowCellValue(rowHandle, column);
            string format = column.DisplayFormat.FormatString, text;
            if (string.IsNullOrEmpty(format)) text = Convert.ToString(value);
            else if (format.Contains("{0")) text = string.Format(format, value);
            else text = (value as IFormattable)?.ToString(format, null) ?? Convert.ToString(value);
            var e = new CustomColumnDisplayTextEventArgs(column, value, text);
            CustomColumnDisplayText?.Invoke(this, e);
            return e.DisplayText;
        }

        /// <summary>What the embedded navigator does with a click no handler took: append or remove a row.</summary>
        internal void NavigatorAction(NavigatorButtonBase button)
        {
            var list = List;
            if (list == null) return;
            if (button.ButtonType == NavigatorButtonType.Append && list is IBindingList)
            {
                ((IBindingList)list).AddNew();
                int row = list.Count - 1;
                InitNewRow?.Invoke(this, new InitNewRowEventArgs(row));
                FocusedRowHandle = row;
            }
            else if (button.ButtonType == NavigatorButtonType.Remove)
            {
                DeleteRow(FocusedRowHandle);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { RowFocus }

    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; }
        public bool AllowColumnResizing { get; set; }
        public bool AllowFilter { get; set; }
        public bool AllowGroup { get; set; }
        public bool AllowQuickHideColumns { get; set; }
        public bool AllowSort { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; }
    }

    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; }
    }

    public class GridView : ColumnView
    {
        private DataGridView table;
        private BaseEdit editor;
        private bool filling;

        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public int RowHeight { get; set; }

        internal override void Attach(GridControl grid)
        {
            base.Attach(grid);
            table = new DataGridView
            {
                Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false,
                RowHeadersVisible = false, MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, BackgroundColor = SystemColors.Window
            };
            table.CurrentCellChanged += (s, e) => OpenEditor();
            table.Scroll += (s, e) => CloseEditor();
            table.CellEndEdit += (s, e) => { if (!filling) SetRowCellValue(e.RowIndex, Column(e.ColumnIndex), table[e.ColumnIndex, e.RowIndex].Value); };
            table.CellContentClick += (s, e) =>
            {
                var column = e.RowIndex >= 0 ? Column(e.ColumnIndex) : null;
                if (column?.ColumnEdit is RepositoryItemCheckEdit && CanEdit(column))
                    SetRowCellValue(e.RowIndex, column, !(GetRowCellValue(e.RowIndex, column) is true));
            };
            grid.Controls.Add(table);
            table.BringToFront();
        }

        private GridColumn Column(int index) => index >= 0 ? table.Columns[index].Tag as GridColumn : null;
        private bool CanEdit(GridColumn column) => OptionsBehavior.Editable && column.OptionsColumn.AllowEdit;

        public override int FocusedRowHandle
        {
            get { return table?.CurrentCell?.RowIndex ?? -1; }
            set
            {
                if (table == null || value < 0 || value >= table.Rows.Count || table.Columns.Count == 0) return;
                table.CurrentCell = table[table.CurrentCell?.ColumnIndex ?? 0, value];
            }
        }

        public override void RefreshData()
        {
            if (table == null) return;
            CloseEditor();
            int focused = FocusedRowHandle;
            filling = true;
            table.Rows.Clear();
            table.Columns.Clear();
            foreach (var c in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                var column = c.ColumnEdit is RepositoryItemCheckEdit ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                column.HeaderText = c.OptionsColumn.ShowCaption ? c.Caption : "";
                column.FillWeight = c.Width;
                column.ReadOnly = !CanEdit(c) || c.ColumnEdit != null;
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.Tag = c;
                table.Columns.Add(column);
            }
            if (RowHeight > 0) table.RowTemplate.Height = RowHeight;
            for (int row = 0; row < RowCount; row++) table.Rows.Add();
            filling = false;
            for (int row = 0; row < RowCount; row++) RefreshRow(row);
            FocusedRowHandle = Math.Min(focused, RowCount - 1);
        }

        public override void RefreshRow(int rowHandle)
        {
            if (table == null || rowHandle < 0 || rowHandle >= table.Rows.Count) return;
            filling = true;
            foreach (DataGridViewColumn c in table.Columns)
            {
                var column = (GridColumn)c.Tag;
                table[c.Index, rowHandle].Value = c is DataGridViewCheckBoxColumn ? GetRowCellValue(rowHandle, column) is true : (object)DisplayText(rowHandle, column);
            }
            filling = false;
        }

        /// <summary>Opens the column's repository editor over the current cell; its value goes to the row as it changes.</summary>
        private void OpenEditor()
        {
            CloseEditor();
            var cell = table.CurrentCell;
            var column = cell != null ? Column(cell.ColumnIndex) : null;
            if (filling || column?.ColumnEdit == null || column.ColumnEdit is RepositoryItemCheckEdit || !CanEdit(column)) return;
            int row = cell.RowIndex;
            editor = column.ColumnEdit.CreateEditor();
            editor.Bounds = table.GetCellDisplayRectangle(cell.ColumnIndex, row, false);
            editor.EditValue = GetRowCellValue(row, column);
            editor.EditValueChanged += (s, e) => SetRowCellValue(row, column, ((BaseEdit)s).EditValue);
            table.Controls.Add(editor);
        }

        private void CloseEditor()
        {
            editor?.Dispose();
            editor = null;
        }
    }
}
