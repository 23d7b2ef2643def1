using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTab;

namespace daldaDex
{
    /// <summary>
    /// Shared DevExpress settings and small conversions used by the forms and panels.
    /// </summary>
    public static class DevExpressHelper
    {
        /// <summary>
        /// Text colour of disabled editors, so values that can't be edited stay readable.
        /// </summary>
        private static readonly Color kDisabledTextColor = Color.DarkGray;

        public static readonly Font MainUIFont = new Font("Tahoma", 9F);

        public static void Initialize()
        {
            // Message boxes follow the application skin.
            XtraMessageBox.AllowCustomLookAndFeel = true;
        }

        /// <summary>
        /// Walks the whole control tree, so panels nested in containers are styled too.
        /// </summary>
        public static void UpdateStyleSettings(Control control)
        {
            var textEdit = control as TextEdit;
            if (textEdit != null)
            {
                SetDisabledColor(textEdit, kDisabledTextColor);
            }
            foreach (Control child in control.Controls)
            {
                UpdateStyleSettings(child);
            }
        }

        /// <summary>
        /// A tab shows its close button only while more than one tab is open and tabs may be
        /// changed. The caller checks maxTabs before adding a tab.
        /// </summary>
        public static void UpdateTabControlButtons(XtraTabControl tabControl, int maxTabs, bool allowChanges)
        {
            var closable = allowChanges && tabControl.TabPages.Count > 1;
            foreach (XtraTabPage tabPage in tabControl.TabPages)
            {
                tabPage.ShowCloseButton = closable ? DefaultBoolean.True : DefaultBoolean.False;
            }
        }

        public static LayoutVisibility LayoutVisible(bool visible)
        {
            return visible ? LayoutVisibility.Always : LayoutVisibility.Never;
        }

        public static BarItemVisibility BarItemVisible(bool visible)
        {
            return visible ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        public static void SetDisabledColor(this LayoutControlItem item)
        {
            SetDisabledColor(item, kDisabledTextColor);
        }

        /// <summary>
        /// Sets the text colour the item's editor shows while it is disabled.
        /// </summary>
        public static void SetDisabledColor(this LayoutControlItem item, Color color)
        {
            var textEdit = item.Control as TextEdit;
            if (textEdit != null)
            {
                SetDisabledColor(textEdit, color);
            }
        }

        private static void SetDisabledColor(TextEdit textEdit, Color color)
        {
            textEdit.Properties.AppearanceDisabled.ForeColor = color;
            textEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
        }
    }
}
