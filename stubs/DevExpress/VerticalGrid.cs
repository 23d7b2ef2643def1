// Stand-in for DevExpress.XtraVerticalGrid (+ .Rows, .Events), written from the program's calls.
// A PropertyGridControl lists its visible rows top to bottom: category rows as headers that fold their child rows,
// editor rows as a caption and an editor. The editor is made from the row's repository item (RowEdit; otherwise a
// check edit for bool, a text edit for the rest) and holds the SelectedObject's property named by FieldName (or the
// row's Value); edits write the property back, and the item's own events (ButtonClick, CheckedChanged,
// SelectedValueChanged) fire with FocusedRow set to the row being edited. Rows are rebuilt after changes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid.Events
{
    public delegate void CustomDrawRowValueCellEventHandler(object sender, CustomDrawRowValueCellEventArgs e);

    public class CustomDrawRowValueCellEventArgs : EventArgs
    {
        internal CustomDrawRowValueCellEventArgs(RowProperties properties, string cellText) { Properties = properties; CellText = cellText; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string CellText { get; }
        public RowProperties Properties { get; }
    }
}

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class VGridRows : List<BaseRow>
    {
        private readonly BaseRow owner;
        private readonly VGridControlBase grid;
        internal VGridRows(BaseRow owner, VGridControlBase grid) { this.owner = owner; this.grid = grid; }

        public new void AddRange(IEnumerable<BaseRow> rows)
        {
            foreach (var row in rows) { row.ParentRow = owner; row.OwnerGrid = grid; Add(row); }
            Grid?.Rebuild();
        }

        private VGridControlBase Grid => grid ?? owner?.Grid;
    }

    public class RowProperties
    {
        private string caption;
        private object value;
        internal RowProperties(BaseRow row) { Row = row; }

        public string FieldName { get; set; }
        public bool ReadOnly { get; set; }
        public BaseRow Row { get; }
        public RepositoryItem RowEdit { get; set; }

        public string Caption
        {
            get { return caption; }
            set { caption = value; Row.Grid?.Rebuild(); }
        }

        public object Value
        {
            get { return value; }
            set { this.value = value; Row.Grid?.Rebuild(); }
        }
    }

    public class BaseRow
    {
        private bool visible = true, expanded = true, enabled = true;
        internal BaseRow ParentRow;
        internal VGridControlBase OwnerGrid;

        public BaseRow()
        {
            ChildRows = new VGridRows(this, null);
            Properties = new RowProperties(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public VGridRows ChildRows { get; }
        public int Height { get; set; }
        public bool IsChildRowsLoaded { get; set; }
        public string Name { get; set; }
        public RowProperties Properties { get; }
        public object Tag { get; set; }
        internal VGridControlBase Grid => OwnerGrid ?? ParentRow?.Grid;

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Grid?.Rebuild(); }
        }

        public bool Expanded
        {
            get { return expanded; }
            set { expanded = value; Grid?.Rebuild(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Grid?.Rebuild(); }
        }
    }

    public class CategoryRow : BaseRow
    {
    }

    public class EditorRow : BaseRow
    {
    }

    public class PGridEditorRow : EditorRow
    {
    }

    public class DefaultEditor
    {
        /// <summary>
        /// Both arguments are dropped and DefaultEditors is never read; the real
        /// PropertyGridControl uses this collection to pick the editor for properties of the given
        /// type.
        /// </summary>
        public DefaultEditor(Type type, RepositoryItem edit) { }
    }

    public class DefaultEditorCollection : List<DefaultEditor> { }
}

namespace DevExpress.XtraVerticalGrid
{
    public enum PropertySort { NoSort }

    public class VGridOptionsBehavior
    {
        /// <summary>
        /// Stored only, since the grid never reads it; in DevExpress this setting decides the order
        /// of rows built from the selected object.
        /// </summary>
        public PropertySort PropertySort { get; set; }
    }

    public class VGridControlBase : Control
    {
        private const int RowHeight = 20;
        private readonly Panel body = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
        private readonly Dictionary<BaseRow, BaseEdit> editors = new Dictionary<BaseRow, BaseEdit>();
        private bool rebuildPending;

        public VGridControlBase()
        {
            Rows = new VGridRows(null, this);
            Controls.Add(body);
        }

        public object EditingValue => FocusedRow != null && editors.ContainsKey(FocusedRow) ? editors[FocusedRow].EditValue : null;
        public BaseRow FocusedRow { get; private set; }
        public VGridOptionsBehavior OptionsBehavior { get; } = new VGridOptionsBehavior();
        public int RecordWidth { get; set; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public int RowHeaderWidth { get; set; } = 100;
        public VGridRows Rows { get; }
        internal virtual object Target => null;

        public event CustomDrawRowValueCellEventHandler CustomDrawRowValueCell;

        /// <summary>Asks for the rows to be laid out again once the current message is done.</summary>
        internal void Rebuild()
        {
            if (rebuildPending || !IsHandleCreated) return;
            rebuildPending = true;
            BeginInvoke((Action)Build);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Build();
        }

        private void Build()
        {
            rebuildPending = false;
            body.SuspendLayout();
            foreach (var control in body.Controls.Cast<Control>().ToList()) control.Dispose();
            editors.Clear();
            int y = 0;
            AddRows(Rows, 0, ref y);
            body.ResumeLayout();
        }

        private void AddRows(IEnumerable<BaseRow> rows, int depth, ref int y)
        {
            int width = body.ClientSize.Width;
            foreach (var row in rows.Where(r => r.Visible))
            {
                int height = row.Height > 0 ? row.Height : RowHeight;
                var caption = new Label
                {
                    Text = (row is CategoryRow ? (row.Expanded ? "\u25be " : "\u25b8 ") : "") + row.Properties.Caption,
                    Bounds = new Rectangle(0, y, row is CategoryRow ? width : RowHeaderWidth, height), Padding = new Padding(4 + depth * 8, 0, 0, 0),
                    TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true, Enabled = row.Enabled,
                    Anchor = AnchorStyles.Top | AnchorStyles.Left | (row is CategoryRow ? AnchorStyles.Right : 0)
                };
                body.Controls.Add(caption);
                if (row is CategoryRow)
                {
                    caption.Font = new Font(Font, FontStyle.Bold);
                    caption.Click += (s, e) => row.Expanded = !row.Expanded;
                }
                else
                {
                    var editor = CreateEditor(row);
                    editor.Bounds = new Rectangle(RowHeaderWidth, y, Math.Max(20, width - RowHeaderWidth), height);
                    editor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    caption.Click += (s, e) => editor.Focus();
                    body.Controls.Add(editor);
                    editors[row] = editor;
                }
                y += height;
                if (row.Expanded) AddRows(row.ChildRows, depth + 1, ref y);
            }
        }

        private PropertyDescriptor Property(BaseRow row) =>
            Target == null || string.IsNullOrEmpty(row.Properties.FieldName) ? null : TypeDescriptor.GetProperties(Target)[row.Properties.FieldName];

        /// <summary>The row's editor holding its current value; its changes go back to the property (or the row's Value).</summary>
        private BaseEdit CreateEditor(BaseRow row)
        {
            var property = Property(row);
            object value = property != null ? property.GetValue(Target) : row.Properties.Value;
            var item = row.Properties.RowEdit ?? (property?.PropertyType == typeof(bool) ? (RepositoryItem)new RepositoryItemCheckEdit() : new RepositoryItemTextEdit());
            var info = EditorRegistrationInfo.Default.Editors[item.EditorTypeName];
            var editor = (BaseEdit)Activator.CreateInstance(info?.EditorType ?? typeof(TextEdit));
            editor.EditValue = value;
            editor.SetProperties(item);
            // With a RowEdit set, Properties.ReadOnly is not applied here; in DevExpress the row's
            // ReadOnly blocks editing whatever its repository item.
            if (row.Properties.RowEdit == null) editor.ReadOnly = row.Properties.ReadOnly || property == null || property.IsReadOnly;
            editor.Enabled = row.Enabled;
            // The event is raised once, when the editor is built, and only the foreground color is
            // taken back. In DevExpress it is raised on every paint, with the graphics, bounds and
            // Handled flag needed to draw the cell.
            var e = new CustomDrawRowValueCellEventArgs(row.Properties, Convert.ToString(value));
            CustomDrawRowValueCell?.Invoke(this, e);
            if (e.Appearance.Options.UseForeColor) editor.ForeColor = e.Appearance.ForeColor;
            editor.Enter += (s, a) => FocusedRow = row;
            editor.EditValueChanged += (s, a) => Store(row, property, editor.EditValue);
            return editor;
        }

        private void Store(BaseRow row, PropertyDescriptor property, object value)
        {
            if (property == null || property.IsReadOnly) return;
            var type = property.PropertyType;
            try
            {
                if (value is string && type != typeof(string)) value = property.Converter.ConvertFromString((string)value);
                else if (value != null && !type.IsInstanceOfType(value)) value = type.IsEnum ? Enum.ToObject(type, value) : Convert.ChangeType(value, type);
                property.SetValue(Target, value);
            }
            catch (Exception) { }
        }
    }

    public class PropertyGridControl : VGridControlBase, ISupportInitialize
    {
        private object selectedObject;

        public DefaultEditorCollection DefaultEditors { get; } = new DefaultEditorCollection();
        internal override object Target => selectedObject;

        /// <summary>
        /// Only rows added to Rows are shown; the real PropertyGridControl also creates rows for
        /// the selected object's properties on its own.
        /// </summary>
        public object SelectedObject
        {
            get { return selectedObject; }
            set { selectedObject = value; Rebuild(); }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
