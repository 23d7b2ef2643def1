/*
 * Drives MainForm the way a user would: through its menus, the buttons and right-click menu of its
 * tab strip, shortcut keys and modal dialogs. Each check then reads the result from MoveManager,
 * Brain, the settings or files on disk. Modal dialogs block the test, so Answering and Choosing
 * start a polling timer before the click that opens them, and that timer answers each matching
 * dialog once. Most tests save and restore the global values they change and delete the files and
 * folders they create, because all tests share one window and one settings state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using daldaDex.Shared;
using Xunit;
using static daldaDex.Tests.Ui;

namespace daldaDex.Tests
{
    /// <summary>MainForm's menu jobs, driven through its menus, tab strip, keys and dialogs as a user does.</summary>
    public class MainMenuTests
    {
        /// <summary>
        /// Walks the control tree depth-first, returning every descendant, so controls nested
        /// inside panels or inside a third-party control's own children can be found.
        /// </summary>
        static IEnumerable<Control> All(Control c) { return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))); }

        static ToolStripMenuItem Item(ToolStripItemCollection items, string caption)
        {
            // Ampersands, the mnemonic markers, are removed before comparing, so "&File" matches
            // "File". First throws if no item has the caption, which fails the test at that step.
            return items.OfType<ToolStripMenuItem>().First(i => i.Text.Replace("&", "") == caption);
        }

        /// <summary>
        /// Clicks a main-menu entry by its captions, opening each menu on the way so its Popup runs; the click closes
        /// them, as the user's does (a menu left open keeps the keyboard).
        /// </summary>
        internal static void Menu(Form form, params string[] path)
        {
            // The path starts at the menu bar's top-level caption, and each later caption is
            // looked up in the drop-down opened by the step before it.
            var item = Item(form.MainMenuStrip.Items, path[0]);
            foreach (var caption in path.Skip(1))
            {
                item.ShowDropDown();
                item = Item(item.DropDownItems, caption);
            }
            item.PerformClick();
        }

        /// <summary>Until disposed, hands each Mono dialog of the kind (MessageBoxForm, DialogForm) that shows to answer.</summary>
        internal static IDisposable Answering(string kind, Action<Form> answer)
        {
            var seen = new HashSet<Form>();
            // This is a Windows Forms timer, so Tick runs on the UI thread while a modal dialog's
            // message loop pumps. That is what lets it answer a dialog that blocks the click that
            // opened it.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The seen set makes each dialog get answered only once, even if it stays open
                // across several ticks. ToList copies the matches first because the answer may
                // close a form, which changes Application.OpenForms.
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == kind && seen.Add(f)).ToList())
                    answer(form);
            };
            timer.Start();
            // The timer itself is returned as the IDisposable, so disposing it at the end of a
            // using block stops further answers.
            return timer;
        }

        /// <summary>
        /// A missing button is silently skipped, not treated as a failure.
        /// </summary>
        internal static void Press(Form form, string button) { All(form).OfType<Button>().FirstOrDefault(b => b.Text == button)?.PerformClick(); }

        /// <summary>Types the file name into a file dialog and accepts it.</summary>
        internal static IDisposable Choosing(string file)
        {
            return Answering("DialogForm", f =>
            {
                // The editable combo box (DropDown style) is the file-name field. The same handler
                // serves save and open dialogs, whichever of the two buttons is present.
                All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                All(f).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            });
        }

        /// <summary>
        /// The prefix keeps these test files apart from others in the shared temp folder.
        /// </summary>
        static string Temp(string name) { return Path.Combine(Path.GetTempPath(), "daldaDex-menus-" + name); }

        /// <summary>
        /// The tab control's header buttons ("+", "&lt;", "x") are ordinary SimpleButtons found by
        /// their captions.
        /// </summary>
        static void Header(XtraTabControl tabs, string caption) { All(tabs).OfType<SimpleButton>().First(b => b.Text == caption).PerformClick(); }

        /// <summary>Right-clicks the page's header as the user does and returns the tab menu it opens.</summary>
        static ContextMenuStrip RightClick(MainForm form, XtraTabControl tabs, XtraTabPage page)
        {
            // OnMouseDown is protected, so it is called through reflection on the inner TabControl
            // at a point 3 pixels inside the page's header rectangle. That makes the form's own
            // right-click handling run.
            var strip = All(tabs).OfType<TabControl>().First();
            var r = strip.GetTabRect(tabs.TabPages.IndexOf(page));
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(strip, new object[] { new MouseEventArgs(MouseButtons.Right, 1, r.X + 3, r.Y + 3, 0) });
            // The menu shown is the ContextMenuStrip held inside the form's tabMenu PopupMenu, and
            // it is read after the click so that its items for the clicked tab are present.
            return Field<ContextMenuStrip>(Field<PopupMenu>(form, "tabMenu"), "menu");
        }

        static string Current { get { return MoveManager.CurrentMove.MoveName; } }

        [Fact]
        public void TabHeaderButtonsAddReorderSelectAndCloseMoves()
        {
            Ui.Run(() =>
            {
                var form = MainWindow.Open();
                var tabs = Field<XtraTabControl>(form, "tabControl");
                var strip = All(tabs).OfType<TabControl>().First();
                var count = tabs.TabPages.Count;
                // Each "+" adds a move and makes it current, so the two names read here are the
                // two new moves.
                Header(tabs, "+");
                var first = Current;
                Header(tabs, "+");
                var added = Current;
                // After two adds there are count+2 tabs, and the last one, at index count+1, is
                // selected.
                Assert.Equal(new[] { count + 2, count + 1 }, new[] { tabs.TabPages.Count, tabs.SelectedTabPageIndex });
                Header(tabs, "<");
                // "<" moves the selected tab one place left, to index count, and the same move is
                // expected in ActiveMoveList.
                Assert.Equal(new[] { added, added }, new[] { tabs.TabPages[count].Text, MoveManager.ActiveMoveList[count] });
                strip.SelectedIndex = 0;
                Assert.Equal(tabs.TabPages[0].Text, Current);
                // Index count now holds the added move. Closing it answers Yes to each prompt and
                // leaves the first added move selected and current. Closing that one returns the
                // strip to its starting size.
                strip.SelectedIndex = count;
                using (Answering("MessageBoxForm", f => Press(f, "Yes")))
                {
                    Header(tabs, "x");
                    Assert.Equal(new[] { first, first }, new[] { Current, tabs.SelectedTabPage.Text });
                    Header(tabs, "x");
                }
                Assert.Equal(count, tabs.TabPages.Count);
                Assert.Equal(tabs.SelectedTabPage.Text, Current);
                Assert.DoesNotContain(added, MoveManager.ActiveMoveList);
                // Closing the tabs leaves their move files behind, so they are removed here.
                File.Delete(MoveManager.FileNameFromMoveName(first));
                File.Delete(MoveManager.FileNameFromMoveName(added));
            });
        }

        [Fact]
        public void TabMenuDuplicatesRenamesResetsAndDeletesTheClickedMove()
        {
            Ui.Run(() =>
            {
                var form = MainWindow.Open();
                var tabs = Field<XtraTabControl>(form, "tabControl");
                var count = tabs.TabPages.Count;
                // Deletes any file left by an earlier run under the name this test renames to.
                File.Delete(MoveManager.FileNameFromMoveName("Menus Test.1"));
                Item(RightClick(form, tabs, tabs.TabPages[0]).Items, "Duplicate Move").PerformClick();
                Assert.Equal(count + 1, tabs.TabPages.Count);
                // Tab 0 is selected on purpose so the next assert can show that a right-click on
                // another tab selects that tab.
                All(tabs).OfType<TabControl>().First().SelectedIndex = 0;
                var menu = RightClick(form, tabs, tabs.TabPages[count]);
                Assert.Equal(count, tabs.SelectedTabPageIndex);
                var rename = Item(menu.Items, "Rename Move");
                rename.ShowDropDown();
                // The rename field is the first item of the Rename Move drop-down. The rename is
                // expected to take effect when the menu closes, which the next assert checks.
                rename.DropDownItems[0].Text = "Menus Test.1";
                menu.Close();
                Assert.Equal(new[] { "Menus Test.1", "Menus Test.1" }, new[] { Current, tabs.SelectedTabPage.Text });
                MoveManager.CurrentMove.WriteToMoveXML(); // a dot in the name is kept in the file's name
                Assert.Contains("Menus Test.1", MoveManager.FullMoveFileList);
                MoveManager.CurrentMove.TimeLapsePreMovePhotos = 7;
                using (Answering("MessageBoxForm", f => Press(f, "Yes")))
                {
                    // Reset is expected to return the value set to 7 back to 0. Delete then
                    // removes both the tab and the move's file, which the asserts after the block
                    // confirm.
                    Item(RightClick(form, tabs, tabs.SelectedTabPage).Items, "Reset Move").PerformClick();
                    Assert.Equal(0u, MoveManager.CurrentMove.TimeLapsePreMovePhotos);
                    Item(RightClick(form, tabs, tabs.SelectedTabPage).Items, "Delete Move").PerformClick();
                }
                Assert.Equal(count, tabs.TabPages.Count);
                Assert.Equal(tabs.SelectedTabPage.Text, Current);
                Assert.False(File.Exists(MoveManager.FileNameFromMoveName("Menus Test.1")));
            });
        }

        [Fact]
        public void TabMenuImportsAClosedMoveFromItsFile()
        {
            Ui.Run(() =>
            {
                var form = MainWindow.Open();
                var tabs = Field<XtraTabControl>(form, "tabControl");
                using (Answering("MessageBoxForm", f => Press(f, "Yes")))
                {
                    Header(tabs, "+");
                    var closed = Current;
                    // The value 9 marks the move. Reading it back after the import shows that it
                    // reached the file when the tab was closed with Yes.
                    MoveManager.CurrentMove.TimeLapsePreMovePhotos = 9;
                    Header(tabs, "x");
                    Header(tabs, "+");
                    var scratch = Current;
                    var import = Item(RightClick(form, tabs, tabs.SelectedTabPage).Items, "Import Move From File");
                    // The import drop-down lists closed moves by name. Importing into the scratch
                    // tab replaces that move, and the scratch move's file is expected to be gone
                    // afterwards.
                    Item(import.DropDownItems, closed).PerformClick();
                    Assert.Equal(new[] { closed, closed }, new[] { Current, tabs.SelectedTabPage.Text });
                    Assert.Equal(9u, MoveManager.CurrentMove.TimeLapsePreMovePhotos);
                    Assert.False(File.Exists(MoveManager.FileNameFromMoveName(scratch)));
                    Item(RightClick(form, tabs, tabs.SelectedTabPage).Items, "Delete Move").PerformClick();
                }
            });
        }

        [Fact]
        public void MultiLapseTabMenuCopiesMovesToAndFromOtherTabs()
        {
            Ui.Run(() =>
            {
                var form = MainWindow.Open();
                var tabs = Field<XtraTabControl>(form, "tabControl");
                // Copy Move to Tab and Copy Move From Tab are used only in MultiLapse mode. The
                // finally block puts Live back even if an assert fails.
                Brain.PlaybackMode = KCPlaybackMode.MultiLapse;
                try
                {
                    var second = tabs.TabPages[1].Text;
                    MoveManager.CurrentMove.TimeLapsePreMovePhotos = 11;
                    using (Answering("MessageBoxForm", f => Press(f, "Yes")))
                    {
                        // Copying tab 0's move (value 11) to the second tab is expected to select
                        // that tab and carry the value over.
                        Item(Item(RightClick(form, tabs, tabs.TabPages[0]).Items, "Copy Move to Tab").DropDownItems, second).PerformClick();
                        Assert.Equal(new[] { second, second }, new[] { Current, tabs.SelectedTabPage.Text });
                        Assert.Equal(11u, MoveManager.CurrentMove.TimeLapsePreMovePhotos);
                        MoveManager.CurrentMove.TimeLapsePreMovePhotos = 0;
                        // The second tab's value is cleared first, so seeing 11 again proves that
                        // the copy from tab 0 worked.
                        Item(Item(RightClick(form, tabs, tabs.SelectedTabPage).Items, "Copy Move From Tab").DropDownItems, tabs.TabPages[0].Text).PerformClick();
                    }
                    Assert.Equal(second, Current);
                    Assert.Equal(11u, MoveManager.CurrentMove.TimeLapsePreMovePhotos);
                    // Both moves are set back to 0: the second tab's move here, and tab 0's move
                    // after it is selected again.
                    MoveManager.CurrentMove.TimeLapsePreMovePhotos = 0;
                    tabs.SelectedTabPageIndex = 0;
                    MoveManager.CurrentMove.TimeLapsePreMovePhotos = 0;
                }
                finally { Brain.PlaybackMode = KCPlaybackMode.Live; }
            });
        }

        [Fact]
        public void ImportSettingsLoadsTheChosenFile()
        {
            Ui.Run(() =>
            {
                var form = MainWindow.Open();
                var speed = Brain.RapidReverseSpeed;
                var password = Brain.UserPassword;
                var file = Temp("import.json");
                Brain.RapidReverseSpeed = 33;
                Brain.UserPassword = "pw-in-export";
                Settings.ExportSettings(file);
                // The export must not contain the password as written, yet the import below must
                // still restore it.
                Assert.DoesNotContain("pw-in-export", File.ReadAllText(file));
                Brain.RapidReverseSpeed = 66;
                // Both values are changed away from the exported ones, so the asserts show that
                // the import restored them.
                Brain.UserPassword = "";
                using (Choosing(file))
                    Menu(form, "File", "Import Global Settings...");
                Assert.Equal(33, Brain.RapidReverseSpeed);
                Assert.Equal("pw-in-export", Brain.UserPassword);

                // A file written before the password was encrypted holds it in clear text.
                File.WriteAllText(file, "{\"GUI\": {\"UserPassword\": \"pw-in-clear\"}}");
                using (Choosing(file))
                    Menu(form, "File", "Import Global Settings...");
                Assert.Equal("pw-in-clear", Brain.UserPassword);
                Brain.RapidReverseSpeed = speed;
                Brain.UserPassword = password;
                File.Delete(file);
            });
        }

        [Fact]
        public void OptionsDialogStoresWhatTheUserSet()
        {
            Ui.Run(() =>
            {
                var form = MainWindow.Open();
                var speed = Brain.RapidReverseSpeed;
                // The handler is registered before the menu click, because the Options dialog is
                // modal and blocks until it is answered.
                Ui.Answer<ProgramSettings>(f =>
                {
                    ((SpinEdit)f.Controls.Find("seRapidReverseSpeed", true)[0]).EditValue = 57m;
                    ((SimpleButton)f.Controls.Find("btnOK", true)[0]).PerformClick();
                });
                Menu(form, "Tools", "Options...");
                Assert.Equal(57, Brain.RapidReverseSpeed);
                Brain.RapidReverseSpeed = speed;
            });
        }

        [Fact]
        public void SortMultiLapsePhotosDealsPhotosIntoOneFolderPerMove()
        {
            Ui.Run(() =>
            {
                var form = MainWindow.Open();
                string input = Temp("photos"), output = Temp("sorted");
                if (Directory.Exists(output)) Directory.Delete(output, true);
                Directory.CreateDirectory(input);
                Directory.CreateDirectory(output);
                for (var i = 0; i < 4; i++)
                {
                    // Names count down while write times count up: IMG_9 is oldest and IMG_6
                    // newest. The expected folders, A holding 9 and 7 and B holding 8 and 6,
                    // therefore follow write-time order dealt alternately, not name order.
                    File.WriteAllText(Path.Combine(input, "IMG_" + (9 - i) + ".jpg"), "photo");
                    File.SetLastWriteTime(Path.Combine(input, "IMG_" + (9 - i) + ".jpg"), new DateTime(2020, 1, 1).AddMinutes(i));
                }
                // The sort dialog is expected to take its input and output folders from these
                // stored settings.
                SettingsStore.WriteValue("InputFolder", input);
                SettingsStore.WriteValue("OutputFolder", output);
                Ui.Answer<MultiLapsePhotoSortForm>(f =>
                {
                    ((RadioGroup)f.Controls.Find("rgFolderCount", true)[0]).SelectedIndex = 0;
                    f.Controls.Find("teFolder1Name", true)[0].Text = "A";
                    f.Controls.Find("teFolder2Name", true)[0].Text = "B";
                    ((CheckEdit)f.Controls.Find("ceRenameFiles", true)[0]).Checked = false;
                    ((SimpleButton)f.Controls.Find("btnSort", true)[0]).PerformClick();
                    // Closes the sort form from inside the handler, so the modal call behind the
                    // menu click returns.
                    f.Close();
                });
                Menu(form, "Tools", "Sort MultiLapse Photos");
                Assert.Equal(new[] { "IMG_7.jpg", "IMG_9.jpg" }, Directory.GetFiles(Path.Combine(output, "A")).Select(Path.GetFileName).OrderBy(n => n));
                Assert.Equal(new[] { "IMG_6.jpg", "IMG_8.jpg" }, Directory.GetFiles(Path.Combine(output, "B")).Select(Path.GetFileName).OrderBy(n => n));
                Directory.Delete(input, true);
                Directory.Delete(output, true);
            });
        }

        [Fact]
        public void HelpMenuShowsTrajectoryDataAndAbout()
        {
            Ui.Run(() =>
            {
                var form = MainWindow.Open();
                var shown = new List<string>();
                // Each dialog's title and text are recorded in order, and the dialog is closed so
                // the menu call can return.
                Action<Form, string> read = (f, text) => { shown.Add(f.Text + ": " + text); f.Close(); };
                Ui.Answer<ReleaseNotesForm>(f => read(f, Field<MemoEdit>(f, "meContent").Text));
                Menu(form, "Help", "Support", "Display Trajectory Data");
                Ui.Answer<About>(f => read(f, Field<LabelControl>(f, "labelControl").Text));
                Menu(form, "Help", "About...");
                Assert.Contains("BlockCount (UInt8) = ", shown[0]);
                Assert.Contains("Version " + Global.ProgramVersion(), shown[1]);
            });
        }

        [Fact]
        public void ZipLogFilesPutsTheDataFolderInAZipOnTheDesktop()
        {
            Ui.Run(() =>
            {
                var form = MainWindow.Open();
                // Zips already on the desktop are listed first, so Single picks out exactly the
                // one this click adds. It fails if none is added, or more than one.
                var before = Directory.GetFiles(Platform.DesktopFolder, "*.zip");
                var data = Path.Combine(Platform.AppDataPath, "menus-zip-test.txt");
                File.WriteAllText(data, "zip me");
                Menu(form, "Help", "Support", "Zip Log Files to Desktop");
                var zip = Directory.GetFiles(Platform.DesktopFolder, "*.zip").Except(before).Single();
                using (var z = new ICSharpCode.SharpZipLib.Zip.ZipFile(zip))
                    Assert.NotNull(z.GetEntry("menus-zip-test.txt"));
                File.Delete(zip);
                File.Delete(data);
            });
        }

        /// <summary>
        /// CallerFilePath gives the path of this source file at compile time, so the stubs folder
        /// can be found relative to the test sources.
        /// </summary>
        static string Here([CallerFilePath] string path = "") { return path; }

        [Fact]
        public void CheckForNewVersionReadsTheVersionFileOrReportsWhyNot()
        {
            Ui.Run(() =>
            {
                var form = MainWindow.Open();
                var folder = Path.Combine(Path.GetDirectoryName(Here()), "..", "stubs", "VersionCheck");
                var boxes = 0;
                // Each of the three checks is expected to show exactly one message box, answered
                // with OK. The count after the block confirms this.
                using (Answering("MessageBoxForm", f => { boxes++; Press(f, "OK"); }))
                {
                    var lastCheck = Global.LastNewVersionCheck;
                    // A folder with no version file is reported, and the time of the last check
                    // stays unchanged.
                    Win.Shared.NewVersionCheck.CheckLocation = new Uri(Path.Combine(folder, "missing")).AbsoluteUri + "/";
                    Menu(form, "Help", "Check For New Version");
                    Assert.Equal(lastCheck, Global.LastNewVersionCheck);
                    var junk = Temp("version");
                    Directory.CreateDirectory(junk);
                    File.WriteAllText(Path.Combine(junk, "daldaDexWinCD.txt"), "<html>moved</html>"); // no version: an error, as for a missing file
                    // The location ends with a slash so that it names the folder that holds the
                    // version file.
                    Win.Shared.NewVersionCheck.CheckLocation = new Uri(junk).AbsoluteUri + "/";
                    Menu(form, "Help", "Check For New Version");
                    Win.Shared.NewVersionCheck.CheckLocation = new Uri(Path.GetFullPath(folder)).AbsoluteUri + "/";
                    Menu(form, "Help", "Check For New Version");
                    // Only a successful read is expected to update the time of the last check.
                    Assert.True(Global.LastNewVersionCheck > DateTime.Now.AddMinutes(-1));
                }
                Assert.Equal(3, boxes);
            });
        }

        [Fact]
        public void StatusBarShowsTheOnlineStateAndPostedMessages()
        {
            Ui.Run(() =>
            {
                var form = MainWindow.Open();
                var status = All(form).OfType<StatusStrip>().Single().Items;
                // The connection item shows "Online" or "Connect", depending on Brain.Online at
                // the moment of the check.
                Assert.Contains(status.Cast<ToolStripItem>(), i => i.Text == (Brain.Online ? "Online" : "Connect"));
                NotificationCenterManager.Instance.PostNotification("PostErrorMessage", new Notification(form, "Menus test error"));
                var message = status.Cast<ToolStripItem>().Single(i => i.Text == "Menus test error");
                // A message posted under PostErrorMessage is expected to appear in the status
                // strip in the red error colour.
                Assert.Equal(KCColors.RedColor, message.ForeColor);
            });
        }

        [Fact]
        public void ShortcutKeysReachTheirCommands()
        {
            Ui.Run(() =>
            {
                var form = MainWindow.Open();
                var selectedOnly = GraphOptions.Instance.DisplaySelectedAxisOnly;
                var ctrlA = new KeyEventArgs(Keys.Control | Keys.A);
                // OnKeyDown is protected and is called through reflection. Ctrl+A is expected to
                // be handled and to toggle the selected-axis-only option, which is then set back.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { ctrlA });
                Assert.True(ctrlA.Handled);
                Assert.NotEqual(selectedOnly, GraphOptions.Instance.DisplaySelectedAxisOnly);
                GraphOptions.Instance.DisplaySelectedAxisOnly = selectedOnly;

                var undo = UndoManager.UndoCount;
                // Pushes one undo state, so the Ctrl+Z below has something to undo. Undoing it
                // brings the count back to where it was before the push.
                UndoManager.PushKeyFrameState(KCUndoType.KeyFrames, MoveManager.CurrentMove.AxisList.SelectedAxis);
                // 0x100 is WM_KEYDOWN. ProcessCmdKey must return true to show that the form
                // treated Ctrl+Z as a command key.
                var args = new object[] { Message.Create(form.Handle, 0x100, (IntPtr)Keys.Z, IntPtr.Zero), Keys.Control | Keys.Z };
                Assert.True((bool)typeof(Form).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args));
                Assert.Equal(undo, UndoManager.UndoCount);
            });
        }
    }
}
