/*
 * A DevExpress form whose only control is a public, fully docked WebBrowser.
 */
using DevExpress.XtraEditors;

namespace daldaDex
{
    public partial class DropboxLogin : DevExpress.XtraEditors.XtraForm
    {
        public DropboxLogin()
        {
            InitializeComponent();
        }
    }
}
