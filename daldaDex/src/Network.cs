using daldaDex.Dependencies;
using daldaDex.Networking;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Timers;
using daldaDex.Annotations;

namespace daldaDex
{
    internal static class Network
    {
        #region Private Constants

        /// <summary>
        /// Both the UDP discovery traffic and the TCP connection use this port. Local UDP sockets
        /// are also bound to it, so that replies and broadcasts sent to this port reach
        /// InitializeUDP's listener.
        /// </summary>
        private const int kDorvaNiaPort = 5520;
        /// <summary>
        /// Working size of both buffers, 75,000 bytes. InitializeHeader restores SendBuffer to this
        /// size before each message, and TcpReadCallback restores receiveBuffer to it after each
        /// complete frame. Frame lengths are carried in a UInt16, so this size is larger than any
        /// frame the header can describe.
        /// </summary>
        private const int kBufferLength = 75 * 1000;
        /// <summary>
        /// Seconds between keep-alive sends while online. The same value 10 is also used as the
        /// SSID cut length in SendSetWiFiConfig and as the DorvaNia restart delay in
        /// SendResetDevice, so changing it changes those as well.
        /// </summary>
        private const int kKeepAliveSendInterval = 10;
        /// <summary>
        /// Seconds without any received frame before KeepAliveTimerTick drops an online connection.
        /// StartNetwork also uses the value as the number of dashes in its log banner.
        /// </summary>
        private const int kKeepAliveReceiveInterval = 30;
        /// <summary>
        /// Destination of the discovery broadcasts, because useLimitedBroadcast is set to true in
        /// the static constructor and is readonly.
        /// </summary>
        private const string kLimitedBroadcast = "255.255.255.255";
        private const string kZeroIPAddress = "0.0.0.0";
        /// <summary>
        /// Size of the header on every frame: byte 0 is the protocol ID, bytes 1-2 the total frame
        /// length including the header, bytes 3-4 the message ID, and byte 5 the flags (bit 7 set
        /// means more messages follow, and the low four bits hold the message type). Every Handle*
        /// method starts reading its payload at this offset.
        /// </summary>
        private const int kkOSHeaderSize = 6;
        /// <summary>
        /// Largest frame length that ProcessMessage accepts, through its assert, when the
        /// connection type is USB.
        /// </summary>
        private const int kUSBBufferSize = 64;

        #endregion

        #region Notification Names

        /// <summary>
        /// Names posted through NotificationCenterManager. Observers subscribe by these string
        /// values, and some posts carry a Notification object with a payload (playback status, or
        /// packed upload status).
        /// </summary>
        public const string kAuxInputStatusChanged = "AuxInputStatusChanged";
        public const string kListeningForDevice = "ListeningForDevice";
        public const string kMotorPositionChanged = "MotorPositionChanged";
        public const string kMotorStatusChanged = "MotorStatusChanged";
        public const string kPlaybackStatusChanged = "PlaybackStatusChanged";
        public const string kRecordKeyFrameReceived = "RecordKeyFrameReceived";
        public const string kStuckOnAutoIPAddress = "StuckOnAutoIPAddress";
        public const string kTCPConnectionDelayed = "TCPConnectionDelayed";
        public const string kUploadFileStatusReceived = "UploadFileStatusReceived";
        /// <summary>
        /// Observers must listen for the string value WiFiClientModeReceived; the constant's name
        /// is not what gets posted.
        /// </summary>
        private const string kWiFiConfigReceived = "WiFiClientModeReceived";

        #endregion

        #region Delegates

        /// <summary>
        /// Public callbacks that the application assigns. Most are raised with ?.Invoke, so they
        /// may be left unassigned. Handlers called from message handling run on the thread that
        /// ProcessMessage switches to through SyncObject.
        /// </summary>
        public static Action NetworkConnected;
        public static Action<string> ErrorMessageHandler;
        public static Action<bool> OnlineStatusChanged;

        /// <summary>
        /// Hooks that receive whole raw frames. The sent hook gets SendBuffer after PrepareSendData
        /// has written the length and trimmed the buffer, and the received hook gets each frame
        /// before any header check.
        /// </summary>
        private static Action<byte[]> MessageSentHandler;
        private static Action<byte[]> MessageReceivedHandler;

        public static Action<bool, bool> LedStatusHandler;
        /// <summary>
        /// Raised with the motors parsed from one MotorInfo reply, plus isLast, which comes from
        /// bit 7 of the header flags. A device can therefore spread its motor list over several
        /// messages.
        /// </summary>
        public static Action<MotorInfo[], bool> MotorInfoHandler;
        private static Action<bool, byte, string, string> WiFiConfigHandler;
        /// <summary>
        /// Arguments in order: network ID, hardware ID, playback mode, playback status, M32P
        /// profile IDs, Faulhaber profile IDs, start delay, device name, and the float that
        /// HandleDeviceInfo calls shutterTimeLeft.
        /// </summary>
        public static Action<byte, byte, KCPlaybackMode, KCPlaybackStatus, byte[], byte[], TimeSpan, string, float> DeviceInfoHandler;
        /// <summary>
        /// Raised once for each trajectory block with its ID, its bytes and isLast. An empty reply
        /// produces a single call with ID 0, a null block and isLast true.
        /// </summary>
        public static Action<byte, byte[], bool> TrajectoryDataHandler;
        private static Action<bool> MotorCurrentUpdatesHandler;
        public static Action<byte> ErrorInterfaceStatusHandler;
        public static Action<bool> TMLEnabledHandler;
        public static Action<MotorControlMode> MotorControlModeHandler;
        public static Action<byte, EncLossState> EncLossStateHandler;
        public static Action<string> DeviceGUIDHandler;
        public static Action<string, string> UISettingHandler;
        public static Action<byte, float, float, float, float> AutoCalibrationHandler;
        public static Action<AuxInputStatus> AuxInputStatusHandler;

        /// <summary>
        /// Handlers for the "Note" family, raised by HandleNotification when the device sends a
        /// Notification message. Each one receives the fields of one notification kind.
        /// </summary>
        public static Action<MotorInfo[]> MotorStatusNoteHandler;
        public static Action<KCPlaybackStatus, float, Dictionary<byte, float>> PlaybackStatusNoteHandler;
        public static Action<byte, byte, string> ErrorStatusNoteHandler;
        public static Action<WriteFlashStatus> WriteFlashCompletedHandler;
        public static Action<byte, float> MotorPositionNoteHandler;
        public static Action<byte> MotorConfiguredNoteHandler;
        public static Action<Dictionary<byte, float>> CurrentInfoNoteHandler;
        public static Action<KCBackupAction, byte> CalibrationBackupNoteHandler;
        public static Action<byte, byte, string> CANBusErrorStatusNoteHandler;
        public static Action<byte, byte, string> TSCommErrorStatusNoteHandler;
        public static Action<byte> BrainFilesDeletedNoteHandler;
        public static Action<byte, byte, string> MotorMotionStatusNoteHandler;
        public static Action<byte> MotorProfilesRefreshedNoteHandler;
        public static Action<byte, float> MotorCalibratedHandler;

        #endregion

        #region Network Properties

        /// <summary>
        /// Gate checked by StartNetwork and by the address-change timer. It is set to true in the
        /// static constructor, and setting it to false stops both from acting.
        /// </summary>
        public static bool NetworkEnabled { get; set; }
        #endregion

        #region Public Fields

        /// <summary>
        /// When this object is set and reports InvokeRequired, callbacks and message handling are
        /// run on its thread through Invoke. The address-change timer calls SyncObject.Invoke
        /// directly when it reconnects or reports a stuck Auto IP, so it must be assigned before
        /// either can happen.
        /// </summary>
        public static ISynchronizeInvoke SyncObject;

        #endregion

        #region Private Fields

        /// <summary>
        /// Backing fields for the DeviceType, ProtocolType and ConnectionType properties, whose
        /// setters log every change. The Is* checks and UseNetworkByteOrder read these values to
        /// choose field layouts.
        /// </summary>
        private static DeviceType deviceType;
        private static ProtocolType protocolType;
        private static ConnectionType connectionType;

        /// <summary>
        /// Backing value for Online. The setter raises OnlineStatusChanged only when the value
        /// actually changes.
        /// </summary>
        private static bool online;
        private static bool ignoreKeepAliveExpired;

        /// <summary>
        /// Reference point for SendSetRealTimeClock, which sends the whole seconds elapsed since
        /// this moment.
        /// </summary>
        private static readonly DateTime UnixTimeEpoch = new DateTime(1970, 1, 1, 0, 0, 0, 0);

        /// <summary>
        /// Sockets owned by this class. InitializeUDP replaces udpClient and CloseUDP sets it to
        /// null; InitializeTCP creates tcpClient and CloseTCP or a failed InitializeTCP sets it to
        /// null.
        /// </summary>
        private static UdpClient udpClient;
        private static TcpClient tcpClient;

        /// <summary>
        /// One shared output buffer. Each Send* method writes its header and fields into it and
        /// SendData sends it, so building and sending a message has to run one message at a time.
        /// </summary>
        private static byte[] SendBuffer;
        /// <summary>
        /// Input buffer for TCP framing. ConnectTCP shrinks it to the header size, TcpReadCallback
        /// grows it to the announced frame length, and after each frame it goes back to
        /// kBufferLength, cleared to zero.
        /// </summary>
        private static byte[] receiveBuffer;

        /// <summary>
        /// Set by StartNetworkPrim once the TCP connection has been started, and cleared by
        /// StopNetwork or a failed connect. While it is false, SendData sends nothing over the
        /// network, and the address monitor treats the network as not yet started.
        /// </summary>
        private static bool Initialized;

        private static bool remoteIPAddressIsValid;
        /// <summary>
        /// True while ConnectAsync is pending. It stops a second connect, and it stops
        /// HandleNetworkInfo from choosing a new adapter during that time.
        /// </summary>
        private static bool isConnecting;
        /// <summary>
        /// Guards CloseTCP against running twice. Only InitializeTCP clears it, so each close after
        /// a fresh InitializeTCP runs at most once.
        /// </summary>
        private static bool isDisconnecting;
        private static readonly bool useLimitedBroadcast;
        /// <summary>
        /// True while TcpReadCallback is collecting the six header bytes, and false while it
        /// collects the rest of the frame.
        /// </summary>
        private static bool waitingForHeader;

        /// <summary>
        /// Number of bytes of the current TCP frame stored so far in receiveBuffer. It is also the
        /// offset where the next BeginRead writes.
        /// </summary>
        private static ushort TCPReadIndex;
        /// <summary>
        /// Length TcpReadCallback is waiting for: the header size while waitingForHeader is true,
        /// then the full frame length taken from header bytes 1-2.
        /// </summary>
        private static ushort TCPBytesExpected;
        /// <summary>
        /// Created the first time KeepAliveEnabled is set, and reused after that.
        /// </summary>
        private static Timer keepAliveTimer;
        /// <summary>
        /// Time of the last network send, used to pace keep-alive requests.
        /// </summary>
        private static DateTime lastKeepAliveSent;
        /// <summary>
        /// Time of the last frame that went through ProcessMessage, checked against
        /// kKeepAliveReceiveInterval.
        /// </summary>
        private static DateTime lastKeepAliveReceived;

        private static string localAdapterName;
        public static string LocalAdapterName
        {
            [UsedImplicitly] get { return localAdapterName; }
            [UsedImplicitly] set { localAdapterName = value; }
        }

        public static string LocalIpAddress { get; private set; }
        private static string LocalSubnetMask { get; set; }
        private static string LocalMacAddress { get; set; }
        private static string LocalGateway { get; set; }
        private static bool localDhcpEnabled;

        private static bool LocalDhcpEnabled
        {
            [UsedImplicitly] get { return localDhcpEnabled; }
            set { localDhcpEnabled = value; }
        }

        private static string LocalBroadcast { get; set; }

        /// <summary>
        /// Device address from the last NetworkInfo reply. BuildGetNetworkInfo clears it to an
        /// empty string, and SendUdpData sends nothing to an empty address.
        /// </summary>
        public static string RemoteIpAddress { get; private set; }
        private static string RemoteSubnetMask { get; set; }
        private static string RemoteGateway { get; set; }
        private static string RemoteMacAddress { get; set; }
        private static bool RemoteDhcpEnabled { get; set; }

        /// <summary>
        /// Device Wi-Fi settings as last read from HandleWiFiConfig or HandleDeviceInfo, or as last
        /// sent by SendSetWiFiConfig.
        /// </summary>
        public static bool DeviceWiFiClientMode { get; set; }
        public static byte DeviceWiFiChannel { get; set; }
        public static string DeviceWiFiSSID { get; set; }
        public static string DeviceWiFiPassword { get; set; }

