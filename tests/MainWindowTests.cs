/*
 * Drives the main window's graph, undo, notes, side panels and time panel through their own
 * handlers and controls, the way mouse and keyboard input reaches them. Each test then checks what
 * changed in the move, its axes or Brain. The constructor saves every axis's keys along with the
 * selected axis's end mark, enabled flag and graph option locks, then clears the keys. Dispose
 * writes all of these back, so changes made in one test don't leak into the next. Call finds
 * non-public methods by name, and Mouse, Away and Slide turn graph points and slider values into
 * the events the panels handle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using daldaDex.Shared;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using Xunit;
using static daldaDex.Tests.Ui;

namespace daldaDex.Tests
{
    /// <summary>
    /// The main window's graph, undo, notes, side panels and time panel, without the device. Each test starts in
    /// Live Motion, no axis has keys, the selected one is calibrated (as Mark Begin/End leave it offline) and unlocked;
    /// Dispose gives the user's keys back.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        private MainForm form;
        private Axis axis;
        private KCPlaybackMode mode;
        /// <summary>
        /// Each axis's key frames and key marks as they were before the test. Dispose assigns these
        /// lists back and sets CurveChanged on every axis.
        /// </summary>
        private Dictionary<Axis, Tuple<List<KeyFrame>, List<KeyMark>>> keys;
        /// <summary>
        /// The selected axis's end mark before the constructor may set it to 500000.
        /// </summary>
        private float markEnd;
        /// <summary>
        /// The axis's Enabled flag and the graph options' three lock flags. Tests change them
        /// through the options panel, and Dispose restores them.
        /// </summary>
        private bool enabled, horizLocked, vertLocked, handlesLocked;

        public MainWindowTests()
        {
            Ui.Run(() =>
            {
                form = MainWindow.Open();
                mode = Brain.PlaybackMode;
                // PlaybackMode is written only when it differs, so a window already in Live Motion
                // sees no mode change.
                if (mode != KCPlaybackMode.LiveMotion) Brain.PlaybackMode = KCPlaybackMode.LiveMotion;
                axis = MoveManager.CurrentMove.AxisList.SelectedAxis;
                // The saved lists come from CopyKeyFrameList and CopyKeyMarkList. They are taken
                // before the Clear loop below, which is why Dispose can hand the keys back.
                keys = MoveManager.CurrentMove.AxisList.List.ToDictionary(a => a, a => Tuple.Create(Axis.CopyKeyFrameList(a.KeyFrames), Axis.CopyKeyMarkList(a.KeyMarks)));
                markEnd = axis.MarkEndPos;
                enabled = axis.Enabled;
                var options = MoveManager.CurrentGraphOptions;
                horizLocked = options.KeyFramesHorizLocked;
                vertLocked = options.KeyFramesVertLocked;
                handlesLocked = options.HandlesLocked;
                axis.Enabled = true;
                // Only an uncalibrated axis gets the 500000 end mark. Dispose writes markEnd back
                // only if the value moved.
                if (!axis.Calibrated) axis.MarkEndPos = 500000;
                foreach (var a in keys.Keys)
                {
                    a.KeyFrames.Clear();
                    a.KeyMarks.Clear();
                    // CurveChanged marks each emptied axis for a curve rebuild, the same flag
                    // Dispose sets after giving the keys back.
                    a.CurveChanged = true;
                }
                // The graph lock is cleared and the form's controls are updated before any test
                // drags a key.
                options.GraphLocked = false;
                form.graphPanel.StartGraphLockTimer();
                Call(form, "UpdateAllControls");
            });
        }

        public void Dispose()
        {
            Ui.Run(() =>
            {
                foreach (var saved in keys)
                {
                    saved.Key.KeyFrames = saved.Value.Item1;
                    saved.Key.KeyMarks = saved.Value.Item2;
                    saved.Key.CurveChanged = true;
                }
                // Global.FEqual compares the float end marks. On an axis that was already
                // calibrated, MarkEndPos is never rewritten.
                if (!Global.FEqual(axis.MarkEndPos, markEnd)) axis.MarkEndPos = markEnd;
                axis.Enabled = enabled;
                var options = MoveManager.CurrentGraphOptions;
                options.KeyFramesHorizLocked = horizLocked;
                options.KeyFramesVertLocked = vertLocked;
                options.HandlesLocked = handlesLocked;
                // Tests such as the delay-panel one switch to MultiLapse, and this is where the
                // saved mode comes back.
                if (Brain.PlaybackMode != mode) Brain.PlaybackMode = mode;
                Call(form, "UpdateAllControls");
            });
        }

        /// <summary>
        /// Invokes an instance method of any access by name. It starts at the owner's runtime type
        /// and walks BaseType until a type answers. The loop is needed because NonPublic lookups
        /// skip private methods declared in base classes, such as a handler defined on a panel's
        /// base type. If no type in the chain has the name, type becomes null and the call throws
        /// NullReferenceException. A name with more than one overload makes GetMethod throw
        /// AmbiguousMatchException.
        /// </summary>
        private static void Call(object owner, string method, params object[] args)
        {
            var type = owner.GetType();
            while (type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) == null) type = type.BaseType;
            type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>A mouse event on the graph at a graph point (origin bottom left, as GraphPanel draws it).</summary>
        private static void Mouse(GraphPanel graph, string on, MouseButtons button, PointF at, int clicks = 1)
        {
            // Converts a graph point to client pixels. X is shifted right by 12, and Y is flipped
            // against the control height and shifted up by 12. For example, on a graph 300 pixels
            // high, point (100, 40) becomes mouse (112, 248).
            Call(graph, on, new MouseEventArgs(button, clicks, 12 + (int)Math.Round(at.X), graph.Height - 12 - (int)Math.Round(at.Y), 0));
        }

        /// <summary>A whole-pixel graph height (the mouse's) half the graph away from y, so a drag there always moves the key.</summary>
        private static float Away(float y)
        {
            // Adds half the graph height and wraps with %, so the result stays within [0,
            // GraphHeight). With height 200, y 150 gives floor(250 % 200) = 50, and y 30 gives
            // 130.
            return (float)Math.Floor((y + GraphGlobal.Instance.GraphHeight / 2) % GraphGlobal.Instance.GraphHeight);
        }

        /// <summary>Moves the time slider as the user drags it: press, value, release.</summary>
        private static void Slide(TimePanel panel, int value)
        {
            // The value is set between a press and a release so that handlers for a user drag see
            // it. The tests treat the value as thousandths of the run: after 500 the time line is
            // at GraphWidth * 0.5.
            var slider = Field<KCTrackBarControl>(panel, "trackBarTime");
            Call(slider, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            slider.Value = value;
            Call(slider, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        /// <summary>Acts on the next modal dialog other than the given one (a Mono file dialog or message box) once it shows.</summary>
        private static Timer AnswerDialog(Action<Form> answer, Form other = null)
        {
            // Polls every 50 ms because the code that opens a modal dialog doesn't return until
            // the dialog closes. The timer's ticks keep arriving through the dialog's own message
            // loop. Disposing the timer on the first match means it answers only once. The
            // returned timer lets the caller dispose it when no dialog came.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal && f != other);
                if (dialog == null) return;
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
            return timer;
        }

        private DockPanel Show(string panel)
        {
            // ShowSliding brings out an auto-hidden dock panel. The assertion stops the test at
            // once if the panel stayed hidden, before any of its editors are used.
            var dock = Field<DockPanel>(form, panel);
            dock.ShowSliding();
            Assert.True(dock.Visible, panel + " did not show");
            return dock;
        }

        /// <summary>The editor a property grid shows for one of the panel's rows.</summary>
        private static BaseEdit GridEditor(Control panel, string grid, string row)
        {
            // The grid's "editors" dictionary is read with the panel's row field as the key. The
            // value is cast to BaseEdit so that setting EditValue goes through the grid's own
            // editor.
            return (BaseEdit)((System.Collections.IDictionary)Field<object>(Field<Control>(panel, grid), "editors"))[Field<object>(panel, row)];
        }

        [Fact]
        public void RecordButtonsAddAKeyFrameAndAKeyMarkAtTheTimeLine()
        {
            Ui.Run(() =>
            {
                // After sliding to 500, each button records at the time line's x. Single also
                // fails if a click added more than one key.
                Slide(form.timePanel, 500);
                Field<SimpleButton>(form.axisPanel, "btnRecordKeyFrame").PerformClick();
                Field<SimpleButton>(form.axisPanel, "btnRecordKeyMark").PerformClick();
                Assert.Equal(form.graphPanel.CurrentXPos, axis.KeyFrames.Single().Point.X);
                Assert.Equal(form.graphPanel.CurrentXPos, axis.KeyMarks.Single().Location.X);
            });
        }

        [Fact]
        public void DraggingAKeyFrameMovesItUnlessTheGraphOptionsLockIt()
        {
            Ui.Run(() =>
            {
                Slide(form.timePanel, 300);
                axis.RecordKeyFrame(form.graphPanel.CurrentXPos);
                var start = axis.KeyFrames[0].Point;
                // The target is 40 pixels later and half a graph away vertically, so both the time
                // and the position must change for the first checks to pass.
                var to = new PointF(start.X + 40, Away(start.Y));
                Mouse(form.graphPanel, "OnMouseDown", MouseButtons.Left, start);
                Mouse(form.graphPanel, "OnMouseMove", MouseButtons.Left, to);
                Mouse(form.graphPanel, "OnMouseUp", MouseButtons.Left, to);
                var moved = axis.KeyFrames[0].Point;
                // The position is kept in whole motor counts, so the point lands within a pixel.
                Assert.Equal(to.X, moved.X);
                Assert.InRange(moved.Y, to.Y - 1, to.Y + 1);

                var options = Field<GraphOptionsPanel>(form, "graphOptionsPanel");
                Show("dockPanelGraphOptions");
                // With times and positions both locked, dragging the key back toward start must
                // leave its point exactly where the first drag put it.
                Field<CheckEdit>(options, "ceLockKeyFrameTimes").Checked = true;
                Field<CheckEdit>(options, "ceLockKeyFramePositions").Checked = true;
                Mouse(form.graphPanel, "OnMouseDown", MouseButtons.Left, moved);
                Mouse(form.graphPanel, "OnMouseMove", MouseButtons.Left, start);
                Mouse(form.graphPanel, "OnMouseUp", MouseButtons.Left, start);
                Assert.Equal(moved, axis.KeyFrames[0].Point);
            });
        }

        [Fact]
        public void DoubleClickShowsHandlesAndRightClickBumpsRetimesAndMovesTheTimeLineToTheKey()
        {
            Ui.Run(() =>
            {
                Slide(form.timePanel, 250);
                axis.RecordKeyFrame(form.graphPanel.CurrentXPos);
                var key = axis.KeyFrames[0];
                // A double click (clicks = 2) on the key shows its handles, which the key reports
                // as CurveStatus 1.
                Mouse(form.graphPanel, "OnMouseDoubleClick", MouseButtons.Left, key.Point, 2);
                Assert.Equal(1, key.CurveStatus);
                // Moving the time line to 900 takes it away from the key, so the later check
                // proves that the bump panel brought it back.
                Slide(form.timePanel, 900);

                // A right click on the key opens the bump panel for it. Pressing the right-arrow
                // button then moves the key half a pixel later, for example from 120 to 120.5.
                Mouse(form.graphPanel, "OnMouseClick", MouseButtons.Right, key.Point);
                var bump = Field<GraphBump>(form.graphPanel, "graphBump");
                Assert.True(bump.Visible);
                var x = key.Point.X;
                Call(bump, "btnBumpMouseDown", Field<Control>(bump, "btnKeyFrameRight"), null);
                Assert.Equal(x + 0.5f, axis.KeyFrames[0].Point.X);
                Call(bump, "btnMoveTimeLineClick", null, null);
                // The range allows one pixel either way because CurrentXPos is a whole pixel,
                // while the key now sits half a pixel past x.
                Assert.InRange(form.graphPanel.CurrentXPos, x - 1, x + 1);

                // The answer is set up before the click because the editor is modal and the click
                // returns only after it closes. Half of Brain.RunTime should put the key at
                // relative time 0.5, checked to two decimals, and should close the bump panel.
                Ui.Answer<KeyFrameTimeEditor>(editor =>
                {
                    editor.Time = TimeSpan.FromTicks(Brain.RunTime.Ticks / 2);
                    editor.DialogResult = DialogResult.OK;
                });
                Call(bump, "lblTimeMouseClick", null, null);
                Assert.Equal(0.5f, axis.KeyFrames[0].Time, 2);
                Assert.False(bump.Visible);
            });
        }

        [Fact]
        public void ZoomTrackBarEnlargesTheGraphInItsScrollingContainer()
        {
            Ui.Run(() =>
            {
                var zoom = Field<GraphOptionsPanel>(form, "graphOptionsPanel").tbGraphZoom;
                var container = Field<Control>(form, "graphContainer");
                try
                {
                    // At 200 the graph is twice as wide as the container's client area. The
                    // finally block sets 100 again, after which the graph fills the container once
                    // more.
                    zoom.EditValue = 200;
                    Assert.Equal(container.ClientSize.Width * 2, form.graphPanel.Width);
                }
                finally
                {
                    zoom.EditValue = 100;
                }
                Assert.Equal(DockStyle.Fill, form.graphPanel.Dock);
            });
        }

        [Fact]
        public void EditMenuUndoesAndRedoesADragCurveIncluded()
        {
            Ui.Run(() =>
            {
                // Two keys, at 100 and 900, give the axis a curve whose last point belongs to the
                // second key. That second key is the one dragged and then undone.
                Slide(form.timePanel, 100);
                Field<SimpleButton>(form.axisPanel, "btnRecordKeyFrame").PerformClick();
                Slide(form.timePanel, 900);
                Field<SimpleButton>(form.axisPanel, "btnRecordKeyFrame").PerformClick();
                var end = axis.KeyFrames[1].Point;
                var endN = axis.KeyFrames[1].PointN; // undo restores time and position; the point it draws is in whole pixels
                var to = new PointF(end.X, Away(end.Y));
                Mouse(form.graphPanel, "OnMouseDown", MouseButtons.Left, end);
                Mouse(form.graphPanel, "OnMouseMove", MouseButtons.Left, to);
                Mouse(form.graphPanel, "OnMouseUp", MouseButtons.Left, to);
                // Refresh makes the graph paint at once, as it would between user actions, before
                // the menu items are checked.
                form.graphPanel.Refresh();
                Assert.True(Field<DevExpress.XtraBars.BarItem>(form, "miUndo").Enabled);
                Call(form, "miUndoItemClick", null, null);
                form.graphPanel.Refresh();
                Assert.Equal(endN, axis.KeyFrames[1].PointN);
                // The curve the graph draws and scrubbing follows is rebuilt from the restored keys.
                Assert.Equal(axis.KeyFrames[1].Position, axis.CurvePoints.Last().Position, 3);
                Assert.True(Field<DevExpress.XtraBars.BarItem>(form, "miRedo").Enabled);
                // Redo must give back the dragged point exactly, Point included, whereas the undo
                // check only matched PointN.
                Call(form, "miRedoItemClick", null, null);
                Assert.Equal(to, axis.KeyFrames[1].Point);
            });
        }

        [Fact]
        public void NotesTypedInThePanelGoToTheMove()
        {
            Ui.Run(() =>
            {
                Show("dockPanelNotes");
                var notes = Field<MemoEdit>(form, "meNotes");
                var old = notes.Text;
                try
                {
                    // The GUID makes the text unique, so the equality can't pass on notes left
                    // from an earlier run. The finally block restores the old text.
                    notes.Text = "notes " + Guid.NewGuid();
                    Assert.Equal(notes.Text, MoveManager.CurrentMove.Notes);
                }
                finally
                {
                    notes.Text = old;
                }
            });
        }

        [Fact]
        public void SidePanelsShowAndTheirEditorsChangeTheMove()
        {
            Ui.Run(() =>
            {
                var move = MoveManager.CurrentMove;
                // Each call shows one dock panel, sets one editor, and compares the editor's value
                // with the bound property by ToString. This lets a decimal such as 7m or a
                // TimeSpan match whatever type the move holds. The old value goes back even when
                // the assertion fails.
                Action<string, string, string, object, Func<object>> change = (dock, panel, editor, value, bound) =>
                {
                    Show(dock);
                    var edit = Field<BaseEdit>(Field<Control>(form, panel), editor);
                    var old = edit.EditValue;
                    try
                    {
                        edit.EditValue = value;
                        Assert.Equal(value.ToString(), bound().ToString());
                    }
                    finally
                    {
                        edit.EditValue = old;
                    }
                };
                change("dockPanelLiveMotion", "liveMotionPanel", "seLoopAfterReverse", 7m, () => move.LoopsAfterReverse);
                change("dockPanelTimeLapse", "timeLapsePanel", "tseExposure", TimeSpan.FromSeconds(9), () => move.TimeLapseExposure);
                change("dockPanelStopMotion", "stopMotionPanel", "seSMPhotos", 77m, () => move.StopMotionPhotos);
                change("dockPanelDelay", "delayPanel", "tseDelayByTime", TimeSpan.FromSeconds(9), () => move.DelayByTime);
                // The MultiLapse editor is bound to MultiLapse.Instance rather than to the current
                // move.
                change("dockPanelMultiLapse", "multiLapsePanel", "sePreMovePhotos", 7m, () => MultiLapse.Instance.PreMovePhotos);
            });
        }

        [Fact]
        public void DelayPanelGroupsStayApartAfterAMultiLapseMoveHidesThem()
        {
            Ui.Run(() =>
            {
                Show("dockPanelDelay");
                var tabs = Field<DevExpress.XtraTab.XtraTabControl>(form, "tabControl");
                var include = Field<DevExpress.XtraBars.BarEditItem>(form, "beIncludeInMultiLapse");
                // Dispose switches back to the saved mode. The first MultiLapse move's inclusion
                // is restored before the boxes are measured.
                Brain.PlaybackMode = KCPlaybackMode.MultiLapse;
                var included = MultiLapse.Instance.MultiLapseMoves[0].Enabled;
                include.EditValue = true;
                // Selecting tab 1 and then tab 0 takes the delay panel out of view and back, after
                // the include toggle has changed what the panel holds.
                tabs.SelectedTabPageIndex = 1;
                tabs.SelectedTabPageIndex = 0;
                include.EditValue = included;
                var boxes = new[] { "ceDelayByTime", "ceDelayToDate", "ceCameraRollEnabled", "ceFlashMarkEnabled" }
                    .Select(name => Field<CheckEdit>(Field<Control>(form, "delayPanel"), name)).Select(c => c.RectangleToScreen(c.ClientRectangle)).ToList();
                // Each box's screen rectangle may intersect only itself, so Single fails as soon
                // as any two of the four overlap.
                Assert.All(boxes, a => Assert.Single(boxes, b => a.IntersectsWith(b)));
            });
        }

        [Fact]
        public void AudioSyncTakesAWaveFileChosenInItsPanel()
        {
            Ui.Run(() =>
            {
                var audio = MoveManager.CurrentAudioSync;
                // SourceName starts empty, so the assertions can only pass on the file picked in
                // this test.
                audio.SourceName = "";
                Show("dockPanelAudioSync");
                var panel = Field<AudioSyncPanel>(form, "audioSyncPanel");
                var source = Field<ButtonEdit>(panel, "beSourceName");
                // GetFullPath resolves the relative path against the current directory. The same
                // full path is what both the move and the editor must end up holding.
                var wav = System.IO.Path.GetFullPath("Resources/clap.wav");
                Form box = null;
                Timer boxTimer = null;
                // The first answer fills the file dialog's editable combo box and clicks Open.
                // Before doing so, it arms a second answer for any message box that follows,
                // skipping the file dialog itself.
                AnswerDialog(dialog =>
                {
                    // Without Media Foundation (Mono) the reader fails and the program says the file is not supported.
                    boxTimer = AnswerDialog(b => { box = b; b.DialogResult = DialogResult.OK; }, dialog);
                    dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = wav;
                    dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                });
                try
                {
                    // Pressing the editor's first button opens the file dialog. The call returns
                    // only after the answers above have closed it.
                    Call(panel, "beSourceNameButtonPressed", source, new DevExpress.XtraEditors.Controls.ButtonPressedEventArgs(source.Properties.Buttons[0]));
                    Assert.Equal(wav, audio.SourceName);
                    Assert.Equal(wav, source.EditValue);
                    Assert.True(audio.Enabled);
                    // A message box appears exactly when the file is not a valid wave file, so box
                    // is set only in that case.
                    Assert.Equal(!audio.ValidWaveFile, box != null);
                }
                finally
                {
                    // Disposing boxTimer ends the second poll when no message box came.
                    boxTimer?.Dispose();
                    audio.SourceName = "";
                }
            });
        }

        [Fact]
        public void DeveloperModeShowsTheDeveloperAndSelectedAxisPanelsWhoseRowsEditTheirObjects()
        {
            Ui.Run(() =>
            {
                var saved = DeveloperHelper.DeveloperMode;
                var ignore = DeveloperHelper.Instance.IgnoreMaxMotorValues;
                var speed = axis.MaxMaxMoveSpeed;
                try
                {
                    DeveloperHelper.DeveloperMode = true;
                    // The window is told about the mode change by posting SettingsChanged, both
                    // here and after the restore in the finally block.
                    NotificationCenterManager.Instance.PostNotification("SettingsChanged");
                    Show("dockPanelDeveloper");
                    // Each editor write must reach the object its grid edits: IgnoreMaxMotorValues
                    // is flipped, and MaxMaxMoveSpeed is lowered by one.
                    GridEditor(Field<DeveloperPanel>(form, "developerPanel"), "gcDeveloper", "grIgnoreMaxMotorValues").EditValue = !ignore;
                    Assert.Equal(!ignore, DeveloperHelper.Instance.IgnoreMaxMotorValues);
                    Show("dockPanelSelectedAxis");
                    GridEditor(Field<SelectedAxisPanel>(form, "selectedAxisPanel"), "gcSelectedAxis", "grMaxMaxMoveSpeed").EditValue = speed - 1;
                    Assert.Equal(speed - 1, axis.MaxMaxMoveSpeed);
                }
                finally
                {
                    // The edited values go back while developer mode is still on, and only then is
                    // the mode restored and announced.
                    DeveloperHelper.Instance.IgnoreMaxMotorValues = ignore;
                    axis.MaxMaxMoveSpeed = speed;
                    DeveloperHelper.DeveloperMode = saved;
                    NotificationCenterManager.Instance.PostNotification("SettingsChanged");
                }
            });
        }

        [Fact]
        public void AnExceptionOutOfAClickShowsTheExceptionDialogAndIgnoreGoesOn()
        {
            // Unlike the other tests, the steps run in separate Ui.Run blocks so that the wait
            // below happens outside them.
            var saved = DeveloperHelper.DeveloperMode;
            ThreadExceptionDialog shown = null;
            try
            {
                Ui.Run(() =>
                {
                    DeveloperHelper.DeveloperMode = true;
                    NotificationCenterManager.Instance.PostNotification("SettingsChanged");
                    Show("dockPanelDeveloper");
                    var task = GridEditor(Field<DeveloperPanel>(form, "developerPanel"), "gcDeveloper", "grGenerateException");
                    Call(task, "OnEnter", EventArgs.Empty);
                    // Ignore closes the exception dialog and lets the program go on. The dialog is
                    // kept so the wait can tell that it both appeared and closed.
                    Ui.Answer<ThreadExceptionDialog>(dialog => { shown = dialog; dialog.DialogResult = DialogResult.Ignore; });
                    // The task's button, clicked as a user does: the message loop dispatches the mouse messages.
                    var button = task.Controls.OfType<SimpleButton>().Single();
                    // 0x201 and 0x202 are the Win32 left-button down and up messages. The last
                    // argument packs y into the high word and x into the low word, here the point
                    // (5, 5), and 1 marks the left button as held.
                    Ui.Post(button, 0x201, 1, 5 << 16 | 5);
                    Ui.Post(button, 0x202, 0, 5 << 16 | 5);
                });
                // Waits up to ten seconds for a dialog that was shown and then hidden again, and
                // then checks that the window survived.
                Assert.True(Ui.WaitFor(() => shown != null && !shown.Visible, 10), "no exception dialog");
                Ui.Run(() => Assert.True(form.Visible && !form.IsDisposed));
            }
            finally
            {
                Ui.Run(() =>
                {
                    DeveloperHelper.DeveloperMode = saved;
                    NotificationCenterManager.Instance.PostNotification("SettingsChanged");
                });
            }
        }

        [Fact]
        public void PlaybackModeChoiceAndItsSettingsButtonOpenThatModesPanel()
        {
            Ui.Run(() =>
            {
                var modes = Field<ComboBoxEdit>(form.timePanel, "cbPlaybackMode");
                var settings = Field<SimpleButton>(form.timePanel, "btnSettings");
                try
                {
                    // Each entry is "combo item text:dock panel field". The text picks the combo
                    // index, and the field names the panel that the settings button must show.
                    foreach (var choice in new[] { "Time Lapse:dockPanelTimeLapse", "Stop Motion:dockPanelStopMotion", "MultiLapse:dockPanelMultiLapse" })
                    {
                        modes.SelectedIndex = modes.Properties.Items.IndexOf(choice.Split(':')[0]);
                        Assert.True(settings.Visible);
                        settings.PerformClick();
                        Assert.True(Field<DockPanel>(form, choice.Split(':')[1]).Visible, choice);
                    }
                }
                finally
                {
                    // Back in Live Motion, the mode must be LiveMotion and the settings button
                    // hidden.
                    modes.SelectedIndex = modes.Properties.Items.IndexOf("Live Motion");
                }
                Assert.Equal(KCPlaybackMode.LiveMotion, Brain.PlaybackMode);
                Assert.False(settings.Visible);
            });
        }

        [Fact]
        public void TimeSliderMovesTheTimeLineAndScrubSendsTheAxesToThatTime()
        {
            Ui.Run(() =>
            {
                // Two keys give the axis a curve that scrubbing can follow.
                Slide(form.timePanel, 100);
                axis.RecordKeyFrame(form.graphPanel.CurrentXPos);
                Slide(form.timePanel, 900);
                axis.RecordKeyFrame(form.graphPanel.CurrentXPos);
                var scrub = Field<CheckEdit>(form.timePanel, "ceScrub");
                var old = scrub.Checked;
                try
                {
                    scrub.Checked = false;
                    Slide(form.timePanel, 500);
                    // With scrub off, only the time line moves. The value 500 puts it at
                    // GraphWidth * 0.5, rounded to even, so a width of 601 gives 300.5 and then
                    // 300.
                    Assert.Equal((int)Math.Round(GraphGlobal.Instance.GraphWidth * 0.5), form.graphPanel.CurrentXPos);
                    scrub.Checked = true;
                    Slide(form.timePanel, 700);
                    // With scrub on, Brain's private static LastPlaybackPosition holds the
                    // relative time 0.7 to three decimals, and the time line sits at GraphWidth *
                    // 0.7.
                    Assert.Equal(0.7f, (float)typeof(Brain).GetField("LastPlaybackPosition", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null), 3);
                    Assert.Equal((int)Math.Round(GraphGlobal.Instance.GraphWidth * 0.7), form.graphPanel.CurrentXPos);
                }
                finally
                {
                    scrub.Checked = old;
                }
            });
        }
    }
}
