/*
 * Undo and redo of an axis's key frames and key marks, kept as snapshots. UndoManager keeps two
 * static lists of UndoItem, with the newest item at index 0. A caller pushes a snapshot before
 * changing an axis, and each push empties the redo list. Undo first saves the axis's current state
 * onto the redo list and then restores the stored one; redo does the reverse. Items pushed between
 * BeginGroup and EndGroup share a GroupID and are undone or redone together, and every change
 * posts kUndoChanged.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace daldaDex.Shared
{
    public class UndoItem
    {
        private List<KeyFrame> keyFrames;
        private List<KeyMark> keyMarks;

		/// <summary>
		/// The snapshot is taken at once, so the item must be created before the axis is edited.
		/// </summary>
		public UndoItem(KCUndoType undoType, Axis axis)
        {
			UndoType = undoType;
			Axis = axis;
            CopyStateFromAxis();
        }

		/// <summary>
		/// The lists are created here because ReadFromXML only appends to them; the axis is looked
		/// up in MoveManager.CurrentMove, so that move must already be loaded.
		/// </summary>
		public UndoItem(XmlNode rootNode)
        {
            keyFrames = new List<KeyFrame>();
            keyMarks = new List<KeyMark>();
            ReadFromXML(rootNode);
        }

        private AxisList axisList
        {
            get
            {
                return MoveManager.CurrentMove.AxisList;
            }
        }

        public Axis Axis { get; private set; }
		public KCUndoType UndoType { get; private set; }
        public DateTime GroupID { get; set; }

        private void CopyStateFromAxis()
        {
			keyFrames = Axis.CopyKeyFrameList(Axis.KeyFrames);
			keyMarks = Axis.CopyKeyMarkList(Axis.KeyMarks);
        }

        public void CopyStateToAxis()
        {
			Axis.KeyFrames = Axis.CopyKeyFrameList(keyFrames);
			Axis.KeyMarks = Axis.CopyKeyMarkList(keyMarks);
			Axis.CurveChanged = true;
        }

        private void ReadFromXML(XmlNode rootNode)
        {
            // A missing Address element yields 255, which is then looked up like any other
            // address.
            var addr = (byte)XMLHelper.ReadXMLInt(rootNode, "Address", 255);
			Axis = axisList.AxisWithMotorAddress(addr);
			// A missing UndoType becomes KeyFrames, and a missing or empty GroupID becomes
			// DateTime.MinValue, which means ungrouped.
			UndoType = (KCUndoType)XMLHelper.ReadXMLInt(rootNode, "UndoType", (int)KCUndoType.KeyFrames);
            GroupID = XMLHelper.ReadXMLDateTime(rootNode, "GroupID", DateTime.MinValue);

            var keyFramesNode = rootNode.SelectSingleNode("KeyFrames");
            // A missing KeyFrames element ends reading here, so KeyMarks are read only when
            // KeyFrames is present.
            if (keyFramesNode == null)
                return;
            foreach (XmlNode xnKeyFrame in keyFramesNode.ChildNodes)
            {
                var kf = new KeyFrame(xnKeyFrame);
                keyFrames.Add(kf);
            }

			var keyMarksNode = rootNode.SelectSingleNode("KeyMarks");
			if (keyMarksNode == null)
				return;
			foreach (XmlNode xnKeyMark in keyMarksNode.ChildNodes)
			{
				var km = new KeyMark(xnKeyMark);
				keyMarks.Add(km);
			}
		}

        public void WriteToXML(XmlNode rootNode)
        {
	        // An item without an axis writes nothing, so it is absent from a saved stack.
	        if (Axis == null)
		        return;

            var xdoc = rootNode.OwnerDocument;
            var node = rootNode.AppendChild(xdoc.CreateElement("UndoItem"));
	        XMLHelper.AppendInt(node, "Address", Axis.MotorAddr);
			XMLHelper.AppendInt(node, "UndoType", (int)UndoType);
            // GroupID is written to whole seconds, or as empty text for DateTime.MinValue, which
            // ReadXMLDateTime turns back into MinValue.
            XMLHelper.AppendDateTime(node, "GroupID", GroupID);

            var nodeKeyFrameList = node.AppendChild(xdoc.CreateElement("KeyFrames"));
            foreach (var kf in keyFrames)
                kf.WriteToXML(nodeKeyFrameList);

			var nodeKeyMarkList = node.AppendChild(xdoc.CreateElement("KeyMarks"));
			foreach (var km in keyMarks)
				km.WriteToXML(nodeKeyMarkList);
		}
    }

    static class UndoManager
    {
        public const string kUndoChanged = "UndoChanged";

		public static void PushKeyFrameState(KCUndoType undoType, Axis axis)
        {
			// The item is tagged with the current group stamp, which is MinValue outside a group.
			// The redo list is emptied because its states no longer follow from the new edit.
			var item = new UndoItem(undoType, axis) {GroupID = groupTimeStamp};
			undoList.Insert(0, item);
			redoList.Clear();
            NotificationCenterManager.Instance.PostNotification(kUndoChanged);
        }

        /// <summary>
        /// undoList must not be empty, or indexing [0] throws, so callers check UndoCount first.
        /// The redo snapshot has to be taken before CopyStateToAxis, or it would hold the restored
        /// state instead of the current one.
        /// </summary>
        private static UndoItem PopOneItem()
        {
            var undoItem = undoList[0];
			var redoItem = new UndoItem(undoItem.UndoType, undoItem.Axis) {GroupID = undoItem.GroupID};
            redoList.Insert(0, redoItem);
            undoItem.CopyStateToAxis();

            undoList.RemoveAt(0);
            return undoItem;
        }

        public static void PopKeyFrameState()
        {
            var undoItem = PopOneItem();

            // Example: if the undo list from the top holds A and B of group g, then C ungrouped, A
            // and B are undone and the loop stops at C. Only a run of the same ID at the top is
            // taken.
            if (undoItem.GroupID != DateTime.MinValue)
            {
                var groupID = undoItem.GroupID;
                while (undoList.Count > 0)
                {
                    undoItem = undoList[0];
                    if (undoItem.GroupID != groupID)
                        break;
                    PopOneItem();
                }
            }

            NotificationCenterManager.Instance.PostNotification(kUndoChanged);
        }

        /// <summary>
        /// Mirrors PopOneItem: redoList must not be empty, and the current state is snapshotted
        /// onto the undo list before the redo state is applied.
        /// </summary>
        private static UndoItem RedoOneItem()
        {
            var redoItem = redoList[0];
			var undoItem = new UndoItem(redoItem.UndoType, redoItem.Axis) {GroupID = redoItem.GroupID};
			undoList.Insert(0, undoItem);
            redoItem.CopyStateToAxis();

            redoList.RemoveAt(0);
            return redoItem;
        }

        public static void RedoKeyFrameState()
        {
            var redoItem = RedoOneItem();

            // Undo inserted a group's redo items in reverse, so this loop brings the group back in
            // its original order until a different GroupID appears.
            if (redoItem.GroupID != DateTime.MinValue)
            {
                var groupID = redoItem.GroupID;
                while (redoList.Count > 0)
                {
                    redoItem = redoList[0];
                    if (redoItem.GroupID != groupID)
                        break;
                    RedoOneItem();
                }
            }

            NotificationCenterManager.Instance.PostNotification(kUndoChanged);
        }

		private static readonly List<UndoItem> undoList = new List<UndoItem>();
		private static readonly List<UndoItem> redoList = new List<UndoItem>();
        /// <summary>
        /// DateTime.MinValue means no group is open; any other value is the GroupID given to new
        /// pushes.
        /// </summary>
        private static DateTime groupTimeStamp = DateTime.MinValue;

        public static void BeginGroup()
        {
            groupTimeStamp = DateTime.UtcNow;
        }

        public static void EndGroup()
        {
            groupTimeStamp = DateTime.MinValue;
        }

        public static int UndoCount
        {
            get
            {
                return undoList.Count;
            }
        }

        public static int RedoCount
        {
            get
            {
                return redoList.Count;
            }
        }
		public static void ClearUndo()
		{
			redoList.Clear();
			undoList.Clear();
			NotificationCenterManager.Instance.PostNotification(kUndoChanged);
		}

        /// <summary>
        /// Appends to the current lists without clearing them, in XML order, so the first element
        /// becomes the top. If UndoStack or RedoStack is missing, it returns early and posts no
        /// kUndoChanged.
        /// </summary>
        public static void ReadFromXML(XmlNode rootNode)
        {
	        var nodeList = rootNode.SelectSingleNode("UndoStack");
            if (nodeList == null)
                return;
            foreach (XmlNode xnUndoItem in nodeList.ChildNodes)
            {
                var ui = new UndoItem(xnUndoItem);
                undoList.Add(ui);
            }

            nodeList = rootNode.SelectSingleNode("RedoStack");
            if (nodeList == null)
                return;
            foreach (XmlNode xnRedoItem in nodeList.ChildNodes)
            {
                var ri = new UndoItem(xnRedoItem);
                redoList.Add(ri);
            }

            NotificationCenterManager.Instance.PostNotification(kUndoChanged);
        }

        public static void WriteToXML(XmlNode rootNode)
        {
            var xdoc = rootNode.OwnerDocument;

            var nodeUndoList = rootNode.AppendChild(xdoc.CreateElement("UndoStack"));
			foreach (var ui in undoList)
				ui.WriteToXML(nodeUndoList);

            var nodeRedoList = rootNode.AppendChild(xdoc.CreateElement("RedoStack"));
            foreach (var ri in redoList)
                ri.WriteToXML(nodeRedoList);

        }

    }
}
