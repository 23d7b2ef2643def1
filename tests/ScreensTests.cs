/*
 * Runs two screens against a connected device. The GigaPixel setup is walked through its steps,
 * then a shoot is started, paused, resumed and stopped. In Event Mode, a tile is stored at one pan
 * position and then recalled. The device's motor positions, motion flags and picture count are
 * what the waits poll, each with a deadline, because motors and shoots move on their own. Each
 * finally block returns to Live Motion and disconnects the device.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using daldaDex.Shared;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Sniper.Lighting.DMX;
using Xunit;
using static daldaDex.Tests.Ui;

namespace daldaDex.Tests
{
    public class ScreensTests
    {
        /// <summary>
        /// Turns a timed-out wait into a test failure.
        /// </summary>
        private static void WaitFor(Func<bool> done, int seconds)
        {
            Assert.True(Ui.WaitFor(done, seconds), "timed out");
        }

        /// <summary>
        /// Picks a mode by its item text; text missing from the combo gives index -1.
        /// </summary>
        private static void ChooseMode(MainForm form, string mode)
        {
            var combo = Field<ComboBoxEdit>(form.timePanel, "cbPlaybackMode");
            combo.SelectedIndex = combo.Properties.Items.IndexOf(mode);
        }

        [Fact]
        public void GigaPixelSetupTakesEachStepOnceThenTheShootStartsPausesAndStops()
        {
            MainForm form = null;
            PanSetupPanel setup = null;
            var device = Device.Connect();
            WaitFor(() => !Field<bool>(typeof(Brain), "initializingDevice"), 10); // this device's motors are read
            var axes = MoveManager.CurrentMove.AxisList;
            Func<int> step = () => Field<int>(setup, "currentStep");
            // Takes either the name of a button in the setup panel or, with a null name, a button
            // from another panel.
            Action<string, SimpleButton> click = (name, button) => Ui.Run(() => (button ?? Field<SimpleButton>(setup, name)).PerformClick());
            // A large bump of the position panel's forward button on the axis, as the user moves it between the steps.
            Action<Axis> bump = axis =>
            {
                Ui.Run(() =>
                {
                    axes.SelectedAxis = axis;
                    form.positionPanel.UpdateControls();
                    var button = Field<Control>(form.positionPanel, "btnBumpForwardLarge");
                    foreach (var on in new[] { "OnMouseDown", "OnMouseUp" })
                        typeof(Control).GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                });
                // A bump counts as done once the device reports a positive position for the axis's
                // motor address and neither the device's axes nor the program's axis are still
                // moving.
                WaitFor(() => device.Axes.Single(a => a.Address == axis.MotorAddr).Position > 0 && !device.Axes.Any(a => a.Moving) && !axis.InMotion, 20);
            };
            try
            {
                Ui.Run(() =>
                {
                    form = MainWindow.Open();
                    Panorama.Instance.ResetPanoramaSetup();
                    ChooseMode(form, "GigaPixel");
                    setup = form.Controls.OfType<PanSetupPanel>().Single();
                });
                click("btnNext", null); // 1: reset pan and tilt
                WaitFor(() => step() == 1, 20);
                click("btnNext", null); // 2: top of the field of view
                bump(axes.TiltAxis);
                click("btnNext", null); // 3: its bottom
                WaitFor(() => step() == 3, 5);
                click("btnNext", null); // 4: top left, a mark begin of pan and tilt
                WaitFor(() => step() == 4, 20);
                bump(axes.PanAxis);
                bump(axes.PanAxis);
                bump(axes.TiltAxis);
                // Three bumps on step 4 must not move it past 4 within four seconds, so WaitFor
                // returning false is the pass.
                Assert.False(Ui.WaitFor(() => step() != 4, 4), "the top left step completed twice");
                click("btnNext", null); // 5: bottom right, a mark end of pan and tilt
                WaitFor(() => step() == 5, 20);
                // On the last step Next reads "Done", and clicking it removes the setup panel.
                Ui.Run(() => Assert.Equal("Done", Field<SimpleButton>(setup, "btnNext").Text));
                click("btnNext", null);
                Ui.Run(() => Assert.Empty(form.Controls.OfType<PanSetupPanel>()));

                PanProgressPanel progress = null;
                Ui.Run(() =>
                {
                    Field<SimpleButton>(Field<PanoramaPanel>(form.timePanel, "panoramaPanel"), "btnStart").PerformClick();
                    progress = form.Controls.OfType<PanProgressPanel>().Single();
                });
                // The first picture shows that the shoot is running. The same pause button resumes
                // it, after which the count must rise past the paused count.
                WaitFor(() => device.PicturesTaken == 1, 30);
                click(null, Field<SimpleButton>(progress, "btnPause"));
                WaitFor(() => Panorama.Instance.PanPlaybackState == PanPlaybackState.Paused, 10);
                var taken = device.PicturesTaken;
                click(null, Field<SimpleButton>(progress, "btnPause"));
                WaitFor(() => device.PicturesTaken > taken, 30);
                click(null, Field<SimpleButton>(progress, "btnStop"));
                WaitFor(() => Panorama.Instance.PanPlaybackState == PanPlaybackState.Stopped && !form.Controls.OfType<PanProgressPanel>().Any(), 10);
            }
            finally
            {
                Ui.Run(() => ChooseMode(form, "Live Motion"));
                Device.Disconnect();
            }
        }

        [Fact]
        public void EventModeShowsItsTilesAndATileReturnsTheAxesToItsStoredPositions()
        {
            MainForm form = null;
            EventModePanel panel = null;
            BindingList<EventTile> tiles = null;
            List<EventTile> saved = null;
            // The device's Axes[1] is the motor this test reads as pan, matched to the program's
            // axis by Address.
            var pan = Device.Connect().Axes[1];
            Func<Axis> panAxis = () => MoveManager.CurrentMove.AxisList.PanAxis;
            Ui.Run(() =>
            {
                form = MainWindow.Open();
                ChooseMode(form, "Event Mode");
                panel = Field<EventModePanel>(form, "eventModePanel");
                Assert.True(panel.Visible);
                tiles = EventMode.Manager.CurrentEvent.EventTiles;
                saved = tiles.ToList();
                Assert.Same(tiles, Field<GridControl>(panel, "gridControl").DataSource);
                // Clearing the tiles makes the new tile the only one, so Single and the click at
                // the grid's top row both find it.
                tiles.Clear();
                panAxis().SetPos(100000);
            });
            try
            {
                // No DMX interface is attached: the panel's start gives up and says so.
                WaitFor(() => Field<DevExpress.XtraBars.BarStaticItem>(form, "bsStatusMessage").Caption == "DMX failed to connect", 5);
                Assert.False(DmxController<DMXProUSB>.Connected);

                WaitFor(() => !panAxis().InMotion && Math.Abs(panAxis().CurrentPos - 100000) < 1, 20);
                Ui.Run(() =>
                {
                    Field<SimpleButton>(panel, "btnAddNewTile").PerformClick();
                    // The tile stores the pan motor at 100000 counts as 0.25. The pan then goes to
                    // 250000, so recalling the tile must bring it back.
                    Assert.Equal(0.25f, tiles.Single().Positions.Single(p => p.MotorAddr == pan.Address).Position, 3);
                    panAxis().SetPos(250000);
                });
                WaitFor(() => !panAxis().InMotion && pan.Position == 250000, 20);
                Ui.Run(() =>
                {
                    // After Go Live, a press and release at (20, 20) on the grid picks the only
                    // tile, and the pan must return to within 100 counts of 100000.
                    Field<SimpleButton>(panel, "btnGoLive").PerformClick();
                    var grid = Field<GridControl>(panel, "gridControl");
                    foreach (var name in new[] { "OnMouseDown", "OnMouseUp" })
                        typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 20, 20, 0) });
                });
                WaitFor(() => !pan.Moving && Math.Abs(pan.Position - 100000) < 100, 30);
            }
            finally
            {
                Ui.Run(() =>
                {
                    // Closing the panel and refilling the tiles from saved puts the event back as
                    // it was, and Live Motion hides the panel.
                    panel.btnClose.PerformClick();
                    tiles.Clear();
                    saved.ForEach(tiles.Add);
                    ChooseMode(form, "Live Motion");
                    Assert.False(panel.Visible);
                });
                Device.Disconnect();
            }
        }
    }
}
