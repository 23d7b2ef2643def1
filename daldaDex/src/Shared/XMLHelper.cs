/*
 * Typed read and write helpers for XML elements and attributes, plus creating, loading and saving
 * documents. Readers return the given default when the element or attribute is missing, but throw
 * when text that is present does not parse; ReadXMLTimeSpan instead logs the error and returns the
 * default. Float readers turn commas into dots and parse with en-US, so values written by
 * AppendFloat or AppendTimeSpan under a comma-decimal culture still read back. Writers append a
 * new child element on each call and never replace an existing one.
 */
using System;
using System.IO;
using System.Drawing;
using System.Xml;

namespace daldaDex.Shared
{
	/// <summary>XML handling</summary>
	internal static class XMLHelper
	{
		public static float GetFloatAttribute(XmlNode node, string attributeName, float def)
		{
			// Attributes is null for non-element nodes, which then yields the default. Example:
			// "1,25" becomes "1.25" and parses as 1.25.
			var attrib = node.Attributes?.GetNamedItem(attributeName);
			return (attrib != null) ? Convert.ToSingle(attrib.InnerText.Replace(",", "."), new System.Globalization.CultureInfo("en-US")) : def;
		}

		private static int GetIntAttribute(XmlNode node, string attributeName, int def)
		{
			var attrib = node.Attributes?.GetNamedItem(attributeName);
			return (attrib != null) ? Convert.ToInt32(attrib.InnerText) : def;
		}

		private static string GetStringAttribute(XmlNode node, string attributeName, string def)
		{
			var attrib = node.Attributes?.GetNamedItem(attributeName);
			return (attrib != null) ? attrib.InnerText : def;
		}

		public static bool ReadXMLBool(this XmlNode parentNode, string nodeName, bool def)
		{
			var node = parentNode.SelectSingleNode(nodeName);
			// Convert.ToBoolean accepts "true" or "false" in any case, matching AppendBool; any
			// other text throws FormatException.
			return (node != null) ? Convert.ToBoolean(node.InnerText) : def;
		}

		public static int ReadXMLInt(XmlNode parentNode, string nodeName, int def)
		{
			var node = parentNode.SelectSingleNode(nodeName);
			// Empty text throws FormatException rather than returning def.
			return (node != null) ? Convert.ToInt32(node.InnerText) : def;
		}

        public static uint ReadXMLUInt32(XmlNode parentNode, string nodeName, uint def)
        {
            var node = parentNode.SelectSingleNode(nodeName);
            return (node != null) ? Convert.ToUInt32(node.InnerText) : def;
        }

		public static float ReadXMLFloat(this XmlNode parentNode, string nodeName, float def)
		{
			var node = parentNode.SelectSingleNode(nodeName);
			return (node != null) ? Convert.ToSingle(node.InnerText.Replace(",", "."), new System.Globalization.CultureInfo("en-US")) : def;
		}

		public static TimeSpan ReadXMLTimeSpan(this XmlNode parentNode, string nodeName, TimeSpan def)
		{
			try
			{
				if (parentNode.SelectSingleNode(nodeName) != null)
				{
					// The element holds seconds, so "2,5" gives 2.5 s. The element is known to
					// exist here, so the default passed to ReadXMLFloat is not used.
					return TimeSpan.FromSeconds(ReadXMLFloat(parentNode, nodeName, (float)def.TotalSeconds));
				}
			}
			catch (Exception ex)
			{
				LogHelper.SendException("ReadXMLTimeSpan", ex);
			}
			return def;
		}

		public static string ReadXMLString(this XmlNode parentNode, string nodeName, string def)
		{
			var node = parentNode.SelectSingleNode(nodeName);
			return (node != null) ? node.InnerText : def;
		}

		public static DateTime ReadXMLDateTime(XmlNode parentNode, string nodeName, DateTime def)
		{
			var node = parentNode.SelectSingleNode(nodeName);
			if (node == null)
				return def;

			var str = node.InnerText;
			// Empty text counts as missing, so a DateTime.MinValue written by AppendDateTime reads
			// back as the default.
			return String.IsNullOrEmpty(str) ? def : DateTime.Parse(str, new System.Globalization.CultureInfo("en-US"));
		}

		public static XmlNode OpenXMLDoc(string fileName)
		{
			XmlNode node = null;
			if (!File.Exists(fileName))
			{
				LogHelper.SendError("Error reading {0}: file does not exist", fileName);
				return null;
			}

			var doc = new XmlDocument();
			// With no resolver, external references such as DTDs are not fetched while loading.
			doc.XmlResolver = null;
			doc.Load(fileName);
			// Takes the second top-level node. This is the root element when the file begins with
			// an XML declaration, as CreateXMLDoc writes it.
			node = doc.ChildNodes[1];

			return node;
		}

