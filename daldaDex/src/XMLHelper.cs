/*
 * Reads typed values from child elements or attributes of an XmlNode, returning the caller's
 * default when the node is missing, and creates, loads and saves XML documents. Floats are parsed
 * with en-US culture after commas become periods, while ints, uints and bools go through Convert
 * and throw on malformed text instead of falling back. CreateXMLDoc puts the declaration before
 * the root, and OpenXMLDoc returns child index 1 to land on that root. SaveXmlDoc writes indented
 * XML and then passes the file to Dropbox.SendFileToDropbox, reporting any failure as false after
 * logging it.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;

namespace daldaDex
{
    static class XMLHelper
    {
        public static float GetFloatAttribute(XmlNode node, string attributeName, float def)
        {
            XmlNode item = node.Attributes?.GetNamedItem(attributeName);
            // The comma swap turns "1,5" into "1.5" = 1.5f, but "1,234.5" becomes "1.234.5" and
            // Convert.ToSingle throws FormatException.
            return item != null ? Convert.ToSingle(item.InnerText.Replace(",", "."), new CultureInfo("en-US")) : def;
        }

        static int GetIntAttribute(XmlNode node, string attributeName, int def)
        {
            XmlNode item = node.Attributes?.GetNamedItem(attributeName);
            // The default covers only a missing attribute; empty or non-numeric text throws
            // FormatException.
            return item != null ? Convert.ToInt32(item.InnerText) : def;
        }

        static string GetStringAttribute(XmlNode node, string attributeName, string def)
        {
            XmlNode item = node.Attributes?.GetNamedItem(attributeName);
            return item != null ? item.InnerText : def;
        }

        public static bool ReadXMLBool(XmlNode parentNode, string nodeName, bool def)
        {
            XmlNode node = parentNode.SelectSingleNode(nodeName);
            // Convert.ToBoolean accepts "True" or "false" in any case; "1" or "yes" throws
            // FormatException.
            return node == null ? def : Convert.ToBoolean(node.InnerText);
        }

        public static int ReadXMLInt(XmlNode parentNode, string nodeName, int def)
        {
            XmlNode node = parentNode.SelectSingleNode(nodeName);
            return node == null ? def : Convert.ToInt32(node.InnerText);
        }

        public static uint ReadXMLUInt32(XmlNode parentNode, string nodeName, uint def)
        {
            XmlNode node = parentNode.SelectSingleNode(nodeName);
            return node == null ? def : Convert.ToUInt32(node.InnerText);
        }

        public static float ReadXMLFloat(XmlNode parentNode, string nodeName, float def)
        {
            XmlNode item = parentNode.SelectSingleNode(nodeName);
            return item != null ? Convert.ToSingle(item.InnerText.Replace(",", "."), new CultureInfo("en-US")) : def;
        }

        public static TimeSpan ReadXMLTimeSpan(XmlNode parentNode, string nodeName, TimeSpan def)
        {
            try
            {
                if (parentNode.SelectSingleNode(nodeName) != null)
                {
                    // The stored value is seconds: "90.5" gives 00:01:30.5. A parse failure is
                    // caught below, logged, and turns into def.
                    return TimeSpan.FromSeconds(ReadXMLFloat(parentNode, nodeName, (float)def.TotalSeconds));
                }
            }
            catch (Exception ex)
            {
                LogHelper.SendException("ReadXMLTimeSpan", ex);
            }
            return def;
        }

        public static string ReadXMLString(XmlNode parentNode, string nodeName, string def)
        {
            XmlNode node = parentNode.SelectSingleNode(nodeName);
            return node == null ? def : node.InnerText;
        }

        public static DateTime ReadXMLDateTime(XmlNode parentNode, string nodeName, DateTime def)
        {
            XmlNode local = parentNode.SelectSingleNode(nodeName);
            if (local == null)
            {
                return def;
            }
            string str = local.InnerText;
            // Empty text maps to def, pairing with WriteXMLDateTime, which writes "" for
            // DateTime.MinValue.
            return string.IsNullOrEmpty(str) ? def : DateTime.Parse(str, new CultureInfo("en-US"));
        }

        public static XmlNode OpenXMLDoc(string fileName)
        {
            if (!File.Exists(fileName))
            {
                LogHelper.SendError("Error reading {0}: file does not exist", fileName);
                return null;
            }
            var document = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched.
            document.XmlResolver = null;
            document.Load(fileName);
            // Index 1 is the root element when the file starts with an XML declaration, which is
            // the layout CreateXMLDoc produces.
            return document.ChildNodes[1];
        }

        public static void WriteXMLDateTime(XmlNode xmlNode, string nodeName, DateTime dateTime)
        {
            // Seconds precision only, so milliseconds are lost on a round trip.
            string text = dateTime == DateTime.MinValue ? "" : dateTime.ToString("yyyy-MM-dd HH:mm:ss", new CultureInfo("en-US"));
            xmlNode.AppendChild(xmlNode.OwnerDocument.CreateElement(nodeName)).InnerText = text;
        }


        public static XmlDocument CreateXMLDoc(string rootName)
        {
            var xmlDocument = new XmlDocument();
            // Declaration first, root second, which is the order OpenXMLDoc's ChildNodes[1] relies
            // on.
            XmlNode xmlDeclaration = xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlDocument.AppendChild(xmlDeclaration);
            xmlDocument.AppendChild(xmlDocument.CreateElement(rootName));
            return xmlDocument;
        }

        public static bool SaveXmlDoc(XmlDocument doc, string fileName)
        {
            try
            {
                var settings = new XmlWriterSettings { Indent = true };
                XmlWriter xmlWriter = XmlWriter.Create(fileName, settings);
                doc.Save(xmlWriter);
                // The writer is closed before the upload so the file on disk is complete; an
                // exception from any step, including the upload, is logged and yields false.
                xmlWriter.Close();
                Dropbox.SendFileToDropbox(fileName, null);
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
