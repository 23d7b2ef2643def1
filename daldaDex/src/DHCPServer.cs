using System;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Text;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using daldaDex.Shared;


namespace daldaDex
{
    class DHCPServer
    {
        // The ports used by a DHCP server are fixed. They are the BOOTPS (or simply DHCP)
        // listener port (67) and the client reply port (68) that the client is listening on
        // for incoming DHCP responses.
        private const int DHCPListPort = 67;
        private const int DHCPSendPort = 68;

        // Our Mac address used for allowing daldaDex connections.
        private const string RedPineMacAddr = "0023A7";

        // The offset position of the options field in the DHCP packet. This is fixed.
        private const int OPTION_OFFSET = 240;

        // Notifications
        public const string kHostAddressChanged = "HostAddressChanged";

        // The u.d.p. client.
        private UdpClient udpClient = null;

        #region Properties
        private string HostIPAddr { get; set; }
        private string HostMacAddr { get; set; }
        private string StartIPAddr { get; set; }
        private string NetworkAddr { get; set; }
        private uint LeaseTime { get; set; }
        public bool IgnoreHost { private get; set; }
        #endregion

        #region Public Methods
        public void StartDHCPServer(string hostIPAddr, string hostMacAddr, string startIPAddr,
                                    string networkAddr, uint leaseTime)
        {
            LogHelper.SendFmtMsg(LogMsgType.Orange,
                "DHCP: starting server ip={0} mac={1} start={2} net={3} lease={4}",
                new object[] { hostIPAddr, hostMacAddr, startIPAddr, networkAddr, leaseTime });

            HostIPAddr = hostIPAddr;
            // The colons are removed so that this value can be compared with the uppercase hex
            // string that ByteToString builds from the packet. This means the caller has to pass
            // uppercase hex digits.
            HostMacAddr = hostMacAddr.Replace(":", "");
            StartIPAddr = startIPAddr;
            NetworkAddr = networkAddr;
            LeaseTime = leaseTime;

            try
            {
                // Setup the listener packet information and start listening
                // for client requests. All Udp packets (sent or received) use
                // the following characteristics:
                // One, the local IP Address of the machine the listener is on
                // Two, the port that the listener is listening on (i.e. port 67 by default)
                // Three, the protocol to use to listen (which is Udp by default)
                IPEndPoint hostEndPoint = new IPEndPoint(IPAddress.Parse(HostIPAddr), DHCPListPort);
                // Binding to the host IP on port 67 needs that address to be present on a local
                // interface, and needs the port to be free. If either is missing, the error is
                // logged and the server does not listen.
                udpClient = new UdpClient(hostEndPoint);
                udpClient.EnableBroadcast = true;

                // Begin actual listen process asynchronously.
                udpClient.BeginReceive(new AsyncCallback(UdpClientCallback), udpClient);
            }
            catch (Exception e)
            {
                LogHelper.SendException("DHCP: StartDHCPServer", e);
            }
        }

