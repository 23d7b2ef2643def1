// Stand-in for DevExpress (namespace DevExpress.XtraEditors: the value editors), written from the program's calls.
// Each editor keeps one EditValue and hosts a plain WinForms input control (TextBox, NumericUpDown, CheckBox, ComboBox,
// DateTimePicker, RadioButtons, ProgressBar) that writes it; EditValueChanging can cancel or change a new value.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public interface IStyleController { }

    public class StyleController : Component, IStyleController, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public StyleController() { }
        public StyleController(IContainer container) { container?.Add(this); }
    }

    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
    public enum TouchUIMode { Default, True, False }

    public static class WindowsFormsSettings
    {
        /// <summary>
        /// TouchUIMode is stored only and changes no sizes here; in DevExpress, True enlarges
        /// editors and their buttons for touch input.
        /// </summary>
        public static TouchUIMode TouchUIMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class UserRepositoryItemAttribute : Attribute
    {
        public UserRepositoryItemAttribute(string registerMethodName) { RegisterMethodName = registerMethodName; }
        public string RegisterMethodName { get; private set; }
    }

    public class BaseControl : Control, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        static readonly System.Windows.Forms.ToolTip tips = new System.Windows.Forms.ToolTip();
        string toolTip;
        /// <summary>
        /// StyleController is stored but never applied in this stub, so none of its appearance
        /// settings reach the control as they do in DevExpress.
        /// </summary>
        public IStyleController StyleController { get; set; }
        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; tips.SetToolTip(this, value); foreach (Control c in Controls) tips.SetToolTip(c, value); }
        }
    }

    public class BaseStyleControl : BaseControl { }

    public class BaseEdit : BaseControl
    {
        RepositoryItem properties;
        object editValue;
        bool loaded;
        internal bool Updating;
        internal readonly Control Input;

        public BaseEdit()
        {
            // Mono keeps a binding taken out of DataBindings writing back to its old source on validation: it writes no more.
            DataBindings.CollectionChanging += (s, e) =>
            {
                if (e.Action == CollectionChangeAction.Add) return;
                foreach (var b in e.Element != null ? new[] { (Binding)e.Element } : DataBindings.Cast<Binding>().ToArray()) b.DataSourceUpdateMode = DataSourceUpdateMode.Never;
            };
            Input = CreateInput();
            if (Input != null)
            {
                Input.Dock = DockStyle.Fill;
                Controls.Add(Input);
                // The hosted control gets the mouse and keys; the editor raises them as its own.
                Input.MouseDown += (s, e) => OnMouseDown(Translate(e));
                Input.MouseUp += (s, e) => OnMouseUp(Translate(e));
                Input.MouseMove += (s, e) => OnMouseMove(Translate(e));
                Input.MouseEnter += (s, e) => OnMouseEnter(e);
                Input.MouseLeave += (s, e) => OnMouseLeave(e);
                Input.KeyDown += (s, e) => OnKeyDown(e);
                Input.KeyPress += (s, e) => OnKeyPress(e);
                Input.KeyUp += (s, e) => OnKeyUp(e);
            }
        }

        protected override Size DefaultSize { get { return new Size(100, 20); } }

        MouseEventArgs Translate(MouseEventArgs e) { return new MouseEventArgs(e.Button, e.Clicks, e.X + Input.Left, e.Y + Input.Top, e.Delta); }

        internal virtual Control CreateInput() { return null; }
        internal virtual void SyncInput() { }
        internal virtual object ConvertValue(object value) { return value; }

        public virtual string EditorTypeName { get { return "BaseEdit"; } }

        /// <summary>Settings of this editor, made from the repository item type registered for EditorTypeName.</summary>
        public RepositoryItem Properties
        {
            get
            {
                if (properties == null)
                {
                    var info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
                    SetProperties(info != null ? (RepositoryItem)Activator.CreateInstance(info.PropertiesType) : new RepositoryItem());
                }
                return properties;
            }
        }

        internal void SetProperties(RepositoryItem item)
        {
            properties = item;
            item.OwnerEdit = this;
            OnPropertiesChanged();
        }

        internal virtual void OnPropertiesChanged() { UpdateInput(); }

        internal void ApplyAppearance(AppearanceObject a)
        {
            if (a.RawFont != null) Font = a.RawFont;
            if (!a.RawForeColor.IsEmpty) ForeColor = a.RawForeColor;
            if (!a.BackColor.IsEmpty) BackColor = a.BackColor;
        }

        [Bindable(true)]
        public object EditValue { get { return editValue; } set { SetEditValue(value); } }

        public bool ReadOnly { get { return Properties.ReadOnly; } set { Properties.ReadOnly = value; } }
        /// <summary>
        /// MenuManager is stored only; DevExpress uses it to give the editor's context menu the
        /// look of the assigned bar manager.
        /// </summary>
        public object MenuManager { get; set; }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event CustomDisplayTextEventHandler CustomDisplayText;

        /// <summary>Raises EditValueChanging (which may cancel or replace the value), stores it and raises EditValueChanged.</summary>
        internal bool SetEditValue(object value)
        {
            value = ConvertValue(value);
            if (Equals(value, editValue)) { UpdateInput(); return true; }
            var e = new ChangingEventArgs(editValue, value);
            EditValueChanging?.Invoke(this, e);
            Properties.RaiseEditValueChanging(this, e);
            if (e.Cancel) { UpdateInput(); return false; }
            editValue = ConvertValue(e.NewValue);
            UpdateInput();
            OnEditValueChanged();
            return true;
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseEditValueChanged(this);
        }

        internal void UpdateInput()
        {
            if (Updating) return;
            Updating = true;
            try { SyncInput(); } finally { Updating = false; }
        }

        /// <summary>Text shown for a value, after CustomDisplayText had its say.</summary>
        internal string GetDisplayText(object value)
        {
            var text = FormatValue(value);
            if (CustomDisplayText == null) return text;
            var e = new CustomDisplayTextEventArgs(value, text);
            CustomDisplayText(this, e);
            return e.DisplayText ?? "";
        }
        internal virtual string FormatValue(object value) { return value == null ? "" : Convert.ToString(value, CultureInfo.CurrentCulture); }

        protected virtual void OnLoaded() { }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (!loaded) { loaded = true; OnLoaded(); }
        }

        /// <summary>Loose equality so a byte, int or enum value finds the item holding the same number.</summary>
        internal static bool SameValue(object a, object b)
        {
            if (Equals(a, b)) return true;
            if (a == null || b == null || a is string || b is string || !(a is IConvertible) || !(b is IConvertible)) return false;
            try { return Convert.ToDecimal(a) == Convert.ToDecimal(b); } catch (Exception) { return false; }
        }
    }

    public class TextEdit : BaseEdit
    {
        internal TextBox TextBox;
        public override string EditorTypeName { get { return "TextEdit"; } }
        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

        internal override Control CreateInput()
        {
            TextBox = new TextBox();
            TextBox.TextChanged += (s, e) => { if (!Updating) OnInputTextChanged(); };
            TextBox.Leave += (s, e) => OnInputLeave();
            return TextBox;
        }
        internal virtual void OnInputTextChanged() { SetEditValue(TextBox.Text); }
        internal virtual void OnInputLeave() { UpdateInput(); }

        internal override void SyncInput()
        {
            if (TextBox == null) return;
            var text = TextBox.Focused ? FormatValue(EditValue) : GetDisplayText(EditValue);
            if (TextBox.Text != text) { TextBox.Text = text; TextBox.SelectionStart = text.Length; }
            var item = Properties as RepositoryItemButtonEdit;
            TextBox.ReadOnly = Properties.ReadOnly || (item != null && item.TextEditStyle != TextEditStyles.Standard);
            // A MaxLength of 0 or less falls back to the TextBox default of 32767 characters,
            // whereas in DevExpress 0 means no limit.
            TextBox.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
        }

        public override string Text { get { return FormatValue(EditValue); } set { EditValue = value; } }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            OnTextChanged(EventArgs.Empty);
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() { TextBox.Multiline = true; TextBox.ScrollBars = ScrollBars.Vertical; TextBox.AcceptsReturn = true; }
        public override string EditorTypeName { get { return "MemoEdit"; } }
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
    }

    public class ButtonEdit : TextEdit
    {
        readonly List<SimpleButton> buttons = new List<SimpleButton>();
        public override string EditorTypeName { get { return "ButtonEdit"; } }
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        internal virtual bool ShowButtons { get { return true; } }

        internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (!ShowButtons) return;
            foreach (var b in buttons) { Controls.Remove(b); b.Dispose(); }
            buttons.Clear();
            foreach (var eb in Properties.Buttons.Where(x => x.Visible))
            {
                var button = new SimpleButton { Text = Caption(eb), Width = 22, Dock = DockStyle.Right, Enabled = eb.Enabled, TabStop = false };
                var b = eb;
                button.Click += (s, e) => PerformButtonClick(b);
                buttons.Add(button);
                Controls.Add(button);
            }
        }

        static string Caption(EditorButton b)
        {
            // Predefined buttons show a text character instead of the DevExpress glyph image, and
            // Glyph buttons show their Caption or an ellipsis rather than an image.
            switch (b.Kind)
            {
                case ButtonPredefines.Plus: return "+";
                case ButtonPredefines.Delete: return "x";
                case ButtonPredefines.Combo: case ButtonPredefines.Down: return "v";
                case ButtonPredefines.Left: case ButtonPredefines.SpinLeft: return "<";
                case ButtonPredefines.Right: case ButtonPredefines.SpinRight: return ">";
                case ButtonPredefines.Glyph: return string.IsNullOrEmpty(b.Caption) ? "..." : b.Caption;
                default: return "...";
            }
        }

        internal void PerformButtonClick(EditorButton button)
        {
            var e = new ButtonPressedEventArgs(button);
            // Both events fire together on one click here; DevExpress raises ButtonPressed when
            // the button is pushed down and ButtonClick only when it is released over it.
            ButtonPressed?.Invoke(this, e);
            ButtonClick?.Invoke(this, e);
            Properties.RaiseButtonPressed(this, e);
        }
    }

    public class PopupBaseEdit : ButtonEdit
    {
        /// <summary>
        /// Popup editors show none of Properties.Buttons; any drop-down comes from the hosted
        /// WinForms control, and extra buttons that DevExpress would draw beside it are missing.
        /// </summary>
        internal override bool ShowButtons { get { return false; } }
    }

    public class BaseSpinEdit : ButtonEdit
    {
        /// <summary>
        /// Spin editors show no editor buttons either; SpinEdit and TimeEdit take up/down arrows
        /// from their hosted control, and TimeSpanEdit is a plain text box with no spin buttons,
        /// unlike DevExpress.
        /// </summary>
        internal override bool ShowButtons { get { return false; } }
    }

    public class SpinEdit : BaseSpinEdit
    {
        NumericUpDown spin;
        public override string EditorTypeName { get { return "SpinEdit"; } }
        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }

        internal override Control CreateInput()
        {
            spin = new NumericUpDown { Minimum = decimal.MinValue, Maximum = decimal.MaxValue };
            spin.ValueChanged += (s, e) => { if (!Updating) SetEditValue(spin.Value); };
            return spin;
        }

        internal override object ConvertValue(object value)
        {
            if (value == null || value is DBNull) return null;
            decimal d;
            if (value is string) { if (!decimal.TryParse((string)value, NumberStyles.Any, CultureInfo.CurrentCulture, out d)) return EditValue; }
            else d = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            if (!Properties.IsFloatValue) d = Math.Round(d);
            return Properties.Clamp(d);
        }

        public decimal Value { get { return EditValue == null ? 0m : (decimal)EditValue; } set { EditValue = value; } }

        internal override void SyncInput()
        {
            if (spin == null) return;
            var p = Properties;
            spin.Minimum = p.MaxValue > p.MinValue ? p.MinValue : decimal.MinValue;
            spin.Maximum = p.MaxValue > p.MinValue ? p.MaxValue : decimal.MaxValue;
            spin.Increment = p.Increment;
            spin.DecimalPlaces = p.IsFloatValue ? Places(p.EditMask ?? p.Mask.EditMask) : 0;
            spin.ReadOnly = p.ReadOnly;
            spin.Value = Math.Min(spin.Maximum, Math.Max(spin.Minimum, Value));
        }

        /// <summary>Decimal places of a numeric mask such as "f1", "n2", "N00" or "D" (two when the mask says nothing).</summary>
        static int Places(string mask)
        {
            if (string.IsNullOrEmpty(mask)) return 2;
            if (char.ToUpperInvariant(mask[0]) == 'D') return 0;
            int n;
            if (mask.Length > 1 && int.TryParse(mask.Substring(1), out n)) return Math.Min(n, 10);
            var dot = mask.IndexOf('.');
            return dot < 0 ? 0 : mask.Length - dot - 1;
        }
    }

    public class TimeSpanEdit : BaseSpinEdit
    {
        public override string EditorTypeName { get { return "TimeSpanEdit"; } }
        public new RepositoryItemTimeSpanEdit Properties { get { return (RepositoryItemTimeSpanEdit)base.Properties; } }
        /// <summary>
        /// With no popup here, CloseUp is raised when a typed time is committed by Enter or by
        /// leaving the box; in DevExpress it is raised when the popup closes.
        /// </summary>
        public event CloseUpEventHandler CloseUp;

        public TimeSpanEdit() { TextBox.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Commit(); }; }

        internal override void OnInputTextChanged() { }
        internal override void OnInputLeave() { Commit(); }

        /// <summary>Takes the typed time when the user leaves the box or presses Enter; CloseUp may refuse it.</summary>
        void Commit()
        {
            TimeSpan t;
            if (TimeSpan.TryParse(TextBox.Text, CultureInfo.CurrentCulture, out t) && t != TimeSpan)
            {
                var e = new CloseUpEventArgs(t);
                CloseUp?.Invoke(this, e);
                if (e.AcceptValue) { EditValue = e.Value; return; }
            }
            UpdateInput();
        }

        internal override object ConvertValue(object value)
        {
            if (value is TimeSpan) return value;
            TimeSpan t;
            if (value is string && TimeSpan.TryParse((string)value, out t)) return t;
            return value == null ? TimeSpan.Zero : EditValue ?? TimeSpan.Zero;
        }

        internal override string FormatValue(object value)
        {
            var t = value is TimeSpan ? (TimeSpan)value : TimeSpan.Zero;
            var text = t.ToString(t.Days != 0 ? @"d\.hh\:mm\:ss" : @"hh\:mm\:ss");
            return t.Milliseconds != 0 ? text + t.ToString(@"\.fff") : text;
        }

        public TimeSpan TimeSpan { get { return (TimeSpan)(EditValue ?? TimeSpan.Zero); } set { EditValue = value; } }
    }

    public class DateEdit : PopupBaseEdit
    {
        internal DateTimePicker Picker;
        public override string EditorTypeName { get { return "DateEdit"; } }
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        internal override Control CreateInput()
        {
            Picker = new DateTimePicker { Format = DateTimePickerFormat.Short };
            Picker.ValueChanged += (s, e) => { if (!Updating) SetEditValue(Picker.Value); };
            return Picker;
        }
        internal override void SyncInput()
        {
            if (Picker == null) return;
            var d = DateTime;
            // A value outside the picker's range, such as DateTime.MinValue for a null EditValue,
            // leaves the picker showing its previous date; DevExpress shows an empty box for null.
            if (d >= Picker.MinDate && d <= Picker.MaxDate) Picker.Value = d;
            // ReadOnly disables the picker here instead of only blocking edits, so it also looks
            // greyed out, unlike a read-only DevExpress editor.
            Picker.Enabled = !Properties.ReadOnly;
        }
        internal override object ConvertValue(object value) { return value is DateTime || value == null ? value : Convert.ToDateTime(value, CultureInfo.CurrentCulture); }

        public DateTime DateTime { get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; } set { EditValue = value; } }
    }

    public class TimeEdit : BaseSpinEdit
    {
        DateTimePicker picker;
        public override string EditorTypeName { get { return "TimeEdit"; } }
        public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)base.Properties; } }

        internal override Control CreateInput()
        {
            picker = new DateTimePicker { Format = DateTimePickerFormat.Time, ShowUpDown = true };
            picker.ValueChanged += (s, e) => { if (!Updating) SetEditValue(picker.Value); };
            return picker;
        }
        internal override void SyncInput()
        {
            if (picker == null) return;
            var d = Time;
            if (d >= picker.MinDate && d <= picker.MaxDate) picker.Value = d;
            picker.Enabled = !Properties.ReadOnly;
        }
        internal override object ConvertValue(object value) { return value is DateTime || value == null ? value : Convert.ToDateTime(value, CultureInfo.CurrentCulture); }

        public DateTime Time { get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; } set { EditValue = value; } }
    }

    public class ComboBoxEdit : PopupBaseEdit
    {
        internal ComboBox Combo;
        int lastIndex = -1;
        public override string EditorTypeName { get { return "ComboBoxEdit"; } }
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }
        public event EventHandler SelectedIndexChanged;

        internal override Control CreateInput()
        {
            Combo = new ComboBox();
            Combo.SelectedIndexChanged += (s, e) =>
            {
                if (!Updating && Combo.SelectedIndex >= 0) SetEditValue(ItemValue(Items[Combo.SelectedIndex]));
            };
            Combo.TextChanged += (s, e) =>
            {
                if (!Updating && Combo.DropDownStyle == ComboBoxStyle.DropDown && Combo.SelectedIndex < 0) SetEditValue(Combo.Text);
            };
            return Combo;
        }

        internal virtual IList Items { get { return Properties.Items; } }
        internal virtual object ItemValue(object item) { return item; }

        internal override void OnPropertiesChanged()
        {
            if (Combo != null)
            {
                Updating = true;
                try
                {
                    Combo.Items.Clear();
                    foreach (var item in Items) Combo.Items.Add(item);
                    Combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                }
                finally { Updating = false; }
            }
            base.OnPropertiesChanged();
        }

        internal override void SyncInput()
        {
            if (Combo == null) return;
            var index = SelectedIndex;
            Combo.SelectedIndex = index;
            if (index < 0 && Combo.DropDownStyle == ComboBoxStyle.DropDown) Combo.Text = GetDisplayText(EditValue);
            // ReadOnly disables the combo here, which greys it out; in DevExpress a read-only
            // editor stays enabled and keeps its normal look while refusing changes.
            Combo.Enabled = !Properties.ReadOnly;
        }

        public int SelectedIndex
        {
            get
            {
                var items = Items;
                for (var i = 0; i < items.Count; i++) if (SameValue(ItemValue(items[i]), EditValue)) return i;
                return -1;
            }
            set { EditValue = value >= 0 && value < Items.Count ? ItemValue(Items[value]) : null; }
        }

        public object SelectedItem
        {
            get { var i = SelectedIndex; return i < 0 ? null : Items[i]; }
            set { EditValue = value == null ? null : ItemValue(value); }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            var index = SelectedIndex;
            if (index == lastIndex) return;
            lastIndex = index;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            var image = Properties as RepositoryItemImageComboBox;
            if (image != null) image.RaiseSelectedValueChanged(this);
        }
    }

    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public override string EditorTypeName { get { return "ImageComboBoxEdit"; } }
        public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }
        internal override IList Items { get { return Properties.Items; } }
        internal override object ItemValue(object item) { var i = item as ImageComboBoxItem; return i != null ? i.Value : item; }
    }

    public class BaseCheckEdit : BaseEdit
    {
        internal CheckBox Box;
        public event EventHandler CheckedChanged;

        internal override Control CreateInput()
        {
            Box = new CheckBox();
            Box.CheckedChanged += (s, e) => { if (!Updating) SetEditValue(Box.Checked); };
            return Box;
        }
        internal override object ConvertValue(object value) { return value == null || value is DBNull ? false : Convert.ToBoolean(value, CultureInfo.InvariantCulture); }
        internal override void SyncInput()
        {
            if (Box == null) return;
            Box.Checked = Checked;
            Box.AutoCheck = !Properties.ReadOnly;
            var caption = ((RepositoryItemCheckEdit)Properties).Caption;
            Box.Text = caption ?? Text;
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); UpdateInput(); }

        public bool Checked { get { return EditValue is bool && (bool)EditValue; } set { EditValue = value; } }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            ((RepositoryItemCheckEdit)Properties).RaiseCheckedChanged(this);
        }
    }

    public class CheckEdit : BaseCheckEdit
    {
        public CheckEdit() { EditValue = false; }
        public override string EditorTypeName { get { return "CheckEdit"; } }
        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }
    }

    public class ToggleSwitch : BaseCheckEdit
    {
        /// <summary>
        /// The switch is a push-style CheckBox with OnText or OffText as its caption, not the
        /// sliding thumb that DevExpress draws.
        /// </summary>
        public ToggleSwitch() { Box.Appearance = Appearance.Button; Box.TextAlign = ContentAlignment.MiddleCenter; EditValue = false; }
        public override string EditorTypeName { get { return "ToggleSwitch"; } }
        public new RepositoryItemToggleSwitch Properties { get { return (RepositoryItemToggleSwitch)base.Properties; } }
        public event EventHandler Toggled;
        public bool IsOn { get { return Checked; } set { Checked = value; } }

        internal override void SyncInput()
        {
            base.SyncInput();
            if (Box != null) Box.Text = IsOn ? Properties.OnText : Properties.OffText;
        }
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            Toggled?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RadioGroup : BaseEdit
    {
        Panel panel;
        readonly List<RadioButton> buttons = new List<RadioButton>();
        int selectedIndex = -1;
        public override string EditorTypeName { get { return "RadioGroup"; } }
        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }
        public event EventHandler SelectedIndexChanged;

        internal override Control CreateInput()
        {
            panel = new Panel();
            panel.Resize += (s, e) => Arrange();
            return panel;
        }

        internal override void OnPropertiesChanged()
        {
            if (panel != null)
            {
                foreach (var b in buttons) b.Dispose();
                buttons.Clear();
                for (var i = 0; i < Properties.Items.Count; i++)
                {
                    var item = Properties.Items[i];
                    var b = new RadioButton { Text = item.Description, AutoCheck = false };
                    var index = i;
                    b.Click += (s, e) => { if (!Properties.ReadOnly) SelectedIndex = index; };
                    item.Changed = () => b.Text = item.Description;
                    buttons.Add(b);
                    panel.Controls.Add(b);
                }
                Arrange();
            }
            base.OnPropertiesChanged();
        }

        void Arrange()
        {
            if (buttons.Count == 0) return;
            var cols = Properties.Columns > 0 ? Properties.Columns : buttons.Count;
            var rows = (buttons.Count + cols - 1) / cols;
            var w = panel.ClientSize.Width / cols;
            var h = panel.ClientSize.Height / rows;
            for (var i = 0; i < buttons.Count; i++) buttons[i].Bounds = new Rectangle(i % cols * w + 2, i / cols * h, w - 2, h);
        }

        internal override void SyncInput()
        {
            for (var i = 0; i < buttons.Count; i++) buttons[i].Checked = i == selectedIndex;
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value == selectedIndex) return;
                var old = selectedIndex;
                selectedIndex = value;
                if (!SetEditValue(value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null)) { selectedIndex = old; UpdateInput(); return; }
                UpdateInput();
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnEditValueChanged()
        {
            var items = Properties.Items;
            if (selectedIndex < 0 || selectedIndex >= items.Count || !SameValue(items[selectedIndex].Value, EditValue))
            {
                var index = -1;
                for (var i = 0; i < items.Count && index < 0; i++) if (SameValue(items[i].Value, EditValue)) index = i;
                if (index != selectedIndex) { selectedIndex = index; UpdateInput(); SelectedIndexChanged?.Invoke(this, EventArgs.Empty); }
            }
            base.OnEditValueChanged();
        }
    }

    public class ProgressBarControl : BaseEdit
    {
        ProgressBar bar;
        public override string EditorTypeName { get { return "ProgressBarControl"; } }
        public new RepositoryItemProgressBar Properties { get { return (RepositoryItemProgressBar)base.Properties; } }

        internal override Control CreateInput() { bar = new ProgressBar(); return bar; }
        internal override object ConvertValue(object value) { return value == null ? 0 : Convert.ToInt32(value, CultureInfo.InvariantCulture); }
        internal override void SyncInput()
        {
            if (bar == null) return;
            // The bar range here is always 0 to Properties.Maximum, and Position is clamped into
            // it only for display; DevExpress also takes a lower bound from Properties.Minimum.
            bar.Maximum = Math.Max(Properties.Maximum, 0);
            bar.Value = Math.Min(bar.Maximum, Math.Max(0, Position));
        }

        public int Position { get { return EditValue is int ? (int)EditValue : 0; } set { EditValue = value; } }
    }
}
