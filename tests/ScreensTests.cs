using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using daldaDex.Shared;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Newtonsoft.Json.Linq;
using Sniper.Lighting.DMX;
using Xunit;

namespace daldaDex.Tests
{
    public class ScreensTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static void WaitFor(Func<bool> done, int seconds)
        {
            Assert.True(Ui.WaitFor(done, seconds), "timed out");
        }

        private static void ChooseMode(MainForm form, string mode)
        {
            var combo = Field<ComboBoxEdit>(form.timePanel, "cbPlaybackMode");
            combo.SelectedIndex = combo.Properties.Items.IndexOf(mode);
        }

        [Fact]
        public void GigaPixelShowsItsSetupThenShootsEveryPictureOnTheDevice()
        {
            MainForm form = null;
            var device = Device.Connect();
            Ui.Run(() =>
            {
                form = MainWindow.Open();
                Panorama.Instance.ResetPanoramaSetup();
                ChooseMode(form, "GigaPixel");
                var setup = form.Controls.OfType<PanSetupPanel>().Single();
                Assert.True(setup.Visible);
                Field<SimpleButton>(setup, "btnCancel").PerformClick();
                Assert.Empty(form.Controls.OfType<PanSetupPanel>());

                // One row of two columns: the field of view is 20000 counts high, 30000 wide at 3x2.
                Panorama.Instance.FromJson(JObject.Parse("{LeftPosition:10000,RightPosition:40000,TopPosition:10000,BottomPosition:20000,FOVTopPosition:0,FOVBottomPosition:20000}"));
                var panel = Field<PanoramaPanel>(form.timePanel, "panoramaPanel");
                panel.UpdateControls();
                Field<SimpleButton>(panel, "btnStart").PerformClick();
                Assert.Single(form.Controls.OfType<PanProgressPanel>());
            });
            try
            {
                WaitFor(() => device.PicturesTaken == 2 && Panorama.Instance.PanPlaybackState == PanPlaybackState.Stopped, 60);
                Ui.Run(() => Assert.Empty(form.Controls.OfType<PanProgressPanel>()));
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
                    Assert.Equal(0.25f, tiles.Single().Positions.Single(p => p.MotorAddr == pan.Address).Position, 3);
                    panAxis().SetPos(250000);
                });
                WaitFor(() => !panAxis().InMotion && pan.Position == 250000, 20);
                Ui.Run(() =>
                {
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
                    panel.btnClose.PerformClick();
                    tiles.Clear();
                    saved.ForEach(tiles.Add);
                    ChooseMode(form, "Live Motion");
                    Assert.False(panel.Visible);
                });
                Device.Disconnect();
            }
        }

        [Fact]
        public void CalibrationPanelSaysWhyADorvaNiaAxisIsNotAutoCalibrated()
        {
            // Auto calibration is for SecondShooter 2/3 devices; on a DorvaNia neither button starts one.
            Device.Connect();
            Ui.Run(() =>
            {
                MainWindow.Open();
                var axisList = MoveManager.CurrentMove.AxisList;
                var slider = axisList.SelectedAxis = axisList.AxisWithMotorAddress(1);
                var end = slider.MarkEndPos;
                slider.MarkEndPos = 0;
                var panel = new CalibrationPanel();
                try
                {
                    panel.UpdateControls();
                    Assert.Equal("This axis does not have an Axis Type that is eligble for auto calibration.", Field<LabelControl>(panel, "lblInfoText").Text);
                    Assert.False(Field<SimpleButton>(panel, "btnCalibrateOne").Enabled);
                    Assert.False(Field<SimpleButton>(panel, "btnCalibrateAll").Enabled);
                }
                finally
                {
                    slider.MarkEndPos = end;
                    panel.Dispose();
                }
            });
            Device.Disconnect();
        }

        [Fact]
        public void MultiLapseSetupShowsTheMultiLapseSettings()
        {
            Ui.Run(() =>
            {
                MainWindow.Open();
                var form = new MultiLapseSetup();
                form.Show();
                var panel = Field<MultiLapsePanel>(form, "multiLapsePanel1");
                Assert.Equal(MultiLapse.Instance.MovePhotos, Convert.ToUInt32(Field<SpinEdit>(panel, "seMovePhotos").EditValue));
                form.Close();
            });
        }
    }
}
