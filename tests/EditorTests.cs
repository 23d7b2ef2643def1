using System.IO;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using daldaDex.Shared;
using Xunit;
using static daldaDex.Tests.MainMenuTests;
using static daldaDex.Tests.Ui;

namespace daldaDex.Tests
{
    /// <summary>The editors and the bar/dock stand-ins as the program's own panels and MainForm use them.</summary>
    public class EditorTests
    {
        /// <summary>
        /// The spin edit writes straight to the current move, and values outside its range are
        /// clamped, not rejected.
        /// </summary>
        [Fact]
        public void TimeLapseSpinEditWritesTheMoveValueWithinItsRange()
        {
            Ui.Run(() =>
            {
                var panel = Field<TimeLapsePanel>(MainWindow.Open(), "timeLapsePanel");
                var prePhotos = (SpinEdit)panel.Controls.Find("sePreMovePhotos", true)[0];
                prePhotos.EditValue = 12m;
                Assert.Equal(12u, MoveManager.CurrentMove.TimeLapsePreMovePhotos);
                // 40000 lands on the upper bound 30000, and -5 lands on 0.
                prePhotos.EditValue = 40000m;
                Assert.Equal(30000u, MoveManager.CurrentMove.TimeLapsePreMovePhotos);
                prePhotos.EditValue = -5m;
                Assert.Equal(0u, MoveManager.CurrentMove.TimeLapsePreMovePhotos);
            });
        }

        [Fact]
        public void MenuClickAndNotificationReachMainFormHandlers()
        {
            Ui.Run(() =>
            {
                var form = MainWindow.Open();
                var file = Path.Combine(Path.GetTempPath(), "daldaDex-editors-export.json");
                // Deleting first means the later read can only see this run's export.
                File.Delete(file);
                using (Choosing(file))
                    Menu(form, "File", "Export Global Settings...");
                Assert.Contains("\"RapidReverseSpeed\"", File.ReadAllText(file));
                File.Delete(file);

                // The notification alone, with no menu click, must make the time-lapse dock panel
                // the active one and show it.
                NotificationCenterManager.Instance.PostNotification("TimeLapseSettingsRequested");
                var panel = Field<DockPanel>(form, "dockPanelTimeLapse");
                Assert.Same(panel, Field<DockManager>(form, "dockManager").ActivePanel);
                Assert.True(panel.Visible);
                // Slides the panel away again so it does not stay shown.
                panel.HideSliding();
            });
        }
    }
}
