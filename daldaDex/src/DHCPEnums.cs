namespace daldaDex
{
    /// <summary>
    /// DHCP message types (option 53), values as in RFC 2132.
    /// </summary>
    internal enum DHCPMsgType
    {
        DHCPDISCOVER = 1,
        DHCPOFFER = 2,
        DHCPREQUEST = 3,
        DHCPACK = 5,
    }

    /// <summary>
    /// DHCP option codes, values as in RFC 2132.
    /// </summary>
    internal enum DHCPOption
    {
        SubnetMask = 1,
        Router = 3,
        DomainNameServer = 6,
        LogServer = 7,
        DomainName = 15,
        RequestedIPAddress = 50,
        IPAddressLeaseTime = 51,
        DHCPMessageTYPE = 53,
        ServerIdentifier = 54,
        ParameterRequestList = 55,
        RenewalTimeValue_T1 = 58,
        RebindingTimeValue_T2 = 59,
        TFTPServerName = 66,
        BootfileName = 67,
    }
}
