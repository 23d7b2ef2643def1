using System;
using System.Windows.Forms;

namespace daldaDex
{
    /// <summary>
    /// Start-up picture shown while MainForm is being built. MainForm keeps no reference to it,
    /// so it closes itself once the main window is visible and the message loop runs.
    /// </summary>
    public class SplashScreen : Form
    {
        public SplashScreen()
        {
            BackgroundImage = Properties.Resources.Splashscreen_CD;
            ClientSize = BackgroundImage.Size;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            Application.Idle += ApplicationIdle;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Painted at once: no message loop runs until MainForm has been built.
            if (Visible)
            {
                Refresh();
            }
        }

        private void ApplicationIdle(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form is MainForm && form.Visible)
                {
                    Application.Idle -= ApplicationIdle;
                    Close();
                    return;
                }
            }
        }
    }
}
