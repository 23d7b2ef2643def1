// Stand-in for DevExpress (namespaces DevExpress.XtraEditors.Repository and DevExpress.XtraEditors.Registrator),
// written from the program's calls. A repository item holds an editor's settings and events; the registry maps an
// editor name to its control, repository item and view info types.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Registrator
{
    public class EditorClassInfo
    {
        /// <summary>
        /// The designTimeVisible and image arguments are dropped in this stub, so no object built
        /// here carries them, while DevExpress keeps both on EditorClassInfo.
        /// </summary>
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible, Image image)
        {
            Name = name; EditorType = editorType; PropertiesType = propertiesType; ViewInfoType = viewInfoType; Painter = painter;
        }
        public string Name { get; private set; }
        public Type EditorType { get; private set; }
        public Type PropertiesType { get; private set; }
        public Type ViewInfoType { get; private set; }
        public BaseEditPainter Painter { get; private set; }
    }

    public class EditorClassInfoCollection
    {
        readonly Dictionary<string, EditorClassInfo> items = new Dictionary<string, EditorClassInfo>();
        public void Add(EditorClassInfo info) { items[info.Name] = info; }
        public EditorClassInfo this[string name] { get { EditorClassInfo info; return name != null && items.TryGetValue(name, out info) ? info : null; } }
    }

    public class EditorRegistrationInfo
    {
        public static EditorRegistrationInfo Default { get; } = new EditorRegistrationInfo();
        public EditorClassInfoCollection Editors { get; } = new EditorClassInfoCollection();

        EditorRegistrationInfo()
        {
            Register("TextEdit", typeof(TextEdit), typeof(RepositoryItemTextEdit));
            Register("MemoEdit", typeof(MemoEdit), typeof(RepositoryItemMemoEdit));
            Register("ButtonEdit", typeof(ButtonEdit), typeof(RepositoryItemButtonEdit));
            Register("SpinEdit", typeof(SpinEdit), typeof(RepositoryItemSpinEdit));
            Register("TimeSpanEdit", typeof(TimeSpanEdit), typeof(RepositoryItemTimeSpanEdit));
            Register("TimeEdit", typeof(TimeEdit), typeof(RepositoryItemTimeEdit));
            Register("DateEdit", typeof(DateEdit), typeof(RepositoryItemDateEdit));
            Register("ComboBoxEdit", typeof(ComboBoxEdit), typeof(RepositoryItemComboBox));
            Register("ImageComboBoxEdit", typeof(ImageComboBoxEdit), typeof(RepositoryItemImageComboBox));
            Register("CheckEdit", typeof(CheckEdit), typeof(RepositoryItemCheckEdit));
            Register("ToggleSwitch", typeof(ToggleSwitch), typeof(RepositoryItemToggleSwitch));
            Register("RadioGroup", typeof(RadioGroup), typeof(RepositoryItemRadioGroup));
            Register("ProgressBarControl", typeof(ProgressBarControl), typeof(RepositoryItemProgressBar));
            Editors.Add(new EditorClassInfo("TrackBarControl", typeof(TrackBarControl), typeof(RepositoryItemTrackBar), typeof(TrackBarViewInfo), new TrackBarPainter(), true, null));
        }
        void Register(string name, Type editor, Type item) { Editors.Add(new EditorClassInfo(name, editor, item, null, null, true, null)); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, so each property change made between them
        /// still reaches OwnerEdit at once. In DevExpress these calls put off change notifications
        /// until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>The editor these settings belong to (the last one that took them); it follows changes made here.</summary>
        internal BaseEdit OwnerEdit;
        bool enabled = true, readOnly;

        public RepositoryItem()
        {
            Appearance = new AppearanceObject(); AppearanceDisabled = new AppearanceObject();
            DisplayFormat = new FormatInfo(); EditFormat = new FormatInfo();
            Appearance.Changed += (s, e) => OwnerEdit?.ApplyAppearance(Appearance);
        }

        public virtual string EditorTypeName { get { return ""; } }
        public AppearanceObject Appearance { get; private set; }
        public AppearanceObject AppearanceDisabled { get; private set; }
        public FormatInfo DisplayFormat { get; private set; }
        public FormatInfo EditFormat { get; private set; }
        public bool AllowFocused { get; set; }
        public bool AutoHeight { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public int EditValueChangedDelay { get; set; }
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public string Name { get; set; }
        public bool Enabled { get { return enabled; } set { enabled = value; if (OwnerEdit != null) OwnerEdit.Enabled = value; } }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnChanged(); } }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        internal void RaiseEditValueChanged(object sender) { EditValueChanged?.Invoke(sender, EventArgs.Empty); }
        internal void RaiseEditValueChanging(object sender, ChangingEventArgs e) { EditValueChanging?.Invoke(sender, e); }
        protected void OnChanged() { OwnerEdit?.OnPropertiesChanged(); }

        /// <summary>Makes an editor of this item's kind that uses this item (for in-place editing in grids).</summary>
        public virtual BaseEdit CreateEditor()
        {
            var info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
            var edit = (BaseEdit)Activator.CreateInstance(info != null ? info.EditorType : typeof(TextEdit));
            edit.SetProperties(this);
            return edit;
        }
    }

    public class RepositoryItemCollection : StandInCollection<RepositoryItem> { }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public RepositoryItemTextEdit() { Mask = new MaskProperties(); }
        public override string EditorTypeName { get { return "TextEdit"; } }
        public MaskProperties Mask { get; private set; }
        public int MaxLength { get; set; }
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public bool ShowNullValuePromptWhenFocused { get; set; }
        public bool ValidateOnEnterKey { get; set; }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public override string EditorTypeName { get { return "MemoEdit"; } }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;
        public RepositoryItemButtonEdit() { Buttons = new EditorButtonCollection(); Buttons.Changed += (s, e) => OnChanged(); }
        public override string EditorTypeName { get { return "ButtonEdit"; } }
        public EditorButtonCollection Buttons { get; private set; }
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnChanged(); } }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        /// <summary>
        /// Both events fire together here, ButtonPressed and then ButtonClick, in one call. In
        /// DevExpress, ButtonPressed fires when the button is pushed down and ButtonClick only when
        /// the click completes over it.
        /// </summary>
        internal void RaiseButtonPressed(object sender, ButtonPressedEventArgs e) { ButtonPressed?.Invoke(sender, e); ButtonClick?.Invoke(sender, e); }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit { }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items = new ComboBoxItemCollection(); Items.Changed += (s, e) => OnChanged(); }
        public override string EditorTypeName { get { return "ComboBoxEdit"; } }
        public ComboBoxItemCollection Items { get; private set; }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public RepositoryItemImageComboBox() { Items = new ImageComboBoxItemCollection(); Items.Changed += (s, e) => OnChanged(); }
        public override string EditorTypeName { get { return "ImageComboBoxEdit"; } }
        public new ImageComboBoxItemCollection Items { get; private set; }
        public bool ImmediatePopup { get; set; }
        public event EventHandler SelectedValueChanged;
        internal void RaiseSelectedValueChanged(object sender) { SelectedValueChanged?.Invoke(sender, EventArgs.Empty); }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public override string EditorTypeName { get { return "DateEdit"; } }
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
    }

    public class RepositoryItemBaseSpinEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemSpinEdit : RepositoryItemBaseSpinEdit
    {
        decimal minValue, maxValue, increment = 1;
        bool isFloatValue = true;
        string editMask;
        public override string EditorTypeName { get { return "SpinEdit"; } }
        public decimal MinValue { get { return minValue; } set { minValue = value; OnChanged(); } }
        public decimal MaxValue { get { return maxValue; } set { maxValue = value; OnChanged(); } }
        public decimal Increment { get { return increment; } set { increment = value; OnChanged(); } }
        public bool IsFloatValue { get { return isFloatValue; } set { isFloatValue = value; OnChanged(); } }
        public string EditMask { get { return editMask; } set { editMask = value; OnChanged(); } }

        /// <summary>Clamps to MinValue..MaxValue when a range is set (MaxValue greater than MinValue).</summary>
        internal decimal Clamp(decimal v) { return MaxValue > MinValue ? Math.Min(MaxValue, Math.Max(MinValue, v)) : v; }
    }

    public class RepositoryItemTimeEdit : RepositoryItemBaseSpinEdit
    {
        public override string EditorTypeName { get { return "TimeEdit"; } }
    }

    public class RepositoryItemTimeSpanEdit : RepositoryItemBaseSpinEdit
    {
        public override string EditorTypeName { get { return "TimeSpanEdit"; } }
        public bool AllowEditDays { get; set; }
        public bool AllowEditMilliseconds { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption;
        public override string EditorTypeName { get { return "CheckEdit"; } }
        public bool AutoWidth { get; set; }
        public string Caption { get { return caption; } set { caption = value; OnChanged(); } }
        public HorzAlignment GlyphAlignment { get; set; }
        public event EventHandler CheckedChanged;
        internal void RaiseCheckedChanged(object sender) { CheckedChanged?.Invoke(sender, EventArgs.Empty); }
    }

    public class RepositoryItemToggleSwitch : RepositoryItemCheckEdit
    {
        string onText = "On", offText = "Off";
        public override string EditorTypeName { get { return "ToggleSwitch"; } }
        public string OnText { get { return onText; } set { onText = value; OnChanged(); } }
        public string OffText { get { return offText; } set { offText = value; OnChanged(); } }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        int columns;
        public RepositoryItemRadioGroup() { Items = new RadioGroupItemCollection(); Items.Changed += (s, e) => OnChanged(); }
        public override string EditorTypeName { get { return "RadioGroup"; } }
        public RadioGroupItemCollection Items { get; private set; }
        public int Columns { get { return columns; } set { columns = value; OnChanged(); } }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        int maximum = 100;
        public override string EditorTypeName { get { return "ProgressBarControl"; } }
        public int Maximum { get { return maximum; } set { maximum = value; OnChanged(); } }
        public ProgressKind ProgressKind { get; set; }
        public ProgressViewStyle ProgressViewStyle { get; set; }
        public Color StartColor { get; set; }
        public int Step { get; set; }
    }

    public class TrackBarLabel
    {
        public TrackBarLabel() { }
        public TrackBarLabel(string label, int value) { Label = label; Value = value; }
        public string Label { get; set; }
        public int Value { get; set; }
    }
    public class TrackBarLabelCollection : StandInCollection<TrackBarLabel> { }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        int minimum, maximum = 10;
        Orientation orientation;
        public RepositoryItemTrackBar()
        {
            LabelAppearance = new AppearanceObject(); Labels = new TrackBarLabelCollection(); Labels.Changed += (s, e) => OnChanged();
            LargeChange = 5; SmallChange = 1; TickFrequency = 1; TickStyle = TickStyle.BottomRight; ShowValueToolTip = true;
        }
        public override string EditorTypeName { get { return "TrackBarControl"; } }
        public int Minimum { get { return minimum; } set { minimum = value; OnChanged(); } }
        public int Maximum { get { return maximum; } set { maximum = value; OnChanged(); } }
        public Orientation Orientation { get { return orientation; } set { orientation = value; OnChanged(); } }
        public AppearanceObject LabelAppearance { get; private set; }
        public TrackBarLabelCollection Labels { get; private set; }
        public VertAlignment Alignment { get; set; }
        public bool AutoSize { get; set; }
        public int LargeChange { get; set; }
        public int SmallChange { get; set; }
        public bool ShowLabels { get; set; }
        public bool ShowValueToolTip { get; set; }
        public int TickFrequency { get; set; }
        public TickStyle TickStyle { get; set; }
        public event TrackBarValueToolTipEventHandler BeforeShowValueToolTip;
        internal void RaiseBeforeShowValueToolTip(object sender, TrackBarValueToolTipEventArgs e) { BeforeShowValueToolTip?.Invoke(sender, e); }
    }
}
