using System.Windows.Forms;

namespace daldaDex.Tests
{
    /// <summary>The program's main window, opened once as Program.Main opens it; use inside Ui.Run.</summary>
    static class MainWindow
    {
        private static MainForm form;

        public static MainForm Open()
        {
            if (form == null)
            {
                form = new MainForm();
                form.Show();
                Application.DoEvents();
            }
            return form;
        }
    }
}