		public static XmlNode AppendNode(this XmlNode node, string nodeName)
		{
			// node must belong to a document; an XmlDocument itself has no OwnerDocument, so it
			// cannot be passed here or to the other Append methods.
			return node.AppendChild(node.OwnerDocument.CreateElement(nodeName));
		}

		public static void AppendAttribute(this XmlNode node, string attribName, string value)
		{
			var attrib = node.Attributes.Append(node.OwnerDocument.CreateAttribute(attribName));
			attrib.InnerText = value;
		}

		public static void AppendBool(this XmlNode node, string nodeName, bool value)
		{
			var newNode = node.AppendChild(node.OwnerDocument.CreateElement(nodeName));
			newNode.InnerText = value ? "true" : "false";
		}

		public static void AppendString(this XmlNode node, string nodeName, string value)
		{
			var newNode = node.AppendChild(node.OwnerDocument.CreateElement(nodeName));
			newNode.InnerText = value;
		}

		public static void AppendInt(this XmlNode node, string nodeName, int value)
		{
			var newNode = node.AppendChild(node.OwnerDocument.CreateElement(nodeName));
			newNode.InnerText = value.ToString();
		}
        
        public static void AppendUInt(this XmlNode node, string nodeName, uint value)
        {
            var newNode = node.AppendChild(node.OwnerDocument.CreateElement(nodeName));
            newNode.InnerText = value.ToString();
        }

		/// <summary>
		/// Formats with the current culture, so the text may use a comma as decimal mark;
		/// AppendFloatUS always uses a dot.
		/// </summary>
		public static void AppendFloat(this XmlNode node, string nodeName, float value, string format = "F1")
		{
			var newNode = node.AppendChild(node.OwnerDocument.CreateElement(nodeName));
			newNode.InnerText = value.ToString(format);
		}

		public static void AppendFloatUS(this XmlNode node, string nodeName, float value, string format = "F1")
		{
			var newNode = node.AppendChild(node.OwnerDocument.CreateElement(nodeName));
			newNode.InnerText = value.ToString(format, new System.Globalization.CultureInfo("EN-US"));
		}

		public static void AppendTimeSpan(this XmlNode node, string nodeName, TimeSpan value, string format = "F1")
		{
			var newNode = node.AppendChild(node.OwnerDocument.CreateElement(nodeName));
			newNode.InnerText = value.TotalSeconds.ToString(format);
		}

		public static void AppendTimeSpanUS(this XmlNode node, string nodeName, TimeSpan value, string format = "F1")
		{
			var newNode = node.AppendChild(node.OwnerDocument.CreateElement(nodeName));
			newNode.InnerText = value.TotalSeconds.ToString(format, new System.Globalization.CultureInfo("EN-US"));
		}

		public static void AppendDateTime(this XmlNode node, string nodeName, DateTime value)
		{
			// DateTime.MinValue becomes empty text, the marker that ReadXMLDateTime maps back to
			// its default; other values keep only whole seconds.
			var dateS = (value == DateTime.MinValue) ? "" : value.ToString("yyyy-MM-dd HH:mm:ss", new System.Globalization.CultureInfo("en-US"));
			var newNode = node.AppendChild(node.OwnerDocument.CreateElement(nodeName));
			newNode.InnerText = dateS;
		}

		public static void WriteXMLPoint(this XmlNode node, string nodeName, float time, float position)
		{
			var newNode = node.AppendNode(nodeName);
			// Writes three decimals in en-US, which GetFloatAttribute reads back.
			newNode.AppendAttribute("Time", time.ToString("F3", new System.Globalization.CultureInfo("en-US")));
			newNode.AppendAttribute("Position", position.ToString("F3", new System.Globalization.CultureInfo("en-US")));
		}

		public static void WriteXMLPoint(this XmlNode node, string nodeName, PointF point)
		{
			WriteXMLPoint(node, nodeName, point.X, point.Y);
		}

		public static XmlDocument CreateXMLDoc(string rootName)
		{
			var xdoc = new XmlDocument();
			var xnDecl = xdoc.CreateXmlDeclaration("1.0", "UTF-8", null);
			xdoc.AppendChild(xnDecl);
			// The declaration goes first, so the root element is ChildNodes[1], the node that
			// OpenXMLDoc returns.
			xdoc.AppendChild(xdoc.CreateElement(rootName));
			return xdoc;
		}
        
        public static bool SaveXmlDoc(XmlDocument doc, string fileName)
        {
            try
            {
                // Any failure while creating or writing the file is logged and reported as false.
                var settings = new XmlWriterSettings { Indent = true };
                var writer = XmlWriter.Create(fileName, settings);
                doc.Save(writer);
                writer.Close();
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.SendException("Error writing XML file: " + Path.GetFileName(fileName), ex);
            }
            return false;
        }
	}
}
