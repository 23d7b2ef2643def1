/*
 * Static Wi-Fi settings, read from and written to child elements of a platform XML node. The
 * channel and SSID defaults follow LicenseManager.Manager.IsDorvaNia. The length constants state
 * limits that nothing here enforces.
 */
using System.Xml;

namespace daldaDex.Shared
{
    internal static class WiFiSettings
    {
	    public const int kMinPasswordLen = 8;
	    public const int kMaxPasswordLen = 63;
	    public const int kMinSSIDLen = 4;
	    public const int kMaxSSIDLen_CD = 11;
	    public const int kMaxSSIDLen_SS = 31;

	    public static string DefaultSSID => LicenseManager.Manager.IsDorvaNia ? "DorvaNia" : "2ndShooter+";
	    /// <summary>
	    /// Default channel depends on the license: 3 for DorvaNia, 11 otherwise.
	    /// </summary>
	    public static byte DefaultChannel => (byte)(LicenseManager.Manager.IsDorvaNia ? 3 : 11); 

        public static bool ClientMode { get; set; }
        public static byte Channel { get; set; }
        public static string SSID { get; set; }
        public static string Password { get; set; }

        public static void FromXML(XmlNode platformNode)
        {
			// When an element is missing, Channel and SSID fall back to the license defaults,
			// while ClientMode and Password keep their current values.
			Channel = (byte)XMLHelper.ReadXMLInt(platformNode, "WiFiChannel", DefaultChannel);
            SSID = XMLHelper.ReadXMLString(platformNode, "WiFiSSID", DefaultSSID);
			ClientMode = XMLHelper.ReadXMLBool(platformNode, "WiFiClientMode", ClientMode);
			Password = XMLHelper.ReadXMLString(platformNode, "WiFiPassword", Password);
        }

        public static void ToXML(XmlNode platformNode)
        {
			// An XmlDocument has no OwnerDocument, so passing one writes nothing.
			if (platformNode.OwnerDocument == null)
				return;
			
            // Channel is written as decimal text so that ReadXMLInt can parse it back.
            XMLHelper.AppendString(platformNode, "WiFiChannel", Channel.ToString());
            XMLHelper.AppendString(platformNode, "WiFiSSID", SSID);
			XMLHelper.AppendBool(platformNode, "WiFiClientMode", ClientMode);
			XMLHelper.AppendString(platformNode, "WiFiPassword", Password);
		}
    }
}
