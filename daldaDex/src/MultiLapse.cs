/*
 * Holds one shared set of multi-lapse settings: photo counts, a delay, an exposure and a list of
 * named moves, each of which can be switched on or off. The single instance is created on first
 * access to Instance, and its constructor seeds defaults and three blank moves. FromXML and ToXML
 * read and write the same element names under a MultiLapse node, so a saved document can be loaded
 * back. Each move stores only its flag and its name in XML; its KCMove object is not written or
 * read here.
 */
namespace daldaDex
{
    internal class MultiLapse
    {
        private static MultiLapse instance;
        private const int kMaxMultiLapseMoves = 3;

        /// <summary>
        /// Built on the first read of this property, then the same object is returned on every
        /// later read.
        /// </summary>
        public static MultiLapse Instance => instance ?? (instance = new MultiLapse());

        public System.Collections.Generic.List<MultiLapseMove> Moves { get; set; }

        public bool Enabled { get; set; }

        public uint MovePhotos { get; set; }

        public uint PreMovePhotos { get; set; }

        public uint PostMovePhotos { get; set; }

        public System.TimeSpan Delay { get; set; }

        public System.TimeSpan Exposure { get; set; }

        private MultiLapse()
        {
            MovePhotos = 1;
            PreMovePhotos = 0;
            PostMovePhotos = 0;
            Delay = KCMove.kMinimumDelay;
            Exposure = KCMove.MinimumExposure;

            Moves = new System.Collections.Generic.List<MultiLapseMove>();

            // These three moves are only the defaults. FromXML replaces the whole list, so the
            // count then follows the saved data.
            for (int i = 0; i < kMaxMultiLapseMoves; i++)
                Moves.Add(new MultiLapseMove());
        }

        public void FromXML(System.Xml.XmlNode rootNode)
        {
            var multiLapseNode = rootNode.SelectSingleNode("MultiLapse");
            // With no MultiLapse node, every current value, including the move list, is left
            // unchanged.
            if (multiLapseNode == null) return;

            // Each read is given the current value along with the element name.
            Enabled = XMLHelper.ReadXMLBool(multiLapseNode, "Enabled", Enabled);
            MovePhotos = XMLHelper.ReadXMLUInt32(multiLapseNode, "MovePhotos", MovePhotos);
            PreMovePhotos = XMLHelper.ReadXMLUInt32(multiLapseNode, "PreMovePhotos", PreMovePhotos);
            PostMovePhotos = XMLHelper.ReadXMLUInt32(multiLapseNode, "PostMovePhotos", PostMovePhotos);
            Delay = XMLHelper.ReadXMLTimeSpan(multiLapseNode, "Delay", Delay);
            Exposure = XMLHelper.ReadXMLTimeSpan(multiLapseNode, "Exposure", Exposure);

            // The list is cleared before the MultiLapseMoves node is checked, so a saved file
            // without that node leaves the list empty rather than holding the three defaults.
            Moves.Clear();
            System.Xml.XmlNode multiLapseMovesNode = multiLapseNode.SelectSingleNode("MultiLapseMoves");
            if (multiLapseMovesNode == null) return;

            foreach (System.Xml.XmlNode moveNode in multiLapseMovesNode.ChildNodes)
            {
                var move = new MultiLapseMove();
                move.FromXML(moveNode);
                Moves.Add(move);
            }
        }

        public void ToXML(System.Xml.XmlDocument doc, System.Xml.XmlNode rootNode)
        {
            System.Xml.XmlNode multiLapse = rootNode.AppendChild(doc.CreateElement("MultiLapse"));

            multiLapse.AppendChild(doc.CreateElement("Enabled")).InnerText = Global.BoolString(Enabled);
            multiLapse.AppendChild(doc.CreateElement("MovePhotos")).InnerText = MovePhotos.ToString();
            multiLapse.AppendChild(doc.CreateElement("PreMovePhotos")).InnerText = PreMovePhotos.ToString();
            multiLapse.AppendChild(doc.CreateElement("PostMovePhotos")).InnerText = PostMovePhotos.ToString();
            // Time spans are stored as seconds with two decimals, for example 1.5 seconds becomes
            // "1.50".
            multiLapse.AppendChild(doc.CreateElement("Delay")).InnerText = Delay.TotalSeconds.ToString("F2");
            multiLapse.AppendChild(doc.CreateElement("Exposure")).InnerText = Exposure.TotalSeconds.ToString("F2");

            System.Xml.XmlNode multiLapseMovesNode = multiLapse.AppendChild(doc.CreateElement("MultiLapseMoves"));

            foreach (MultiLapseMove move in Moves)
                move.ToXML(doc, multiLapseMovesNode);
        }

        internal class MultiLapseMove
        {
            public bool Enabled { get; set; }
            public string MoveName { get; set; }
            public KCMove Move { get; set; }

            /// <summary>
            /// Move is left untouched here. Only the flag and the name come from XML.
            /// </summary>
            public void FromXML(System.Xml.XmlNode moveNode)
            {
                Enabled = XMLHelper.ReadXMLBool(moveNode, "Enabled", Enabled);
                MoveName = XMLHelper.ReadXMLString(moveNode, "MoveName", MoveName);
            }

            public void ToXML(System.Xml.XmlDocument doc, System.Xml.XmlNode rootNode)
            {
                System.Xml.XmlNode move = rootNode.AppendChild(doc.CreateElement("MultiLapseMove"));
                move.AppendChild(doc.CreateElement("Enabled")).InnerText = Global.BoolString(Enabled);
                move.AppendChild(doc.CreateElement("MoveName")).InnerText = MoveName;
            }
        }
    }
}
