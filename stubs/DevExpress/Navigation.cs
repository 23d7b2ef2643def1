// Stand-in for DevExpress.XtraBars.Navigation (NavigationFrame and its pages), written from the program's calls.
// The frame shows only its selected page, filling the frame.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010.Views;

namespace DevExpress.XtraBars.Navigation
{
    public class NavigationPageBase : Panel
    {
        public string Caption { get; set; }
    }

    public class NavigationPage : NavigationPageBase
    {
    }

    public class NavigationPageCollection : List<NavigationPageBase> { }

    public class NavigationFrame : Control, ISupportInitialize
    {
        private NavigationPageBase selectedPage;

        public NavigationPageCollection Pages { get; } = new NavigationPageCollection();
        public RibbonAndBarsMergeStyle RibbonAndBarsMergeStyle { get; set; }

        public NavigationPageBase SelectedPage
        {
            get { return selectedPage; }
            // Pages switch at once by toggling Visible; the real NavigationFrame can animate the
            // change with its transition settings.
            set { selectedPage = value; ShowSelected(); }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.Dock = DockStyle.Fill;
            ShowSelected();
        }

        private void ShowSelected()
        {
            foreach (Control page in Controls) page.Visible = page == selectedPage;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
