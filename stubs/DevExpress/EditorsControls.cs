// Stand-in for DevExpress (namespace DevExpress.XtraEditors.Controls, plus the small Mask/DXErrorProvider namespaces),
// written from the program's calls: enums, event args, list items and collections used by the editors.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.Utils
{
    /// <summary>List that tells its owner about every change, so a hosted WinForms control can follow it.</summary>
    public class StandInCollection<T> : Collection<T>
    {
        internal event EventHandler Changed;
        public void AddRange(IEnumerable<T> items) { foreach (var item in items) Add(item); }
        public T[] ToArray() { var a = new T[Count]; CopyTo(a, 0); return a; }
        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum ButtonPredefines { Ellipsis, Down, Up, Left, Right, Combo, SpinUp, SpinDown, SpinLeft, SpinRight, Close, OK, Plus, Minus, Redo, Undo, Delete, Search, Clear, Separator, Glyph }
    public enum EditValueChangedFiringMode { Default, Buffered }
    public enum ProgressKind { Horizontal, Vertical }
    public enum ProgressViewStyle { Broken, Solid }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; private set; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class EditorButtonImageOptions { }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; Visible = true; Enabled = true; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions imageOptions)
            : this(kind) { Caption = caption; Enabled = enabled; Visible = visible; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation,
            System.Drawing.Image image, KeyShortcut shortcut, SerializableAppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
            : this(kind) { Caption = caption; Enabled = enabled; Visible = visible; ToolTip = toolTip; Tag = tag; }
        internal Action Changed;
        bool enabled, visible;
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public bool Enabled { get { return enabled; } set { enabled = value; Changed?.Invoke(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed?.Invoke(); } }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
    }
    public class EditorButtonCollection : StandInCollection<EditorButton> { }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; private set; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value) { Value = value; AcceptValue = true; }
        public object Value { get; set; }
        public bool AcceptValue { get; set; }
    }
    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }
        public int Index { get; private set; }
        public CheckState State { get; private set; }
    }
    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    public class ComboBoxItem
    {
        public ComboBoxItem(object value) { Value = value; }
        public object Value { get; set; }
        public override string ToString() { return Value == null ? "" : Value.ToString(); }
    }
    public class ComboBoxItemCollection : StandInCollection<object> { }

    public class ImageComboBoxItem : ComboBoxItem
    {
        public ImageComboBoxItem(string description, object value) : this(description, value, -1) { }
        public ImageComboBoxItem(string description, object value, int imageIndex) : base(value) { Description = description; ImageIndex = imageIndex; }
        public string Description { get; set; }
        public int ImageIndex { get; set; }
        public override string ToString() { return Description ?? base.ToString(); }
    }
    public class ImageComboBoxItemCollection : StandInCollection<ImageComboBoxItem>
    {
        public void Add(object description, object value, int imageIndex) { Add(new ImageComboBoxItem(description == null ? "" : description.ToString(), value, imageIndex)); }
    }

    public class RadioGroupItem
    {
        internal Action Changed;
        string description;
        public RadioGroupItem(object value, string description) { Value = value; this.description = description; }
        public object Value { get; set; }
        public string Description { get { return description; } set { description = value; Changed?.Invoke(); } }
        public override string ToString() { return Description; }
    }
    public class RadioGroupItemCollection : StandInCollection<RadioGroupItem> { }

    public class CheckedListBoxItem
    {
        internal Action Changed;
        string description;
        public CheckedListBoxItem(object value) { Value = value; }
        public CheckedListBoxItem(object value, string description) { Value = value; this.description = description; }
        public object Value { get; set; }
        public string Description { get { return description; } set { description = value; Changed?.Invoke(); } }
        public CheckState CheckState { get; set; }
        public override string ToString() { return Description ?? (Value == null ? "" : Value.ToString()); }
    }
    public class CheckedListBoxItemCollection : StandInCollection<CheckedListBoxItem> { }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric, DateTime, RegEx, Simple }
    public class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider { internal class NamespacePlaceholder { } }