        /// <summary>
        /// Copied into TcpClient.NoDelay only when InitializeTCP creates the client, so a change
        /// takes effect on the next connection.
        /// </summary>
        public static bool DisableNagle { get; set; }
        /// <summary>
        /// Turns on hex dumps of frames in LogSendReceive.
        /// </summary>
        public static bool LogSendRecv { get; set; }
        /// <summary>
        /// Adds keep-alive traffic (FirmwareVersion, and NetworkInfo while connected) to the logs
        /// that would otherwise leave it out.
        /// </summary>
        public static bool LogKeepAlive { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Sets up the shared state before any other member runs. The address-monitor fields are
        /// declared further down but assigned here. InitializeAddressChangeTimer is called last
        /// because its handler reads adapters, lastIPAddrStr and autoIPExpireTime.
        /// </summary>
        static Network()
        {
            SendBuffer = new byte[kBufferLength];
            receiveBuffer = new byte[kBufferLength];

            addressChangeTimer = new Timer();
            adapters = new List<string>();
            lastIPAddrStr = "";
            autoIPExpireTime = DateTime.MaxValue;

            useLimitedBroadcast = true;

            NetworkEnabled = true;
            DeviceWiFiSSID = "";
            DeviceWiFiPassword = "";

            LocalIpAddress = kZeroIPAddress;
            LocalSubnetMask = kZeroIPAddress;
            // Parsing the zero-address string gives version 0.0.0.0. Every version threshold below
            // is higher than that, so each firmware-gated check is false until the device reports
            // its version; only the IsSecondShooter3 terms do not depend on the version.
            FirmwareVersion = Version.Parse(kZeroIPAddress);

            // Starts the one-second adapter watch right away, whether or not a device has been
            // found.
            InitializeAddressChangeTimer();
        }

        #endregion

        #region Online

        /// <summary>
        /// Connection state that callers can observe. Only the class itself changes it: ConnectTCP,
        /// CloseTCP, StopNetwork and KeepAliveTimerTick.
        /// </summary>
        public static bool Online
        {
            get { return online; }
            private set
            {
                // Repeated assignments of the same value are ignored, so listeners hear only real
                // transitions.
                if (value != online)
                {
                    online = value;
                    LogHelper.SendVerbose(LogMsgType.Orange, "Online={0}", online);
                    // OnlineStatusChanged fires only when SyncObject is also assigned. Without a
                    // SyncObject the new value is logged and the handler is not called.
                    if ((OnlineStatusChanged != null) && (SyncObject != null))
                    {
                        if (SyncObject?.InvokeRequired == true)
                            SyncObject.Invoke(OnlineStatusChanged, new object[] { online });
                        else
                            OnlineStatusChanged(online);
                    }
                }
            }
        }
        #endregion

        #region DeviceType

        /// <summary>
        /// ProcessMessage accepts a frame only if its protocol byte equals this value or Universal.
        /// Frames with any other protocol byte are dropped.
        /// </summary>
        public static ProtocolType SupportedProtocolType { private get; set; }

        /// <summary>
        /// Under the Universal protocol, HandleNetworkInfo connects only to devices whose reported
        /// type is in this list. The list must be assigned before such a reply arrives, because
        /// Contains is called on it there.
        /// </summary>
        public static List<DeviceType> SupportedDeviceTypes { private get; set; }

        public static Version FirmwareVersion { get; private set; }

        /// <summary>
        /// The first change away from None is logged as a normal message, and any later change as
        /// an error. Switching to USB while no protocol is known yet sets the protocol to
        /// Universal.
        /// </summary>
        public static ConnectionType ConnectionType
        {
            get { return connectionType; }
            set
            {
                if (value != connectionType)
                {
                    var msg = $"Network.Connection = {value}";
                    // A change away from a known connection type is logged as an error, so that it
                    // stands out.
                    if (connectionType == ConnectionType.None)
                        LogHelper.SendMsg(msg);
                    else
                        LogHelper.SendError(msg);
                    connectionType = value;
                    // Example: the first USB frame sets USB with ProtocolType still None, so
                    // ProtocolType becomes Universal, IsProtocol4 becomes true and
                    // UseNetworkByteOrder stays true.
                    if ((connectionType == ConnectionType.USB) && (ProtocolType == ProtocolType.None))
                        ProtocolType = ProtocolType.Universal;
                }
            }
        }

        public static bool IsUSB => ConnectionType == ConnectionType.USB;

        /// <summary>
        /// Set by ProcessMessage from each accepted frame's protocol byte. InitializeHeader writes
        /// it into every outgoing frame, so replies use the protocol last seen from the device.
        /// </summary>
        public static ProtocolType ProtocolType
        {
            private get { return protocolType; }
            set
            {
                if (value != protocolType)
                {
                    var msg = $"Network.Protocol = {value}";
                    if (protocolType == ProtocolType.None)
                        LogHelper.SendMsg(msg);
                    else
                        LogHelper.SendError(msg);
                    protocolType = value;
                }
            }
        }

        /// <summary>
        /// True under the Universal protocol. It selects the newer payload layouts in the handlers
        /// and builders.
        /// </summary>
        public static bool IsProtocol4 => ProtocolType == ProtocolType.Universal;

        /// <summary>
        /// Set from payload bytes under Universal, from the protocol byte over the network, or from
        /// the firmware minor version over older USB. The setter logs like the other setters in
        /// this region.
        /// </summary>
        public static DeviceType DeviceType
        {
            get { return deviceType; }
            private set
            {
                if (value != deviceType)
                {
                    var msg = $"Network.DeviceType = {value}";
                    if (deviceType == DeviceType.None)
                        LogHelper.SendMsg(msg);
                    else
                        LogHelper.SendError(msg);
                    deviceType = value;
                }
            }
        }

        public static bool IsDorvaNia => (deviceType == DeviceType.DorvaNia);

        public static bool IsSecondShooter1 => (deviceType == DeviceType.SecondShooter1);
        private static bool IsSecondShooter2 => (deviceType == DeviceType.SecondShooter2);
        private static bool IsSecondShooter3 => (deviceType == DeviceType.SecondShooter3);
        public static bool IsSecondShooter23 => (deviceType == DeviceType.SecondShooter2) || (deviceType == DeviceType.SecondShooter3);
        private static bool IsSecondShooter => IsSecondShooter1 || IsSecondShooter2 || IsSecondShooter3;

        public static bool CDVersion460Supported => IsDorvaNia && (FirmwareVersion > Version.Parse("4.6.0.4"));
        private static bool CDVersion470Supported => IsDorvaNia && (FirmwareVersion > Version.Parse("4.7.0.14"));
        public static bool CDVersion471Supported => IsDorvaNia && (FirmwareVersion > Version.Parse("4.7.1.1"));

        private static bool SSVersion044Supported => ((IsSecondShooter2 && FirmwareVersion >= Version.Parse("0.4.4.6")) ||
                                                      (IsSecondShooter1 && FirmwareVersion >= Version.Parse("0.3.7.7")) ||
                                                      IsSecondShooter3);
        public static bool SSVersion046Supported => ((IsSecondShooter2 && FirmwareVersion >= Version.Parse("0.4.6.1")) ||
                                                     (IsSecondShooter1 && FirmwareVersion >= Version.Parse("0.3.8.8")) ||
                                                     IsSecondShooter3);
        private static bool SSVersion0469Supported => (IsSecondShooter2 && FirmwareVersion >= Version.Parse("0.4.6.9")) || IsSecondShooter3;
        public static bool SSVersion047Supported => ((IsSecondShooter2 && FirmwareVersion >= Version.Parse("0.4.7.3")) ||
                                                     (IsSecondShooter1 && FirmwareVersion >= Version.Parse("0.3.8.9")) ||
                                                     IsSecondShooter3);
        public static bool SSVersion048Supported => (IsSecondShooter2 && FirmwareVersion >= Version.Parse("0.4.8.1")) || IsSecondShooter3;

        public static bool DorvaNiaAxisTypeSupported => CDVersion460Supported;
        public static bool MaxValuesFromDeviceSupported => SSVersion044Supported;
        /// <summary>
        /// Only SecondShooter2 and SecondShooter3 send and accept the password and client-mode
        /// fields of WiFiConfig.
        /// </summary>
        public static bool WiFiClientModeSupported => IsSecondShooter23;

        /// <summary>
        /// Multi-byte integers and floats are big-endian on every path except USB under a
        /// non-Universal protocol, which uses the machine's BitConverter order. For example, on a
        /// little-endian machine the ushort 0x1234 goes out as 12 34 over the network and as 34 12
        /// over the older USB protocol.
        /// </summary>
        private static bool UseNetworkByteOrder => !IsUSB || IsProtocol4;
        #endregion

        #region Reading and Writing Data

        /// <summary>
        /// Tests one bit, counted from 0 at the least significant end. ProcessMessage uses
        /// IsBitSet(flags, 7): flags 0x83 gives true, which means more messages follow.
        /// </summary>
        public static bool IsBitSet(byte b, int pos)
        {
            return (b & (1 << pos)) != 0;
        }

        /// <summary>
        /// The Add* helpers share one rule: they write at bufferIndex and return the index just
        /// past what they wrote, so calls chain as i = Add...(value, SendBuffer, i). A write past
        /// the end of the array throws.
        /// </summary>
        public static ushort AddBoolToBuffer(bool b, byte[] buffer, ushort bufferIndex)
        {
            buffer[bufferIndex] = (byte)(b ? 1 : 0);
            return (ushort)(bufferIndex + 1);
        }

        public static ushort AddUInt8ToBuffer(byte b, byte[] buffer, ushort bufferIndex)
        {
            buffer[bufferIndex] = b;
            return (ushort)(bufferIndex + 1);
        }

        /// <summary>
        /// Swaps through the signed short overload of HostToNetworkOrder and casts back, so the bit
        /// pattern is kept. Example: 0xFFFF becomes -1, is swapped, and comes back as 0xFFFF.
        /// </summary>
        public static ushort AddUInt16ToBuffer(ushort i, byte[] buffer, ushort bufferIndex)
        {
            if (UseNetworkByteOrder)
                i = (ushort)IPAddress.HostToNetworkOrder((short)i);
            Buffer.BlockCopy(BitConverter.GetBytes(i), 0, buffer, bufferIndex, 2);
            return (ushort)(bufferIndex + 2);
        }

        /// <summary>
        /// Uses the same signed-swap trick as the 16-bit version, at 32-bit width.
        /// </summary>
        public static ushort AddUInt32ToBuffer(uint i, byte[] buffer, ushort bufferIndex)
        {
            if (UseNetworkByteOrder)
                i = (uint)IPAddress.HostToNetworkOrder((int)i);
            Buffer.BlockCopy(BitConverter.GetBytes(i), 0, buffer, bufferIndex, 4);
            return (ushort)(bufferIndex + 4);
        }

        public static ushort AddInt32ToBuffer(int i, byte[] buffer, ushort bufferIndex)
        {
            if (UseNetworkByteOrder)
                i = IPAddress.HostToNetworkOrder(i);
            Buffer.BlockCopy(BitConverter.GetBytes(i), 0, buffer, bufferIndex, 4);
            return (ushort)(bufferIndex + 4);
        }

        /// <summary>
        /// Reverses the four bytes BitConverter gives when network order is in use. FloatFromBuffer
        /// undoes the same reversal.
        /// </summary>
        public static ushort AddFloatToBuffer(float f, byte[] buffer, ushort bufferIndex)
        {
            var v = BitConverter.GetBytes(f);
            if (UseNetworkByteOrder)
                Array.Reverse(v);
            Buffer.BlockCopy(v, 0, buffer, bufferIndex, 4);
            return (ushort)(bufferIndex + 4);
        }

        // NOTE: length of string encoded as UInt16
        private static ushort AddStringToBuffer(string s, byte[] buffer, ushort bufferIndex)
        {
            // Writes a UInt16 byte count followed by the UTF-8 bytes, with no terminator added.
            // The count is in bytes, not characters: "é" counts as 2. Callers that need a NUL
            // append "\0" themselves.
            var length = (ushort)Encoding.UTF8.GetByteCount(s);
            bufferIndex = AddUInt16ToBuffer(length, buffer, bufferIndex);
            Buffer.BlockCopy(Encoding.UTF8.GetBytes(s), 0, buffer, bufferIndex, length);
            return (ushort)(bufferIndex + length);
        }

        private static ushort AddIpAddressToBuffer(string s, byte[] buffer, ushort bufferIndex)
        {
            try
            {
                // IPAddress.Address keeps the octets in memory in their dotted order, and the raw
                // bytes are copied with no UseNetworkByteOrder swap. If parsing fails the
                // exception is logged, and the four bytes keep whatever the buffer already held.
                Buffer.BlockCopy(BitConverter.GetBytes((uint)System.Net.IPAddress.Parse(s).Address), 0, buffer, bufferIndex, 4);
            }
            catch (Exception e)
            {
                LogHelper.SendException("AddIpAddressToBuffer", e);
            }
            // The index moves on by 4 even after a failure, so the fields that follow keep their
            // offsets.
            return (ushort)(bufferIndex + 4);
        }

        private static ushort AddMacAddressToBuffer(string s, byte[] buffer, ushort bufferIndex)
        {
            try
            {
                // Expects six hexadecimal groups separated by colons. A missing or bad group
                // throws, which is logged; the six bytes are then left as they were, and the index
                // still moves on by 6.
                var digits = s.Split(':');
                var b = new byte[6];
                for (var i = 0; i < 6; ++i)
                    b[i] = Convert.ToByte(digits[i], 16);
                Buffer.BlockCopy(b, 0, buffer, bufferIndex, 6);
            }
            catch (Exception e)
            {
                LogHelper.SendException("AddMacAddressToBuffer", e);
            }
            return (ushort)(bufferIndex + 6);
        }

        // NOTE: length of block encoded as UInt16
        private static ushort AddBlockToBuffer(byte[] block, byte[] buffer, ushort bufferIndex)
        {
            // Writes a UInt16 length prefix followed by the raw bytes. BlockFromBuffer reads this
            // back, and TrajectoryDataBlock and SendUploadFileData use the same layout.
            bufferIndex = AddUInt16ToBuffer((ushort)block.Length, buffer, bufferIndex);
            Buffer.BlockCopy(block, 0, buffer, bufferIndex, block.Length);
            return (ushort)(bufferIndex + block.Length);
        }

        /// <summary>
        /// Only the value 1 reads as true; 0, 2 or any other byte reads as false.
        /// </summary>
        public static bool BoolFromBuffer(byte[] buffer, ref ushort bufferIndex)
        {
            var b = buffer[bufferIndex];
            bufferIndex = (ushort)(bufferIndex + 1);
            return b == 1;
        }

        public static byte UInt8FromBuffer(byte[] buffer, ref ushort bufferIndex)
        {
            var b = buffer[bufferIndex];
            bufferIndex = (ushort)(bufferIndex + 1);
            return b;
        }

        /// <summary>
        /// Mirror of AddUInt16ToBuffer. It reads in machine order, then swaps when network order
        /// applies, and moves the index on by 2.
        /// </summary>
        private static ushort UInt16FromBuffer(byte[] buffer, ref ushort bufferIndex)
        {
            var i = BitConverter.ToUInt16(buffer, bufferIndex);
            if (UseNetworkByteOrder)
                i = (ushort)IPAddress.NetworkToHostOrder((short)i);
            bufferIndex = (ushort)(bufferIndex + 2);
            return i;
        }

        /// <summary>
        /// Read counterpart of AddUInt32ToBuffer. Also used for the start delay of older protocols
        /// and for uint fields.
        /// </summary>
        public static uint UInt32FromBuffer(byte[] buffer, ref ushort bufferIndex)
        {
            var i = BitConverter.ToUInt32(buffer, bufferIndex);
            if (UseNetworkByteOrder)
                i = (uint)IPAddress.NetworkToHostOrder((int)i);
            bufferIndex = (ushort)(bufferIndex + 4);
            return i;
        }

        public static int Int32FromBuffer(byte[] buffer, ref ushort bufferIndex)
        {
            var i = BitConverter.ToInt32(buffer, bufferIndex);
            if (UseNetworkByteOrder)
                i = IPAddress.NetworkToHostOrder(i);
            bufferIndex = (ushort)(bufferIndex + 4);
            return i;
        }

        /// <summary>
        /// Copies the four bytes aside before reversing them, so the caller's buffer is left as it
        /// was.
        /// </summary>
        public static float FloatFromBuffer(byte[] buffer, ref ushort bufferIndex)
        {
            var b = new byte[4];
            Array.Copy(buffer, bufferIndex, b, 0, 4);
            if (UseNetworkByteOrder)
                Array.Reverse(b);
            var f = BitConverter.ToSingle(b, 0);
            bufferIndex = (ushort)(bufferIndex + 4);
            return f;
        }

        // NOTE: length of string encoded as UInt16
        private static string StringFromBuffer(byte[] buffer, ref ushort bufferIndex)
        {
            // Reads a UInt16 byte count, decodes that many UTF-8 bytes, and then strips trailing
            // NULs. A key sent as "name\0" therefore comes back as "name", and a password sent as
            // "\0" comes back as an empty string.
            var length = UInt16FromBuffer(buffer, ref bufferIndex);
            var s = Encoding.UTF8.GetString(buffer, bufferIndex, length);
            bufferIndex = (ushort)(bufferIndex + length);
            while (s.EndsWith("\0"))
                s = s.Remove(s.Length - 1, 1);
            return s;
        }

        private static string IpAddressFromBuffer(byte[] buffer, ref ushort bufferIndex)
        {
            // Reads four raw bytes with no order swap, the inverse of AddIpAddressToBuffer, and
            // formats them as dotted text.
            var addr = BitConverter.ToUInt32(buffer, bufferIndex);
            bufferIndex = (ushort)(bufferIndex + 4);
            return new IPAddress(addr).ToString();
        }

        private static string MacAddressFromBuffer(byte[] buffer, ref ushort bufferIndex)
        {
            // Builds six uppercase two-digit hexadecimal groups joined by colons, the same format
            // AddMacAddressToBuffer parses.
            var addr = "";
            for (var i = bufferIndex; i < (bufferIndex + 6); ++i)
            {
                if (i != bufferIndex)
                    addr += ":";
                addr += $"{buffer[i]:X2}";
            }
            bufferIndex = (ushort)(bufferIndex + 6);
            return addr;
        }

        // NOTE: length of block encoded as UInt16
        private static byte[] BlockFromBuffer(byte[] buffer, ref ushort bufferIndex)
        {
            // Reads a UInt16 length, then copies that many bytes into a new array. A zero length
            // gives an empty array and moves the index only past the prefix.
            var blockSize = UInt16FromBuffer(buffer, ref bufferIndex);
            var b = new byte[blockSize];
            Buffer.BlockCopy(buffer, bufferIndex, b, 0, blockSize);
            bufferIndex = (ushort)(bufferIndex + blockSize);
            return b;
        }

        private static string GUIDFromBuffer(
            byte[] buffer, ref ushort bufferIndex)
        {
            // The GUID arrives as a length-prefixed block and is turned into uppercase
            // hexadecimal, two characters per byte.
            var b = BlockFromBuffer(buffer, ref bufferIndex);
            var guid = "";
            foreach (var i in b)
                guid += i.ToString("X2");
            // Dashes are inserted from the rightmost position to the leftmost, so each insert
            // leaves the earlier positions unshifted. For 16 bytes (32 characters) the result is
            // grouped 8-4-4-4-12. A block shorter than 10 bytes makes the first Insert throw.
            guid = guid.Insert(20, "-");
            guid = guid.Insert(16, "-");
            guid = guid.Insert(12, "-");
            guid = guid.Insert(8, "-");
            return guid;
        }

        private static string GetNetworkAddress(
            string address, string subnetMask)
        {
            var ip = IPAddress.Parse(address).GetAddressBytes();
            var subnet = IPAddress.Parse(subnetMask).GetAddressBytes();

            var networkAddress = new byte[ip.Length];
            for (var i = 0; i < networkAddress.Length; ++i)
                networkAddress[i] = (byte)(ip[i] & subnet[i]);

            return new IPAddress(networkAddress).ToString();
        }

        private static bool IsInSameSubnet(
            string address2, string address, string subnetMask)
        {
            // Both addresses are masked with the same mask, the one passed in, and the resulting
            // network addresses are compared as strings. With an all-zero mask, any two addresses
            // match.
            var network1 = GetNetworkAddress(address, subnetMask);
            var network2 = GetNetworkAddress(address2, subnetMask);
            return network1.Equals(network2);
        }

        /// <summary>
        /// Turns a calibration status byte into text. The NoMotorsCalibrated case reads differently
        /// for a backup and for a restore. Unknown codes give "Unknown error".
        /// </summary>
        public static string CalibrationStatusString(byte statusCode,
            KCBackupAction action)
        {
            switch (statusCode)
            {
                case (byte)KCCalibrationStatus.Success:
                    return "Success";
                case (byte)KCCalibrationStatus.NoMotorsFound:
                    return "No motors found";
                case (byte)KCCalibrationStatus.NoMotorsCalibrated:
                    return (action == KCBackupAction.Backup ?
                        "No motors are calibrated" :
                        "No calibration backup found");
                case (byte)KCCalibrationStatus.InvalidCRC32:
                    return "Invalid CRC32";
                default:
                    return "Unknown error";
            }
        }

        public static string FileUploadAbortErrorStr(
            UploadFileAbortError errorCode)
        {
            // Appends the numeric code to the text, so an unlisted code gives, for example,
            // "Unknown error (9)".
            var str = "Unknown error";
            if (errorCode == UploadFileAbortError.FileAccessMode)
                str = "Access mode file error";
            else if (errorCode == UploadFileAbortError.FileWrite)
                str = "Write file error";
            else if (errorCode == UploadFileAbortError.FileRead)
                str = "Read file error";
            else if (errorCode == UploadFileAbortError.FileSize)
                str = "File size error";
            return $"{str} ({(int)errorCode})";
        }

        private static string UploadFileWriteFlashStatusStr(WriteFlashStatus statusCode)
        {
            // Known statuses give empty text, leaving only the code in brackets, such as " (1)".
            // Values outside the switch keep "Unknown error".
            var str = "Unknown error";
            switch (statusCode)
            {
                case WriteFlashStatus.Success:
                    str = "";
                    break;
                case WriteFlashStatus.SameFile:
                    str = "";
                    break;
                case WriteFlashStatus.Failure:
                    str = "";
                    break;
                case WriteFlashStatus.CRCError:
                    str = "";
                    break;
            }
            return $"{str} ({(int)statusCode})";
        }

        #endregion

        #region Message Handlers

        private static void HandleNetworkInfo(byte[] buffer)
        {
            // Payload order: DHCP flag, MAC, IP, mask, gateway, and under Universal also a
            // device-type byte and a flag byte. This reply drives discovery: it chooses the local
            // adapter and starts the connection through StartNetworkPrim.
            ushort bi = kkOSHeaderSize;
            RemoteDhcpEnabled = BoolFromBuffer(buffer, ref bi);
            RemoteMacAddress = MacAddressFromBuffer(buffer, ref bi);
            RemoteIpAddress = IpAddressFromBuffer(buffer, ref bi);
            RemoteSubnetMask = IpAddressFromBuffer(buffer, ref bi);
            RemoteGateway = IpAddressFromBuffer(buffer, ref bi);

            // Once TCP is connected, the extra bytes are skipped and DeviceType is left as it is.
            // Keep-alive NetworkInfo replies therefore cannot change the device type mid-session.
            if (IsProtocol4 && !TCPClientIsConnected)
            {
                DeviceType = (DeviceType)UInt8FromBuffer(buffer, ref bi);
                UInt8FromBuffer(buffer, ref bi);  // NOTE: fall-detection flag
            }

            // Replies received while connected act as keep-alive traffic, so they are logged only
            // when LogKeepAlive is on.
            if (!TCPClientIsConnected || LogKeepAlive)
                LogHelper.SendMsg($"Recv NetworkInfo: ipAddr={RemoteIpAddress} devType={DeviceType}");

            remoteIPAddressIsValid = !RemoteIpAddress.Equals(kZeroIPAddress);
            if (!remoteIPAddressIsValid)
            {
                NotificationCenterManager.Instance.PostNotification(kTCPConnectionDelayed);
                return;
            }

            if (TCPClientIsConnected || isConnecting) return; // NOTE: don't change local subnet once connected

            // Under Universal, replies from device types not listed in SupportedDeviceTypes are
            // ignored after their fields have been read.
            if (IsProtocol4 && !SupportedDeviceTypes.Contains(DeviceType))
                return;

            // The adapter list is refreshed first, so adapters that appeared after start-up are
            // considered.
            NetworkInfo.ResetAdapterList();
            foreach (var adapter in NetworkInfo.AdapterList)
            {
                // The first adapter whose address falls in the device's subnet, using the device's
                // mask, wins. Its settings become the Local* values that StartNetworkPrim binds
                // to.
                if (IsInSameSubnet(adapter.IPAddress, RemoteIpAddress, RemoteSubnetMask))
                {
                    LocalIpAddress = adapter.IPAddress;
                    LocalSubnetMask = adapter.SubnetMask;
                    LocalMacAddress = adapter.MacAddress;
                    LocalGateway = adapter.Gateway;
                    LocalDhcpEnabled = adapter.DHCPEnabled;
                    // StartNetworkPrim expects Initialized to be false. The connected and
                    // connecting guards above keep a second reply from starting it again during a
                    // session.
                    StartNetworkPrim();
                    return;
                }
            }

            LogHelper.SendWarning("Unable to find a matching network for " + RemoteIpAddress);
        }

        private static void HandleLedStatus(byte[] buffer)
        {
            // Two bool bytes, LED 1 then LED 2.
            ushort bi = kkOSHeaderSize;
            var led1Status = BoolFromBuffer(buffer, ref bi);
            var led2Status = BoolFromBuffer(buffer, ref bi);
            LogHelper.SendMsg($"Recv LedStatus: led1Status={led1Status} led2Status={led2Status}");
            LedStatusHandler?.Invoke(led1Status, led2Status);
        }

        private static MotorInfo ReadMotorInfo(byte[] buffer, ref ushort bufferIndex, bool isNotification)
        {
            // Reads one motor record. isNotification selects the shorter layout used in
            // MotorStatus notifications, and the device type selects the per-device fields that
            // follow.
            var motorInfo = new MotorInfo
            {
                MotorAddress = UInt8FromBuffer(buffer, ref bufferIndex),
                OnlineStatus = !isNotification || BoolFromBuffer(buffer, ref bufferIndex)
            };

            if (IsSecondShooter)
            {
                // The SecondShooter notification layout carries only a profile-type byte, while
                // the reply layout carries the current and end positions as floats.
                if (isNotification)
                    motorInfo.ProfileType = (MotorProfileType)UInt8FromBuffer(buffer, ref bufferIndex);
                else
                {
                    motorInfo.Position = FloatFromBuffer(buffer, ref bufferIndex);
                    motorInfo.EndPosition = FloatFromBuffer(buffer, ref bufferIndex);
                    // In replies the Faulhaber profile is signalled by the top bit of the address.
                    // For example, address 130 becomes motor 2 with ProfileType Faulhaber.
                    if (motorInfo.MotorAddress > 127)
                    {
                        motorInfo.MotorAddress = (byte)(motorInfo.MotorAddress - 128);
                        motorInfo.ProfileType = MotorProfileType.Faulhaber;
                    }
                }

                // The three max values appear only on firmware that passes SSVersion044Supported.
                // Both speeds are scaled by 60 as they are read, while the acceleration is stored
                // as sent.
                if (MaxValuesFromDeviceSupported)
                {
                    motorInfo.MaxMaxSetupSpeed = FloatFromBuffer(buffer, ref bufferIndex) * 60.0f;
                    motorInfo.MaxMaxMoveSpeed = FloatFromBuffer(buffer, ref bufferIndex) * 60.0f;
                    motorInfo.MaxMaxAcceleration = FloatFromBuffer(buffer, ref bufferIndex);
                }
            }
            else if (IsDorvaNia)
            {
                // DorvaNia positions are signed 32-bit integers, while SecondShooter positions
                // are floats. Senders must use the matching width.
                motorInfo.Position = Int32FromBuffer(buffer, ref bufferIndex);
                // Together with the line above, this reads positions as Int32 values converted to
                // float.
                motorInfo.EndPosition = Int32FromBuffer(buffer, ref bufferIndex);
                motorInfo.IPosAuxInputStatus = (IPosAuxInputStatus)UInt8FromBuffer(buffer, ref bufferIndex);
                motorInfo.IPosAuxState = (IPosAuxState)UInt8FromBuffer(buffer, ref bufferIndex);
                motorInfo.IPosLedState = (IPosLedState)UInt8FromBuffer(buffer, ref bufferIndex);
                motorInfo.ProfileType = (MotorProfileType)UInt8FromBuffer(buffer, ref bufferIndex);
                motorInfo.ProfileVersion = UInt8FromBuffer(buffer, ref bufferIndex);
                motorInfo.DriverType = (MotorDriverType)UInt8FromBuffer(buffer, ref bufferIndex);
                // Length-prefixed name. The axis-type byte after it depends on the firmware
                // version.
                motorInfo.MotorName = StringFromBuffer(buffer, ref bufferIndex);
                // The axis type is present only in newer DorvaNia firmware. Reading it from older
                // firmware would take a byte from the next record.
                if (DorvaNiaAxisTypeSupported)
                    motorInfo.AxisType = (AxisType)UInt8FromBuffer(buffer, ref bufferIndex);
            }

            // A device type that is neither SecondShooter nor DorvaNia leaves only the address,
            // and in notifications the online flag, filled in.
            return motorInfo;
        }

        private static void HandleMotorInfo(byte[] buffer, bool isLast)
        {
            // Payload: a motor count byte followed by that many records in the reply layout.
            ushort bi = kkOSHeaderSize;
            var motorCount = UInt8FromBuffer(buffer, ref bi);
            // A count of zero is still passed to MotorInfoHandler, as an empty array.
            if (motorCount == 0)
                LogHelper.SendMsg(LogMsgType.Blue, "Recv MotorInfo with no motors");

            var motorInfo = new MotorInfo[motorCount];
            for (int i = 0; i < motorCount; ++i)
            {
                motorInfo[i] = ReadMotorInfo(buffer, ref bi, false);
                LogHelper.SendMsg(LogMsgType.Blue, $"Recv MotorInfo: {motorInfo[i].InfoDescription1} isLast={isLast}");
            }

            // The extra DorvaNia and max-value descriptions are logged after all records have been
            // read, so a parse failure in one record stops before these logs.
            if (IsDorvaNia)
            {
                foreach (var mi in motorInfo)
                    LogHelper.SendMsg(LogMsgType.Blue, $"Recv MotorInfo: {mi.InfoDescription2}");
            }

            if (MaxValuesFromDeviceSupported)
            {
                foreach (var mi in motorInfo)
                    LogHelper.SendMsg(LogMsgType.Blue, $"Recv MotorInfo: {mi.MaxValuesDescription}");
            }

            MotorInfoHandler?.Invoke(motorInfo, isLast);
        }

        private static void HandleWiFiConfig(byte[] buffer)
        {
            // Channel and SSID are always present. Password and client mode follow only for
            // devices that pass WiFiClientModeSupported; for others they default to empty and
            // false.
            ushort bi = kkOSHeaderSize;
            var channel = UInt8FromBuffer(buffer, ref bi);
            var ssid = StringFromBuffer(buffer, ref bi);
            var password = WiFiClientModeSupported ? StringFromBuffer(buffer, ref bi) : string.Empty;
            var clientMode = WiFiClientModeSupported ? BoolFromBuffer(buffer, ref bi) : false;
            LogHelper.SendMsg($"Recv WiFiConfig: client={clientMode} channel={channel} ssid=[{ssid}] password=[***]");
            // The cached Device* values are replaced before the handler and the notification run,
            // so listeners that read them see the new settings.
            DeviceWiFiClientMode = clientMode;
            DeviceWiFiChannel = channel;
            DeviceWiFiSSID = ssid;
            DeviceWiFiPassword = password;
            WiFiConfigHandler?.Invoke(clientMode, channel, ssid, password);
            NotificationCenterManager.Instance.PostNotification(kWiFiConfigReceived);
        }

        private static void HandleFirmwareVersion(byte[] buffer)
        {
            // Reply to the keep-alive GetFirmwareVersion: four bytes, major to build. The new
            // version takes part in every version check from then on.
            ushort bi = kkOSHeaderSize;
            var major = UInt8FromBuffer(buffer, ref bi);
            var minor = UInt8FromBuffer(buffer, ref bi);
            var micro = UInt8FromBuffer(buffer, ref bi);
            var build = UInt8FromBuffer(buffer, ref bi);
            FirmwareVersion = new Version(major, minor, micro, build);
            LogHelper.SendIf(LogKeepAlive,$"Recv FirmwareVersion: {FirmwareVersion}");
        }

        private static void HandleDeviceInfo(byte[] buffer)
        {
            // Order matters. Under Universal the device type comes first in the payload, then the
            // firmware version is read, and over older USB the device type is inferred from that
            // version. Every IsDorvaNia branch further down depends on the type set here.
            ushort bi = kkOSHeaderSize;
            if (IsProtocol4)
            {
                DeviceType = (DeviceType)UInt8FromBuffer(buffer, ref bi);
                UInt8FromBuffer(buffer, ref bi);   // NOTE: fall-direction flag
            }

            // Playback mode and status, one byte each, then four version bytes.
            var playbackMode = (KCPlaybackMode)UInt8FromBuffer(buffer, ref bi);
            var playbackStatus = (KCPlaybackStatus)UInt8FromBuffer(buffer, ref bi);
            var fw1 = UInt8FromBuffer(buffer, ref bi);
            var fw2 = UInt8FromBuffer(buffer, ref bi);
            var fw3 = UInt8FromBuffer(buffer, ref bi);
            var fw4 = UInt8FromBuffer(buffer, ref bi);
            FirmwareVersion = new Version(fw1, fw2, fw3, fw4);
            // Older USB protocols do not send a device type. It is inferred from the firmware
            // version: minor version 3 means DorvaNia, anything else means SecondShooter2.
            if (IsUSB && !IsProtocol4)
                DeviceType = (FirmwareVersion.Minor == 3) ? daldaDex.DeviceType.DorvaNia : daldaDex.DeviceType.SecondShooter2;

            var networkId = UInt8FromBuffer(buffer, ref bi);
            var hardwareId = UInt8FromBuffer(buffer, ref bi);
            var deviceName = StringFromBuffer(buffer, ref bi);
            // Older protocols include the Wi-Fi channel and SSID here. Under Universal they are
            // absent and come only from the WiFiConfig message.
            if (!IsProtocol4)
            {
                DeviceWiFiChannel = UInt8FromBuffer(buffer, ref bi);
                DeviceWiFiSSID = StringFromBuffer(buffer, ref bi);
            }

            var profileIDsM32P = new List<byte>();
            var profileIDsFaulhaber = new List<byte>();
            var auxInputStatus = AuxInputStatus.None;

            if (IsDorvaNia)
            {
                // DorvaNia sends profile IDs in groups. Source 0 is M32P and source 1 is
                // Faulhaber; IDs from any other source are read and dropped so later fields stay
                // aligned.
                var numProfileGroups = UInt8FromBuffer(buffer, ref bi);
                // Layout: a group count, then for each group a source byte, a profile count and
                // that many ID bytes. Example: 02 00 01 05 01 02 07 08 gives M32P [5] and
                // Faulhaber [7, 8].
                for (var i = 0; i < numProfileGroups; ++i)
                {
                    var profileSource = UInt8FromBuffer(buffer, ref bi);
                    var numProfiles = UInt8FromBuffer(buffer, ref bi);
                    for (var j = 0; j < numProfiles; ++j)
                    {
                        var profileId = UInt8FromBuffer(buffer, ref bi);
                        if (profileSource == 0)
                            profileIDsM32P.Add(profileId);
                        else if (profileSource == 1)
                            profileIDsFaulhaber.Add(profileId);
                    }
                }
            }
            else
            {
                auxInputStatus = (AuxInputStatus)UInt8FromBuffer(buffer, ref bi);
                // This handler is invoked without a null check, so a non-DorvaNia DeviceInfo
                // requires AuxInputStatusHandler to be assigned.
                AuxInputStatusHandler(auxInputStatus);
            }

            // Under Universal the start delay is a float number of seconds; otherwise it is a
            // whole-second UInt32. TimeSpan.FromSeconds takes either one as a double.
            var startDelay = TimeSpan.FromSeconds
            (
                IsProtocol4 ? FloatFromBuffer(buffer, ref bi) : UInt32FromBuffer(buffer, ref bi)
            );

            // Read as a float number of seconds. It is logged as "elapsed" and passed as the last
            // DeviceInfoHandler argument.
            var shutterTimeLeft = FloatFromBuffer(buffer, ref bi);
            var durationOfEncoding = TimeSpan.FromSeconds(shutterTimeLeft);

            // NOTE: The use of a StringBuilder causes an exception: Arguments must be non-negative
            var s = "";
            // The log line adds only the fields that exist for this protocol and device. The
            // password is shown as stars and never printed.
            if (IsProtocol4)
                s += $"DevType={DeviceType} ";
            s += $"mode={playbackMode} status={playbackStatus} firm={FirmwareVersion} ";
            if (!IsUSB)
                s += "pass=[***] ";
            if (!IsProtocol4)
                s += $"wifiChan={DeviceWiFiChannel} WifiSSID=[{DeviceWiFiSSID}]";
            s += $"delay={startDelay}, elapsed={durationOfEncoding}";
            LogHelper.SendMsg($"Recv DeviceInfo: {s}");

            // Profile IDs are logged as hexadecimal for DorvaNia, and aux input status for
            // SecondShooter2 and SecondShooter3.
            if (IsDorvaNia)
                LogHelper.SendMsg($"Recv DeviceInfo: netID={networkId} hardID={hardwareId} M32P={BytesToHexString(profileIDsM32P.ToArray())} Faulhaber={BytesToHexString(profileIDsFaulhaber.ToArray())}");
            else if (IsSecondShooter23)
                LogHelper.SendMsg($"Recv DeviceInfo: auxInputStatus={auxInputStatus}");
            DeviceInfoHandler?.Invoke(networkId,
                                      hardwareId,
                                      playbackMode,
                                      playbackStatus,
                                      profileIDsM32P.ToArray(),
                                      profileIDsFaulhaber.ToArray(),
                                      startDelay,
                                      deviceName,
                                      shutterTimeLeft
            );
        }

        private static void HandleTrajectoryData(byte[] buffer)
        {
            // Payload: a block count, then for each block an ID byte, a UInt16 size and the bytes.
            // Each block is passed to TrajectoryDataHandler as soon as it is read.
            ushort bi = kkOSHeaderSize;
            var numBlocks = UInt8FromBuffer(buffer, ref bi);
            LogHelper.SendMsg($"Recv TrajectoryData: totalBlocks={numBlocks}");

            // An empty reply still reaches the handler once, with ID 0, a null block and isLast
            // true, so waiting code can finish.
            if (numBlocks == 0)
            {
                if (TrajectoryDataHandler != null) TrajectoryDataHandler(0, null, true);
                return;
            }

            try
            {
                for (int i = 0; i < numBlocks; ++i)
                {
                    var blockID = UInt8FromBuffer(buffer, ref bi);
                    // IDs outside the enum range from M32PMotorProfileData to
                    // NotifyKeyFrameMetaData stop processing. Blocks already delivered stay
                    // delivered, and no final isLast call follows.
                    if (blockID < (int)TrajectoryDataID.M32PMotorProfileData ||
                        blockID > (int)TrajectoryDataID.NotifyKeyFrameMetaData)
                    {
                        LogHelper.SendError($"Recv TrajectoryData: Invalid blockID={blockID}");
                        return;
                    }

                    var blockSize = UInt16FromBuffer(buffer, ref bi);
                    // Stops if the announced size would read past the end of the frame. Over TCP
                    // the buffer length equals the frame length, because TcpReadCallback resizes
                    // it.
                    if (bi + blockSize > buffer.Length)
                    {
                        LogHelper.SendError($"Recv TrajectoryData: invalid blockSize  blockID={blockID} blockSize={blockSize}");
                        return;
                    }

                    // Steps back over the size just read, because BlockFromBuffer reads the length
                    // prefix itself.
                    bi -= 2;  // NOTE: decrement for BlockFromBuffer

                    var isLast = false;
                    // Over USB each message holds one block, so no block is marked last here. Over
                    // Ethernet, DorvaNia marks the final block, and other devices mark the
                    // key-frame or aux-input block.
                    if (!IsUSB)
                    {
                        // Example for a DorvaNia message of 3 blocks: only the block at i = 2 is
                        // marked last.
                        isLast = IsDorvaNia ? (i == (numBlocks - 1)) :
                            ((blockID == (byte)TrajectoryDataID.KeyFrameData) ||
                             (blockID == (byte)TrajectoryDataID.AuxInputBitsData));
                    }
                    LogHelper.SendMsg($"Recv TrajectoryData: reading block blockID={blockID} blockSize={blockSize} isLast={isLast}");
                    // BlockFromBuffer moves bi past this block, ready for the next ID byte.
                    var block = BlockFromBuffer(buffer, ref bi);
                    if (TrajectoryDataHandler != null)
                        TrajectoryDataHandler(blockID, block, isLast);
                }
            }
            catch (Exception e)
            {
                LogHelper.SendException("Recv TrajectoryData", e);
            }
        }

        private static void HandleMotorCurrentUpdates(byte[] buffer)
        {
            // One bool: whether the device reports that it is sending motor-current updates.
            ushort bi = kkOSHeaderSize;
            var requestUpdates = BoolFromBuffer(buffer, ref bi);
            LogHelper.SendMsg($"Recv MotorCurrentUpdates: requestUpdates={requestUpdates}");
            MotorCurrentUpdatesHandler?.Invoke(requestUpdates);
        }

        private static void HandleErrorInterfaceStatus(byte[] buffer)
        {
            ushort bi = kkOSHeaderSize;
            var interfaceStatus = UInt8FromBuffer(buffer, ref bi);
            LogHelper.SendMsg($"Recv ErrorInterfaceStatus: status={interfaceStatus}");
            ErrorInterfaceStatusHandler?.Invoke(interfaceStatus);
        }

        private static void HandleTMLEnabled(byte[] buffer)
        {
            ushort bi = kkOSHeaderSize;
            // One bool byte read as enabled or disabled and passed to TMLEnabledHandler.
            var enabled = BoolFromBuffer(buffer, ref bi);
            LogHelper.SendMsg($"Recv TMLEnabled: enabled={enabled}");
            TMLEnabledHandler?.Invoke(enabled);
        }

        private static void HandleMotorControlMode(byte[] buffer)
        {
            ushort bi = kkOSHeaderSize;
            // The mode byte is cast to MotorControlMode without a range check, so unknown values
            // pass through to the handler.
            var mode = (MotorControlMode)UInt8FromBuffer(buffer, ref bi);
            LogHelper.SendMsg($"Recv MotorControlMode: mode={mode}");
            MotorControlModeHandler?.Invoke(mode);
        }

        private static void HandleEncLossState(byte[] buffer)
        {
            // Motor address, then the state byte for that motor.
            ushort bi = kkOSHeaderSize;
            var motorAddr = UInt8FromBuffer(buffer, ref bi);
            var state = (EncLossState)UInt8FromBuffer(buffer, ref bi);
            LogHelper.SendMsg($"Recv EncLossProtection: addr={motorAddr} state={state}");
            EncLossStateHandler?.Invoke(motorAddr, state);
        }

        private static void HandleAccessoryInfo(byte[] buffer)
        {
            ushort bi = kkOSHeaderSize;
            // Each entry is an address byte and a type byte. They are only logged; no handler is
            // raised.
            var count = UInt8FromBuffer(buffer, ref bi);
            if (count == 0)
                LogHelper.SendMsg($"Recv AccessoryInfo: count={count}");
            else
            {
                for (var i = 0; i < count; ++i)
                {
                    var addr = UInt8FromBuffer(buffer, ref bi);
                    var type = (AccessoryType)UInt8FromBuffer(buffer, ref bi);
                    LogHelper.SendMsg($"Recv AccessoryInfo: addr={addr} type={type}");
                }
            }
        }

        private static void HandleDeviceGUID(byte[] buffer)
        {
            ushort bi = kkOSHeaderSize;
            // The GUID is a length-prefixed block formatted by GUIDFromBuffer.
            var guid = GUIDFromBuffer(buffer, ref bi);
            LogHelper.SendMsg($"Recv DeviceGUID: {guid}");
            DeviceGUIDHandler?.Invoke(guid);
        }

        private static void HandleUISetting(byte[] buffer)
        {
            ushort bi = kkOSHeaderSize;
            // The key is a NUL-stripped string. The value is a length-prefixed block decoded as
            // ASCII, the same encoding SendSetUISetting writes.
            var key = StringFromBuffer(buffer, ref bi);
            var valueBlock = BlockFromBuffer(buffer, ref bi);
            var value = Encoding.ASCII.GetString(valueBlock);
            LogHelper.SendMsg($"Recv UISettings: key=[{key}] value=[{value}]");
            UISettingHandler?.Invoke(key, value);
        }

        private static void HandleAutoCalibration(byte[] buffer)
        {
            ushort bi = kkOSHeaderSize;
            // Motor address followed by four floats in a fixed order: speed, acceleration, motor
            // current, home position.
            var motorAddr = UInt8FromBuffer(buffer, ref bi);
            var speed = FloatFromBuffer(buffer, ref bi);
            var accel = FloatFromBuffer(buffer, ref bi);
            var motorCurrents = FloatFromBuffer(buffer, ref bi);
            var homePosition = FloatFromBuffer(buffer, ref bi);
            LogHelper.SendMsg($"Recv AutoCalibration: addr={motorAddr} speed={speed} accel={accel} mCurrent={motorCurrents} homePos={homePosition}");
            AutoCalibrationHandler?.Invoke(motorAddr, speed, accel, motorCurrents, homePosition);
        }

        private static void HandleLimitSwitchConfig(byte[] buffer)
        {
            // Address, input and polarity bytes, then a length float. Only logged; no handler is
            // raised.
            ushort bi = kkOSHeaderSize;
            var motorAddr = UInt8FromBuffer(buffer, ref bi);
            var input = (LimitSwitchInput)UInt8FromBuffer(buffer, ref bi);
            var pol = (LimitSwitchPolarity)UInt8FromBuffer(buffer, ref bi);
            var length = FloatFromBuffer(buffer, ref bi);
            LogHelper.SendMsg($"Recv LimitSwitchConfig: addr={motorAddr} input={input} pol={pol} length={length}");
        }

        private static void HandleNotification(byte[] buffer)
        {
            // The first payload byte selects the notification kind. Each case reads its own layout
            // from bi and then raises its handler.
            ushort bi = kkOSHeaderSize;
            var notificationID = (daldaDexNotifications)UInt8FromBuffer(buffer, ref bi);
            switch (notificationID)
            {
                case daldaDexNotifications.MotorStatus:
                    try
                    {
                        // A count of zero is logged as an error and stops here, with no handler
                        // call and no MotorStatusChanged post.
                        var motorCount = UInt8FromBuffer(buffer, ref bi);
                        if (motorCount == 0)
                        {
                            LogHelper.SendError("Recv MotorStatus(N): No motors");
                            break;
                        }

                        var motorInfo = new MotorInfo[motorCount];
                        for (int i = 0; i < motorCount; ++i)
                        {
                            // true selects the notification layout: online byte present, and for
                            // SecondShooter a profile type instead of positions.
                            motorInfo[i] = ReadMotorInfo(buffer, ref bi, true);
                            LogHelper.SendMsg(LogMsgType.Blue, $"Recv MotorStatus(N): {motorInfo[i].NoteDescription1}");
                        }

                        if (IsDorvaNia)
                        {
                            foreach (var mi in motorInfo)
                                LogHelper.SendMsg(LogMsgType.Blue, $"Recv MotorStatus(N): {mi.NoteDescription2}");
                        }

                        if (MaxValuesFromDeviceSupported)
                        {
                            foreach (var mi in motorInfo)
                                LogHelper.SendMsg(LogMsgType.Blue, $"Recv MotorStatus(N): {mi.MaxValuesDescription}");
                        }

                        MotorStatusNoteHandler?.Invoke(motorInfo);
                        // Posted after the handler, so observers see state the handler has already
                        // updated.
                        NotificationCenterManager.Instance.PostNotification(kMotorStatusChanged);
                    }
                    catch (Exception e)
                    {
                        LogHelper.SendException("Exception handling MotorStatus notification", e);
                    }
                    break;

                case daldaDexNotifications.PlaybackStatus:
                    {
                        var dict = new Dictionary<byte, float>();
                        var status = (KCPlaybackStatus)UInt8FromBuffer(buffer, ref bi);
                        var encodingTimeRemaining = FloatFromBuffer(buffer, ref bi);
                        LogHelper.SendMsg($"Recv PlaybackStatus(N): status={status} elapsed={encodingTimeRemaining:F3}");
                        // A SetupCompleted status carries no motor positions, and the handler then
                        // gets an empty dictionary.
                        if (status != KCPlaybackStatus.SetupCompleted)
                        {
                            var motorCount = UInt8FromBuffer(buffer, ref bi);
                            for (var i = 0; i < motorCount; ++i)
                            {
                                var addr = UInt8FromBuffer(buffer, ref bi);
                                // DorvaNia positions are Int32 values widened to float; other
                                // devices send floats.
                                var pos = IsDorvaNia ? Int32FromBuffer(buffer, ref bi) :
                                    FloatFromBuffer(buffer, ref bi);
                                LogHelper.SendVerbose($"    PlaybackStatus(N): addr={addr} pos={pos:F3}");
                                // A repeated address overwrites the earlier position instead of
                                // throwing.
                                dict[addr] = pos;
                            }
                        }
                        PlaybackStatusNoteHandler?.Invoke(status, encodingTimeRemaining, dict);
                        // The status travels in the Notification, so observers of
                        // PlaybackStatusChanged need not subscribe to the handler.
                        NotificationCenterManager.Instance.PostNotification(kPlaybackStatusChanged,
                            new Notification(null, status));
                    } break;

                case daldaDexNotifications.ErrorStatus:
                    {
                        // The error code comes before the motor address in this layout. Codes
                        // missing from the table (5, 8, 9, 18 and any above 20) map to "Unknown
                        // error".
                        var errorCode = UInt8FromBuffer(buffer, ref bi);
                        var motorAddr = UInt8FromBuffer(buffer, ref bi);
                        string errorMessage;
                        switch (errorCode)
                        {
                            case 0:
                                errorMessage = "Error returning to first key frame";
                                break;
                            case 1:
                                errorMessage = "Unable to write trajectory data to flash";
                                break;
                            case 2:
                                errorMessage = "Unable to execute run";
                                break;
                            case 3:
                                errorMessage = "Error in trajectory data";
                                break;
                            case 4:
                                errorMessage = "Motor address is not valid";
                                break;
                            case 6:
                                errorMessage = "No motors connected";
                                break;
                            case 7:
                                errorMessage = "Unable to read trajectory data from flash";
                                break;
                            case 10:
                                errorMessage = "Run away error detected - axis will be reset";
                                break;
                            case 11:
                                errorMessage = "Motors not in PVT mode";
                                break;
                            case 12:
                                errorMessage = "PVT quick stop";
                                break;
                            case 13:
                                errorMessage = "PVT integrity counter error";
                                break;
                            case 14:
                                errorMessage = "Motor calibration error - axis will be reset";
                                break;
                            case 15:
                                errorMessage = "The Device is locked out - invalid password entered";
                                break;
                            case 16:
                                errorMessage = "A fault condition was detected - axis will be reset";
                                break;
                            case 17:
                                errorMessage = "Invalid run time";
                                break;
                            case 19:
                                errorMessage = "The external intervalometer has not been setup correctly";
                                break;
                            case 20:
                                errorMessage = "No motors have been configured as an input for an external intervalometer";
                                break;
                            default:
                                errorMessage = "Unknown error";
                                break;
                        }
                        LogHelper.SendError("Recv ErrorStatus(N): addr={0} status={1} {2}", new object[] { motorAddr, errorCode, errorMessage });
                        if (errorCode != 15)  // NOTE: PasswordError only sent in response (don't repeat)
                            ErrorStatusNoteHandler?.Invoke(motorAddr, errorCode, errorMessage);
                    } break;

                case daldaDexNotifications.WriteFlashCompleted:
                    {
                        var statusCode = (WriteFlashStatus)UInt8FromBuffer(buffer, ref bi);
                        LogHelper.SendMsg($"Recv WriteFlashCompleted(N): status={statusCode}");
                        WriteFlashCompletedHandler?.Invoke(statusCode);
                    } break;

                case daldaDexNotifications.MotorPosition:
                    {
                        var motorAddr = UInt8FromBuffer(buffer, ref bi);
                        // Like PlaybackStatus, DorvaNia sends an Int32 and other devices a float.
                        // The value is passed on as a float either way.
                        var position = IsDorvaNia ? Int32FromBuffer(buffer, ref bi) :
                            FloatFromBuffer(buffer, ref bi);
                        LogHelper.SendMsg($"Recv MotorPosition(N): addr={motorAddr} pos={position:F3}");
                        MotorPositionNoteHandler?.Invoke(motorAddr, position);
                        NotificationCenterManager.Instance.PostNotification(kMotorPositionChanged);
                    } break;

                case daldaDexNotifications.MotorConfigured:
                    {
                        // The status byte is passed on as it is, without being read as a bool.
                        var success = UInt8FromBuffer(buffer, ref bi);
                        LogHelper.SendFmtMsg(LogMsgType.Blue, "Recv MotorConfigured(N): status={0}", success);
                        MotorConfiguredNoteHandler?.Invoke(success);
                    } break;

                case daldaDexNotifications.CurrentInfo:    // "MotorCurrentUpdates"
                    try
                    {
                        var dict = new Dictionary<byte, float>();
                        // A count followed by address/current pairs, each current a float. A
                        // repeated address keeps the last value. A parse error is logged and the
                        // handler is skipped.
                        var motorCount = UInt8FromBuffer(buffer, ref bi);
                        for (int i = 0; i < motorCount; ++i)
                        {
                            var motorAddr = UInt8FromBuffer(buffer, ref bi);
                            var current = FloatFromBuffer(buffer, ref bi);
                            dict[motorAddr] = current;
                        }
                        LogHelper.SendVerbose("Recv CurrentInfo(N): motorCount={0}", dict.Count);
                        CurrentInfoNoteHandler?.Invoke(dict);
                    }
                    catch (Exception e)
                    {
                        LogHelper.SendException("Exception handling CurrentInfo notification", e);
                    }
                    break;

                case daldaDexNotifications.CalibrationBackup:
                    {
                        // Action byte, then status byte. CalibrationStatusString can turn the pair
                        // into text.
                        var action = (KCBackupAction)UInt8FromBuffer(buffer, ref bi);
                        var status = UInt8FromBuffer(buffer, ref bi);
                        LogHelper.SendMsg($"Recv CalibrationBackup(N): action={action} status={status}");
                        CalibrationBackupNoteHandler?.Invoke(action, status);
                    } break;

                case daldaDexNotifications.CANBusErrorStatus:
                    {
                        // Same order as ErrorStatus: code, then address. Only codes 8-15 have
                        // texts.
                        var errorCode = UInt8FromBuffer(buffer, ref bi);
                        var motorAddr = UInt8FromBuffer(buffer, ref bi);
                        string errorMessage;
                        switch (errorCode)
                        {
                            case 8:
                                errorMessage = "RX error status flag";
                                break;
                            case 9:
                                errorMessage = "TX error status flag";
                                break;
                            case 10:
                                errorMessage = "Bit stuff error";
                                break;
                            case 11:
                                errorMessage = "Message format error";
                                break;
                            case 12:
                                errorMessage = "CRC error";
                                break;
                            case 13:
                                errorMessage = "ACK error";
                                break;
                            case 14:
                                errorMessage = "Bit zero error";
                                break;
                            case 15:
                                errorMessage = "Bit one error";
                                break;
                            default:
                                errorMessage = "Unknown CAN bus error";
                                break;
                        }
                        LogHelper.SendError("Recv CANBusErrorStatus(N): addr={0} status={1} {2}",
                            new object[] { motorAddr, errorCode, errorMessage });
                        CANBusErrorStatusNoteHandler?.Invoke(motorAddr, errorCode, errorMessage);
                    } break;

                case daldaDexNotifications.TSCommErrorStatus:
                    {
                        // Code, then address. Only codes 4-6 have texts.
                        var errorCode = UInt8FromBuffer(buffer, ref bi);
                        var motorAddr = UInt8FromBuffer(buffer, ref bi);
                        string errorMessage;
                        switch (errorCode)
                        {
                            case 4:
                                errorMessage = "TS CAN bus off";
                                break;
                            case 5:
                                errorMessage = "TS CAN Tx overrun";
                                break;
                            case 6:
                                errorMessage = "TS CAN Rx overrun";
                                break;
                            default:
                                errorMessage = "Unknown TS comm error";
                                break;
                        }
                        LogHelper.SendError("Recv TSCommErrorStatus(N): addr={0} status={1} {2}",
                            new object[] { motorAddr, errorCode, errorMessage });
                        TSCommErrorStatusNoteHandler?.Invoke(motorAddr, errorCode, errorMessage);
                    } break;

                case daldaDexNotifications.BrainFilesDeleted:
                    {
                        var status = UInt8FromBuffer(buffer, ref bi);
                        var statusMsg = "Recv DeleteBrainFilesCompleted(N): status={0}";
                        // Statuses 0 and 1 are logged as normal messages, and 2 or any other value
                        // as errors. The handler gets the raw byte in every case.
                        if (status == 0)
                            LogHelper.SendFmtMsg(statusMsg, "Success");
                        else if (status == 1)
                            LogHelper.SendFmtMsg(statusMsg, "FileNotFound");
                        else if (status == 2)
                            LogHelper.SendError(statusMsg, "DeleteFailed");
                        else
                            LogHelper.SendError(statusMsg, status);
                        BrainFilesDeletedNoteHandler?.Invoke(status);
                    } break;

                case daldaDexNotifications.MotorMotionStatus:
                    {
                        // Only status 16, normal operation, is logged as a normal message; every
                        // other status code is logged as an error.
                        var statusCode = UInt8FromBuffer(buffer, ref bi);
                        var motorAddr = UInt8FromBuffer(buffer, ref bi);
                        string statusMessage;
                        switch (statusCode)
                        {
                            case 1:
                                statusMessage = "Short-circuit protection status";
                                break;
                            case 3:
                                statusMessage = "Control error";
                                break;
                            case 8:
                                statusMessage = "Over-current error";
                                break;
                            case 9:
                                statusMessage = "I2T protection error";
                                break;
                            case 10:
                                statusMessage = "Motor over temperature error";
                                break;
                            case 11:
                                statusMessage = "Drive over temperature error";
                                break;
                            case 15:
                                statusMessage = "Enable status of drive/motor";
                                break;
                            case 16:
                                statusMessage = "Normal operation";
                                break;
                            default:
                                statusMessage = "Unknown status";
                                break;
                        }
                        var msg = $"Recv MotorMotionStatus(N): addr={motorAddr} status={statusCode}) {statusMessage}";
                        if (statusCode == 16)
                            LogHelper.SendMsg(msg);
                        else
                            LogHelper.SendError(msg);
                        MotorMotionStatusNoteHandler?.Invoke(motorAddr, statusCode, statusMessage);
                    } break;

                case daldaDexNotifications.MotorProfilesRefreshed:
                    {
                        var success = UInt8FromBuffer(buffer, ref bi);
                        LogHelper.SendMsg($"Recv MotorProfilesRefreshed(N): status={success}");
                        MotorProfilesRefreshedNoteHandler?.Invoke(success);
                    } break;

                case daldaDexNotifications.MotorCalibrated:
                    {
                        var motorAddr = UInt8FromBuffer(buffer, ref bi);
                        var position = IsDorvaNia ? Int32FromBuffer(buffer, ref bi) :
                            FloatFromBuffer(buffer, ref bi);
                        LogHelper.SendMsg($"Recv MotorCalibrated(N): addr={motorAddr} endPos={position:F3}");
                        MotorCalibratedHandler?.Invoke(motorAddr, position);
                    } break;

                // Has no payload. Only the RecordKeyFrameReceived name is posted.
                case daldaDexNotifications.RecordKeyFrame:
                    LogHelper.SendMsg("Recv RecordKeyFrame");
                    NotificationCenterManager.Instance.PostNotification(kRecordKeyFrameReceived);
                    break;

                case daldaDexNotifications.AccessoryStatus:
                    {
                        // Records of status, address and type bytes. Only logged.
                        var count = UInt8FromBuffer(buffer, ref bi);
                        if (count == 0)
                            LogHelper.SendMsg($"Recv AccessoryStatus(N): count={count}");
                        else
                        {
                            for (var i = 0; i < count; ++i)
                            {
                                var status = UInt8FromBuffer(buffer, ref bi);
                                var addr = UInt8FromBuffer(buffer, ref bi);
                                var type = (AccessoryType)UInt8FromBuffer(buffer, ref bi);
                                LogHelper.SendMsg($"Recv AccessoryStatus(N): status={status} addr={addr} type={type}");
                            }
                        }
                    } break;

                case daldaDexNotifications.UploadFileStatus:
                    {
                        // An Abort status is followed by an error-code byte; other statuses are
                        // not.
                        var status = (UploadFileStatus)UInt8FromBuffer(buffer, ref bi);
                        var fileStatus = $"Recv UploadFileStatus(N): status={status}";

                        // Packs status and error code into one int, status in the upper 16 bits
                        // and code in the lower. For example, status 3 with code 2 gives (3 << 16)
                        // + 2 = 196610; observers get them back with >> 16 and & 0xFFFF.
                        var extendedStatus = (int) status << 16;
                        if (status == UploadFileStatus.Abort)
                        {
                            var errorCode = (UploadFileAbortError)UInt8FromBuffer(buffer, ref bi);
                            fileStatus += $" errorCode={errorCode}";
                            extendedStatus += (int)errorCode;
                        }
                        LogHelper.SendMsg(fileStatus);
                        var note = new Notification(null, extendedStatus);
                        NotificationCenterManager.Instance.PostNotification(kUploadFileStatusReceived, note);
                    } break;

                case daldaDexNotifications.AuxInputStatus:
                    {
                        var s = (AuxInputStatus) UInt8FromBuffer(buffer, ref bi);
                        LogHelper.SendMsg($"Recv AuxInputStatus(N): status={s}");
                        AuxInputStatusHandler?.Invoke(s);
                    } break;

                case daldaDexNotifications.UnsupportedMessage:
                    {
                        // The payload repeats the header of the message the device rejected. This
                        // skips that header's protocol byte, so length, ID and type can be read in
                        // header order.
                        bi++;
                        var messageLength = UInt16FromBuffer(buffer, ref bi);
                        // A repeated length of 0 means no ID or type follows; the log then shows
                        // Notification and Response in their place.
                        var messageID = (daldaDexMessages)((messageLength == 0) ?
                                        (int)daldaDexMessages.Notification : UInt16FromBuffer(buffer, ref bi));
                        var messageType = (MessageType)((messageLength == 0) ?
                            (int)MessageType.Response : UInt8FromBuffer(buffer, ref bi));
                        LogHelper.SendError("Recv UnsupportedMessage(N): msgID={0} msgType={1} len={2}",
                            messageID, messageType, messageLength);
                    } break;

                default:
                    LogHelper.SendError("Protocol error: unknown notification ID: {0}", notificationID);
                    break;
            }
        }

        #endregion

        #region Message Processing

        /// <summary>
        /// Passes an already validated frame to its handler by message ID. isLast is used only for
        /// MotorInfo, and IDs without a case are logged as protocol errors.
        /// </summary>
        private static void ProcessMessage(daldaDexMessages msgID, byte[] buffer, bool isLast)
        {
            switch (msgID)
            {
                case daldaDexMessages.NetworkInfo:
                    HandleNetworkInfo(buffer);
                    break;
                case daldaDexMessages.LedStatus:
                    HandleLedStatus(buffer);
                    break;
                case daldaDexMessages.MotorInfo:
                    HandleMotorInfo(buffer, isLast);
                    break;
                case daldaDexMessages.WiFiConfig:
                    HandleWiFiConfig(buffer);
                    break;
                case daldaDexMessages.FirmwareVersion:
                    HandleFirmwareVersion(buffer);
                    break;
                case daldaDexMessages.DeviceInfo:
                    HandleDeviceInfo(buffer);
                    break;
                case daldaDexMessages.TrajectoryData:
                    HandleTrajectoryData(buffer);
                    break;
                case daldaDexMessages.MotorCurrentUpdates:
                    HandleMotorCurrentUpdates(buffer);
                    break;
                case daldaDexMessages.ErrorInterfaceStatus:
                    HandleErrorInterfaceStatus(buffer);
                    break;
                case daldaDexMessages.TMLEnabled:
                    HandleTMLEnabled(buffer);
                    break;
                case daldaDexMessages.MotorControlMode:
                    HandleMotorControlMode(buffer);
                    break;
                case daldaDexMessages.EncLossProtection:
                    HandleEncLossState(buffer);
                    break;
                case daldaDexMessages.AccessoryInfo:
                    HandleAccessoryInfo(buffer);
                    break;
                case daldaDexMessages.DeviceGUID:
                    HandleDeviceGUID(buffer);
                    break;
                case daldaDexMessages.UISetting:
                    HandleUISetting(buffer);
                    break;
                case daldaDexMessages.AutoCalibration:
                    HandleAutoCalibration(buffer);
                    break;
                case daldaDexMessages.LimitSwitchConfig:
                    HandleLimitSwitchConfig(buffer);
                    break;
                case daldaDexMessages.Notification:
                    HandleNotification(buffer);
                    break;
                default:
                    LogHelper.SendError($"Protocol error: unknown message ID: {msgID}");
                    break;
            }
        }

        /// <summary>
        /// Entry point for every received frame, from the UDP and TCP callbacks here and from a USB
        /// source. It checks the header, updates the connection state, and runs the handler on the
        /// SyncObject thread when one is needed.
        /// </summary>
        public static void ProcessMessage(
            daldaDex.ConnectionType connectType,
            byte[] msgData)
        {
            try
            {
                if (MessageReceivedHandler != null)
                {
                    // NOTE: proxy the handler call to the main thread to not access the UI from non-main threads
                    if (SyncObject?.InvokeRequired == true)
                        SyncObject.Invoke(MessageReceivedHandler, new object[] { msgData });
                    else
                        MessageReceivedHandler(msgData);
                }

                ushort bufferIndex = 0;
                // Frames with another protocol ID return here before the keep-alive timestamp at
                // the end is refreshed, so they do not keep a connection alive.
                var pid = (ProtocolType)UInt8FromBuffer(msgData, ref bufferIndex);
                if (pid != SupportedProtocolType && pid != ProtocolType.Universal)
                    return;
                // Every accepted frame records how it arrived and which protocol it used. Later
                // InitializeHeader and UseNetworkByteOrder calls follow these values.
                ConnectionType = connectType;
                ProtocolType = pid;

                var msgSize = UInt16FromBuffer(msgData, ref bufferIndex);
                // The length must exceed the header, and over USB it must also fit in 64 bytes.
                LogHelper.Assert(msgSize > kkOSHeaderSize && (!IsUSB || (msgSize <= kUSBBufferSize)), "Protocol error: invalid message length");

                var msgID = (daldaDexMessages)UInt16FromBuffer(msgData, ref bufferIndex);
                var flags = UInt8FromBuffer(msgData, ref bufferIndex);
                // Bit 7 of the flags set means more messages of this kind follow. For example,
                // flags 0x83 gives isLast false and message type 3.
                var isLast = !IsBitSet(flags, 7);

                // Only frames of type Response are expected from the device; the assert reports
                // any other type.
                var msgType = flags & 0x0F;
                LogHelper.Assert(msgType == (int)MessageType.Response, "Protocol error: invalid message type");

                // Over the network the device type follows from the protocol byte. Under Universal
                // neither branch applies, and the type comes from NetworkInfo or DeviceInfo
                // payloads.
                if (!IsUSB)
                {
                    if (protocolType == ProtocolType.DorvaNia)
                        DeviceType = DeviceType.DorvaNia;
                    else if (protocolType == ProtocolType.SecondShooter)
                        DeviceType = DeviceType.SecondShooter2;
                }

                // Invoke waits until the handler has finished. Because of this, TcpReadCallback
                // can safely resize and clear receiveBuffer right after this call returns.
                if ((SyncObject != null) && SyncObject.InvokeRequired)
                    SyncObject.Invoke((Action<daldaDexMessages, byte[], bool>)ProcessMessage, new object[] { msgID, msgData, isLast });
                else
                    ProcessMessage(msgID, msgData, isLast);
            }
            catch (Exception e)
            {
                SendException("HandleMessageData", e);
            }

            // Any frame that got past the protocol check, including one whose handler threw,
            // counts as proof the device is alive.
            lastKeepAliveReceived = DateTime.Now;
        }

        private static int GetSocketError(Exception ex)
        {
            // Returns the socket error code from the exception or its direct inner exception, and
            // 0 otherwise. SendTcpData closes the connection only when this is nonzero.
            var sockEx = ex as SocketException;
            if (sockEx != null) return sockEx.ErrorCode;
            var innerSockEx = ex.InnerException as SocketException;
            if (innerSockEx != null) return innerSockEx.ErrorCode;
            return 0;
        }
        #endregion

        #region UDP Client

        private static void UdpClientCallback(IAsyncResult ar)
        {
            try
            {
                // A socket that CloseUDP has already closed makes the callback return without
                // re-arming the receive.
                if (udpClient?.Client == null) return;
                IPEndPoint endpoint = null;
                var buffer = udpClient.EndReceive(ar, ref endpoint);
                LogSendReceive("UDP Recv", buffer);
                var address = endpoint.Address.ToString();
                if ((buffer.Length == kkOSHeaderSize) || address.Equals(LocalIpAddress))
                    LogHelper.SendVerbose($"UDP filtered from: {address}"); // NOTE: filter GetNetworkInfo echos
                else if (!IsInSameSubnet(address, LocalIpAddress, LocalSubnetMask))
                    LogHelper.SendMsg($"UDP filtered (bad address) from: {address}");
                else
                {
                    LogHelper.SendVerbose($"UDP received from:{address}");
                    ProcessMessage(ConnectionType.Ethernet, buffer);
                }
                // Each datagram re-arms the next BeginReceive, keeping one receive pending for as
                // long as the socket stays open.
                udpClient.BeginReceive(UdpClientCallback, udpClient);
            }
            catch (Exception e)
            {
                if ((e is ObjectDisposedException) || (e is NullReferenceException)) return;   // NOTE: ignore "socket is not open"
                HandleSocketException("UDP recv error", e);
                // After any other receive error, listening is re-armed so that a single bad
                // datagram does not stop discovery.
                try { udpClient?.BeginReceive(UdpClientCallback, udpClient); }
                catch (Exception ex) { HandleSocketException("UDP recv error", ex); }
            }
        }
        #endregion

        #region TCP Client

        private static void TcpReadCallback(IAsyncResult ar)
        {
            try
            {
                // Callbacks that arrive after CloseTCP see no connected client and return without
                // reading or re-arming.
                if (!TCPClientIsConnected) return;

                var bytesRead = tcpClient.GetStream().EndRead(ar);
                // A read of zero bytes means the device closed the stream. CloseTCP then also
                // reopens the UDP listener.
                if (bytesRead == 0)
                {
                    LogHelper.SendMsg("TCP ReadCallback: closing connection (zero bytes received)");
                    CloseTCP();
                    return;
                }

                // Reads may return fewer bytes than asked for. The running index collects them
                // until the header or the whole frame is complete.
                TCPReadIndex += (ushort)bytesRead;
                if (waitingForHeader)
                {
                    // A partial header (fewer than 6 bytes so far) falls through to the BeginRead
                    // below, which asks for the bytes still missing.
                    if (TCPReadIndex == kkOSHeaderSize)
                    {
                        ushort i = 1;
                        TCPBytesExpected = UInt16FromBuffer(receiveBuffer, ref i);
                        // Example: header bytes 1-2 giving 20 means 14 payload bytes follow. A
                        // value below 6 cannot describe a valid frame, so the connection is
                        // closed.
                        if (TCPBytesExpected < kkOSHeaderSize)
                        {
                            LogHelper.SendError($"TCP ReadCallback: closing connection (invalid message length {TCPBytesExpected})");
                            CloseTCP();
                            return;
                        }
                        // Array.Resize keeps the six header bytes already read, so the next
                        // BeginRead fills in the payload starting at offset 6.
                        Array.Resize(ref receiveBuffer, TCPBytesExpected);
                        waitingForHeader = false;
                    }
                }
                else if (TCPReadIndex == TCPBytesExpected)
                {
                    LogSendReceive("TCP Recv", receiveBuffer);
                    // Runs the handler before the reset below. ProcessMessage waits for a
                    // marshalled handler, so the buffer is not reused while it is being read.
                    ProcessMessage(ConnectionType.Ethernet, receiveBuffer);

                    // Restores the full-size, zeroed buffer and returns to header mode, ready for
                    // the next frame.
                    Array.Resize(ref receiveBuffer, kBufferLength);
                    Array.Clear(receiveBuffer, 0, receiveBuffer.Length);

                    waitingForHeader = true;
                    TCPBytesExpected = kkOSHeaderSize;
                    TCPReadIndex = 0;
                }

                // Asks for exactly the bytes still missing from the current header or frame,
                // written at the current index.
                tcpClient.GetStream().BeginRead(receiveBuffer, TCPReadIndex, (TCPBytesExpected - TCPReadIndex), TcpReadCallback, tcpClient);
            }
            catch (Exception e)
            {
                HandleSocketException("TCP recv error", e);
                CloseTCP();
                // Error 10060, which ConnectTCP labels "Connection timed out", is also reported to
                // the user through ErrorMessageHandler.
                if (GetSocketError(e) == 10060)
                    HandleNetworkError("The connection to the device appears to have been broken.");
            }
        }
        #endregion

        #region Sending Data

        private static void PrepareSendData(ushort msgSize)
        {
            // Writes the final length into header bytes 1-2, then trims SendBuffer to that length,
            // so the UDP and TCP senders can send the whole array.
            AddUInt16ToBuffer(msgSize, SendBuffer, 1);
            Array.Resize(ref SendBuffer, msgSize);
            MessageSentHandler?.Invoke(SendBuffer);
            LogSendReceive(TCPClientIsConnected ? "TCP Send" : "UDP Send", SendBuffer);
        }

        private static void SendUdpData(ushort msgSize, string ipAddress)
        {
            // An empty or null destination sends nothing, and the buffer is not trimmed either.
            if (string.IsNullOrEmpty(ipAddress)) return;
            PrepareSendData(msgSize);
            try
            {
                udpClient.Send(SendBuffer, SendBuffer.Length, ipAddress, kDorvaNiaPort);
            }
            catch (Exception e)
            {
                HandleSocketException("UDP send error", e);
            }
        }

        /// <summary>
        /// async void with its own catch, so a failed write is logged instead of escaping. Only
        /// failures that carry a socket error close the connection.
        /// </summary>
        private static async void SendTcpData()
        {
            try
            {
                await tcpClient.GetStream().WriteAsync(SendBuffer, 0, SendBuffer.Length);
            }
            catch (Exception e)
            {
                HandleSocketException("TCP send error", e);
                if (GetSocketError(e) != 0)
                    CloseTCP();
            }
        }

        private static void SendData(ushort msgSize)
        {
            // The USB path writes the length but does not trim the buffer, does not raise
            // MessageSentHandler, and does not update lastKeepAliveSent. USBController.SendData
            // receives the full SendBuffer array.
            if (IsUSB)
            {
                if (!USBController.DeviceDetected) return;
                AddUInt16ToBuffer(msgSize, SendBuffer, 1);
                USBController.SendData(SendBuffer);
                return;
            }

            // Before StartNetworkPrim completes, network sends are dropped here. The discovery
            // broadcasts bypass this check by calling SendUdpData directly.
            if (!Initialized) return;

            // Before a TCP connection exists, messages go by UDP to the device address learned
            // from NetworkInfo.
            if (!TCPClientIsConnected)
                SendUdpData(msgSize, RemoteIpAddress);
            else
            {
                PrepareSendData(msgSize);
                SendTcpData();
            }

            // Any network send counts as keep-alive activity and postpones the next
            // GetFirmwareVersion.
            lastKeepAliveSent = DateTime.Now;
        }
        /// <summary>
        /// First step of every outgoing message, to be followed by the Add* calls and then
        /// SendData. It returns 6, the index where the payload starts.
        /// </summary>
        private static ushort InitializeHeader(daldaDexMessages msgID, MessageType msgType)
        {
            // Allow max allowable buffer size
            Array.Resize(ref SendBuffer, kBufferLength);

            ushort i = 0;
            // Outgoing frames carry the protocol last seen from the device, or the one set by the
            // ConnectionType setter.
            i = AddUInt8ToBuffer((byte)ProtocolType, SendBuffer, i);
            i = AddUInt16ToBuffer(0, SendBuffer, i); // Message length is filled in later
            i = AddUInt16ToBuffer((ushort)msgID, SendBuffer, i);
            // The whole type byte is written, so bit 7 (more to follow) is always clear on
            // outgoing frames.
            i = AddUInt8ToBuffer((byte)msgType, SendBuffer, i);
            return i;
        }
        #endregion

        #region Send Messages

        private static ushort BuildGetNetworkInfo()
        {
            // Clears the known device address so that only a fresh NetworkInfo reply sets it
            // again. The payload is a single false byte.
            RemoteIpAddress = "";
            var i = InitializeHeader(daldaDexMessages.NetworkInfo, MessageType.Get);
            i = AddBoolToBuffer(false, SendBuffer, i);
            return i;
        }

        private static void SendGetNetworkInfo()
        {
            LogHelper.SendMsg("Send GetNetworkInfo");
            SendData(BuildGetNetworkInfo());
        }

        private static void BroadcastGetNetworkInfo()
        {
            // useLimitedBroadcast is always true, so this resolves to 255.255.255.255.
            var destIP = useLimitedBroadcast ? kLimitedBroadcast : LocalBroadcast;
            LogHelper.SendMsg($"Broadcast GetNetworkInfo to {destIP}");
            SendUdpData(BuildGetNetworkInfo(), destIP);
        }

        private static ushort BuildSetNetworkInfo()
        {
            var i = InitializeHeader(daldaDexMessages.NetworkInfo, MessageType.Set);
            i = AddBoolToBuffer(RemoteDhcpEnabled, SendBuffer, i);
            i = AddMacAddressToBuffer(RemoteMacAddress, SendBuffer, i);
            i = AddIpAddressToBuffer(RemoteIpAddress, SendBuffer, i);
            i = AddIpAddressToBuffer(RemoteSubnetMask, SendBuffer, i);
            RemoteGateway = kZeroIPAddress;
            i = AddIpAddressToBuffer(RemoteGateway, SendBuffer, i);
            return i;
        }

        private static void SendSetNetworkInfo()
        {
            LogHelper.SendMsg($"Send SetNetworkInfo: ip={RemoteIpAddress} mask={RemoteSubnetMask} dhcp={RemoteDhcpEnabled}");
            SendData(BuildSetNetworkInfo());
        }

        private static void BroadcastSetNetworkInfo()
        {
            var destIP = useLimitedBroadcast ? kLimitedBroadcast : LocalBroadcast;
            LogHelper.SendMsg($"Broadcast SetNetworkInfo to {destIP}: ip={RemoteIpAddress} mask={RemoteSubnetMask} dhcp={RemoteDhcpEnabled}");
            SendUdpData(BuildSetNetworkInfo(), destIP);
        }

        private static ushort BuildNetworkInfoResponse()
        {
            var i = InitializeHeader(daldaDexMessages.NetworkInfo, MessageType.Response);
            // The DHCP flag comes from the Remote* fields, while the MAC, IP, mask and gateway
            // come from the local adapter chosen in HandleNetworkInfo.
            i = AddBoolToBuffer(RemoteDhcpEnabled, SendBuffer, i);
            i = AddMacAddressToBuffer(LocalMacAddress, SendBuffer, i);
            i = AddIpAddressToBuffer(LocalIpAddress, SendBuffer, i);
            i = AddIpAddressToBuffer(LocalSubnetMask, SendBuffer, i);
            i = AddIpAddressToBuffer(LocalGateway, SendBuffer, i);
            return i;
        }

        private static void BroadcastNetworkInfoResponse()
        {
            LogHelper.SendMsg("Bcast NetworkInfo (KeepAlive)");
            SendUdpData(BuildNetworkInfoResponse(), kLimitedBroadcast);
        }

        private static void SendNetworkInfoResponse()
        {
            LogHelper.SendMsg("Send NetworkInfo (KeepAlive)");
            SendData(BuildNetworkInfoResponse());
        }

        public static void SendSetMotorPosition(byte motorAddr, float pos)
        {
            LogHelper.SendMsg($"Send SetMotorPosition: addr={motorAddr} pos={pos:F3}");
            var i = InitializeHeader(daldaDexMessages.MotorPosition, MessageType.Set);
            i = AddUInt8ToBuffer(motorAddr, SendBuffer, i);
            // DorvaNia takes whole Int32 positions; the float is cut toward zero, so 12.9 is sent
            // as 12. Other devices get the float.
            i = IsDorvaNia ? AddInt32ToBuffer((int)pos, SendBuffer, i) :
                AddFloatToBuffer(pos, SendBuffer, i);
            SendData(i);
        }

        public static void SendGetLedStatus()
        {
            LogHelper.SendMsg("Send GetLedStatus");
            var i = InitializeHeader(daldaDexMessages.LedStatus, MessageType.Get);
            SendData(i);
        }

        public static void SendSetLedStatus(bool led1Status, bool led2Status)
        {
            LogHelper.SendMsg($"Send SetLedStatus: led1Status={led1Status} led2Status={led2Status}");
            var i = InitializeHeader(daldaDexMessages.LedStatus, MessageType.Set);
            i = AddBoolToBuffer(led1Status, SendBuffer, i);
            i = AddBoolToBuffer(led2Status, SendBuffer, i);
            SendData(i);
        }

        public static void SendSetRealTimeClock(DateTime dateTime)
        {
            var utcTime = dateTime.ToUniversalTime();
            // Converts to UTC first, then counts whole seconds since 1970 as a UInt32. For
            // example, 100 seconds after the epoch in UTC is sent as 100.
            var dateTimeVal = (UInt32)((utcTime.Subtract(UnixTimeEpoch)).TotalSeconds);
            LogHelper.SendMsg($"Send SetRealTimeClock: dateTime={dateTime} ({dateTimeVal})");
            var i = InitializeHeader(daldaDexMessages.RealTimeClock, MessageType.Set);
            i = AddUInt32ToBuffer(dateTimeVal, SendBuffer, i);
            SendData(i);
        }

        public static void SendGetMotorInfo()
        {
            LogHelper.SendMsg(LogMsgType.Blue, "Send GetMotorInfo");
            var i = InitializeHeader(daldaDexMessages.MotorInfo, MessageType.Get);
            SendData(i);
        }

        public static void SendGetWiFiConfig()
        {
            // SecondShooter1 is skipped. Older protocols are also skipped unless the device is
            // already known to be SecondShooter2 or SecondShooter3.
            if (IsSecondShooter1) return;
            if (!IsProtocol4 && !WiFiClientModeSupported) return;  // NOTE: too early to know device type
            LogHelper.SendMsg("Send GetWiFiConfig");
            var i = InitializeHeader(daldaDexMessages.WiFiConfig, MessageType.Get);
            SendData(i);
        }

        public static void SendSetWiFiConfig(bool clientMode, byte channel, string ssid, string password)
        {
            // NOTE: SSID is limited to 10 bytes when changing the ClientMode value (hi-level bug)
            if (!clientMode && IsDorvaNia && (ssid.Length > kKeepAliveSendInterval))
                ssid = ssid.Substring(0, kKeepAliveSendInterval);
            // When client mode is off on DorvaNia, an SSID longer than 10 characters has already
            // been cut to its first 10 characters at this point.
            LogHelper.SendMsg(string.Format("Send SetWiFiConfig: client={0} chan={1} ssid=[{2}] password=[***]",
                clientMode, channel, ssid));

            var i = InitializeHeader(daldaDexMessages.WiFiConfig, MessageType.Set);
            i = AddUInt8ToBuffer(channel, SendBuffer, i);
            i = AddStringToBuffer(ssid, SendBuffer, i);
            // Only devices that support client mode get the password and the client flag; others
            // receive channel and SSID alone.
            if (WiFiClientModeSupported)
            {
                i = AddStringToBuffer(password, SendBuffer, i);
                i = AddBoolToBuffer(clientMode, SendBuffer, i);
            }

            SendData(i);
            // The cached Device* values are updated as soon as the message is handed to SendData,
            // before any reply, and hold the possibly shortened SSID.
            DeviceWiFiClientMode = clientMode;
            DeviceWiFiChannel = channel;
            DeviceWiFiSSID = ssid;
            DeviceWiFiPassword = password;
        }

        private static void SendGetFirmwareVersion()
        {
            if (!TCPClientIsConnected) return;
                            // NOTE: omit: if used as a keep-alive on UDP the TCP connection fails
            LogHelper.SendIf(LogKeepAlive, "Send GetFirmwareVersion");
            // Serves as the keep-alive request. Its reply goes through HandleFirmwareVersion and
            // refreshes lastKeepAliveReceived in ProcessMessage.
            var i = InitializeHeader(daldaDexMessages.FirmwareVersion, MessageType.Get);
            SendData(i);
        }

        public static void SendGetDeviceInfo()
        {
            LogHelper.SendMsg("Send GetDeviceInfo");
            var i = InitializeHeader(daldaDexMessages.DeviceInfo, MessageType.Get);
            // Under Universal, two extra bytes ask for information on every device type; older
            // protocols send only the header.
            if (IsProtocol4)
            {
                i = AddUInt8ToBuffer(128, SendBuffer, i);  // NOTE: MessageFlags → deviceType → all
                i = AddUInt8ToBuffer(0, SendBuffer, i);  // NOTE falls detection (not used)
            }
            SendData(i);
        }

        public static void SendSetUserPassword(string password)
        {
            LogHelper.SendMsg("Send SetUserPassword: password=[***]");
            // An empty password goes out as a single NUL, giving a length prefix of 1 rather than
            // 0. The receiving StringFromBuffer strips that NUL back to empty.
            if (string.IsNullOrEmpty(password))
                password = "\0";
            var i = InitializeHeader(daldaDexMessages.UserPassword, MessageType.Set);
            i = AddStringToBuffer(password, SendBuffer, i);
            SendData(i);
        }

        public static void SendSetDevicePassword(string password)
        {
            LogHelper.SendMsg("Send SetDevicePassword: password=[***]");
            if (string.IsNullOrEmpty(password))
                password = "\0";
            var i = InitializeHeader(daldaDexMessages.DevicePassword, MessageType.Set);
            i = AddStringToBuffer(password, SendBuffer, i);
            SendData(i);
        }

        public static void SendGetTrajectoryData()
        {
            LogHelper.SendMsg("Send GetTrajectoryData");
            var i = InitializeHeader(daldaDexMessages.TrajectoryData, MessageType.Get);
            SendData(i);
        }

        public static void SendSetTrajectoryData(List<byte[]> blocks)
        {
            // Over USB each block travels in its own message with a count of 1, so every message
            // stays a single block. Over the network all blocks share one message.
            if (IsUSB)
            {
                // NOTE: single block per message
                foreach (var block in blocks)
                {
                    var i = InitializeHeader(daldaDexMessages.TrajectoryData, MessageType.Set);
                    i = AddUInt8ToBuffer(1, SendBuffer, i);
                    i = TrajectoryDataBlock(i, block);
                    SendData(i);
                }
                return;
            }

            LogHelper.SendMsg($"Send SetTrajectoryData: blockCount={blocks.Count}");
            var ix = InitializeHeader(daldaDexMessages.TrajectoryData, MessageType.Set);
            // The block count is written as one byte, ahead of the blocks.
            ix = AddUInt8ToBuffer((byte)blocks.Count, SendBuffer, ix);
            foreach (var block in blocks)
                ix = TrajectoryDataBlock(ix, block);
            SendData(ix);
        }

        private static ushort TrajectoryDataBlock(ushort ix, byte[] block)
        {
            // Each input array starts with the block ID and the rest is the body. For example, {5,
            // a, b} is written as 05 00 02 a b: the ID, a UInt16 size of 2, then the body.
            LogHelper.SendMsg($"Send SetTrajectoryData: blockID={block[0]} size={block.Length - 1}");
            ix = AddUInt8ToBuffer(block[0], SendBuffer, ix);  // NOTE: blockID
            // The ID is split off into its own byte because AddBlockToBuffer writes a length
            // prefix that must count only the body.
            var b = new byte[block.Length - 1];  // NOTE: remove block ID for AddBlockToBuffer
            Buffer.BlockCopy(block, 1, b, 0, block.Length - 1);
            ix = AddBlockToBuffer(b, SendBuffer, ix);
            return ix;
        }

        private static void SendGetMotorCurrentUpdates()
        {
            LogHelper.SendMsg("Send GetMotorCurrentUpdates");
            var i = InitializeHeader(daldaDexMessages.MotorCurrentUpdates, MessageType.Get);
            SendData(i);
        }

        public static void SendSetMotorCurrentUpdates(bool updatesRequested)
        {
            LogHelper.SendMsg($"Send SetMotorCurrentUpdates: updatesRequested={updatesRequested}");
            var i = InitializeHeader(daldaDexMessages.MotorCurrentUpdates, MessageType.Set);
            i = AddBoolToBuffer(updatesRequested, SendBuffer, i);
            SendData(i);
        }

        public static void SendGetErrorInterfaceStatus()
        {
            LogHelper.SendMsg("Send GetErrorInterfaceStatus");
            var i = InitializeHeader(daldaDexMessages.ErrorInterfaceStatus, MessageType.Get);
            SendData(i);
        }

        public static void SendSetErrorInterfaceStatus(byte status)
        {
            LogHelper.SendMsg($"Send SetErrorInterfaceStatus: status={status}");
            var i = InitializeHeader(daldaDexMessages.ErrorInterfaceStatus, MessageType.Set);
            i = AddUInt8ToBuffer(status, SendBuffer, i);
            SendData(i);
        }

        public static void SendGetTMLEnabled()
        {
            LogHelper.SendMsg("Send GetTMLEnabled");
            var i = InitializeHeader(daldaDexMessages.TMLEnabled, MessageType.Get);
            SendData(i);
        }

        public static void SendSetTMLEnabled(bool enabled)
        {
            LogHelper.SendMsg($"Send SetTMLEnabled: enabled={enabled}");
            var i = InitializeHeader(daldaDexMessages.TMLEnabled, MessageType.Set);
            i = AddBoolToBuffer(enabled, SendBuffer, i);
            SendData(i);
        }

        public static void SendGetMotorControlMode()
        {
            // Motor control mode exists only on DorvaNia firmware newer than 4.7.0.14. For all
            // other devices the call does nothing.
            if (IsSecondShooter || !CDVersion470Supported) return;
            LogHelper.SendMsg("Send GetMotorControlMode");
            var i = InitializeHeader(daldaDexMessages.MotorControlMode, MessageType.Get);
            SendData(i);
        }

        public static void SendSetMotorControlMode(MotorControlMode mode)
        {
            // Has the same firmware gate as the getter, so on any other device the call sends
            // nothing.
            if (IsSecondShooter || !CDVersion470Supported) return;
            LogHelper.SendMsg($"Send SetMotorControlMode: mode={mode}");
            var i = InitializeHeader(daldaDexMessages.MotorControlMode, MessageType.Set);
            i = AddUInt8ToBuffer((byte)mode, SendBuffer, i);
            SendData(i);
        }

        public static void SendSetIPosAuxState(byte motorAddr, IPosAuxState state)
        {
            LogHelper.SendMsg($"Send SetIPosAuxState: addr={motorAddr} state={state}");
            var i = InitializeHeader(daldaDexMessages.IPosAuxState, MessageType.Set);
            i = AddUInt8ToBuffer(motorAddr, SendBuffer, i);
            i = AddUInt8ToBuffer((byte)state, SendBuffer, i);
            SendData(i);
        }

        public static void SendSetIPosLedState(byte motorAddr, IPosLedState state)
        {
            LogHelper.SendMsg($"Send SetIPosLedState: addr={motorAddr} state={state}");
            var i = InitializeHeader(daldaDexMessages.IPosLedState, MessageType.Set);
            i = AddUInt8ToBuffer(motorAddr, SendBuffer, i);
            i = AddUInt8ToBuffer((byte)state, SendBuffer, i);
            SendData(i);
        }

        public static void SendGetEncLossState(byte motorAddr)
        {
            LogHelper.SendMsg($"Send GetEncLossProtection: addr={motorAddr}");
            var i = InitializeHeader(daldaDexMessages.EncLossProtection, MessageType.Get);
            i = AddUInt8ToBuffer(motorAddr, SendBuffer, i);
            SendData(i);
        }

        public static void SendSetEncLossState(byte motorAddr, EncLossState state)
        {
            LogHelper.SendMsg($"Send SetEncLossProtection: addr={motorAddr} state={state}");
            var i = InitializeHeader(daldaDexMessages.EncLossProtection, MessageType.Set);
            i = AddUInt8ToBuffer(motorAddr, SendBuffer, i);
            i = AddUInt8ToBuffer((byte)state, SendBuffer, i);
            SendData(i);
        }

        private static void SendGetAccessoryInfo()
        {
            LogHelper.SendMsg("Send GetAccessoryInfo");
            var i = InitializeHeader(daldaDexMessages.AccessoryInfo, MessageType.Get);
            SendData(i);
        }

        public static void SendGetAutoCalibration(byte motorAddr)
        {
            LogHelper.SendMsg($"Send GetAutoCalibration: addr={motorAddr}");
            var i = InitializeHeader(daldaDexMessages.AutoCalibration, MessageType.Get);
            i = AddUInt8ToBuffer(motorAddr, SendBuffer, i);
            SendData(i);
        }

        public static void SendSetAutoCalibration(byte motorAddr, float speed, float accel,
            float motorCurrent, float homePosition)
        {
            LogHelper.SendMsg($"Send SetAutoCalibration: addr={motorAddr} speed={speed} accel={accel} mCurrent={motorCurrent} homePos={homePosition}");
            var i = InitializeHeader(daldaDexMessages.AutoCalibration, MessageType.Set);
            i = AddUInt8ToBuffer(motorAddr, SendBuffer, i);
            i = AddFloatToBuffer(speed, SendBuffer, i);
            i = AddFloatToBuffer(accel, SendBuffer, i);
            i = AddFloatToBuffer(motorCurrent, SendBuffer, i);
            i = AddFloatToBuffer(homePosition, SendBuffer, i);
            SendData(i);
        }

        public static void SendGetDeviceGUID()
        {
            LogHelper.SendMsg("Send GetDeviceGUID");
            var i = InitializeHeader(daldaDexMessages.DeviceGUID, MessageType.Get);
            SendData(i);
        }

        public static void SendGetUISetting(string key)
        {
            LogHelper.SendMsg(string.Format("Send GetUISetting: key=[{0}]", key));
            var i = InitializeHeader(daldaDexMessages.UISetting, MessageType.Get);
            i = AddStringToBuffer(key + "\0", SendBuffer, i);  // NOTE: null-terminated
            SendData(i);
        }

        public static void SendSetUISetting(string key, string value)
        {
            LogHelper.SendMsg(string.Format("Send SetUISetting: key=[{0}] value=[{1}]", key, value));
            var i = InitializeHeader(daldaDexMessages.UISetting, MessageType.Set);
            i = AddStringToBuffer(key + "\0", SendBuffer, i);
            i = AddBlockToBuffer(Encoding.ASCII.GetBytes(value), SendBuffer, i);
            SendData(i);
        }

        public static void SendGetLimitSwitchConfig(byte motorAddr)
        {
            LogHelper.SendMsg($"Send GetLimitSwitchConfig: addr={motorAddr}");
            var i = InitializeHeader(daldaDexMessages.LimitSwitchConfig, MessageType.Get);
            i = AddUInt8ToBuffer(motorAddr, SendBuffer, i);
            SendData(i);
        }

        public static void SendSetLimitSwitchConfig(byte motorAddr, LimitSwitchInput input,
            LimitSwitchPolarity pol, float length, float backOffset)
        {
            LogHelper.SendMsg($"Send SetLimitSwitchConfig: addr={motorAddr} input={input} pol={pol} length={length} backOff={backOffset}");
            var i = InitializeHeader(daldaDexMessages.LimitSwitchConfig, MessageType.Set);
            i = AddUInt8ToBuffer(motorAddr, SendBuffer, i);
            i = AddUInt8ToBuffer((byte)input, SendBuffer, i);
            i = AddUInt8ToBuffer((byte)pol, SendBuffer, i);
            i = AddFloatToBuffer(length, SendBuffer, i);
            i = AddFloatToBuffer(backOffset, SendBuffer, i);
            SendData(i);
        }

        private static ushort ActionPayload(daldaDexActions action)
        {
            // Every action is a Set message with ID Action whose first payload byte names the
            // action. Callers append their arguments after it.
            var i = InitializeHeader(daldaDexMessages.Action, MessageType.Set);
            i = AddUInt8ToBuffer((byte)action, SendBuffer, i);
            return i;
        }

        private static ushort MotorActionPayload(daldaDexActions action, byte motorAddr)
        {
            // Motor actions add the target address right after the action byte.
            var i = ActionPayload(action);
            i = AddUInt8ToBuffer(motorAddr, SendBuffer, i);
            return i;
        }

        public static void SendResetDevice()
        {
            // DorvaNia waits 2 seconds before the reset and 10 seconds before reconnecting. Other
            // devices send at once and reconnect after 5 seconds.
            float delayTime = IsDorvaNia ? 2 : 0;
            // DorvaNia waits 10 seconds before restarting, other devices 5; the DorvaNia value
            // reuses kKeepAliveSendInterval.
            float restartDelayTime = IsDorvaNia ? kKeepAliveSendInterval : 5;

            // Both delays run on BackgroundWorkers. The reset is sent after the first delay, and
            // the USB or network restart happens after the second.
            Perform(delayTime, () =>
            {
                LogHelper.SendMsg("Send ResetDevice");
                SendData(ActionPayload(daldaDexActions.ResetDevice));
                Perform(restartDelayTime, () =>
                {
                    if (IsUSB)
                        USBController.LongRestart();
                    else
                        RestartNetwork();
                });
            });
        }

        public static void SendResetAxis(byte motorAddr, ResetAxisKind kind)
        {
            var msg = $"Send ResetAxis: addr={motorAddr}";
            if (IsDorvaNia)
                msg += $" kind={kind}";
            LogHelper.SendMsg(msg);

            // The reset kind byte is added only for DorvaNia.
            var i = MotorActionPayload(daldaDexActions.ResetAxis, motorAddr);
            // Only DorvaNia takes the reset kind. Other devices get the address alone.
            if (IsDorvaNia)
                i = AddUInt8ToBuffer((byte)kind, SendBuffer, i);

            SendData(i);
        }

        public static void SendMarkBeginPosition(byte motorAddr, int lashCompOffset)
        {
            LogHelper.SendMsg($"Send MarkBeginPosition: addr={motorAddr}");
            var i = MotorActionPayload(daldaDexActions.MarkBeginPosition, motorAddr);
            // DorvaNia gets the backlash compensation offset as an Int32; other devices get only
            // the address.
            if (IsDorvaNia)
                i = AddInt32ToBuffer(lashCompOffset, SendBuffer, i);
            SendData(i);
        }

        public static void SendMarkEndPosition(byte motorAddr, int lashCompOffset, int position)
        {
            LogHelper.SendMsg($"Send MarkEndPosition: addr={motorAddr}");
            var i = MotorActionPayload(daldaDexActions.MarkEndPosition, motorAddr);
            // DorvaNia gets the offset and the end position as Int32 values; other devices get
            // only the address.
            if (IsDorvaNia)
            {
                i = AddInt32ToBuffer(lashCompOffset, SendBuffer, i);
                i = AddInt32ToBuffer(position, SendBuffer, i);
            }

            // NOTE: Workaround for DorvaNia firmware not always sending motor calibrated position  ;(
            if (!Online) MotorCalibratedHandler?.Invoke(motorAddr, position);

            // When offline, MotorCalibratedHandler has already been called above with the given
            // position. SendData then still runs, although without a connection it sends nothing.
            SendData(i);
        }

        public static void SendStartPlayback(KCPlaybackDirection direction, float startTime)
        {
            LogHelper.SendMsg(LogMsgType.Green, $"Send StartPlayback dir={direction} start={startTime:F3}");
            var i = ActionPayload(daldaDexActions.StartPlayback);
            i = AddUInt8ToBuffer((byte)direction, SendBuffer, i);
            // Direction byte, then the start time as a float.
            i = AddFloatToBuffer(startTime, SendBuffer, i);
            SendData(i);
        }

        public static void SendStopPlayback()
        {
            LogHelper.SendMsg(LogMsgType.Red, "Send StopPlayback");
            SendData(ActionPayload(daldaDexActions.StopPlayback));
        }

        public static void SendRapidToFirstKeyFrame()
        {
            LogHelper.SendMsg(LogMsgType.Green, "Send RapidToFirstKeyFrame");
            SendData(ActionPayload(daldaDexActions.RapidToFirstKeyFrame));
        }

        public static void SendTakePicture(byte motorAddr, float exposure)
        {
            LogHelper.SendMsg($"Send TakePicture: addr={motorAddr} exposure={exposure:F1}");
            // Older protocols take an extra false byte after the address, before the exposure.
            var i = ActionPayload(daldaDexActions.TakePicture);
            i = AddUInt8ToBuffer(motorAddr, SendBuffer, i);
            if (!IsProtocol4)
                i = AddBoolToBuffer(false, SendBuffer, i);  // NOTE: delete (despite in API)
            // The exposure is a float under the Universal protocol and on non-DorvaNia devices,
            // and a uint only on older DorvaNia protocols.
            i = (IsProtocol4 || !IsDorvaNia) ? AddFloatToBuffer(exposure, SendBuffer, i) :
                AddUInt32ToBuffer((uint)exposure, SendBuffer, i);
            SendData(i);
        }

        public static void SendStartWriteFlash()
        {
            LogHelper.SendMsg("Send StartWriteFlash");
            SendData(ActionPayload(daldaDexActions.StartWriteFlash));
        }

        public static void SendRapidReverseToFirstKeyFrame(TimeSpan duration)
        {
            LogHelper.SendMsg(LogMsgType.Green, $"Send RapidReverseToFirstKeyFrame duration={duration.TotalSeconds:f3}");
            var i = ActionPayload(daldaDexActions.RapidReverseToFirstKeyFrame);
            var durationSecs = duration.TotalSeconds;
            // The duration follows the same rule as the exposure: a float except on older
            // DorvaNia protocols, which take whole seconds.
            i = (IsProtocol4 || !IsDorvaNia) ?
                AddFloatToBuffer((float)durationSecs, SendBuffer, i) :
                AddUInt32ToBuffer((uint)durationSecs, SendBuffer, i);
            // Example for older DorvaNia: 2.7 seconds is cut to 2. Under Universal, or on another
            // device, 2.7 is sent as a float.
            SendData(i);
        }

        public static void SendConfigureMotor(MotorTask task, byte oldMotorAddr, byte newMotorAddr,
            MotorProfileType profileType, byte profileVersion, string motorName, AxisType axisType = AxisType.Unknown)
        {
            LogHelper.SendMsg(LogMsgType.Blue, $"Send ConfigureMotor task={task} addr={oldMotorAddr} newAddr={newMotorAddr} " +
                                               $"pType={profileType}({profileVersion}) mName={motorName} aType={axisType}");

            // Layout: task, old address, new address, profile type and version bytes, then a
            // length-prefixed name. The axis byte is added only for DorvaNia firmware that takes
            // it.
            var i = ActionPayload(daldaDexActions.ConfigureMotor);
            i = AddUInt8ToBuffer((byte)task, SendBuffer, i);
            i = AddUInt8ToBuffer(oldMotorAddr, SendBuffer, i);
            i = AddUInt8ToBuffer(newMotorAddr, SendBuffer, i);
            i = AddUInt8ToBuffer((byte)profileType, SendBuffer, i);
            i = AddUInt8ToBuffer(profileVersion, SendBuffer, i);
            i = AddStringToBuffer(motorName, SendBuffer, i);
            // The axis-type byte is added only for DorvaNia firmware that reads it, matching
            // ReadMotorInfo.
            if (DorvaNiaAxisTypeSupported)
                i = AddUInt8ToBuffer((byte)axisType, SendBuffer, i);
            SendData(i);
        }

        public static void SendBackupCalibration(KCBackupAction action)
        {
            LogHelper.SendMsg($"Send BackupCalibration action={action}");
            var i = ActionPayload(daldaDexActions.BackupCalibration);
            // A single action byte follows the action header. The device answers with a
            // CalibrationBackup notification.
            i = AddUInt8ToBuffer((byte)action, SendBuffer, i);
            SendData(i);
        }

        public static void SendSetupPlayback(KCPlaybackDirection direction, float startTime, bool delayReturn = false)
        {
            LogHelper.SendMsg($"Send SetupPlayback dir={direction} start={startTime:F3} delayReturn={delayReturn}");
            var i = ActionPayload(daldaDexActions.SetupPlayback);
            i = AddUInt8ToBuffer((byte)direction, SendBuffer, i);
            i = AddFloatToBuffer(startTime, SendBuffer, i);
            // Direction, start time as a float, and a delayReturn flag byte.
            i = AddBoolToBuffer(delayReturn, SendBuffer, i);
            SendData(i);
        }

        public static void SendEnableAxis(byte motorAddr)
        {
            LogHelper.SendMsg($"Send EnableAxis addr={motorAddr}");
            SendData(MotorActionPayload(daldaDexActions.EnableAxis, motorAddr));
        }

        public static void SendDisableAxis(byte motorAddr)
        {
            LogHelper.SendMsg($"Send DisableAxis addr={motorAddr}");
            SendData(MotorActionPayload(daldaDexActions.DisableAxis, motorAddr));
        }

        public static void SendDeleteBrainFiles(BrainFileType fileType, byte fileVersion)
        {
            LogHelper.SendMsg($"Send DeleteBrainFiles: fileType={fileType} fileVersion={fileVersion}");
            var i = ActionPayload(daldaDexActions.DeleteBrainFiles);
            // File type byte, then version byte. The device answers with a BrainFilesDeleted
            // notification.
            i = AddUInt8ToBuffer((byte)fileType, SendBuffer, i);
            i = AddUInt8ToBuffer(fileVersion, SendBuffer, i);
            SendData(i);
        }

        public static void SendCheckMotorMotionStatus(byte motorAddr)
        {
            LogHelper.SendMsg($"Send CheckMotorMotionStatus: addr={motorAddr}");
            SendData(MotorActionPayload(daldaDexActions.CheckMotorMotionStatus, motorAddr));
        }

        public static void SendOpenShutterFocus(byte motorAddr)
        {
            LogHelper.SendMsg($"Send OpenShutterFocus: addr={motorAddr}");
            SendData(MotorActionPayload(daldaDexActions.OpenShutterFocus, motorAddr));
        }

        public static void SendCloseShutterFocus(byte motorAddr)
        {
            LogHelper.SendMsg($"Send CloseShutterFocus: addr={motorAddr}");
            SendData(MotorActionPayload(daldaDexActions.CloseShutterFocus, motorAddr));
        }

        public static void SendRefreshMotorProfiles()
        {
            LogHelper.SendMsg("Send RefreshMotorProfiles");
            // Sent as a motor action with address 0.
            SendData(MotorActionPayload(daldaDexActions.RefreshMotorProfiles, 0));
        }

        /// <summary>
        /// Overload with the buzzer/LED layout: two flags, an option byte, a fixed 2, then the
        /// duration float.
        /// </summary>
        public static void SendStartFlashMarks(bool buzzerEnabled, bool ledEnabled,
            KCLedOption ledOption, float duration)
        {
            LogHelper.SendMsg($"Send StartFlashMarks buzzer={buzzerEnabled} led={ledEnabled} option={ledOption} duration={duration}");
            var i = ActionPayload(daldaDexActions.StartFlashMarks);
            i = AddBoolToBuffer(buzzerEnabled, SendBuffer, i);
            i = AddBoolToBuffer(ledEnabled, SendBuffer, i);
            i = AddUInt8ToBuffer((byte)ledOption, SendBuffer, i);
            i = AddUInt8ToBuffer(2, SendBuffer, i); // NOTE: PVTEndCommnds not used
            i = AddFloatToBuffer(duration, SendBuffer, i);
            SendData(i);
        }

        /// <summary>
        /// Overload with the two-LED layout: two flag bytes, then the duration float. The caller
        /// picks the overload that matches the device.
        /// </summary>
        public static void SendStartFlashMarks(bool led1Enabled, bool led2Enabled, float duration)
        {
            LogHelper.SendMsg($"Send StartFlashMarks led1={led1Enabled} led2={led2Enabled} duration={duration:F3}");
            var i = ActionPayload(daldaDexActions.StartFlashMarks);
            i = AddBoolToBuffer(led1Enabled, SendBuffer, i);
            i = AddBoolToBuffer(led2Enabled, SendBuffer, i);
            i = AddFloatToBuffer(duration, SendBuffer, i);
            SendData(i);
        }

        public static void SendSetSpeedAcceleration(byte motorAddr, float speed, float accel)
        {
            LogHelper.SendMsg($"Send SetSpeedAccel addr={motorAddr} speed={speed:F3} accel={accel:F3}");
            var i = MotorActionPayload(daldaDexActions.SetSpeedAcceleration, motorAddr);
            i = AddFloatToBuffer(speed, SendBuffer, i);
            i = AddFloatToBuffer(accel, SendBuffer, i);
            SendData(i);
        }

        public static void SendSetPositionSpeedAcceleration(byte motorAddr,
            float position, float speed, float accel)
        {
            LogHelper.SendMsg($"Send SetPositionSpeedAccel addr={motorAddr} pos={position:F3} speed={speed:F3} accel={accel:F3}");
            // The position follows the DorvaNia Int32 rule (cut toward zero); speed and
            // acceleration are always floats.
            var i = MotorActionPayload(daldaDexActions.SetPositionSpeedAcceleration, motorAddr);
            i = IsDorvaNia ? AddInt32ToBuffer((int)position, SendBuffer, i) :
                AddFloatToBuffer(position, SendBuffer, i);
            i = AddFloatToBuffer(speed, SendBuffer, i);
            i = AddFloatToBuffer(accel, SendBuffer, i);
            SendData(i);
        }

        public static void SendTriggerPlayback()
        {
            LogHelper.SendMsg(LogMsgType.Red, "Send TriggerPlayback");
            SendData(ActionPayload(daldaDexActions.TriggerPlayback));
        }

        public static void SendUploadFileState(UploadFileState state, string fileName = "", uint fileSize = 0)
        {
            var msg = $"Send UploadFileState state={state}";
            if (state == UploadFileState.Begin)
                msg += $" fName={fileName} fSize={fileSize}";
            LogHelper.SendMsg(msg);
            // The state byte always follows the action byte.
            var i = ActionPayload(daldaDexActions.UploadFileState);
            i = AddUInt8ToBuffer((byte)state, SendBuffer, i);
            // Only Begin carries the length-prefixed file name and the UInt32 file size.
            if (state == UploadFileState.Begin)
            {
                i = AddStringToBuffer(fileName, SendBuffer, i);
                i = AddUInt32ToBuffer(fileSize, SendBuffer, i);
            }
            SendData(i);
        }

        public static void SendUploadFileData(ushort blockNr, byte[] data)
        {
            LogHelper.SendVerbose($"Send UploadFileData blockNr={blockNr} len={data.Length}");
            var i = ActionPayload(daldaDexActions.UploadFileData);
            // UInt16 block number, then the data as a length-prefixed block. The device reports
            // progress through UploadFileStatus notifications.
            i = AddUInt16ToBuffer(blockNr, SendBuffer, i);
            i = AddBlockToBuffer(data, SendBuffer, i);
            SendData(i);
        }
        #endregion

        #region Logging

        public static string BytesToHexString(byte[] ba)
        {
            var hexString = new StringBuilder(ba.Length * 2);
            var c = 0;
            foreach (var b in ba)
            {
                ++c;
                // Two extra spaces go before the seventh byte, setting the six header bytes apart
                // from the payload. For example, a 7-byte frame prints as "01 00 07 00 05 03   00
                // ".
                if (c == 7)
                    hexString.Append("  ");
                hexString.AppendFormat("{0:X2} ", b);
            }
            return hexString.ToString();
        }

        private static void LogSendReceive(string text, byte[] buffer)
        {
            // Reads the message ID at offset 3, the header field after the protocol byte and the
            // length.
            ushort bi = 3;
            var msgID = (daldaDexMessages)UInt16FromBuffer(buffer, ref bi);

            // FirmwareVersion frames are keep-alive traffic and are left out unless LogKeepAlive
            // is on. NetworkInfo frames while connected are treated the same way.
            var doLog = LogSendRecv && (LogKeepAlive || (msgID != daldaDexMessages.FirmwareVersion));
            if (doLog && (msgID == daldaDexMessages.NetworkInfo))
                doLog = !TCPClientIsConnected || LogKeepAlive;
            LogHelper.SendIf(doLog, $"{text}: {BytesToHexString(buffer)}");
        }

        private static void SendException(string methodName, Exception ex)
        {
            LogHelper.SendFmtMsg(LogMsgType.Exception, "Exception: {0}: {1}", methodName, ex.Message);
        }

#endregion

        #region Error Handling

        private static void HandleSocketException(string msg, Exception ex)
        {
            var sockEx = ex as SocketException;
            if (sockEx != null)
            {
                LogHelper.SendError($"{msg} ({sockEx.ErrorCode}): {sockEx.Message}");
                return;
            }

            sockEx = ex.InnerException as SocketException;
            if (sockEx != null)
                LogHelper.SendError($"{msg} ({sockEx.ErrorCode}): {sockEx.Message}");
            else
                LogHelper.SendError($"{msg} ({ex.GetType()}): {ex.Message}");
        }

        private static void HandleNetworkError(string errorMsg)
        {
            errorMsg = "Network error: " + errorMsg;
            LogHelper.SendError(errorMsg);
            if (ErrorMessageHandler != null)
            {
                if (SyncObject?.InvokeRequired == true)
                    SyncObject.Invoke(ErrorMessageHandler, new object[] { errorMsg });
                else
                    ErrorMessageHandler(errorMsg);
            }
        }

#endregion

        #region TCP Connection

        public static bool IgnoreKeepAliveExpired
        {
            private get { return ignoreKeepAliveExpired; }
            set
            {
                // Setting this to true stops KeepAliveTimerTick from closing a quiet connection,
                // while requests and Online updates carry on.
                ignoreKeepAliveExpired = value;
                // NOTE: rest the timer if restoring after ignoring the keep-alive timer
                // (The device might not respond to requests while playback is started.)
                if (!value)
                    lastKeepAliveReceived = DateTime.Now;
            }
        }


        public static bool KeepAliveEnabled
        {
            get { return (keepAliveTimer != null) && keepAliveTimer.Enabled; }
            set
            {
                // The timer is created on first use with a 500 ms tick and reused after that.
                if (keepAliveTimer == null)
                {
                    keepAliveTimer = new Timer { Interval = 500 };
                    keepAliveTimer.Elapsed += KeepAliveTimerTick;
                }

                // Both timestamps are reset whenever the property is set, so a restart gets a full
                // 30-second window before expiry.
                lastKeepAliveReceived = DateTime.Now;
                lastKeepAliveSent = DateTime.Now;
                keepAliveTimer.Enabled = value;
            }
        }

        private static void KeepAliveTimerTick(object sender, EventArgs e)
        {
            // System.Timers ticks on a pool thread. The tick calls itself again through SyncObject
            // so that its work and the Online events run on that thread.
            if (SyncObject?.InvokeRequired == true)
            {
                SyncObject.Invoke(new Action<object, EventArgs>(KeepAliveTimerTick), new object[] { sender, e });
                return;
            }
            // Requests are sent every 10 seconds while online, and every 5 seconds otherwise.
            // SendGetFirmwareVersion sends only over TCP, so before a connection nothing goes out.
            var ok4ToSend = Online ? kKeepAliveSendInterval : 5;
            if (lastKeepAliveSent.AddSeconds(ok4ToSend) < DateTime.Now)
            {
                SendGetFirmwareVersion();
                lastKeepAliveSent = DateTime.Now;
            }

            // Online is recomputed from the socket on every tick, so a dropped connection shows up
            // within half a second.
            Online = TCPClientIsConnected;
            if (IgnoreKeepAliveExpired) return;

            // Example: if the last frame arrived at time t, the first tick after t + 30 s closes
            // TCP, which reopens UDP listening, and reports the error to the user.
            if (Online && (lastKeepAliveReceived.AddSeconds(kKeepAliveReceiveInterval) < DateTime.Now))
            {
                LogHelper.SendError($"Keep Alive has expired: lastKeepAliveReceived={lastKeepAliveReceived}");
                CloseTCP();
                HandleNetworkError("Keep Alive has expired!");
            }
        }

        private static bool InitializeTCP()
        {
            // Clears the disconnect guard so the CloseTCP for this new client is not skipped.
            isDisconnecting = false;
            try
            {
                LogHelper.SendVerbose($"TCP binding to {LocalIpAddress}");
                // Binds the client to the chosen adapter's address with port 0, letting the system
                // pick a free local port, so the connection leaves through that adapter.
                tcpClient = new TcpClient(new IPEndPoint(System.Net.IPAddress.Parse(LocalIpAddress), 0))
                {
                    NoDelay = DisableNagle
                };
                return true;
            }
            catch (Exception e)
            {
                HandleSocketException("TCP init error", e);
                tcpClient = null;
                return false;
            }
        }

        private static bool TCPClientIsConnected => (tcpClient?.Client != null && tcpClient.Connected);

        private static async void ConnectTCP()
        {
            // The call does nothing if already connected, already connecting, or if the device
            // address was marked invalid.
            if (TCPClientIsConnected || isConnecting || !remoteIPAddressIsValid) return;
            try
            {
                LogHelper.SendMsg($"TCP connecting to {RemoteIpAddress}");
                // Set before the await, so HandleNetworkInfo and further calls see the pending
                // connect.
                isConnecting = true;
                await tcpClient.ConnectAsync(RemoteIpAddress, kDorvaNiaPort);
                LogHelper.SendVerbose($"TCP connected={tcpClient.Connected}");
                isConnecting = false;

                // Starts the header/payload read cycle handled by TcpReadCallback, beginning with
                // the six header bytes.
                Array.Resize(ref receiveBuffer, kkOSHeaderSize);
                waitingForHeader = true;
                TCPReadIndex = 0;
                TCPBytesExpected = kkOSHeaderSize;
                tcpClient.GetStream().BeginRead(receiveBuffer, 0, kkOSHeaderSize, TcpReadCallback, tcpClient);

                // Online is set once the read cycle is armed, then NetworkConnected is raised.
                Online = true;
                if (NetworkConnected != null)
                {
                    // If the continuation after the await runs off the SyncObject thread, the
                    // event is switched over to it and the case is logged.
                    if ((SyncObject != null) && SyncObject.InvokeRequired)
                    {
                        LogHelper.SendError("Network TCP connect synchronization needed?");
                        SyncObject.Invoke(NetworkConnected, null);
                    }
                    else
                        NetworkConnected();
                }
            }
            catch (Exception e)
            {
                var sockEx = e as SocketException;
                if (sockEx != null)
                {
                    // Known Winsock codes are logged with their meaning. Only 10061, connection
                    // refused, also marks the address invalid and posts TCPConnectionDelayed.
                    if (sockEx.ErrorCode == 10056)
                        LogHelper.SendMsg(LogMsgType.Exception, "TCP connect error (10056): Socket is already connected");
                    else if (sockEx.ErrorCode == 10060)
                        LogHelper.SendMsg(LogMsgType.Exception, "TCP connect error (10060): Connection timed out");
                    else if (sockEx.ErrorCode == 10061)
                    {
                        LogHelper.SendMsg(LogMsgType.Exception, "TCP connect error (10061): Connection refused");
                        // Blocks further connect attempts until a NetworkInfo reply brings a
                        // nonzero address again.
                        remoteIPAddressIsValid = false;
                        NotificationCenterManager.Instance.PostNotification(kTCPConnectionDelayed);
                    }
                    else
                        HandleSocketException("TCP connect error", e);
                }
                else
                    HandleSocketException("TCP connect error", e);

                // Clearing Initialized lets the next NetworkInfo reply choose an adapter and run
                // StartNetworkPrim again. CloseTCP reopens the UDP listener on any address.
                isConnecting = false;
                Initialized = false;
                CloseTCP();
            }
        }

        private static void CloseTCP(bool openUDPListenSocket = true)
        {
            try
            {
                // A repeated close returns here, before reaching the UDP reopen at the end, so
                // only the first close after InitializeTCP reopens UDP.
                if (isDisconnecting)
                    return;
                // With no client there is nothing to close. The method also returns before the UDP
                // reopen.
                if (tcpClient == null) return;
                LogHelper.SendMsg("TCP closing");
                // Set before Close, so callbacks raised during the close that call CloseTCP return
                // at once.
                isDisconnecting = true;
                tcpClient.Close();
                tcpClient = null;
                Online = false;
            }
            catch (Exception e)
            {
                HandleSocketException("TCP close error", e);
                tcpClient = null;
            }

            // NOTE: re-open the UDP port for broadcasting back on the default local address
            if (openUDPListenSocket)
                InitializeUDP(null);
        }
        #endregion

        #region UDP Connection

        public static bool InitializeUDP(string ipAddress)
        {
            try
            {
                // Any existing socket is closed first, because the new one binds the same port.
                CloseUDP();

                if (string.IsNullOrEmpty(ipAddress))
                {
                    LogHelper.SendMsg("UDP: binding to 0.0.0.0");
                    udpClient = new UdpClient(kDorvaNiaPort, AddressFamily.InterNetwork)
                    {
                        EnableBroadcast = true
                    };
                }
                else
                {
                    LogHelper.SendFmtMsg($"UDP: binding to {ipAddress}");
                    udpClient = new UdpClient(new IPEndPoint(System.Net.IPAddress.Parse(ipAddress), kDorvaNiaPort))
                    {
                        EnableBroadcast = true
                    };
                }

                // Starts the receive cycle that UdpClientCallback keeps re-arming.
                udpClient.BeginReceive(UdpClientCallback, udpClient);
                return true;
            }
            catch (Exception e)
            {
                HandleSocketException("UDP init error", e);
                udpClient = null;
                return false;
            }
        }

        private static void CloseUDP()
        {
            try
            {
                if (udpClient == null) return;
                LogHelper.SendVerbose("UDP closing");
                udpClient.Close();
                udpClient = null;
            }
            catch (Exception e)
            {
                HandleSocketException("UDP close error", e);
                udpClient = null;
            }
        }

        #endregion

        #region Public Methods

        public static void StartNetwork()
        {
            // Does nothing while the network is disabled or already started, so repeated calls are
            // harmless.
            if (NetworkEnabled && !Initialized)
            {
                LogHelper.SendMsg(new string('-', kKeepAliveReceiveInterval));
                LogHelper.SendMsg("Starting Network...");
                LogHelper.SendMsg(new string('-', kKeepAliveReceiveInterval));
                CloseUDP();
                // Resets the adapter list and reopens UDP on any address, ready to receive device
                // replies. Listeners are told that listening has begun unless the connection is
                // USB.
                NetworkInfo.ResetAdapterList();
                InitializeUDP(null);
                if (!IsUSB)
                    NotificationCenterManager.Instance.PostNotification(kListeningForDevice);
            }
        }

        private static void StartNetworkPrim()
        {
            // Called from HandleNetworkInfo once an adapter on the device's subnet has been
            // chosen. The steps must run in this order.
            LogHelper.Assert(!Initialized, "Network starting when already initialized");
            LogHelper.SendFmtMsg(LogMsgType.Level6, $"Starting Network: localIP={LocalIpAddress} deviceIP={RemoteIpAddress}");
            try
            {
                // UDP is rebound to the adapter's address before TCP, so both sockets use the same
                // adapter. If this fails the network stays uninitialized.
                if (!InitializeUDP(LocalIpAddress)) return;  // NOTE: need to switch to new adapter's address

                if (!InitializeTCP()) return;
                // ConnectTCP is async void and returns at its first await, so the steps below run
                // before the connection is made.
                ConnectTCP();

                KeepAliveEnabled = true;
                // Initialized becomes true while the connect may still be pending; a failure
                // inside ConnectTCP clears it again.
                Initialized = true;
            }
            catch (Exception e)
            {
                LogHelper.SendException("StartNetworkPrim", e);
            }
        }

        public static void StopNetwork()
        {
            // UDP is closed even when the network was never initialized, so listening stops in
            // every case.
            CloseUDP();
            if (!Initialized) return;
            LogHelper.SendMsg(LogMsgType.Level6, "Stopping Network");

            try
            {
                KeepAliveEnabled = false;
                // false keeps CloseTCP from reopening UDP, because the network is being stopped on
                // purpose.
                CloseTCP(false);
            }
            catch (Exception e)
            {
                LogHelper.SendException("StopNetwork", e);
            }

            Online = false;
            Initialized = false;
        }

        private static void ReconnectNetwork()
        {
            // Waits half a second after stopping before starting again. StartNetwork runs when the
            // BackgroundWorker completes.
            StopNetwork();
            Perform(0.5f, StartNetwork);
        }

        public static void RestartNetwork()
        {
            StopNetwork();
            // Same sequence as ReconnectNetwork, exposed publicly.
            Perform(0.5f, StartNetwork);
        }

        private static void Perform(Action action, TimeSpan afterDelay)
        {
            // Sleeps on a worker thread, then runs the action in RunWorkerCompleted. When started
            // from a UI thread, BackgroundWorker delivers that event back on the same thread.
            var task = new BackgroundWorker();
            task.DoWork += (s, e) => System.Threading.Thread.Sleep(afterDelay);
            task.RunWorkerCompleted += (s, e) => action();
            task.RunWorkerAsync();
        }

        private static void Perform(float delay, Action action)
        {
            // Takes the delay in seconds, converted to a TimeSpan for the sleep. SendResetDevice
            // nests two of these calls.
            var task = new BackgroundWorker();
            task.DoWork += (s, e) => System.Threading.Thread.Sleep(TimeSpan.FromSeconds(delay));
            task.RunWorkerCompleted += (s, e) => action();
            task.RunWorkerAsync();
        }

        #endregion

        #region AddressChange Monitor

        /// <summary>
        /// Prefix of IPv4 link-local (Auto IP) addresses, which a host assigns itself when DHCP
        /// gives no answer.
        /// </summary>
        private const string kAutoIPAddr = "169.254";
        /// <summary>
        /// Seconds an adapter may keep a link-local address, before a device is found, until
        /// StuckOnAutoIPAddress is posted.
        /// </summary>
        private const float kAutoExpireTime = 75.0f;
        private const float kAddressChangeTimerInterval = 1000.0f;
        /// <summary>
        /// Adapter watch state: the current address list, the previous list as one space-joined
        /// string, and the Auto IP deadline, which is DateTime.MaxValue when no deadline is set.
        /// </summary>
        private static readonly Timer addressChangeTimer;
        private static readonly List<string> adapters;
        private static string lastIPAddrStr;
        private static DateTime autoIPExpireTime;

        private static void InitializeAddressChangeTimer()
        {
            // Ticks every second until the process ends.
            addressChangeTimer.AutoReset = true;
            addressChangeTimer.Interval = kAddressChangeTimerInterval;
            addressChangeTimer.Elapsed += (sender, args) =>
            {
                if (!NetworkEnabled) return;

                // Rebuilds the adapter list, then joins it into one string such as "a b " for
                // comparison with the previous tick.
                EnumerateAddresses(false);
                var addrStr = adapters.Aggregate("", (current, adapter) => current + adapter + " ");
                // The address in use is looked up in the current and the previous adapter lists.
                var sameAddr = adapters.Contains(LocalIpAddress);
                // Checks whether the address in use was present in the previous tick's list and is
                // still present in the current one.
                var oldSameAddr = lastIPAddrStr.Split(' ').Contains(LocalIpAddress);
                // Any adapter with a link-local address counts, because the test is made on the
                // whole joined string.
                var isAutoIP = addrStr.Contains(kAutoIPAddr);
                // Nothing below runs unless the set of addresses changed, apart from the deadline
                // check at the end.
                if (!addrStr.Equals(lastIPAddrStr))
                {
                    LogHelper.Send(LogMsgType.Orange, "Address changed", addrStr);
                    // A running network whose adapter address vanished is stopped and started
                    // again on the SyncObject thread.
                    if (Initialized && (oldSameAddr && !sameAddr))
                    {
                        LogHelper.SendMsg(LogMsgType.Red, "Network monitor is stopping network because adapter disappeared...");
                        SyncObject.Invoke((Action)ReconnectNetwork, null);
                    }
                    // The Auto IP deadline is tracked only before a device is found. Gaining a
                    // link-local address starts a 75-second deadline, and losing all such
                    // addresses clears it.
                    if (!Initialized)
                    {
                        if (!lastIPAddrStr.Contains(kAutoIPAddr) && isAutoIP)
                            autoIPExpireTime = DateTime.Now.AddSeconds(kAutoExpireTime);
                        else if (!isAutoIP)
                            autoIPExpireTime = DateTime.MaxValue;
                    }
                    lastIPAddrStr = addrStr;
                }
                // Once the deadline passes, StuckOnAutoIPAddress is posted once and the deadline
                // is cleared. A new deadline needs another change to a link-local address.
                if (!Initialized && (DateTime.Now > autoIPExpireTime))
                {
                    LogHelper.SendMsg(LogMsgType.Red, "Network monitor stuck on Auto IP address...");
                    SyncObject.Invoke((Action<string>)NotificationCenterManager.Instance.PostNotification,
                                      new object[] { kStuckOnAutoIPAddress });
                    autoIPExpireTime = DateTime.MaxValue;
                }
            };
            addressChangeTimer.Start();
        }

        private static void EnumerateAddresses(bool log)
        {
            // Rebuilt from scratch on each call. Loopback, tunnel and non-up interfaces are left
            // out.
            adapters.Clear();
            foreach (var nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                try
                {
                    if (nic.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                        continue;
                    if (nic.NetworkInterfaceType == NetworkInterfaceType.Tunnel)
                        continue;
                    if (nic.OperationalStatus != OperationalStatus.Up)
                        continue;
                    var ipProps = nic.GetIPProperties();
                    var uniAddrs = ipProps?.UnicastAddresses;
                    if (uniAddrs == null) continue;

                    var addr = "";
                    // If an adapter has several IPv4 addresses, only the last one listed is kept.
                    foreach (var uniAddr in uniAddrs)
                    {
                        if (uniAddr.Address?.AddressFamily == AddressFamily.InterNetwork)
                            addr = uniAddr.Address?.ToString();
                    }

                    if (log)
                    {
                        var msg = $"     {nic.Name} ({nic.NetworkInterfaceType}): {addr}";
                        LogHelper.Send(LogMsgType.Orange, msg, nic);
                    }
                    // An up adapter with no IPv4 address still adds an empty string, so list
                    // positions follow the interfaces. An exception from one adapter is logged and
                    // skips only that adapter.
                    adapters.Add(addr);
                }
                catch (Exception e)
                {
                    LogHelper.SendException("EnumerateAddresses", e);
                }
            }
        }

        #endregion
    }
}
