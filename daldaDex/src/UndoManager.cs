/*
 * Keeps static undo and redo histories of key-frame snapshots, both ordered newest-first at index
 * 0 and shared by every caller. PushKeyFrameState puts a new item on the undo front and empties
 * redo. Undo and redo each move the front item to the opposite list. Before restoring a stored
 * item onto its axis, they first build a fresh item from the axis so the state being replaced can
 * be restored later. Pushes made between BeginGroup and EndGroup share a timestamp GroupID and are
 * undone or redone together, and list changes post kUndoChanged so listeners can refresh.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using daldaDex.Controls;

namespace daldaDex
{
    static class UndoManager
    {
        static readonly List<UndoItem> undoList = new List<UndoItem>();
        static readonly List<UndoItem> redoList = new List<UndoItem>();

        /// <summary>
        /// DateTime.MinValue means no group is open; BeginGroup swaps in a timestamp that tags
        /// every push until EndGroup.
        /// </summary>
        static DateTime groupTimeStamp = DateTime.MinValue;

        public const string kUndoChanged = "UndoChanged";

        public static void PushKeyFrameState(KCUndoType undoType, Axis axis)
        {
            var item = new UndoItem(undoType, axis) { GroupID = groupTimeStamp };
            undoList.Insert(0, item);
            // A new edit after an undo discards the redo history, so redo only ever replays states
            // left by undo.
            redoList.Clear();
            NotificationCenterManager.Instance.PostNotification(kUndoChanged);
        }

        /// <summary>
        /// No count check: with undoList empty, undoList[0] throws ArgumentOutOfRangeException, so
        /// callers need UndoCount &gt; 0 first.
        /// </summary>
        static UndoItem PopOneItem()
        {
            //keep the old as redo state before pop
            UndoItem oldItem = undoList[0];
            // Built before CopyStateToAxis overwrites the axis, so the redo item holds the state
            // being undone; reversing these steps would make redo restore the undone state.
            var newItem = new UndoItem(oldItem.UndoType, oldItem.Axis) { GroupID = oldItem.GroupID };
            redoList.Insert(0, newItem);
            oldItem.CopyStateToAxis();
            undoList.RemoveAt(0);
            return oldItem;
        }

        public static void PopKeyFrameState()
        {
            UndoItem oldItem = PopOneItem();

			// If the UndoItem is not a GroupedAction then just undo it. If it is a grouped action then undo it and any with the same group stamp
			if (oldItem.GroupID != DateTime.MinValue)
            {
                DateTime groupID = oldItem.GroupID;
                while (undoList.Count > 0)
                {
                    oldItem = undoList[0];
                    if (oldItem.GroupID != groupID)
                    {
                        break;
                    }

                    // PopOneItem takes undoList[0] again, which is the same item just compared.
                    PopOneItem();
                }
            }
            NotificationCenterManager.Instance.PostNotification(kUndoChanged);
        }

        /// <summary>
        /// Mirror of PopOneItem: the undo item is taken from the axis before the redo state is
        /// applied, and an empty redoList throws.
        /// </summary>
        static UndoItem RedoOneItem()
        {
            UndoItem oldItem = redoList[0];
            var newItem = new UndoItem(oldItem.UndoType, oldItem.Axis) { GroupID = oldItem.GroupID };
            undoList.Insert(0, newItem);
            oldItem.CopyStateToAxis();
            redoList.RemoveAt(0);
            return oldItem;
        }

        public static void RedoKeyFrameState()
        {
            UndoItem oldItem = RedoOneItem();

            if (oldItem.GroupID != DateTime.MinValue)
            {
                DateTime groupID = oldItem.GroupID;
                while (redoList.Count > 0)
                {
                    oldItem = redoList[0];
                    if (oldItem.GroupID != groupID)
                    {
                        break;
                    }

                    RedoOneItem();
                }
            }
            NotificationCenterManager.Instance.PostNotification(kUndoChanged);
        }

        public static void BeginGroup()
        {
            groupTimeStamp = DateTime.UtcNow;
        }

        /// <summary>
        /// Without this call, later unrelated pushes would join the open group and be undone with
        /// it.
        /// </summary>
        public static void EndGroup()
        {
            groupTimeStamp = DateTime.MinValue;
        }

        public static int UndoCount
        {
            get { return undoList.Count; }
        }

        public static int RedoCount
        {
            get { return redoList.Count; }
        }

        public static void ClearUndo()
        {
            redoList.Clear();
            undoList.Clear();
            NotificationCenterManager.Instance.PostNotification(kUndoChanged);
        }

        /// <summary>
        /// Items are appended in file order without clearing the lists first, matching the
        /// front-first order WriteToXML produces; with no RedoStack it returns before posting
        /// kUndoChanged.
        /// </summary>
        public static void ReadFromXML(XmlNode rootNode)
        {
            XmlNode undoStackNode = rootNode.SelectSingleNode("UndoStack");
            if (undoStackNode == null)
            {
                return;
            }
            foreach (XmlNode undoItem in undoStackNode.ChildNodes)
            {
                var item = new UndoItem(undoItem);
                undoList.Add(item);
            }
            XmlNode redoStackNode = rootNode.SelectSingleNode("RedoStack");
            if (redoStackNode == null)
            {
                return;
            }
            foreach (XmlNode redoItem in redoStackNode.ChildNodes)
            {
                var item = new UndoItem(redoItem);
                redoList.Add(item);
            }
            NotificationCenterManager.Instance.PostNotification(kUndoChanged);
        }

        /// <summary>
        /// Writes index 0 first so ReadFromXML's Add rebuilds the same order; groupTimeStamp is not
        /// saved.
        /// </summary>
        public static void WriteToXML(XmlNode rootNode)
        {
            XmlDocument owner = rootNode.OwnerDocument;
            XmlNode node1 = rootNode.AppendChild(owner.CreateElement("UndoStack"));
            foreach (UndoItem undoItem in undoList)
            {
                undoItem.WriteToXML(node1);
            }
            XmlNode node2 = rootNode.AppendChild(owner.CreateElement("RedoStack"));
            foreach (UndoItem item in redoList)
            {
                item.WriteToXML(node2);
            }
        }
    }
}
