/*
 * Declares two plain value holders: DHCPStruct keeps a DHCP packet's header fields in wire order
 * as single bytes and byte arrays, and DHCPData keeps lease settings as text plus a numeric lease
 * time.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using RestSharp;
using Newtonsoft.Json;


namespace daldaDex
{
    /// <summary>
    /// Array fields are null in a default instance and carry no fixed length; only the four
    /// single-byte fields have a set size.
    /// </summary>
    internal struct DHCPStruct
    {
        public Byte Op;
        public Byte HType;
        public Byte HLen;
        public Byte Hops;
        public Byte[] Xid;
        public Byte[] Secs;
        public Byte[] Flags;
        public Byte[] ClientAddr;
        public Byte[] YourAddr;
        public Byte[] ServerAddr;
        public Byte[] GatewayAddr;
        public Byte[] HardwareAddr;
        public Byte[] Legacy;
        public Byte[] Cookie;
        public Byte[] Options;
    };

    internal struct DHCPData
    {
        public string ClientAddr;
        public string SubnetMask;
        public UInt32 LeaseTime;
        public string ServerName;
        public string ServerAddr;
        public string RouterAddr;
        public string DomainAddr;
        public string LogServerAddr;
    }
}
