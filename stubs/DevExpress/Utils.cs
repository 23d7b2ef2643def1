// Stand-in for DevExpress (namespaces DevExpress.Utils, DevExpress.Utils.Drawing, DevExpress.LookAndFeel, DevExpress.Skins,
// DevExpress.Data, DevExpress.Data.Internal), written from the program's calls. Appearance values are applied to an owning control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum Locations { Default, Left, Top, Right, Bottom }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        internal Action Changed;
        HorzAlignment hAlignment;
        public HorzAlignment HAlignment { get { return hAlignment; } set { hAlignment = value; Changed?.Invoke(); } }
        /// <summary>
        /// Unlike HAlignment, setting VAlignment or WordWrap raises no Changed here, while in
        /// DevExpress any text option change notifies the owning appearance.
        /// </summary>
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    public class AppearanceObject : IDisposable
    {
        readonly Control owner;
        Font font;
        Color foreColor, backColor;

        public AppearanceObject() { Options = new AppearanceOptions(); TextOptions = new TextOptions(); }
        internal AppearanceObject(Control owner) : this() { this.owner = owner; }

        /// <summary>Raised when a value changes, so an owner that paints itself can repaint.</summary>
        internal event EventHandler Changed;

        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }

        public Font Font
        {
            get { return font ?? (owner != null ? owner.Font : Control.DefaultFont); }
            set { font = value; if (owner != null && value != null) owner.Font = value; Changed?.Invoke(this, EventArgs.Empty); }
        }
        public Color ForeColor
        {
            get { return foreColor.IsEmpty && owner != null ? owner.ForeColor : foreColor; }
            set { foreColor = value; if (owner != null && !value.IsEmpty) owner.ForeColor = value; Changed?.Invoke(this, EventArgs.Empty); }
        }
        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; if (owner != null && !value.IsEmpty) owner.BackColor = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        internal Font RawFont { get { return font; } }
        internal Color RawForeColor { get { return foreColor; } }

        public void Dispose() { }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class FormatInfo
    {
        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; private set; }
    }

    public class SuperToolTip { }

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public string ToolTip { get; set; }
    }

    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta) : base(button, clicks, x, y, delta) { }
        public bool Handled { get; set; }
        public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e)
        {
            return e as DXMouseEventArgs ?? new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
        }
    }
}

namespace DevExpress.Data { internal class NamespacePlaceholder { } }
namespace DevExpress.Data.Internal { internal class NamespacePlaceholder { } }

namespace DevExpress.Skins
{
    public interface ISkinProvider { string SkinName { get; } }
}

namespace DevExpress.LookAndFeel
{
    public enum ActiveLookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

    /// <summary>Holds the skin name; the stand-in paints plain WinForms whatever the skin ("daldaDex-Darkroom" included).</summary>
    public class UserLookAndFeel : DevExpress.Skins.ISkinProvider
    {
        public static readonly UserLookAndFeel Default = new UserLookAndFeel();
        string skinName = "DevExpress Style";
        public string SkinName { get { return parent != null ? parent.SkinName : skinName; } set { skinName = value; } }
        UserLookAndFeel parent;
        internal UserLookAndFeel(UserLookAndFeel parent) { this.parent = parent; }
        UserLookAndFeel() { }
        public UserLookAndFeel ActiveLookAndFeel { get { return parent ?? this; } }
        /// <summary>
        /// This is always Skin here, whatever is set; the real UserLookAndFeel reports the style in
        /// effect, which can also be Flat, UltraFlat, Style3D and the rest.
        /// </summary>
        public ActiveLookAndFeelStyle ActiveStyle { get { return ActiveLookAndFeelStyle.Skin; } }
    }

    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { container?.Add(this); }
        public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
    }
}
