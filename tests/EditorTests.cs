/*
 * Checks that the time-lapse panel's editors write into the current move within their limits, and
 * that menu clicks and posted notifications reach MainForm. The tests borrow the menu and dialog
 * helpers from MainMenuTests through the static import. The first test saves the move before its
 * edits and reloads it afterwards, so the edits do not carry into later tests.
 */
using System;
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
        [Fact]
        public void TimeLapseSpinEditWritesTheMoveValueWithinItsRange()
        {
            Ui.Run(() =>
            {
                // The panel is fetched from the opened window by name through Field, and its
                // editors are found by name among all nested controls.
                var panel = Field<TimeLapsePanel>(MainWindow.Open(), "timeLapsePanel");
                var prePhotos = (SpinEdit)panel.Controls.Find("sePreMovePhotos", true)[0];
                prePhotos.EditValue = 12m;
                Assert.Equal(12u, MoveManager.CurrentMove.TimeLapsePreMovePhotos);
                // Out-of-range input is clamped rather than rejected: the test expects 40000 to be
                // stored as 30000 and -5 as 0.
                prePhotos.EditValue = 40000m;
                Assert.Equal(30000u, MoveManager.CurrentMove.TimeLapsePreMovePhotos);
                prePhotos.EditValue = -5m;
                Assert.Equal(0u, MoveManager.CurrentMove.TimeLapsePreMovePhotos);
                // A run time that fits one photo, then the delay calculated from it: one photo has no delay to solve.
                var move = MoveManager.CurrentMove;
                // Saving the move here lets ReadFromMoveXML at the end restore every value this
                // test changes.
                move.WriteToMoveXML();
                var calculated = (RadioGroup)panel.Controls.Find("rgCalculatedValue", true)[0];
                var was = calculated.SelectedIndex;
                Func<string, TimeSpanEdit> time = name => (TimeSpanEdit)panel.Controls.Find(name, true)[0];
                calculated.SelectedIndex = 1; // photos
                time("tseExposure").EditValue = TimeSpan.FromSeconds(10);
                time("tseDelay").EditValue = TimeSpan.FromSeconds(1);
                time("tseMoveTime").EditValue = TimeSpan.FromSeconds(10);
                Assert.Equal(1u, move.TimeLapseMovePhotos);
                calculated.SelectedIndex = 2; // delay
                // With the move time still at 10 s, dropping the exposure from 10 s to 9 s is
                // expected to give a delay of 1 s.
                time("tseExposure").EditValue = TimeSpan.FromSeconds(9);
                Assert.Equal(TimeSpan.FromSeconds(1), move.TimeLapseDelay);
                calculated.SelectedIndex = was;
                move.ReadFromMoveXML(move.MoveName);
            });
        }

        [Fact]
        public void MenuClickAndNotificationReachMainFormHandlers()
        {
            Ui.Run(() =>
            {
                var form = MainWindow.Open();
                var file = Path.Combine(Path.GetTempPath(), "daldaDex-editors-export.json");
                // The old file is deleted first, so the assert can only pass on what this export
                // writes.
                File.Delete(file);
                using (Choosing(file))
                    Menu(form, "File", "Export Global Settings...");
                Assert.Contains("\"RapidReverseSpeed\"", File.ReadAllText(file));
                File.Delete(file);

                NotificationCenterManager.Instance.PostNotification("TimeLapseSettingsRequested");
                var panel = Field<DockPanel>(form, "dockPanelTimeLapse");
                Assert.Same(panel, Field<DockManager>(form, "dockManager").ActivePanel);
                Assert.True(panel.Visible);
                // Hides the panel that the notification brought up, so later tests start from the
                // usual layout.
                panel.HideSliding();
            });
        }
    }
}
