/*
 * Keeps application-wide graph editing options in static properties, with the keyframe and handle
 * locks combined into KeyFramesLocked and GraphLocked. The static constructor starts with the
 * graph fully locked, and FromXML and ToXML persist only the three underlying lock flags under a
 * GraphOptions element.
 */
using System.Xml;

namespace daldaDex
{
    static class GraphOptions
    {
        // *** Per motion-control channel options ***
		public static bool KeyFramesVertLocked { get; set; }
        public static bool KeyFramesHorizLocked { get; set; }

        public static bool HandlesLocked { get; set; }

        public static bool AutoLockEnabled { get; set; }

        // *** Options applying to any displayed channel/axis ***
        public static bool KeyFramesLocked
        {
            get
            {
                // True only when both the vertical and horizontal keyframe locks are set.
                return KeyFramesVertLocked && KeyFramesHorizLocked;
            }
        }

        /// <summary>
        /// Reads true only when the handles and both keyframe directions are locked; assigning sets
        /// all three flags to the same value.
        /// </summary>
        public static bool GraphLocked
        {
            get
            {
                return HandlesLocked && KeyFramesLocked;
            }
            set
            {
                HandlesLocked = value;
                KeyFramesVertLocked = value;
                KeyFramesHorizLocked = value;
            }
        }

        public static bool HandlesCusped { get; set; }

        public static bool HandlesLinked { get; set; }

        private static bool unlockGraphAtStartup;
        /// <summary>
        /// Setting true also turns auto-lock off and unlocks the whole graph; setting false only
        /// records the flag and leaves the locks as they are.
        /// </summary>
        public static bool UnlockGraphAtStartup
        {
            get
            {
                return unlockGraphAtStartup;
            }
            set
            {
                unlockGraphAtStartup = value;
                if (value)
                {
                    AutoLockEnabled = false;
                    GraphLocked = false;
                }
            }
        }

        public static bool DisplaySelectedAxisOnly { get; set; }

        public static bool AddKeyFramesToSelectedAxisOnly { get; set; }

        // *** Global options ***

        static GraphOptions()
        {   // Defaults.
            // Goes through the GraphLocked setter, so the handles and both keyframe directions
            // start locked.
            GraphLocked = true;
        }

        // *** IO ***

        public static void FromXML(XmlNode rootNode)
        {
            // A missing GraphOptions node leaves every flag unchanged; each read passes the
            // current value as its default.
            var graphOptionsNode = rootNode.SelectSingleNode("GraphOptions");
            if (graphOptionsNode != null)
            {
                KeyFramesVertLocked = XMLHelper.ReadXMLBool(graphOptionsNode, "KeyFramesVertLocked", KeyFramesVertLocked);
                KeyFramesHorizLocked = XMLHelper.ReadXMLBool(graphOptionsNode, "KeyFramesHorizLocked", KeyFramesHorizLocked);
                HandlesLocked = XMLHelper.ReadXMLBool(graphOptionsNode, "HandlesLocked", HandlesLocked);
            }
        }

        public static void ToXML(XmlDocument doc, XmlNode rootNode)
        {
            // Writes the same three elements FromXML reads; auto-lock, cusp, link and display
            // options are not saved here.
            var graphOptionsNode = rootNode.AppendChild(doc.CreateElement("GraphOptions"));
            graphOptionsNode.AppendChild(doc.CreateElement("KeyFramesVertLocked")).InnerText = Global.BoolString(KeyFramesVertLocked);
            graphOptionsNode.AppendChild(doc.CreateElement("KeyFramesHorizLocked")).InnerText = Global.BoolString(KeyFramesHorizLocked);
            graphOptionsNode.AppendChild(doc.CreateElement("HandlesLocked")).InnerText = Global.BoolString(HandlesLocked);
        }
    }
}