        public void StopDHCPServer()
        {
            LogHelper.SendMsg(LogMsgType.Orange, "DHCP: stopping server...");
            try
            {
                if (udpClient != null)
                    udpClient.Close();

                // Setting the field to null after Close lets the receive callback tell a
                // deliberate stop apart from a failure.
                udpClient = null;
            }
            catch (Exception e)
            {
                LogHelper.SendException("DHCP: StopDHCPServer", e);
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// This turns the first length bytes into uppercase hex with no separators. For example, 00
        /// 23 A7 0A 0B 0C becomes "0023A70A0B0C". A null buffer gives an empty string.
        /// </summary>
        private string ByteToString(byte[] buffer, byte length)
        {
            string toRet = string.Empty;
            if (buffer != null)
            {
                for (int i = 0; i < length; i++)
                    toRet += buffer[i].ToString("X2");
            }

            return toRet;
        }

        /// <summary>
        /// Check if mac address version is for an daldaDex connection.
        /// </summary>
        /// <param name="macAddr"> Mac Address as a string.</param>
        private bool MacIsValid(string macAddr)
        {
            // A MAC is accepted when it begins with the allowed prefix, or when it equals the
            // host's own MAC while IgnoreHost is false. Because && binds more tightly than ||,
            // IgnoreHost only affects the host check.
            return macAddr.StartsWith(RedPineMacAddr) || !IgnoreHost && macAddr.Equals(HostMacAddr);
        }

        private void HandleAnnounce(DHCPStruct dhcpStruct, IPAddress requestAddr)
        {
            DHCPData dhcpData = new DHCPData
            {
                ClientAddr = GetNextIPAddr(requestAddr),
                SubnetMask = NetworkAddr,
                LeaseTime = LeaseTime,
                ServerName = "daldaDex",
                ServerAddr = HostIPAddr,
                RouterAddr = "0.0.0.0",
                LogServerAddr = "0.0.0.0",
                DomainAddr = "0.0.0.0"
            };
            LogHelper.SendFmtMsg(LogMsgType.Orange, "DHCP: sending {0} with IP={1}", new object[] { DHCPMsgType.DHCPOFFER, dhcpData.ClientAddr });
            SendDHCPMessage(DHCPMsgType.DHCPOFFER, dhcpStruct, dhcpData);
        }

        private void HandleRequest(DHCPStruct dhcpStruct, string macAddr, IPAddress requestAddr)
        {
            DHCPData dhcpData = new DHCPData
            {
                ClientAddr = GetNextIPAddr(requestAddr),
                SubnetMask = NetworkAddr,
                LeaseTime = LeaseTime,
                ServerName = "daldaDex",
                ServerAddr = HostIPAddr,
                RouterAddr = "0.0.0.0",
                LogServerAddr = "0.0.0.0",
                DomainAddr = "0.0.0.0"
            };
            LogHelper.SendFmtMsg(LogMsgType.Orange, "DHCP: sending {0} with IP={1}", new object[] { DHCPMsgType.DHCPACK, dhcpData.ClientAddr });
            SendDHCPMessage(DHCPMsgType.DHCPACK, dhcpStruct, dhcpData);

            // The host changed-address notification is posted only after an ACK sent to the host's
            // own MAC. This can only happen while IgnoreHost is false.
            if (macAddr.Equals(HostMacAddr))
                NotificationCenterManager.Instance.PostNotification(kHostAddressChanged);
        }

        /// <summary>
        /// Call back method run by a new thread executed by UPD client.
        /// </summary>
        /// <param name="ar"> IAsyncResult from the udp client.</param>
        private void UdpClientCallback(IAsyncResult ar)
        {
            try
            {
                // Remote ip end point is the ip end point of the udp client requestor.
                IPEndPoint remoteIPEndPoint = null;

                // Get the buffer from the ASync call.
                byte[] buffer = udpClient.EndReceive(ar, ref remoteIPEndPoint);

                // Convert the received buffer into a DHCPStruct so each field contents
                // can be accessed.
                DHCPStruct dhcpStruct = BufferToDHCPStruct(buffer);
                // HLen comes from the client's packet. A value larger than the 16-byte hardware
                // field throws, and the exception is caught by the handler below.
                string macAddr = ByteToString(dhcpStruct.HardwareAddr, dhcpStruct.HLen);

                DHCPMsgType dhcpMsgType = GetMsgType(dhcpStruct);

                byte[] data = GetOptionData(DHCPOption.RequestedIPAddress, dhcpStruct);
                IPAddress requestAddr = (data == null) ? IPAddress.Any : new IPAddress(data);

                LogHelper.SendFmtMsg(LogMsgType.Orange, "DHCP: received {0} from {1} requesting {2}",
                    new object[] { dhcpMsgType, macAddr, requestAddr });

                // Packets from other hardware are still parsed and logged but get no reply. Only
                // DISCOVER and REQUEST are answered.
                if (MacIsValid(macAddr))
                {
                    switch (dhcpMsgType)
                    {
                        case DHCPMsgType.DHCPDISCOVER:
                            HandleAnnounce(dhcpStruct, requestAddr);
                            break;

                        case DHCPMsgType.DHCPREQUEST:
                            HandleRequest(dhcpStruct, macAddr, requestAddr);
                            break;
                    }
                }

                // Generate the next request round. (will be nothing to do except bind the
                // port again.
                udpClient.BeginReceive(new AsyncCallback(UdpClientCallback), udpClient);
            }
            catch (Exception e)
            {
                // After udp is disposed this will throw. No bother.
                if (!(e is ObjectDisposedException) && udpClient != null)
                {
                    LogHelper.SendException("DHCP: UdpClientCallback", e);
                    try
                    {
                        UdpClient client = udpClient;
                        if (client != null)
                            client.BeginReceive(new AsyncCallback(UdpClientCallback), client);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.SendException("DHCP: UdpClientCallback", ex);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the option data for a specific option in the DHCP struct.
        /// </summary>
        /// <param name="option">The particular option you are requesting</param>
        /// <param name="dhcpStruct">The struct as formed from the incoming packet.</param>
        /// <returns>The data from the options struct.</returns>
        private byte[] GetOptionData(DHCPOption option, DHCPStruct dhcpStruct)
        {
            try
            {
                for (int i = 0; i < dhcpStruct.Options.Length; i++)
                {
                    byte op = dhcpStruct.Options[i];

                    // jump out if end of options
                    if (op == 255)
                        break;

                    // if pad
                    if (op == 0)
                        continue;

                    // Every option other than pad (0) and end (255) is stored as code, length,
                    // data. If the buffer ends after a code byte, the index read here throws, and
                    // the method logs the exception and returns null.
                    byte length = dhcpStruct.Options[i + 1];

                    if (op == (byte)option)
                    {
                        // Only the first occurrence of the option is returned. A zero length gives
                        // an empty array, not null.
                        byte[] optionData = new byte[length];
                        Array.Copy(dhcpStruct.Options, i + 2, optionData, 0, length);
                        return optionData;
                    }

                    // offset i
                    i = i + 1 + length;
                }
            }
            catch (Exception e)
            {
                LogHelper.SendException("DHCP: GetOptionData", e);
            }

            // if not found or exception return null
            return null;
        }

        /// <summary>
        /// Gets the DHCP Message Type from the incoming dhcpStruct.
        /// </summary>
        /// <param name="dhcpStruct">The constructed struct from the incoming packet.</param>
        /// <returns>The MsgType of the incoming message.</returns>
        private DHCPMsgType GetMsgType(DHCPStruct dhcpStruct)
        {
            try
            {
                byte[] optionData = GetOptionData(DHCPOption.DHCPMessageTYPE, dhcpStruct);

                // If not null, convert into a valid D H C P M s g T Y P E
                if (optionData != null)
                {
                    return (DHCPMsgType)optionData[0];
                }
            }
            catch (Exception e)
            {
                LogHelper.SendException("DHCP: GetMsgType", e);
            }
            // Zero is returned when option 53 is missing or unreadable. No handled message type
            // matches it, so the packet is ignored.
            return 0;
        }

        private void CreateOptionStruct(ref DHCPStruct dhcpStruct, DHCPData dhcpData, DHCPMsgType OptionReplyMsg)
        {
            try
            {
                // The server should always respond with the options asked for, so we need to
                // pull out the PRL from the received buffer
                byte[] PRL = GetOptionData(DHCPOption.ParameterRequestList, dhcpStruct);

                // OptionStruct.Options was let dirty. Here we let it all go and re-create a new struct.
                // The next time this is called, the existing options won't be there.
                dhcpStruct.Options = null;
                // Create the 2 options that ALL servers need and put in Options Varbinary[400]
                CreateOptionElement(DHCPOption.DHCPMessageTYPE,     // 53
                                      new byte[1] { (byte)OptionReplyMsg },
                                      ref dhcpStruct.Options);
                byte[] serverAddrBytes = IPAddress.Parse(dhcpData.ServerAddr).GetAddressBytes();
                CreateOptionElement(DHCPOption.ServerIdentifier,    // 54
                                      serverAddrBytes,
                                      ref dhcpStruct.Options);

                // Only the requested codes that have a case below get a value. Other codes are
                // skipped, and a second 54 adds the server identifier again after the one added
                // above.
                foreach (byte param in PRL ?? new byte[0])
                {
                    byte[] dataToAdd = null;

                    switch ((DHCPOption)param)
                    {
                        case DHCPOption.SubnetMask:     // 1
                            dataToAdd = IPAddress.Parse(dhcpData.SubnetMask).GetAddressBytes();
                            break;
                        case DHCPOption.Router:         // 3
                            dataToAdd = IPAddress.Parse(dhcpData.RouterAddr).GetAddressBytes();
                            break;
                        case DHCPOption.DomainNameServer:   // 6
                            dataToAdd = IPAddress.Parse(dhcpData.DomainAddr).GetAddressBytes();
                            break;
                        case DHCPOption.DomainName: // 15
                            dataToAdd = Encoding.ASCII.GetBytes(dhcpData.ServerName);
                            break;
                        case DHCPOption.ServerIdentifier: // 54
                            dataToAdd = IPAddress.Parse(dhcpData.ServerAddr).GetAddressBytes();
                            break;
                        case DHCPOption.LogServer: // 7
                            dataToAdd = Encoding.ASCII.GetBytes(dhcpData.LogServerAddr);
                            break;
                        case DHCPOption.TFTPServerName: // 66
                            dataToAdd = Encoding.ASCII.GetBytes("");
                            break;
                        case DHCPOption.BootfileName: // 67
                            dataToAdd = Encoding.ASCII.GetBytes("");
                            break;
                        default:
                            break;
                    }

                    if (dataToAdd != null)
                        CreateOptionElement((DHCPOption)param, dataToAdd, ref dhcpStruct.Options);
                }

                // The lease time is written big-endian, as DHCP options require. For example,
                // 86400 seconds becomes 00 01 51 80.
                byte[] leaseTime = new byte[4];
                leaseTime[3] = ((byte)dhcpData.LeaseTime);
                leaseTime[2] = ((byte)(dhcpData.LeaseTime >> 8));
                leaseTime[1] = ((byte)(dhcpData.LeaseTime >> 16));
                leaseTime[0] = ((byte)(dhcpData.LeaseTime >> 24));

                CreateOptionElement(DHCPOption.IPAddressLeaseTime, leaseTime, ref dhcpStruct.Options);
                // T1 and T2 are given the full lease time, so the client is told to renew and
                // rebind only at the moment the lease ends.
                CreateOptionElement(DHCPOption.RenewalTimeValue_T1, leaseTime, ref dhcpStruct.Options);
                CreateOptionElement(DHCPOption.RebindingTimeValue_T2, leaseTime, ref dhcpStruct.Options);

                // Terminate the structure with a 255 element.
                Array.Resize<byte>(ref dhcpStruct.Options, dhcpStruct.Options.Length + 1);
                Array.Copy(new byte[] { 255 }, 0, dhcpStruct.Options, dhcpStruct.Options.Length - 1, 1);
            }
            catch (Exception e)
            {
                LogHelper.SendException("DHCP: CreateOptionStuct", e);
            }
        }

        /// <summary>
        /// Send a reply message to the DHCP client having issued a request for an IP address.
        /// </summary>
        /// <param name="msgType">The message type to send.</param>
        /// <param name="dhcpStruct">The received and updated dhcpStruct.</param>
        /// <param name="dhcpData">Struct containing all IP and network information.</param>
        private void SendDHCPMessage(DHCPMsgType msgType, DHCPStruct dhcpStruct, DHCPData dhcpData)
        {
            try
            {
                // An Op value of 2 marks a BOOTREPLY. YourAddr carries the address being assigned.
                // The reply is broadcast to port 68, because the client does not have an address
                // yet.
                dhcpStruct.Op = 2;  // Replying
                // Create our Options List
                dhcpStruct.YourAddr = IPAddress.Parse(dhcpData.ClientAddr).GetAddressBytes();
                CreateOptionStruct(ref dhcpStruct, dhcpData, msgType);
                byte[] buffer = DHCPStructToBuffer(dhcpStruct);
                udpClient.Send(buffer, buffer.Length, "255.255.255.255", DHCPSendPort);
            }
            catch (Exception e)
            {
                LogHelper.SendException("DHCP: SendDHCPMessage", e);
            }
        }

        private DHCPStruct BufferToDHCPStruct(byte[] buffer)
        {
            DHCPStruct returnDHCP = new DHCPStruct();
            try
            {
                // The field sizes below follow the BOOTP/DHCP header layout in order
                // (1+1+1+1+4+2+2+4*4+16+192 = 236 bytes), followed by the 4-byte magic cookie. If
                // any read is reordered or resized, every later field shifts.
                BinaryReader stream = new BinaryReader(new MemoryStream(buffer, 0, buffer.Length));
                // Read our assigned bytes
                returnDHCP.Op = stream.ReadByte();
                returnDHCP.HType = stream.ReadByte();
                returnDHCP.HLen = stream.ReadByte();
                returnDHCP.Hops = stream.ReadByte();
                returnDHCP.Xid = stream.ReadBytes(4);
                returnDHCP.Secs = stream.ReadBytes(2);
                returnDHCP.Flags = stream.ReadBytes(2);
                returnDHCP.ClientAddr = stream.ReadBytes(4);
                returnDHCP.YourAddr = stream.ReadBytes(4);
                returnDHCP.ServerAddr = stream.ReadBytes(4);
                returnDHCP.GatewayAddr = stream.ReadBytes(4);
                returnDHCP.HardwareAddr = stream.ReadBytes(16);
                returnDHCP.Legacy = stream.ReadBytes(192);
                returnDHCP.Cookie = stream.ReadBytes(4);
                // The options run from offset 240 to the end of the datagram, after the 236-byte
                // fixed header and the 4-byte cookie. A buffer shorter than 240 bytes gives a
                // negative count, which throws; the exception is logged and a partly filled struct
                // is returned.
                returnDHCP.Options = stream.ReadBytes(buffer.Length - OPTION_OFFSET);
            }
            catch (Exception e)
            {
                LogHelper.SendException("DHCP: cDHCPStruct", e);
            }
            return returnDHCP;
        }

        private byte[] DHCPStructToBuffer(DHCPStruct dhcpStruct)
        {
            try
            {
                byte[] transform = new byte[0];

                AddOptionElement(new byte[1] { dhcpStruct.Op }, ref transform);
                AddOptionElement(new byte[1] { dhcpStruct.HType }, ref transform);
                AddOptionElement(new byte[1] { dhcpStruct.HLen }, ref transform);
                AddOptionElement(new byte[1] { dhcpStruct.Hops }, ref transform);
                AddOptionElement(dhcpStruct.Xid, ref transform);
                AddOptionElement(dhcpStruct.Secs, ref transform);
                AddOptionElement(dhcpStruct.Flags, ref transform);
                AddOptionElement(dhcpStruct.ClientAddr, ref transform);
                AddOptionElement(dhcpStruct.YourAddr, ref transform);
                AddOptionElement(dhcpStruct.ServerAddr, ref transform);
                AddOptionElement(dhcpStruct.GatewayAddr, ref transform);
                AddOptionElement(dhcpStruct.HardwareAddr, ref transform);
                AddOptionElement(dhcpStruct.Legacy, ref transform);
                AddOptionElement(dhcpStruct.Cookie, ref transform);
                AddOptionElement(dhcpStruct.Options, ref transform);

                return transform;
            }
            catch (Exception e)
            {
                LogHelper.SendException("DHCP: DHCPStructToBuffer", e);
            }
            return null;
        }

        /// <summary>
        /// Adds an element of data to the DHCP Option string.
        /// </summary>
        /// <param name="FromValue">DHCP Option - byte array</param>
        /// <param name="TargetArray">Contains OPTION STRING</param>
        private void AddOptionElement(byte[] FromValue, ref byte[] TargetArray)
        {
            try
            {
                if (TargetArray != null)
                {
                    // The array grows by one copy per call. The header and options are appended in
                    // wire order, so the order of the calls decides the packet layout.
                    Array.Resize<byte>(ref TargetArray, TargetArray.Length + FromValue.Length);
                }
                else
                    Array.Resize<byte>(ref TargetArray, FromValue.Length);

                Array.Copy(FromValue, 0, TargetArray, TargetArray.Length - FromValue.Length, FromValue.Length);
            }
            catch (Exception e)
            {
                LogHelper.SendException("DHCP: AddOptionElement", e);
            }
        }

        /// <summary>
        /// Creates an option element from the data passed in.
        /// </summary>
        private void CreateOptionElement(DHCPOption Code, byte[] DataToAdd, ref byte[] AddtoMe)
        {
            try
            {
                // ADD DHCP Code
                byte[] bData = new byte[DataToAdd.Length + 2];
                bData[0] = (byte)Code;
                // The length field is a single byte, so data longer than 255 bytes would have its
                // length truncated in the header while all of the data is still appended.
                bData[1] = (byte)DataToAdd.Length;
                // Add Option Data
                Array.Copy(DataToAdd, 0, bData, 2, DataToAdd.Length);
                // Add built array to AddToMe
                // AddtoMe can be null
                if (AddtoMe == null)
                    Array.Resize<byte>(ref AddtoMe, bData.Length);
                else
                    Array.Resize<byte>(ref AddtoMe, AddtoMe.Length + bData.Length);

                Array.Copy(bData, 0, AddtoMe, AddtoMe.Length - bData.Length, bData.Length);
            }
            catch (Exception e)
            {
                LogHelper.SendException("DHCP: CreateOptionElement", e);
            }
        }

        /// <summary>
        /// Check to see if passed in ip address alive (i.e. pingable).
        /// </summary>
        /// <param name="ipAddr"> IP address to ping</param>
        /// <returns>true iff ip is alive.</returns>
        private bool CheckAlive(string ipAddr)
        {
            // Set variables.
            Ping pingSender = new Ping();

            try
            {
                LogHelper.SendFmtMsg(LogMsgType.Orange, "DHCP: pinging {0}...", new object[] { ipAddr });
                // Ping the address with a 100 millisecond timeout.
                IPAddress address = IPAddress.Parse(ipAddr);
                // With a 100 ms timeout, each in-use address adds up to about 100 ms before the
                // reply is sent. Any exception counts as not alive, so that address is offered.
                PingReply reply = pingSender.Send(address, 100);

                // A successful reply means the address is already in use.
                if (reply != null)
                {
                    if (reply.Status == IPStatus.Success)
                    {
                        LogHelper.SendFmtMsg(LogMsgType.Orange, "DHCP: address is NOT available!", new object[] { });
                        return true;
                    }
                    else
                    {
                        LogHelper.SendFmtMsg(LogMsgType.Orange, "DHCP: address is available!", new object[] { });
                    }
                }
            }
            catch (Exception e)
            {
                LogHelper.SendException("DHCP: CheckAlive", e);
            }
            return false;
        }

        /// <summary>
        /// You know the DHCP server issues IP addresses, but so does the router. Don't
        /// stomp on each others addresses. Check to see if the IP address requested
        /// is in the same subnet as the start address, if it is then honor that request.
        /// If it isn't send back an ip allocation within start addr as root and standard
        /// subnet mask.
        /// </summary>
        /// <param name="requestAddress">IP address to check</param>
        /// <returns>The IP address to send back in the DHCPOFFER/ACK</returns>
        private string GetNextIPAddr(IPAddress requestAddress)
        {
            // Make sure the start IP (aka first) is set to default
            string ip = StartIPAddr;

            // Get the requestAddress for the DHCPOffer from our start ip
            string requestAddr = requestAddress.ToString();

            // if the request address is specified and in our subnet use it.
            if (!requestAddress.Equals(IPAddress.None) && Network.IsInSameSubnet(requestAddr, StartIPAddr, NetworkAddr))
            {
                ip = requestAddr;
            }

            try
            {
                // Convert this ip address to a uint value (4 bytes) and treat is as a numeric.
                // This is assuming a standard class C address and the host byte is in the
                // 4th position from the left.  n.b. yes this is wrong for class A and B
                // addresses but with a standard C subnet the host byte is the fourth byte,
                // and no the conversion problem doesn't show up here.

                // Check the requested IP and the following ones in order to find
                // one that is not being used.
                uint requestIP = BitConverter.ToUInt32((IPAddress.Parse(ip)).GetAddressBytes().Reverse().ToArray(), 0);
                IPAddress ipAddr;
                do
                {
                    // Need to do this again because we inverted the bytes.
                    ipAddr = new IPAddress((BitConverter.GetBytes(requestIP)).Reverse().ToArray());
                    requestIP++;

                    // Check to see if we get a 'ping' presence on the proposed new IP address.
                    // if we do then proceed to the next one.
                } while (CheckAlive(ipAddr.ToString()));

                // Return the nice string version of the IP Address.
                return ipAddr.ToString();
            }
            catch
            {
                // Any failure here returns null. IPAddress.Parse in SendDHCPMessage then throws,
                // and that send is logged and skipped.
                return null;
            }
        }
        #endregion
    }
}
