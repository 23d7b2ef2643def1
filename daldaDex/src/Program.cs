using System;
using System.Threading;
using System.Windows.Forms;

namespace daldaDex
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.ThreadException += ShowThreadException;
            Application.Run(new MainForm());
        }

        /// <summary>
        /// The .NET Framework's default for an exception out of a UI event handler, which Mono's WinForms lacks (it ends
        /// the message loop): the exception dialog, and the program ends only when the user chooses Abort.
        /// </summary>
        internal static void ShowThreadException(object sender, ThreadExceptionEventArgs e)
        {
            using (var dialog = new ThreadExceptionDialog(e.Exception))
                if (dialog.ShowDialog() == DialogResult.Abort)
                    Application.Exit();
        }
    }
}
