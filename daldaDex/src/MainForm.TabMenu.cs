/*
 * Runs the tab context menu and the graph zoom for the main form. Each time the menu opens,
 * tabMenuPopup rebuilds the dynamic submenus and sets which items show or are enabled, based on
 * multi-lapse playback and the number of tabs. The item handlers ask for confirmation, call
 * MoveManager, then bring the tabs and controls back in line. A non-null Tag tells the editor
 * change handlers to ignore values set in code. The zoom trackbar gives a percentage that scales
 * graphPanel inside its scrolling container.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using daldaDex.Resources;
using daldaDex.Shared;

namespace daldaDex
{
    public partial class MainForm : XtraForm
    {
        #region Tabs

        // ReSharper disable once FunctionComplexityOverflow
        private void tabMenuPopup(object sender, EventArgs e)
        {
            // The import submenu is reset and refilled on every popup, so it follows the current
            // file list.
            var moveFileList = MoveManager.MoveFileList;

            // Import move
            bbImportMoveFile.Reset();
            foreach (var fileName in moveFileList)
            {
                // The caption is the file name, and bbImportMoveFileItemClick reads it back from
                // e.Item.Caption as the file to import.
                BarItem item = new BarButtonItem(barManager, fileName);
                item.ItemClick += bbImportMoveFileItemClick;

                bbImportMoveFile.AddItem(item);
            }
            // An empty file list leaves the import-from-file submenu disabled.
            bbImportMoveFile.Enabled = moveFileList.Count > 0;
            bbImportMoveDevice.Enabled = Brain.Online;
            bbImportMoveDevice.Caption = Brain.DeviceString(bbImportMoveDevice.Caption);

            // Other item
            bbDeleteMove.Visibility = DevExpressHelper.BarItemVisible(!Brain.PlaybackIsMultiLapse);
            // Delete is enabled only for a tab that shows a close button.
            bbDeleteMove.Enabled = tabControl.SelectedTabPage.ShowCloseButton == DefaultBoolean.True;

            bbDuplicateMove.Visibility = DevExpressHelper.BarItemVisible(!Brain.PlaybackIsMultiLapse);
            // Duplicate is disabled once the tab count reaches MaxMoves, and
            // bbDuplicateMoveItemClick checks this limit again.
            bbDuplicateMove.Enabled = tabControl.TabPages.Count < MoveManager.MaxMoves;

            // Multilapse items
            beIncludeInMultiLapse.Visibility = DevExpressHelper.BarItemVisible(Brain.PlaybackIsMultiLapse);

            bsCopyMoveFrom.Visibility = DevExpressHelper.BarItemVisible(Brain.PlaybackIsMultiLapse);
            bsCopyMoveTo.Visibility = DevExpressHelper.BarItemVisible(Brain.PlaybackIsMultiLapse);
            // The copy submenus are filled only in multi-lapse mode, because only then are they
            // visible.
            if (Brain.PlaybackIsMultiLapse)
            {
                bsCopyMoveFrom.Reset();
                bsCopyMoveTo.Reset();
                foreach (var moveName in MoveManager.ActiveMoveList)
                {
                    // The current move is left out, so a move is never offered as its own copy
                    // source or target. The captions are move names that the handlers turn back
                    // into indices with IndexOf.
                    if (!moveName.Equals(MoveManager.CurrentMove.MoveName))
                    {
                        BarItem itemFrom = new BarButtonItem(barManager, moveName);
                        itemFrom.ItemClick += bsCopyMoveFromItemClick;
                        bsCopyMoveFrom.AddItem(itemFrom);

                        BarItem itemTo = new BarButtonItem(barManager, moveName);
                        itemTo.ItemClick += bsCopyMoveToItemClick;
                        bsCopyMoveTo.AddItem(itemTo);
                    }
                }
            }

            // While Tag is non-null, both EditValueChanged handlers return at once, so loading the
            // editors here does not rename the move or toggle its inclusion.
            Tag = 1; // Prevent Control Event
            beRenameMove.EditValue = tabControl.SelectedTabPage.Text; // Get move name
            // Short-circuiting means MultiLapseMoves is indexed only in multi-lapse mode.
            // Otherwise the checkbox is simply false.
            beIncludeInMultiLapse.EditValue = Brain.PlaybackIsMultiLapse && multiLapse.MultiLapseMoves[tabControl.SelectedTabPageIndex].Enabled;
            Tag = null;

            bbShareMove.Visibility = BarItemVisibility.Never;
        }

        private void tabMenuCloseUp(object sender, EventArgs e)
        {
            // The stored right-click point is cleared when the menu closes.
            rightClickPoint = Point.Empty;
        }

        private void beIncludeInMultiLapseEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null) return;
            // The edit value is cast to bool, and the tab index chooses which multi-lapse move to
            // enable or disable.
            multiLapse.EnableMove(tabControl.SelectedTabPageIndex, (bool)beIncludeInMultiLapse.EditValue);

            // Update TabPage color
            UpdateTabColorsForMultiLapse();
        }

        private void beRenameMoveEditValueChanged(object sender, EventArgs e)
        {
            if (Tag != null) return;
            // The tab text is read back from currentMove after renaming, so the tab shows the name
            // as MoveManager stored it.
            MoveManager.RenameMove((string)beRenameMove.EditValue);
            tabControl.SelectedTabPage.Text = currentMove.MoveName;
        }

        private void bbImportMoveBrainItemClick(object sender, ItemClickEventArgs e)
        {
            if (ZaldaTix.DisplayConfirmWarn(Strings.kTabImportMove))
            {
                MoveManager.ImportFromBrain();
            }
        }

        private void bbImportMoveFileItemClick(object sender, ItemClickEventArgs e)
        {
            if (ZaldaTix.DisplayConfirmWarn(Strings.kTabImportMove))
            {
                MoveManager.ImportFromFile(e.Item.Caption);
                // After the import, the selected tab takes the imported move's name and every
                // control is refreshed.
                tabControl.SelectedTabPage.Text = currentMove.MoveName;
                UpdateAllControls();
            }
        }

        private void bbResetMoveItemClick(object sender, ItemClickEventArgs e)
        {
            if (ZaldaTix.DisplayConfirm(Strings.kTabResetTab))
            {
                MoveManager.ResetMove();
                UpdateAllControls();
            }
        }

        private void bbDeleteMoveItemClick(object sender, ItemClickEventArgs e)
        {
            if (ZaldaTix.DisplayConfirm(Strings.kTabDeleteTab))
            {
                MoveManager.DeleteMove();
                // The tab page is removed at the selected index after the manager deletes the
                // move, and then the tab buttons are updated against MaxMoves.
                tabControl.TabPages.RemoveAt(tabControl.SelectedTabPageIndex);
                DevExpressHelper.UpdateTabControlButtons(tabControl, MoveManager.MaxMoves, !Brain.PlaybackIsMultiLapse);
                UpdateAllControls();
            }
        }

        private void bbDuplicateMoveItemClick(object sender, ItemClickEventArgs e)
        {
            // Returns without doing anything when the tab limit is already reached.
            if (tabControl.TabPages.Count >= MoveManager.MaxMoves) return;

            MoveManager.DuplicateMove();
            // A new tab is added with the current move's name as it stands after DuplicateMove.
            AddTab(currentMove.MoveName, true);
            DevExpressHelper.UpdateTabControlButtons(tabControl, MoveManager.MaxMoves, !Brain.PlaybackIsMultiLapse);
            UpdateAllControls();
        }

        private void bsCopyMoveFromItemClick(object sender, ItemClickEventArgs e)
        {
            var fromMoveName = e.Item.Caption;
            // The clicked caption becomes a source index into ActiveMoveList, and the current move
            // is the target.
            var fromIndex = MoveManager.ActiveMoveList.IndexOf(fromMoveName);

            var toMoveName = MoveManager.CurrentMove.MoveName;

            if (ZaldaTix.DisplayConfirm(string.Format(Strings.kConfirmCopyMove, fromMoveName, toMoveName)))
            {
                MoveManager.CopyMoveFrom(fromIndex);
                Settings.WriteSettings();
            }
        }

        private void bsCopyMoveToItemClick(object sender, ItemClickEventArgs e)
        {
            var toMoveName = e.Item.Caption;
            var toIndex = MoveManager.ActiveMoveList.IndexOf(toMoveName);

            var fromMoveName = MoveManager.CurrentMove.MoveName;

            if (ZaldaTix.DisplayConfirm(string.Format(Strings.kConfirmCopyMove, fromMoveName, toMoveName)))
            {
                MoveManager.CopyMoveTo(toIndex);
                Settings.WriteSettings();
                // After copying, the target move's tab is selected, using the index found in
                // ActiveMoveList.
                tabControl.SelectedTabPageIndex = toIndex;
            }
        }

        #endregion

        #region Graph

        private void UpdateGraphSize()
        {
            try
            {
                // The panel is sized to the container's client area times the zoom. For example, a
                // width of 800 at zoom 1.5 gives 1200.
                graphPanel.Width = (int)Math.Round(graphContainer.ClientSize.Width * graphZoom);
                graphPanel.Height = (int)Math.Round(graphContainer.ClientSize.Height * graphZoom);
                // panY is the extra height beyond the visible area. For example, a height of 600
                // at zoom 1.5 gives 900, so panY is 300 and the view scrolls down by that amount.
                var panY = graphPanel.Height - graphContainer.ClientSize.Height;
                graphContainer.AutoScrollPosition = new Point(0, panY);
                timePanel?.UpdateGraphTime();
            }
            catch (Exception ex)
            {
                LogHelper.LogException(nameof(UpdateGraphSize), ex);
            }
        }

        private void UpdateGraphZoom(float zoom)
        {
            graphZoom = zoom;

            // FEqual compares floats with a tolerance. At 1.0 the panel fills the container and
            // scrolling is switched off, so no resize is needed.
            bool isOne = Global.FEqual(graphZoom, 1.0f);
            graphContainer.AutoScroll = !isOne;
            graphPanel.Dock = isOne ? DockStyle.Fill : DockStyle.None;

            if (!isOne)
            {
                UpdateGraphSize();
            }
        }

        private void tbGraphZoomEditValueChanged(object sender, EventArgs e)
        {
            // The trackbar holds an integer percentage, so 150 becomes a zoom of 1.5.
            float zoom = (int)((BaseEdit)sender).EditValue / 100.0f;
            UpdateGraphZoom(zoom);
        }

        private void repositoryItemTrackBarBeforeShowValueToolTip(object sender, TrackBarValueToolTipEventArgs e)
        {
            // A percent sign is added to the trackbar's value tooltip to match its percentage
            // scale.
            e.ShowArgs.ToolTip += "%";
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only when disposing is true and the
            // container exists.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
