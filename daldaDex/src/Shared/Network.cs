/*
 * Runs a binary message protocol with one device over UDP, TCP or a USB link. A UDP socket listens
 * on the device port. When a NetworkInfo reply comes from a device in the same subnet as a local
 * adapter, StartNetworkPrim rebinds UDP to that adapter and opens TCP, and keep-alive ticks then
 * track whether the link is alive. Bytes received on every transport enter the public
 * ProcessMessage, which checks the six-byte header and dispatches to a Handle method; that method
 * parses the fields and calls a public delegate. Outgoing messages are built in the shared
 * SendBuffer by InitializeHeader and the Add*ToBuffer writers, and SendData then picks the
 * transport.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml;
using System.Threading;
using System.ComponentModel;
using System.Net.NetworkInformation;
using System.Timers;

namespace daldaDex.Shared
{
  /// <summary>
  /// All members are static, so the process has one device, one SendBuffer and one pair of sockets.
  /// When SyncObject is set and a call arrives on another thread, ProcessMessage re-invokes
  /// dispatch through SyncObject. The Handle methods, and the delegates they call, then run on that
  /// object's thread.
  /// </summary>
  internal static class Network
  {
    // ReSharper disable InconsistentNaming

    public static int kDorvaNiaPort = 5520; // setting DevicePort
    /// <summary>
    /// InitializeHeader restores SendBuffer to this capacity before each message is built.
    /// receiveBuffer also returns to this size between TCP messages. PrepareSendData then shrinks
    /// SendBuffer to the exact message length.
    /// </summary>
    private const int kBufferLength = 75000;
    /// <summary>
    /// Seconds between keep-alive GetFirmwareVersion requests while Online (KeepAliveTimerTick uses
    /// 5 when offline). SendResetDevice also uses this value as a DorvaNia restart delay, and
    /// SendSetWiFiConfig uses it as a character limit for the SSID.
    /// </summary>
    private const int kKeepAliveSendInterval = 10;
    /// <summary>
    /// While Online, if no message has been processed for this many seconds, KeepAliveTimerTick
    /// closes TCP and reports an error. ProcessMessage refreshes the timestamp for every message
    /// except those dropped for an unsupported protocol byte.
    /// </summary>
    private const int kKeepAliveReceiveInterval = 30;
    /// <summary>
    /// The broadcast address used by all three broadcast senders, because useLimitedBroadcast is
    /// set in the static constructor. LocalBroadcast is consulted only when that flag is false.
    /// </summary>
    private const string kLimitedBroadcast = "255.255.255.255";
    /// <summary>
    /// Doubles as the unset IP address, the subnet mask placeholder and, through Version.Parse, the
    /// initial firmware version 0.0.0.0.
    /// </summary>
    private const string kZeroIPAddress = "0.0.0.0";
    /// <summary>
    /// Every message starts with this six-byte header: byte 0 is the protocol type, bytes 1-2 the
    /// total length including the header, bytes 3-4 the message ID and byte 5 the message type.
    /// Every Handle method starts parsing its payload at this index.
    /// </summary>
    private const int kkOSHeaderSize = 6;
    /// <summary>
    /// A message arriving over USB with a length above this fails the length assertion in
    /// ProcessMessage.
    /// </summary>
    private const int kUSBBufferSize = 64;
    
    /// <summary>
    /// Notification names posted through NotificationCenterManager; observers subscribe by these
    /// string values.
    /// </summary>
    public const string kAuxInputStatusChanged = "AuxInputStatusChanged";
    public const string kDeviceErrorReceived = "DeviceErrorReceived";
    public const string kListeningForDevice  = "ListeningForDevice";
    public const string kMotorPositionChanged = "MotorPositionChanged";
    public const string kMotorStatusChanged = "MotorStatusChanged";
    public const string kPlaybackStatusChanged = "PlaybackStatusChanged";
    public const string kRecordKeyFrameReceived = "RecordKeyFrameReceived";
    public const string kStuckOnAutoIPAddress = "StuckOnAutoIPAddress";
    public const string kTCPConnectionDelayed = "TCPConnectionDelayed";
    public const string kUploadFileStatusReceived = "UploadFileStatusReceived";
    private const string kWiFiConfigReceived = "WiFiClientModeReceived";

    /// <summary>
    /// Backing fields. The properties below log changes and apply side effects, so assign through
    /// the properties rather than directly.
    /// </summary>
    private static DeviceType deviceType;
    private static ProtocolType protocolType;
    private static ConnectionType connectionType;
    private static bool online;
    private static bool ignoreKeepAliveExpired;
    private static readonly DateTime UnixTimeEpoch = new DateTime(1970, 1, 1, 0, 0, 0, 0);
    /// <summary>
    /// InitializeUDP replaces this on every call. Receive callbacks carry the client they were
    /// started on, so a callback from a replaced socket can be told apart from one on the current
    /// socket.
    /// </summary>
    private static UdpClient udpClient;
    /// <summary>
    /// Created by InitializeTCP and bound to the local adapter address. CloseTCP sets it to null,
    /// and TCPClientIsConnected checks for null before use.
    /// </summary>
    private static TcpClient tcpClient;
    /// <summary>
    /// Shared by every sender. InitializeHeader resizes it back to kBufferLength and writes the
    /// header, the Add* writers append the payload, and PrepareSendData trims it to the message
    /// length. A message must therefore be finished and passed to SendData before the next
    /// InitializeHeader call.
    /// </summary>
    private static byte[] SendBuffer = new byte[kBufferLength];
    /// <summary>
    /// Holds the TCP message being assembled by TcpReadCallback. It is resized to the length
    /// announced in the header and returned to kBufferLength after dispatch.
    /// </summary>
    private static byte[] receiveBuffer = new byte[kBufferLength];
    /// <summary>
    /// Set by StartNetworkPrim once UDP and TCP setup have begun, and cleared by StopNetwork or a
    /// failed ConnectTCP. While it is false, SendData drops network traffic, StartNetwork may run
    /// again, and the address monitor tracks the link-local expiry.
    /// </summary>
    private static bool Initialized;
    private static bool remoteIPAddressIsValid;
    /// <summary>
    /// True only while ConnectTCP awaits ConnectAsync. It stops a second connect, and stops
    /// HandleNetworkInfo and the address monitor from restarting sockets mid-connect.
    /// </summary>
    private static bool isConnecting;
    /// <summary>
    /// Makes CloseTCP act once per TCP client. Only InitializeTCP resets it, so repeated error
    /// paths after a close do not close again or reopen UDP twice.
    /// </summary>
    private static bool isDisconnecting;
    /// <summary>
    /// Chooses between the limited broadcast address and LocalBroadcast for discovery broadcasts.
    /// Because it is readonly, only the static constructor can set it.
    /// </summary>
    private static readonly bool useLimitedBroadcast;
    /// <summary>
    /// TCP framing state used by TcpReadCallback. waitingForHeader is true while the six header
    /// bytes are being read. TCPReadIndex counts the bytes received so far, and TCPBytesExpected is
    /// the target length: first the header size, then the length taken from the header.
    /// </summary>
    private static bool waitingForHeader;
    private static ushort TCPReadIndex;
    private static ushort TCPBytesExpected;
    /// <summary>
    /// Created lazily by KeepAliveEnabled with a 500 ms interval. Its ticks drive keep-alive
    /// sending, the Online state and expiry.
    /// </summary>
    private static System.Timers.Timer keepAliveTimer;
    /// <summary>
    /// SendData and KeepAliveTimerTick stamp lastKeepAliveSent to pace requests. ProcessMessage
    /// stamps lastKeepAliveReceived and KeepAliveTimerTick compares it against
    /// kKeepAliveReceiveInterval.
    /// </summary>
    private static DateTime lastKeepAliveSent;
    private static DateTime lastKeepAliveReceived;

    /// <summary>
    /// Application callbacks. A null delegate means nobody subscribed, and every caller checks
    /// before invoking. NetworkConnected, ErrorMessageHandler and OnlineStatusChanged are
    /// marshalled through SyncObject when needed.
    /// </summary>
    public static Action NetworkConnected;
    public static Action<string> ErrorMessageHandler;
    public static Action<bool> OnlineStatusChanged;

    /// <summary>
    /// Receive raw frames. MessageSentHandler gets SendBuffer already trimmed by PrepareSendData,
    /// so USB sends never reach it. MessageReceivedHandler gets every frame before protocol
    /// filtering.
    /// </summary>
    private static Action<byte[]> MessageSentHandler;
    private static Action<byte[]> MessageReceivedHandler;

    /// <summary>
    /// Parsed-message callbacks, each invoked by exactly one Handle method or notification case
    /// with fields already converted to host values.
    /// </summary>
    public static Action<bool, bool> LedStatusHandler;
    public static Action<SSLedStatus, SSLedStatus> SSLedStatusHandler;
    public static Action<MotorInfo[], bool> MotorInfoHandler;
    private static Action<bool, byte, string, string> WiFiConfigHandler;
    public static Action<byte, byte, KCPlaybackMode, KCPlaybackStatus, byte[], byte[],
      TimeSpan, string, float, uint> DeviceInfoHandler;
    public static Action<byte, byte[], bool> TrajectoryDataHandler;
    private static Action<bool> MotorCurrentUpdatesHandler;
    public static Action<byte> ErrorInterfaceStatusHandler;
    public static Action<bool> TMLEnabledHandler;
    public static Action<MotorControlMode> MotorControlModeHandler;
    public static Action<byte, EncLossState> EncLossStateHandler;
    public static Action<string> DeviceGUIDHandler;
    public static Action<string, string> UISettingHandler;
    public static Action<AuxInputStatus> AuxInputStatusHandler;
    public static Action<System.Version> SlaveInfoHandler;
    public static Action<MotorInfo[]> MotorStatusNoteHandler;
    public static Action<KCPlaybackStatus, float, uint, Dictionary<byte, float>> PlaybackStatusNoteHandler;
    public static Action<byte, byte, string> ErrorStatusNoteHandler;
    public static Action<WriteFlashStatus> WriteFlashCompletedHandler;
    public static Action<byte, float> MotorPositionNoteHandler;
    public static Action<byte> MotorConfiguredNoteHandler;
    public static Action<Dictionary<byte, float>> MotorCurrentInfoHandler;
    public static Action<KCBackupAction, byte> CalibrationBackupNoteHandler;
    public static Action<byte, byte, string> CANBusErrorStatusNoteHandler;
    public static Action<byte, byte, string> TSCommErrorStatusNoteHandler;
    public static Action<byte> BrainFilesDeletedNoteHandler;
    public static Action<byte, byte, string> MotorMotionStatusNoteHandler;
    public static Action<byte> MotorProfilesRefreshedNoteHandler;
    public static Action<byte, float> MotorCalibratedHandler;
    
    /// <summary>
    /// The control or object whose thread runs dispatch and callbacks. When null, calls happen on
    /// the socket, timer or worker thread that produced them. The address monitor calls
    /// SyncObject.Invoke directly, so it expects this to be set.
    /// </summary>
    public static ISynchronizeInvoke SyncObject;
    
    // ReSharper restore InconsistentNaming
    
    private static string LocalAdapterName { get; set; }
    public static string LocalIpAddress { get; private set; }
    private static string LocalSubnetMask { get; set; }
    private static string LocalMacAddress { get; set; }
    private static string LocalGateway { get; set; }
    private static bool LocalDhcpEnabled { get; set; }
    private static string LocalBroadcast { get; set; }

    /// <summary>
    /// Details the device reported in its NetworkInfo reply. BuildGetNetworkInfo clears
    /// RemoteIpAddress to "", and SendUdpData skips empty targets, so nothing is sent to the device
    /// until a reply refills it.
    /// </summary>
    public static string RemoteIpAddress { get; private set; }
    private static string RemoteSubnetMask { get; set; }
    private static string RemoteGateway { get; set; }
    private static string RemoteMacAddress { get; set; }
    private static bool RemoteDhcpEnabled { get; set; }
    
    // ReSharper disable InconsistentNaming
    private const string kTestGUID1 = "123FDE6F-8171-954C-8002-359A4012AD51";
    private const string kTestGUID2 = "123FDE6F-8171-954C-8002-359A4012AD52";
    private const string kTestGUID3 = "123FDE6F-8171-954C-8002-359A4012AD53";
    private const string kTestGUID4 = "123FDE6F-8171-954C-8002-359A4012AD54";
    private const string kTestGUID5 = "123FDE6F-8171-954C-8002-359A4012AD55";
    private const string kTestGUID6 = "E0FBBF04-05F5-8049-A3F8-7309C221B0D0";
    private const string kTestGUID7 = "69D266A0-79FD-124E-9406-44FD043A8E63";

    /// <summary>
    /// Prefix of link-local (auto-configured) IPv4 addresses. The address monitor looks for it
    /// anywhere in the joined address string.
    /// </summary>
    private const string kAutoIPAddr = "169.254";
    /// <summary>
    /// How long an unconnected host may sit with a link-local address before kStuckOnAutoIPAddress
    /// is posted.
    /// </summary>
    private const float kAutoExpireTime = 75.0f; // seconds

    /// <summary>
    /// Milliseconds between ticks of addressChangeTimer, which polls the adapter list once a second
    /// for the lifetime of the process.
    /// </summary>
    private const float kAddressChangeTimerInterval = 1000.0f; // 1 second
    private static readonly System.Timers.Timer addressChangeTimer = new System.Timers.Timer();
    
    /// <summary>
    /// The IPv4 addresses found on the latest tick. lastIPAddrStr is the space-joined list from the
    /// previous change, and a mismatch between the two triggers the change handling.
    /// </summary>
    private static readonly List<string> adapters = new List<string>();
    private static string lastIPAddrStr = "";
    /// <summary>
    /// MaxValue means no expiry is pending. It is set 75 seconds ahead when a link-local address
    /// first appears while not initialized.
    /// </summary>
    private static DateTime autoIPExpireTime = DateTime.MaxValue;
    /// <summary>
    /// GetAdapterList logs interface details only on its first run, then clears this flag so the
    /// once-a-second poll stays quiet.
    /// </summary>
    private static bool logOnce = true;
    // ReSharper restore InconsistentNaming

    static Network()
    {
      // Runs on first use of Network. The address-change timer starts at once, and settings are
      // read last, so the port and adapter override are ready before StartNetwork opens a socket.
      useLimitedBroadcast = true;
      NetworkEnabled = true;
      LocalIpAddress = kZeroIPAddress;
      LocalSubnetMask = kZeroIPAddress;
      // Every firmware gate compares against this version, so all of them are false until a
      // DeviceInfo or FirmwareVersion reply arrives.
      FirmwareVersion = Version.Parse(kZeroIPAddress);
      InitializeAddressChangeTimer();
      ReadSettings();
    }

    /// <summary>
    /// When false, StartNetwork does nothing and address-change ticks return immediately; sockets
    /// already open are not touched.
    /// </summary>
    public static bool NetworkEnabled { get; set; }  // to override network listening

    /// <summary>
    /// Mirrors whether the TCP link is up. ConnectTCP, CloseTCP, StopNetwork and every keep-alive
    /// tick assign it.
    /// </summary>
    public static bool Online
    {
        get
        {
          return online;
        }
        private set
        {
          // Only a real change logs and notifies. OnlineStatusChanged fires only when both the
          // delegate and SyncObject are set, and it is invoked through SyncObject when the setter
          // runs on a non-owning thread.
          if (value != online)
          {
            online = value;
            LogHelper.SendVerbose(LogMsgType.Orange, "Online={0}", online);
            if (OnlineStatusChanged != null && SyncObject != null)
            {
              if (SyncObject != null && SyncObject.InvokeRequired)
                SyncObject.Invoke(OnlineStatusChanged, new object[] { online });
              else
                OnlineStatusChanged(online);
            }
          }
        }
    }

    /// <summary>
    /// ProcessMessage accepts only frames whose protocol byte equals this value or Universal. Other
    /// frames are dropped before any state changes.
    /// </summary>
    public static ProtocolType SupportedProtocolType { private get; set; }
    /// <summary>
    /// Consulted by HandleNetworkInfo for Universal-protocol replies. A device type that is not
    /// listed is ignored. The list must be set before such a reply arrives, because Contains is
    /// called on it.
    /// </summary>
    public static List<DeviceType> SupportedDeviceTypes { private get; set; }

    public static Version FirmwareVersion { get; private set; }

    /// <summary>
    /// Set by ProcessMessage from the transport a frame came in on, and reset to Unknown by
    /// SendResetDevice. The first change away from Unknown is logged as a message and any later
    /// change as an error.
    /// </summary>
    public static ConnectionType ConnectionType
    {
      get { return connectionType; }
      set
      {
        if (value != connectionType)
        {
          var msg = String.Format("Network.Connection = {0}", value);
          if (connectionType == ConnectionType.Unknown)
            LogHelper.SendMsg(msg);
          else
            LogHelper.SendError(msg);
          connectionType = value;
          // Over USB an unset protocol becomes Universal. That also switches UseNetworkByteOrder
          // on for USB traffic.
          if (connectionType == ConnectionType.USB && ProtocolType == ProtocolType.None)
            ProtocolType = ProtocolType.Universal;
        }
      }
    }

    /// <summary>
    /// Chooses the USB path in SendData, disables UDP dispatch in UdpClientCallback, and changes
    /// several payload layouts and byte order.
    /// </summary>
    public static bool IsUSB { get { return (ConnectionType == ConnectionType.USB); } }

    /// <summary>
    /// Set from the protocol byte of each accepted frame and written into byte 0 of every outgoing
    /// header. Going from None is logged as a message, and a later switch as an error.
    /// </summary>
    public static ProtocolType ProtocolType
    {
      private get { return protocolType; }
      set
      {
        if (value != protocolType)
        {
          var msg = String.Format("Network.Protocol = {0}", value);
          if (protocolType == ProtocolType.None)
            LogHelper.SendMsg(msg);
          else
            LogHelper.SendError(msg);
          protocolType = value;
        }
      }
    }
    
    /// <summary>
    /// True for the Universal protocol. It selects the newer layouts: a device-type byte in
    /// NetworkInfo and DeviceInfo, float delays, and pad bytes in GetDeviceInfo.
    /// </summary>
    public static bool IsProtocol4 { get { return (ProtocolType == ProtocolType.Universal); } }

    /// <summary>
    /// Known three ways: from the payload for Universal frames (NetworkInfo, DeviceInfo), from the
    /// protocol byte over Ethernet (ProcessMessage), and from the firmware minor number over legacy
    /// USB (HandleDeviceInfo). Going from None is logged as a message, later changes as errors.
    /// </summary>
    private static DeviceType DeviceType
    {
      get { return deviceType; }
      set
      {
        if (value != deviceType)
        {
          var msg = String.Format("Network.DeviceType = {0}", value);
          if (deviceType == DeviceType.None)
            LogHelper.SendMsg(msg);
          else
            LogHelper.SendError(msg);
          deviceType = value;
        }
      }
    }

    public static bool IsDorvaNia { get { return (deviceType == DeviceType.DorvaNia); } }
    public static bool IsSecondShooter1 { get { return (deviceType == DeviceType.SecondShooter1); } }
    public static bool IsSecondShooter2 { get { return (deviceType == DeviceType.SecondShooter2); } }
    public static bool IsSecondShooter3 { get { return (deviceType == DeviceType.SecondShooter3); } }
    public static bool IsSecondShooter23 { get { return (IsSecondShooter2 || IsSecondShooter3); } }
    /// <summary>
    /// Any of the three SecondShooter generations. It chooses the SecondShooter layouts in
    /// ReadMotorInfo and blocks the motor control mode messages.
    /// </summary>
    private static bool IsSecondShooter { get { return (IsSecondShooter1 || IsSecondShooter2 || IsSecondShooter3); } }
    
    public static bool CDVersion460Supported { get { return (IsDorvaNia && FirmwareVersion > Version.Parse("4.6.0.4")); } }
    private static bool CDVersion470Supported { get { return (IsDorvaNia && FirmwareVersion > Version.Parse("4.7.0.14")); } }
    public static bool CDVersion471Supported { get { return (IsDorvaNia && FirmwareVersion > Version.Parse("4.7.1.1")); } }
    public static bool CDVersion490Supported { get { return (IsDorvaNia && FirmwareVersion >= Version.Parse("4.9.0.32")); } }
    public static bool CDVersion492Supported { get { return (IsDorvaNia && FirmwareVersion >= Version.Parse("4.9.2.1")); } }
    
    private static bool SSVersion044Supported { get { return ((IsSecondShooter2 && FirmwareVersion >= Version.Parse("0.4.4.6")) || (IsSecondShooter1 && FirmwareVersion >= Version.Parse("0.3.7.7")) || IsSecondShooter3); } }
    public static bool SSVersion046Supported { get { return ((IsSecondShooter2 && FirmwareVersion >= Version.Parse("0.4.6.1")) || (IsSecondShooter1 && FirmwareVersion >= Version.Parse("0.3.8.8")) || IsSecondShooter3); } }
    private static bool SSVersion0469Supported { get { return ((IsSecondShooter2 && FirmwareVersion >= Version.Parse("0.4.6.9")) || IsSecondShooter3); } }
    public static bool SSVersion047Supported { get { return ((IsSecondShooter2 && FirmwareVersion >= Version.Parse("0.4.7.3")) || (IsSecondShooter1 && FirmwareVersion >= Version.Parse("0.3.8.9")) || IsSecondShooter3); } }
    public static bool SSVersion048Supported { get { return ((IsSecondShooter2 && FirmwareVersion >= Version.Parse("0.4.8.1")) || IsSecondShooter3); } }
    public static bool SSVersion049Supported { get { return ((IsSecondShooter2 && FirmwareVersion >= Version.Parse("0.4.9.1")) || IsSecondShooter3); } }

    /// <summary>
    /// Feature flags derived from the gates. They decide whether optional fields are read or
    /// written, so a flag and the device's layout have to agree or every later field is misaligned.
    /// </summary>
    public static bool DorvaNiaAxisTypeSupported { get { return CDVersion460Supported; } }
    public static bool MaxValuesFromDeviceSupported { get { return SSVersion044Supported; } }
    public static bool WiFiClientModeSupported { get { return (SSVersion0469Supported || CDVersion490Supported); } }

    /// <summary>
    /// Multi-byte values are big-endian except on legacy-protocol USB, which uses the host order
    /// from BitConverter. For example, 0x1234 goes out as bytes 12 34 over Ethernet; on a
    /// little-endian host over legacy USB it goes out as 34 12.
    /// </summary>
    private static bool UseNetworkByteOrder { get { return !IsUSB || IsProtocol4; } }

    /// <summary>
    /// Both DeviceInfo and the PlaybackStatus notification carry a trailing 32-bit photo count only
    /// when this is true.
    /// </summary>
    public static bool TimeLapseElapsedPhotosSupported
    {
      get { return (SSVersion049Supported || CDVersion492Supported); }
    }

    /// <summary>
    /// pos 0 is the least significant bit. ProcessMessage tests bit 7 of the message type byte to
    /// learn whether more messages follow.
    /// </summary>
    public static bool IsBitSet(byte b, int pos)
    {
      return (b & (1 << pos)) != 0;
    }

    /// <summary>
    /// Each Add* writer stores its value at bufferIndex and returns the index just past it, so
    /// builders chain calls and pass the final index to SendData as the message length. No range
    /// check is made; writing past the array end throws.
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
    /// The swap goes through the signed overload and casts back, which keeps the bit pattern.
    /// Example with network order: 0x0102 becomes bytes 01 02 at bufferIndex and bufferIndex+1.
    /// </summary>
    public static ushort AddUInt16ToBuffer(ushort i, byte[] buffer, ushort bufferIndex)
    {
      if (UseNetworkByteOrder)
        i = (ushort)IPAddress.HostToNetworkOrder((short)i);
      Buffer.BlockCopy(BitConverter.GetBytes(i), 0, buffer, bufferIndex, 2);
      return (ushort)(bufferIndex + 2);
    }

    /// <summary>
    /// The same cast-and-swap as the 16-bit writer over four bytes. For example, 0x01020304 becomes
    /// 01 02 03 04 in network order.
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
    /// IPAddress.HostToNetworkOrder has no float overload, so the four IEEE single bytes are
    /// reversed by hand whenever network order applies.
    /// </summary>
    public static ushort AddFloatToBuffer(float f, byte[] buffer, ushort bufferIndex)
    {
      var bytes = BitConverter.GetBytes(f);          
      if (UseNetworkByteOrder)
        Array.Reverse(bytes);
      Buffer.BlockCopy(bytes, 0, buffer, bufferIndex, 4);
      return (ushort)(bufferIndex + 4);
    }

    /// <summary>
    /// Writes a 16-bit count of UTF-8 bytes rather than characters, followed by the bytes, with no
    /// terminator added. For example, a one-character string whose UTF-8 form is two bytes gets a
    /// length prefix of 2.
    /// </summary>
    private static ushort AddStringToBuffer(string s, byte[] buffer, ushort bufferIndex)
    {
      var strLen = (ushort)Encoding.UTF8.GetByteCount(s);
      bufferIndex = AddUInt16ToBuffer(strLen, buffer, bufferIndex);
      Buffer.BlockCopy(Encoding.UTF8.GetBytes(s), 0, buffer, bufferIndex, strLen);
      return (ushort)(bufferIndex + strLen);
    }

    /// <summary>
    /// Copies the four octets from IPAddress.Address without the UseNetworkByteOrder swap. If
    /// parsing fails, the error is logged and the index still advances by 4, leaving those four
    /// bytes unwritten.
    /// </summary>
    private static ushort AddIpAddressToBuffer(string s, byte[] buffer, ushort bufferIndex)
    {
      try
      {
        var address = IPAddress.Parse(s);
        Buffer.BlockCopy(BitConverter.GetBytes((uint)address.Address), 0, buffer, bufferIndex, 4);
      }
      catch (Exception e)
      {
        LogHelper.SendException("AddIpAddressToBuffer", e);
      }
      return (ushort)(bufferIndex + 4);
    }

    /// <summary>
    /// Expects six colon-separated hex pairs. On a parse failure or too few parts, it logs and
    /// still advances the index by 6, so the fields after it stay in place.
    /// </summary>
    private static ushort AddMacAddressToBuffer(string s, byte[] buffer, ushort bufferIndex)
    {
      try
      {
        var parts = s.Split(':');
        var macBytes = new byte[6];
        for (var i = 0; i < 6; i++)
          macBytes[i] = Convert.ToByte(parts[i], 16);
        Buffer.BlockCopy(macBytes, 0, buffer, bufferIndex, 6);
      }
      catch (Exception e)
      {
        LogHelper.SendException("AddMacAddressToBuffer", e);
      }
      return (ushort)(bufferIndex + 6);
    }

    /// <summary>
    /// A 16-bit length prefix (using the current byte order) followed by the raw bytes.
    /// BlockFromBuffer reads the same shape.
    /// </summary>
    private static ushort AddBlockToBuffer(byte[] block, byte[] buffer, ushort bufferIndex)
    {
      bufferIndex = AddUInt16ToBuffer((ushort)block.Length, buffer, bufferIndex);
      Buffer.BlockCopy(block, 0, buffer, bufferIndex, block.Length);
      return (ushort)(bufferIndex + block.Length);
    }

    /// <summary>
    /// The readers take bufferIndex by reference and advance it past what they consume, so a Handle
    /// method reads fields in wire order by calling them one after another. Only the byte value 1
    /// reads as true; for example, 2 reads as false.
    /// </summary>
    public static bool BoolFromBuffer(byte[] buffer, ref ushort bufferIndex)
    {
      var b = buffer[bufferIndex++];
      return (b == 1);
    }

    public static byte UInt8FromBuffer(byte[] buffer, ref ushort bufferIndex)
    {
      return buffer[bufferIndex++];
    }

    /// <summary>
    /// The 16-bit value is read in host order and then swapped when network order applies,
    /// mirroring AddUInt16ToBuffer.
    /// </summary>
    public static ushort UInt16FromBuffer(byte[] buffer, ref ushort bufferIndex)
    {
      var s = BitConverter.ToUInt16(buffer, bufferIndex);
      if (UseNetworkByteOrder)
        s = (ushort)IPAddress.NetworkToHostOrder((short)s);
      bufferIndex += 2;
      return s;
    }

    /// <summary>
    /// Same pattern as UInt16FromBuffer over four bytes, for unsigned and signed values alike.
    /// </summary>
    public static uint UInt32FromBuffer(byte[] buffer, ref ushort bufferIndex)
    {
      var i = BitConverter.ToUInt32(buffer, bufferIndex);
      if (UseNetworkByteOrder)
        i = (uint)IPAddress.NetworkToHostOrder((int)i);
      bufferIndex += 4;
      return i;
    }

    public static int Int32FromBuffer(byte[] buffer, ref ushort bufferIndex)
    {
      var i = BitConverter.ToInt32(buffer, bufferIndex);
      if (UseNetworkByteOrder)
        i = IPAddress.NetworkToHostOrder(i);
      bufferIndex += 4;
      return i;
    }

    /// <summary>
    /// Copies the four bytes out first, so the reversal for network order does not change the
    /// received buffer.
    /// </summary>
    public static float FloatFromBuffer(byte[] buffer, ref ushort bufferIndex)
    {
      var bytes = new byte[4];
      Array.Copy(buffer, bufferIndex, bytes, 0, 4);
      if (UseNetworkByteOrder)
        Array.Reverse(bytes);
      var f = BitConverter.ToSingle(bytes, 0);
      bufferIndex += 4;
      return f;
    }
    
    /// <summary>
    /// Reads a 16-bit byte count and that many UTF-8 bytes, then strips trailing NUL characters.
    /// For example, a prefix of 4 with bytes 'a' 'b' 0 0 yields "ab", which is how NUL-terminated
    /// keys and passwords read back clean.
    /// </summary>
    private static string StringFromBuffer(byte[] buffer, ref ushort bufferIndex)
    {
      var length = UInt16FromBuffer(buffer, ref bufferIndex);
      var s = Encoding.UTF8.GetString(buffer, bufferIndex, length);
      bufferIndex += length;
      while (s.EndsWith("\0")) // Strip NUL characters
        s = s.Remove(s.Length - 1, 1);
      return s;
    }

    /// <summary>
    /// Consumes four octets as they are, without the UseNetworkByteOrder swap, matching
    /// AddIpAddressToBuffer.
    /// </summary>
    private static string IpAddressFromBuffer(byte[] buffer, ref ushort bufferIndex)
    {
      var addressUInt32 = BitConverter.ToUInt32(buffer, bufferIndex);
      bufferIndex += 4;
      return new IPAddress(addressUInt32).ToString();
    }

    /// <summary>
    /// Used for adapter physical addresses. An empty array yields "" instead of reading six bytes
    /// that do not exist.
    /// </summary>
    private static string MacAddressFromBuffer(byte[] buffer)
    {
      if (buffer.Length == 0)
        return "";
      ushort index = 0;
      return MacAddressFromBuffer(buffer, ref index);
    }

    /// <summary>
    /// Reads exactly six bytes and formats each as two uppercase hex digits joined by colons.
    /// </summary>
    private static string MacAddressFromBuffer(byte[] buffer, ref ushort bufferIndex)
    {
      var result = "";
      var startIndex = (int)bufferIndex;
      var endIndex = startIndex + 6;
      for (var i = startIndex; i < endIndex; i++)
      {
        if (i != startIndex)
          result += ":";
        result += String.Format("{0:X2}", buffer[i]);
      }
      bufferIndex += 6;
      return result;
    }

    /// <summary>
    /// Reads the 16-bit length, then copies that many bytes into a new array. A length running past
    /// the buffer end throws from BlockCopy.
    /// </summary>
    private static byte[] BlockFromBuffer(byte[] buffer, ref ushort bufferIndex)
    {
      var blockSize = UInt16FromBuffer(buffer, ref bufferIndex);
      var block = new byte[blockSize];
      Buffer.BlockCopy(buffer, bufferIndex, block, 0, blockSize);
      bufferIndex += blockSize;
      return block;
    }

    /// <summary>
    /// Hex-encodes a length-prefixed block and inserts dashes from the highest position down, so
    /// earlier inserts do not shift later ones. A 16-byte block gives 32 hex digits, which become
    /// the 8-4-4-4-12 form. Fewer than 10 bytes makes the first Insert throw.
    /// </summary>
    private static string GUIDFromBuffer(byte[] buffer, ref ushort bufferIndex)
    {
      byte[] bytes = BlockFromBuffer(buffer, ref bufferIndex);
      var result = "";
      foreach (var b in bytes)
        result += b.ToString("X2");
      result = result.Insert(20, "-");
      result = result.Insert(16, "-");
      result = result.Insert(12, "-");
      result = result.Insert(8, "-");
      return result;
    }

    private static string GetNetworkAddress(string address, string subnetMask)
    {
      var ipBytes = IPAddress.Parse(address).GetAddressBytes();
      var maskBytes = IPAddress.Parse(subnetMask).GetAddressBytes();
      var result = new byte[ipBytes.Length];
      for (var i = 0; i < result.Length; i++)
        result[i] = (byte)(ipBytes[i] & maskBytes[i]);
      return new IPAddress(result).ToString();
    }

    /// <summary>
    /// The mask comes from the caller. HandleNetworkInfo passes the device's mask;
    /// UdpClientCallback passes the local adapter's.
    /// </summary>
    internal static bool IsInSameSubnet(string address2, string address, string subnetMask)
    {
      var network1 = GetNetworkAddress(address, subnetMask);
      var network2 = GetNetworkAddress(address2, subnetMask);
      return network1.Equals(network2);
    }

    /// <summary>
    /// Turns a calibration backup status code into text. Code 2 depends on the action, and any code
    /// other than 0-3 gives "Unknown error".
    /// </summary>
    public static string CalibrationStatusString(byte statusCode, KCBackupAction action)
    {
      switch (statusCode)
      {
        case 0: return "Success";
        case 1: return "No motors found";
        case 2: return (action == KCBackupAction.Backup) ? "No motors are calibrated" : "No calibration backup found";
        case 3: return "Invalid CRC32";
      }
      return "Unknown error";
    }

    /// <summary>
    /// The numeric code is always appended. For example, FileSize becomes "File size error (n)"
    /// with n being the enum value.
    /// </summary>
    public static string FileUploadAbortErrorStr(UploadFileAbortError errorCode)
    {
      var errorStr = "Unknown error";
      if (errorCode == UploadFileAbortError.AccessModeError)
        errorStr = "Access mode file error";
      else if (errorCode == UploadFileAbortError.FileWrite)
        errorStr = "Write file error";
      else if (errorCode == UploadFileAbortError.FileRead)
        errorStr = "Read file error";
      else if (errorCode == UploadFileAbortError.FileSize)
        errorStr = "File size error";
      return String.Format("{0} ({1})", errorStr, (int)errorCode);
    }

    private static string UploadFileWriteFlashStatusStr(WriteFlashStatus statusCode)
    {
      var statusStr = "Unknown error";
      if (statusCode == WriteFlashStatus.Success)
        statusStr = "";
      else if (statusCode == WriteFlashStatus.SameFile)
        statusStr = "";
      else if (statusCode == WriteFlashStatus.Failure)
        statusStr = "";
      else if (statusCode == WriteFlashStatus.CRCError)
        statusStr = "";
      return String.Format("{0} ({1})", statusStr, (int)statusCode);
    }

    /// <summary>
    /// Reply to discovery. Besides recording the device's addresses, it decides when to start TCP:
    /// only for a valid device address, when not already connected or connecting, and when a local
    /// adapter shares the device's subnet.
    /// </summary>
    private static void HandleNetworkInfo(byte[] buffer)
    {
      ushort bufferIndex = kkOSHeaderSize;
      RemoteDhcpEnabled = BoolFromBuffer(buffer, ref bufferIndex);
      RemoteMacAddress = MacAddressFromBuffer(buffer, ref bufferIndex);
      RemoteIpAddress = IpAddressFromBuffer(buffer, ref bufferIndex);
      RemoteSubnetMask = IpAddressFromBuffer(buffer, ref bufferIndex);
      RemoteGateway = IpAddressFromBuffer(buffer, ref bufferIndex);
      // The device-type byte and its pad are read only for Universal replies that arrive before
      // TCP is up. Once connected, the remaining bytes are left unread and DeviceType keeps its
      // value.
      if (IsProtocol4 && !TCPClientIsConnected)
      {
        DeviceType = (DeviceType)UInt8FromBuffer(buffer, ref bufferIndex);
        bufferIndex += 1; // pad byte
      }
      if (!TCPClientIsConnected || LogKeepAlive)
        LogHelper.SendMsg(String.Format("Recv NetworkInfo: ipAddr={0} devType={1}", RemoteIpAddress, DeviceType));
      remoteIPAddressIsValid = !RemoteIpAddress.Equals(kZeroIPAddress);
      if (!remoteIPAddressIsValid)
      {
        NotificationCenterManager.Instance.PostNotification(kTCPConnectionDelayed);
        return;
      }
      // Later replies only refresh the remote fields; they never restart a live or pending
      // connection.
      if (TCPClientIsConnected || isConnecting)
        return;
      if (IsProtocol4 && !SupportedDeviceTypes.Contains(DeviceType))
        return;
      // The first adapter whose address falls in the device's subnet, using the device's mask,
      // becomes the local endpoint. Its details are copied before StartNetworkPrim binds UDP and
      // TCP to it.
      foreach (var adapter in GetAdapterList())
      {
        if (!IsInSameSubnet(adapter.IPAddress, RemoteIpAddress, RemoteSubnetMask)) continue;
        LocalIpAddress = adapter.IPAddress;
        LocalSubnetMask = adapter.SubnetMask;
        LocalMacAddress = adapter.MacAddress;
        LocalGateway = adapter.Gateway;
        LocalDhcpEnabled = adapter.DHCPEnabled;
        LocalAdapterName = adapter.AdapterName;
        StartNetworkPrim();
        return;
      }
      LogHelper.SendWarning("Unable to find a matching network for " + RemoteIpAddress);
    }

    /// <summary>
    /// Decides which LED layout the device uses: two status enum bytes for a master and a slave
    /// LED, or two plain on/off bytes.
    /// </summary>
    public static bool SlaveLedSupported
    {
      get { return IsSecondShooter23 && FirmwareVersion >= new Version("0.4.8.26"); }
    }

    /// <summary>
    /// Reads the two LED fields in the layout chosen by SlaveLedSupported and calls only the
    /// matching delegate, so subscribers of the other layout never hear about it.
    /// </summary>
    private static void HandleLedStatus(byte[] buffer)
    {
      var bufferIndex = (ushort)kkOSHeaderSize;
      if (SlaveLedSupported)
      {
        var led1SSStatus = (SSLedStatus)UInt8FromBuffer(buffer, ref bufferIndex);
        var led2SSStatus = (SSLedStatus)UInt8FromBuffer(buffer, ref bufferIndex);
        LogHelper.SendMsg(String.Format("Recv LedStatus: master={0} slave={1}", led1SSStatus, led2SSStatus));
        if (SSLedStatusHandler != null)
          SSLedStatusHandler(led1SSStatus, led2SSStatus);
      }
      else
      {
        var led1Status = BoolFromBuffer(buffer, ref bufferIndex);
        var led2Status = BoolFromBuffer(buffer, ref bufferIndex);
        LogHelper.SendMsg(String.Format("Recv LedStatus: led1Status={0} led2Status={1}", led1Status, led2Status));
        if (LedStatusHandler != null)
          LedStatusHandler(led1Status, led2Status);
      }
    }

    // isNotification = true means this is a notification message and info does not include certain fields.
    private static MotorInfo ReadMotorInfo(byte[] buffer, ref ushort bufferIndex, bool isNotification)
    {
      // Object initializers run in textual order, so the address byte is read before the online
      // flag. Full motor info has no online byte and is treated as online; notifications carry
      // one.
      var motorInfo = new MotorInfo
      {
        MotorAddress = UInt8FromBuffer(buffer, ref bufferIndex),
        OnlineStatus = (!isNotification || BoolFromBuffer(buffer, ref bufferIndex)),
      };
      // SecondShooter entries: a notification carries a profile type, while full info carries
      // float start and end positions.
      if (IsSecondShooter)
      {
        if (isNotification)
          motorInfo.ProfileType = (MotorProfileType)UInt8FromBuffer(buffer, ref bufferIndex);
        else
        {
          motorInfo.Position = FloatFromBuffer(buffer, ref bufferIndex);
          motorInfo.EndPosition = FloatFromBuffer(buffer, ref bufferIndex);
          // In full info, an address above 0x7F marks a Faulhaber motor and the flag bit is
          // removed. For example, 0x83 becomes address 3 with ProfileType Faulhaber.
          if (motorInfo.MotorAddress > 0x7F)
          {
            motorInfo.MotorAddress -= 0x80;
            motorInfo.ProfileType = MotorProfileType.Faulhaber;
          }
        }
        // Three trailing floats appear only on firmware that supports them. The two speed limits
        // are multiplied by 60 and the acceleration is kept as received.
        if (MaxValuesFromDeviceSupported)
        {
          motorInfo.MaxMaxSetupSpeed = FloatFromBuffer(buffer, ref bufferIndex) * 60.0f;
          motorInfo.MaxMaxMoveSpeed = FloatFromBuffer(buffer, ref bufferIndex) * 60.0f;
          motorInfo.MaxMaxAcceleration = FloatFromBuffer(buffer, ref bufferIndex);
        }
      }
      else if (IsDorvaNia)
      {
        // DorvaNia entries carry integer positions, IPOS auxiliary and LED states, profile and
        // driver identifiers and a length-prefixed motor name. An axis type byte follows only when
        // DorvaNiaAxisTypeSupported is true.
        motorInfo.Position = Int32FromBuffer(buffer, ref bufferIndex);
        motorInfo.EndPosition = Int32FromBuffer(buffer, ref bufferIndex);
        motorInfo.IPosAuxInputStatus = (IPosAuxInputStatus)UInt8FromBuffer(buffer, ref bufferIndex);
        motorInfo.IPosAuxState = (IPosAuxState)UInt8FromBuffer(buffer, ref bufferIndex);
        motorInfo.IPosLedState = (IPosLedState)UInt8FromBuffer(buffer, ref bufferIndex);
        motorInfo.ProfileType = (MotorProfileType)UInt8FromBuffer(buffer, ref bufferIndex);
        motorInfo.ProfileVersion = UInt8FromBuffer(buffer, ref bufferIndex);
        motorInfo.DriverType = (MotorDriverType)UInt8FromBuffer(buffer, ref bufferIndex);
        motorInfo.MotorName = StringFromBuffer(buffer, ref bufferIndex);
        if (DorvaNiaAxisTypeSupported)
           motorInfo.AxisType = (AxisType)UInt8FromBuffer(buffer, ref bufferIndex);
      }
      return motorInfo;
    }

    /// <summary>
    /// A count byte is followed by that many full entries; zero entries still reach
    /// MotorInfoHandler as an empty array. isLast comes from bit 7 of the header type byte, so a
    /// device can spread its motors over several messages.
    /// </summary>
    private static void HandleMotorInfo(byte[] buffer, bool isLast)
    {
      ushort bufferIndex = kkOSHeaderSize;
      var motorCount = UInt8FromBuffer(buffer, ref bufferIndex);
      if (motorCount == 0)
        LogHelper.SendMsg(LogMsgType.Blue, "Recv MotorInfo with no motors");
      var motorInfo = new MotorInfo[motorCount];
      for (var i = 0; i < motorCount; i++)
      {
        var info = ReadMotorInfo(buffer, ref bufferIndex, false);
        motorInfo [i] = info;
        LogHelper.SendMsg(LogMsgType.Blue, String.Format("Recv MotorInfo: {0} isLast={1}", info.InfoDescription1, isLast));
      }
      if (IsDorvaNia)
        foreach (var info in motorInfo)
          LogHelper.SendMsg(LogMsgType.Blue, String.Format("Recv MotorInfo: {0}", info.InfoDescription2));
      if (MaxValuesFromDeviceSupported)
        foreach (var info in motorInfo)
          LogHelper.SendMsg(LogMsgType.Blue, String.Format("Recv MotorInfo: {0}", info.MaxValuesDescription));
      if (MotorInfoHandler != null)
        MotorInfoHandler(motorInfo, isLast);
    }

    /// <summary>
    /// The password and client-mode fields are present only when WiFiClientModeSupported is true;
    /// otherwise they default to empty and false. WiFiSettings is updated before the delegate runs
    /// and the notification is posted.
    /// </summary>
    private static void HandleWiFiConfig(byte[] buffer)
    {
      ushort bufferIndex = kkOSHeaderSize;
      var channel = UInt8FromBuffer(buffer, ref bufferIndex);
      var ssid = StringFromBuffer(buffer, ref bufferIndex);
      var password = WiFiClientModeSupported ? StringFromBuffer(buffer, ref bufferIndex) : String.Empty;
      var clientMode = (WiFiClientModeSupported && BoolFromBuffer(buffer, ref bufferIndex));
        
      LogHelper.SendMsg(String.Format("Recv WiFiConfig: client={0} channel={1} ssid=[{2}] password=[{3}]", clientMode, channel, ssid, "***"));
      WiFiSettings.ClientMode = clientMode;
      WiFiSettings.Channel = channel;
      WiFiSettings.SSID = ssid;
      WiFiSettings.Password = password;
      if (WiFiConfigHandler != null)
        WiFiConfigHandler(clientMode, channel, ssid, password);
      NotificationCenterManager.Instance.PostNotification(kWiFiConfigReceived);
    }

    /// <summary>
    /// The keep-alive reply. Its only effect is updating FirmwareVersion, and through it every
    /// version gate. It is logged only when LogKeepAlive is set.
    /// </summary>
    private static void HandleFirmwareVersion(byte[] buffer)
    {
      ushort bufferIndex = kkOSHeaderSize;
      var major = UInt8FromBuffer(buffer, ref bufferIndex);
      var minor = UInt8FromBuffer(buffer, ref bufferIndex);
      var micro = UInt8FromBuffer(buffer, ref bufferIndex);
      var nano = UInt8FromBuffer(buffer, ref bufferIndex);
      FirmwareVersion = new Version(major, minor, micro, nano);
      LogHelper.SendIf(LogKeepAlive, String.Format("Recv FirmwareVersion: {0}", FirmwareVersion));
    }

    /// <summary>
    /// Parses the main status reply. The field order is: optional device type and pad (Universal),
    /// playback mode and status, four version bytes, network and hardware IDs, device name, legacy
    /// Wi-Fi fields, then device-specific motor or aux data, and finally the timing values.
    /// </summary>
    private static void HandleDeviceInfo(byte[] buffer)
    {
      ushort bufferIndex = kkOSHeaderSize;
      if (IsProtocol4)
      {
        DeviceType = (DeviceType)UInt8FromBuffer(buffer, ref bufferIndex);
        bufferIndex += 1; // pad byte
      }

      var playMode = (KCPlaybackMode)UInt8FromBuffer(buffer, ref bufferIndex);
      var playStatus = (KCPlaybackStatus)UInt8FromBuffer(buffer, ref bufferIndex);
      var major = UInt8FromBuffer(buffer, ref bufferIndex);
      var minor = UInt8FromBuffer(buffer, ref bufferIndex);
      var micro = UInt8FromBuffer(buffer, ref bufferIndex);
      var nano = UInt8FromBuffer(buffer, ref bufferIndex);
      FirmwareVersion = new Version(major, minor, micro, nano);
      // Legacy USB frames carry no device type, so it is inferred from the version just read:
      // minor 3 means SecondShooter1 and anything else DorvaNia. It is assigned before any version
      // gate below is evaluated.
      if (IsUSB && !IsProtocol4)
        DeviceType = (FirmwareVersion.Minor == 3 ? DeviceType.SecondShooter1 : DeviceType.DorvaNia);

      var networkId = UInt8FromBuffer(buffer, ref bufferIndex);
      var hardwareId = UInt8FromBuffer(buffer, ref bufferIndex);
      var deviceName = StringFromBuffer(buffer, ref bufferIndex);

      // Only non-Universal devices include their Wi-Fi channel and SSID here; Universal devices
      // report them through WiFiConfig.
      if (!IsProtocol4)
      { 
        WiFiSettings.Channel = UInt8FromBuffer(buffer, ref bufferIndex);
        WiFiSettings.SSID = StringFromBuffer(buffer, ref bufferIndex);
      }
      var m32PMotorAddrs = new List<byte>();
      var faulhaberMotorAddrs = new List<byte>();
      AuxInputStatus auxInputStatus = AuxInputStatus.None;
      // DorvaNia lists motors grouped by profile: a count of groups, then for each a profile type
      // byte, a motor count and that many addresses. Types 0 and 1 fill the M32P and Faulhaber
      // lists, and addresses under other types are read and dropped. For example, groups (0: 1,2)
      // and (1: 5) give M32P {1,2} and Faulhaber {5}.
      if (IsDorvaNia)
      {
        var profileCount = UInt8FromBuffer(buffer, ref bufferIndex);
        for (var i = 0; i < profileCount; i++)
        {
          var profileType = UInt8FromBuffer(buffer, ref bufferIndex);
          var motorCount = UInt8FromBuffer(buffer, ref bufferIndex);
          for (var j = 0; j < motorCount; j++)
          {
            var motorAddr = UInt8FromBuffer(buffer, ref bufferIndex);
            switch (profileType)
            {
              case 0:
                m32PMotorAddrs.Add(motorAddr);
                break;
              case 1:
                faulhaberMotorAddrs.Add(motorAddr);
                break;
            }
          }
        }
      }
      else
      {
        // Non-DorvaNia devices send one aux input status byte here, and it is passed straight to
        // AuxInputStatusHandler.
        auxInputStatus = (AuxInputStatus)UInt8FromBuffer(buffer, ref bufferIndex);
        AuxInputStatusHandler(auxInputStatus); // for new data aux input connections
      }
      // The delay is a float of seconds under Universal and a whole-second 32-bit count otherwise;
      // both become a TimeSpan.
      var delayTime = TimeSpan.FromSeconds(IsProtocol4 ? FloatFromBuffer(buffer, ref bufferIndex) : UInt32FromBuffer(buffer, ref bufferIndex));
      var delayElapsed = FloatFromBuffer(buffer, ref bufferIndex);
      var photosElapsed = TimeLapseElapsedPhotosSupported ? (int)UInt32FromBuffer(buffer, ref bufferIndex): 0;

      var msg = "";
      if (IsProtocol4)
        msg += String.Format("DevType={0} ", DeviceType);
      msg += String.Format("mode={0} status={1} firm={2} ", playMode, playStatus, FirmwareVersion);
      if (!IsUSB)
        msg += "pass=[***] ";
      if (!IsProtocol4)
        msg += String.Format("wifiChan={0} WifiSSID=[{1}]", WiFiSettings.Channel, WiFiSettings.SSID);
      msg += String.Format("delay={0}, elapsed={1:F3}", delayTime, delayElapsed);
      if (TimeLapseElapsedPhotosSupported)
        msg += String.Format(" photos={0}", photosElapsed);
      LogHelper.SendMsg(String.Format("Recv DeviceInfo: {0}", msg));
      if (IsDorvaNia)
        LogHelper.SendMsg(String.Format("Recv DeviceInfo: netID={0} hardID={1} M32P={2} Faulhaber={3}", networkId, hardwareId, BytesToHexString(m32PMotorAddrs.ToArray()), BytesToHexString(faulhaberMotorAddrs.ToArray())));
      else if (IsSecondShooter23)
        LogHelper.SendMsg(String.Format("Recv DeviceInfo: auxInputStatus={0}", auxInputStatus));
      if (DeviceInfoHandler != null)
        DeviceInfoHandler(networkId, hardwareId, playMode, playStatus, m32PMotorAddrs.ToArray(), faulhaberMotorAddrs.ToArray(),
          delayTime, deviceName, delayElapsed, (uint)photosElapsed);
    }

    /// <summary>
    /// Reads a block count, then for each block an ID byte and a length-prefixed body, handing each
    /// body to TrajectoryDataHandler. A count of zero is reported as a single call with ID 0, no
    /// data and isLast true.
    /// </summary>
    private static void HandleTrajectoryData(byte[] buffer)
    {
      ushort bufferIndex = kkOSHeaderSize;
      var totalBlocks = UInt8FromBuffer(buffer, ref bufferIndex);
      LogHelper.SendMsg(String.Format("Recv TrajectoryData: totalBlocks={0}", totalBlocks));
      if (totalBlocks == 0)
      {
        if (TrajectoryDataHandler != null)
          TrajectoryDataHandler(0, null, true);
        return;
      }
      try
      {
        for (var i = 0; i < totalBlocks; i++)
        {
          var blockID = UInt8FromBuffer(buffer, ref bufferIndex);
          // Only IDs 1 through 6 are accepted. Any other ID ends parsing, and blocks already
          // delivered stay delivered.
          if (blockID < 1 || blockID > 6)
          {
            LogHelper.SendError(String.Format("Recv TrajectoryData: Invalid blockID={0}", blockID));
            return;
          }
          var blockSize = UInt16FromBuffer(buffer, ref bufferIndex);
          // Checks that the announced size fits in the received buffer before copying, so a bad
          // length is logged instead of throwing mid-block.
          if (bufferIndex + blockSize > buffer.Length)
          {
            LogHelper.SendError(String.Format("Recv TrajectoryData: invalid blockSize  blockID={0} blockSize={1}", blockID, blockSize));
            return;
          }
          // Steps back over the size just read, because BlockFromBuffer reads the length prefix
          // itself.
          bufferIndex -= 2;
          var isLast = false;
          // Over USB no block is marked last. Otherwise DorvaNia marks the final block by position
          // and other devices mark blocks 5 and 6.
          if (!IsUSB)
            isLast = (IsDorvaNia ? (i == totalBlocks - 1) : (blockID == 5 || blockID == 6));
          LogHelper.SendMsg(String.Format("Recv TrajectoryData: reading block blockID={0} blockSize={1} isLast={2}", blockID, blockSize, isLast));
          var block = BlockFromBuffer(buffer, ref bufferIndex);
          if (TrajectoryDataHandler != null)
            TrajectoryDataHandler(blockID, block, isLast);
        }
      }
      catch (Exception e)
      {
        LogHelper.SendException("Recv TrajectoryData", e);
      }
    }

    /// <summary>
    /// The single-field replies below each read one or two header-relative values, log them and
    /// forward them to their delegate when one is set.
    /// </summary>
    private static void HandleMotorCurrentUpdates(byte[] buffer)
    {
      ushort bufferIndex = kkOSHeaderSize;
      bool requestUpdates = BoolFromBuffer(buffer, ref bufferIndex);
      LogHelper.SendMsg(String.Format("Recv MotorCurrentUpdates: requestUpdates={0}", requestUpdates));
      if (MotorCurrentUpdatesHandler != null)
        MotorCurrentUpdatesHandler(requestUpdates);
    }

    private static void HandleErrorInterfaceStatus(byte[] buffer)
    {
      ushort bufferIndex = kkOSHeaderSize;
      var status = UInt8FromBuffer(buffer, ref bufferIndex);
      LogHelper.SendMsg(String.Format("Recv ErrorInterfaceStatus: status={0}", status));
      if (ErrorInterfaceStatusHandler != null)
        ErrorInterfaceStatusHandler(status);
    }

    private static void HandleTMLEnabled(byte[] buffer)
    {
      ushort bufferIndex = kkOSHeaderSize;
      var enabled = BoolFromBuffer(buffer, ref bufferIndex);
      LogHelper.SendMsg(String.Format("Recv TMLEnabled: enabled={0}", enabled));
      if (TMLEnabledHandler != null)
        TMLEnabledHandler(enabled);
    }

    private static void HandleMotorControlMode(byte[] buffer)
    {
      ushort bufferIndex = kkOSHeaderSize;
      var mode = (MotorControlMode)UInt8FromBuffer(buffer, ref bufferIndex);
      LogHelper.SendMsg(String.Format("Recv MotorControlMode: mode={0}", mode));
      if (MotorControlModeHandler != null)
        MotorControlModeHandler(mode);
    }

    /// <summary>
    /// Logged as an error even though it is a normal reply, so encoder-loss settings stand out in
    /// the log.
    /// </summary>
    private static void HandleEncLossState(byte[] buffer)
    {
      ushort bufferIndex = kkOSHeaderSize;
      var addr = UInt8FromBuffer(buffer, ref bufferIndex);
      var state = (EncLossState)UInt8FromBuffer(buffer, ref bufferIndex);
      LogHelper.SendError(String.Format("Recv EncLossProtection: addr={0} state={1}", addr, state));
      if (EncLossStateHandler != null)
        EncLossStateHandler(addr, state);
    }

    /// <summary>
    /// Logged only; no delegate receives accessory info. Each entry is an address byte and an
    /// accessory type byte.
    /// </summary>
    private static void HandleAccessoryInfo(byte[] buffer)
    {
      ushort bufferIndex = kkOSHeaderSize;
      var count = UInt8FromBuffer(buffer, ref bufferIndex);
      if (count == 0)
        LogHelper.SendMsg(String.Format("Recv AccessoryInfo: count={0}", count));
      for (var i = 0; i < count; i++)
      {
        var addr = UInt8FromBuffer(buffer, ref bufferIndex);
        var type = (AccessoryType)UInt8FromBuffer(buffer, ref bufferIndex);
        LogHelper.SendMsg(String.Format("Recv AccessoryInfo: addr={0} type={1}", addr, type));
      }
    }

    private static void HandleDeviceGUID(byte[] buffer)
    {
      ushort bufferIndex = kkOSHeaderSize;
      var guid = GUIDFromBuffer(buffer, ref bufferIndex);
      LogHelper.SendMsg(String.Format("Recv DeviceGUID: {0}", guid));
      if (DeviceGUIDHandler != null)
        DeviceGUIDHandler(guid);
    }

    /// <summary>
    /// The key is a length-prefixed UTF-8 string with trailing NULs stripped. The value is a
    /// length-prefixed block decoded as ASCII, matching how SendSetUISetting writes it.
    /// </summary>
    private static void HandleUISetting(byte[] buffer)
    {
      ushort bufferIndex = kkOSHeaderSize;
      var key = StringFromBuffer(buffer, ref bufferIndex);
      var valueArr = BlockFromBuffer(buffer, ref bufferIndex);
      var value = Encoding.ASCII.GetString(valueArr);
      LogHelper.SendMsg(String.Format("Recv UISettings: key=[{0}] value=[{1}]", key, value));
      if (UISettingHandler != null)
        UISettingHandler(key, value);
    }

    /// <summary>
    /// Logged only; the five fields are read in the order SendSetAutoCalibration writes them.
    /// </summary>
    private static void HandleAutoCalibration(byte[] buffer)
    {
      ushort bufferIndex = kkOSHeaderSize;
      var addr = UInt8FromBuffer(buffer, ref bufferIndex);
      var speed = FloatFromBuffer(buffer, ref bufferIndex);
      var accel = FloatFromBuffer(buffer, ref bufferIndex);
      var mCurrent = FloatFromBuffer(buffer, ref bufferIndex);
      var homePos = FloatFromBuffer(buffer, ref bufferIndex);
      LogHelper.SendMsg(String.Format("Recv AutoCalibration: addr={0} speed={1} accel={2} mCurrent={3} homePos={4}", addr, speed, accel, mCurrent, homePos));
    }

    /// <summary>
    /// Logged only. Four fields are read, while SendSetLimitSwitchConfig writes a fifth float
    /// (backOffset) that this reader does not consume.
    /// </summary>
    private static void HandleLimitSwitchConfig(byte[] buffer)
    {
      ushort bufferIndex = kkOSHeaderSize;
      var addr = UInt8FromBuffer(buffer, ref bufferIndex);
      var input = (LimitSwitchInput)UInt8FromBuffer(buffer, ref bufferIndex);
      var pol = (LimitSwitchPolarity)UInt8FromBuffer(buffer, ref bufferIndex);
      var length = FloatFromBuffer(buffer, ref bufferIndex);
      LogHelper.SendMsg(String.Format("Recv LimitSwitchConfig: addr={0} input={1} pol={2} length={3}", addr, input, pol, length));
    }

    /// <summary>
    /// The four version bytes of the secondary unit, passed on as a Version; FirmwareVersion is not
    /// changed.
    /// </summary>
    private static void HandleSlaveInfo(byte[] buffer)
    {
      ushort bufferIndex = kkOSHeaderSize;
      var major = UInt8FromBuffer(buffer, ref bufferIndex);
      var minor = UInt8FromBuffer(buffer, ref bufferIndex);
      var micro = UInt8FromBuffer(buffer, ref bufferIndex);
      var nano = UInt8FromBuffer(buffer, ref bufferIndex);
      var firmwareVersion = new Version(major, minor, micro, nano);
      LogHelper.SendMsg(String.Format("Recv SlaveInfo: {0}", firmwareVersion));
      if (SlaveInfoHandler != null)
        SlaveInfoHandler(firmwareVersion);
    }

    /// <summary>
    /// Unsolicited notifications carry their own ID in the first payload byte. Each case reads its
    /// fields from there and calls its delegate, and some also post a named notification.
    /// </summary>
    private static void HandleNotification(byte[] buffer)
    {
      ushort bufferIndex = kkOSHeaderSize;
      var daldaDexNote = (daldaDexNotifications)UInt8FromBuffer(buffer, ref bufferIndex);
      switch (daldaDexNote)
      {
        // Entries use the notification layout of ReadMotorInfo. An empty list is logged as an
        // error without calling the delegate or posting kMotorStatusChanged. Parse errors are
        // caught here so a short frame does not reach ProcessMessage.
        case daldaDexNotifications.MotorStatus:
          try
          {
            var motorCount = UInt8FromBuffer(buffer, ref bufferIndex);
            if (motorCount == 0)
            {
              LogHelper.SendError("Recv MotorStatus(N): No motors");
              break;
            }
            var motorInfo = new MotorInfo[motorCount];
            for (var i = 0; i < motorCount; i++)
            {
              var info = ReadMotorInfo(buffer, ref bufferIndex, true);
              motorInfo[i] = info;
              LogHelper.SendMsg(LogMsgType.Blue, String.Format("Recv MotorStatus(N): {0}", info.NoteDescription1));
            }
            if (IsDorvaNia)
              foreach (var info in motorInfo)
                LogHelper.SendMsg(LogMsgType.Blue, String.Format("Recv MotorStatus(N): {0}", info.NoteDescription2));
            if (MaxValuesFromDeviceSupported)
              foreach (var info in motorInfo)
                LogHelper.SendMsg(LogMsgType.Blue, String.Format("Recv MotorStatus(N): {0}", info.MaxValuesDescription));
            if (MotorStatusNoteHandler != null)
              MotorStatusNoteHandler(motorInfo);
            NotificationCenterManager.Instance.PostNotification(kMotorStatusChanged);
          }
          catch (Exception e)
          {
            LogHelper.SendException("Exception handling MotorStatus notification", e);
          }
          break;
        // Motor positions follow only for statuses other than StartFrame and SetupCompleted.
        // DorvaNia sends integer positions, which are converted to float so both device families
        // fill the same dictionary.
        case daldaDexNotifications.PlaybackStatus:
        {
          var info = new Dictionary<byte, float>();
          var status = (KCPlaybackStatus)UInt8FromBuffer(buffer, ref bufferIndex);
          var elapsed = FloatFromBuffer(buffer, ref bufferIndex);
          var photosElapsed = TimeLapseElapsedPhotosSupported ? (int)UInt32FromBuffer(buffer, ref bufferIndex) : 0;
          LogHelper.SendMsg(String.Format("Recv PlaybackStatus(N): status={0} elapsed={1:F3} photos={2}", status, elapsed, photosElapsed));
          if (status != KCPlaybackStatus.StartFrame && status != KCPlaybackStatus.SetupCompleted)
          {
            var motorCount = UInt8FromBuffer(buffer, ref bufferIndex);
            if (IsDorvaNia)
              for (var i = 0; i < motorCount; i++)
              {
                var addr = UInt8FromBuffer(buffer, ref bufferIndex);
                var pos = (float)Int32FromBuffer(buffer, ref bufferIndex);
                LogHelper.SendVerbose(String.Format("    PlaybackStatus(N): addr={0} pos={1:F3}", addr, pos));
                info[addr] = pos;
              }
            else
              for (var i = 0; i < motorCount; i++)
              {
                var addr = UInt8FromBuffer(buffer, ref bufferIndex);
                var pos = FloatFromBuffer(buffer, ref bufferIndex);
                LogHelper.SendVerbose(String.Format("    PlaybackStatus(N): addr={0} pos={1:F3}", addr, pos));
                info[addr] = pos;
              }
          }
          if (PlaybackStatusNoteHandler != null)
            PlaybackStatusNoteHandler(status, elapsed, (uint)photosElapsed, info);
          NotificationCenterManager.Instance.PostNotification(kPlaybackStatusChanged, new Notification(null, status));
          break;
        }
        // Maps the error code to text. Code 15 (device locked out) is only logged. Every other
        // code also goes to ErrorStatusNoteHandler and is posted as a DeviceError of category 0.
        case daldaDexNotifications.ErrorStatus:
        {
          var status = UInt8FromBuffer(buffer, ref bufferIndex);
          var addr = UInt8FromBuffer(buffer, ref bufferIndex);
          var msg = "";
          switch (status)
          {
              case 0:
                  msg = "Error returning to first key frame";
                  break;
              case 1:
                  msg = "Unable to write trajectory data to flash";
                  break;
              case 2:
                  msg = "Unable to execute move";
                  break;
              case 3: 
                  msg = "Error in trajectory data";
                  break;
              case 4:
                  msg = "Motor address is not valid";
                  break;
              case 6:
                  msg = "No motors connected";
                  break;
              case 7:
                  msg = "Unable to read trajectory data from flash";
                  break;
              case 10:
                  msg = "Run away error detected - axis will be reset";
                  break;
              case 11:
                  msg = "Motors not in PVT mode";
                  break;
              case 12:
                  msg = "PVT quick stop";
                  break;
              case 13: 
                  msg = "PVT integrity counter error";
                  break;
              case 14:
                  msg = "Motor calibration error - axis will be reset";
                  break;
              case 15:
                  msg = "The Device is locked out - invalid password entered";
                  break;
              case 16:
                  msg = "A fault condition was detected - axis will be reset";
                  break;
              case 17:
                  msg = "Invalid move time";
                  break;
            case 19:
              msg = "External Intervalometer has not been setup correctly";
              break;
            case 20:
              msg = "No input configured for External Intervalometer";
              break;
            default:
                  msg = "Unknown error";
                  break;
                  
          }
          LogHelper.SendError("Recv ErrorStatus(N): addr={0} status={1} {2}", addr, status, msg);
          if (status != 15)
          {
            if (ErrorStatusNoteHandler != null)
              ErrorStatusNoteHandler(addr, status, msg);
            var error = new DeviceError(0, status, addr, msg);
            NotificationCenterManager.Instance.PostNotification(kDeviceErrorReceived, new Notification(null, error));
          }
          break;
        }
        case daldaDexNotifications.WriteFlashCompleted:
        {
          var status = (WriteFlashStatus)UInt8FromBuffer(buffer, ref bufferIndex);
          LogHelper.SendMsg(String.Format("Recv WriteFlashCompleted(N): status={0}", status));
          if (WriteFlashCompletedHandler != null)
            WriteFlashCompletedHandler(status);
          break;
        }
        // The position arrives as an integer for DorvaNia and as a float otherwise; both are
        // passed on as float.
        case daldaDexNotifications.MotorPosition:
        {
          var addr = UInt8FromBuffer(buffer, ref bufferIndex);
          var pos = IsDorvaNia ? (float)Int32FromBuffer(buffer, ref bufferIndex) : FloatFromBuffer(buffer, ref bufferIndex);
          LogHelper.SendMsg(String.Format("Recv MotorPosition(N): addr={0} pos={1:F3}", addr, pos));
          if (MotorPositionNoteHandler != null)
            MotorPositionNoteHandler(addr, pos);
          NotificationCenterManager.Instance.PostNotification(kMotorPositionChanged);
          break;
        }
        case daldaDexNotifications.MotorConfigured:
        {
          var status = UInt8FromBuffer(buffer, ref bufferIndex);
          LogHelper.SendFmtMsg(LogMsgType.Blue, "Recv MotorConfigured(N): status={0}", status);
          if (MotorConfiguredNoteHandler != null)
            MotorConfiguredNoteHandler(status);
          break;
        }
        // A count byte is followed by address and current pairs. A repeated address keeps its last
        // value, and a short frame is caught and logged here.
        case daldaDexNotifications.CurrentInfo:
          try
          {
            var info = new Dictionary<byte, float>();
            var motorCount = UInt8FromBuffer(buffer, ref bufferIndex);
            for (var i = 0; i < motorCount; i++)
            {
              var addr = UInt8FromBuffer(buffer, ref bufferIndex);
              var current = FloatFromBuffer(buffer, ref bufferIndex);
              info[addr] = current;
            }
            LogHelper.SendVerbose("Recv CurrentInfo(N): motorCount={0}", info.Count);
            if (MotorCurrentInfoHandler != null)
              MotorCurrentInfoHandler(info);
          }
          catch (Exception e)
          {
            LogHelper.SendException("Exception handling CurrentInfo notification", e);
          }
          break;
        case daldaDexNotifications.CalibrationBackup:
        {
          var action = (KCBackupAction)UInt8FromBuffer(buffer, ref bufferIndex);
          var status = UInt8FromBuffer(buffer, ref bufferIndex);
          LogHelper.SendMsg(String.Format("Recv CalibrationBackup(N): action={0} status={1}", action, status));
          if (CalibrationBackupNoteHandler != null)
            CalibrationBackupNoteHandler(action, status);
          break;
        }
        // The CAN bus and TS comm cases below follow the ErrorStatus pattern, posting DeviceError
        // categories 1 and 2. Codes without an entry map to a generic text and are still
        // forwarded.
        case daldaDexNotifications.CANBusErrorStatus:
        {
          var status = UInt8FromBuffer(buffer, ref bufferIndex);
          var addr = UInt8FromBuffer(buffer, ref bufferIndex);
          var msg = "";
          switch (status)
          {
            case 8:
              msg = "RX error status flag";
              break;
            case 9:
              msg = "TX error status flag";
              break;
            case 10:
              msg = "Bit stuff error";
              break;
            case 11:
              msg = "Message format error";
              break;
            case 12:
              msg = "CRC error";
              break;
            case 13:
              msg = "ACK error";
              break;
            case 14:
              msg = "Bit zero error";
              break;
            case 15:
              msg = "Bit one error";
              break;
            default:
              msg = "Unknown CAN bus error";
              break;
          }
          LogHelper.SendError("Recv CANBusErrorStatus(N): addr={0} status={1} {2}", addr, status, msg);
          if (CANBusErrorStatusNoteHandler != null)
            CANBusErrorStatusNoteHandler(addr, status, msg);
          var error = new DeviceError(1, status, addr, msg);
          NotificationCenterManager.Instance.PostNotification(kDeviceErrorReceived, new Notification(null, error));
          break;
        }
        case daldaDexNotifications.TSCommErrorStatus:
        {
          var status = UInt8FromBuffer(buffer, ref bufferIndex);
          var addr = UInt8FromBuffer(buffer, ref bufferIndex);
          var msg = "";
          switch (status)
          {
            case 4:
              msg = "TS CAN bus off";
              break;
            case 5:
              msg = "TS CAN Tx overrun";
              break;
            case 6:
              msg = "TS CAN Rx overrun";
              break;
            default:
              msg = "Unknown TS comm error";
              break;
          }
          LogHelper.SendError("Recv TSCommErrorStatus(N): addr={0} status={1} {2}", addr, status, msg);
          if (TSCommErrorStatusNoteHandler != null)
            TSCommErrorStatusNoteHandler(addr, status, msg);
          var error = new DeviceError(2, status, addr, msg);
          NotificationCenterManager.Instance.PostNotification(kDeviceErrorReceived, new Notification(null, error));
          break;
        }
        // Statuses 0 and 1 are logged as normal messages and anything else as an error; the
        // delegate receives the raw status in every case.
        case daldaDexNotifications.BrainFilesDeleted:
        {
          var status = UInt8FromBuffer(buffer, ref bufferIndex);
          var errorMsg = "Recv DeleteBrainFilesCompleted(N): status={0}";
          if (status == 0)
            LogHelper.SendFmtMsg(errorMsg, "Success");
          else if (status == 1)
            LogHelper.SendFmtMsg(errorMsg, "FileNotFound");
          else if (status == 2)
            LogHelper.SendError(errorMsg, "DeleteFailed");
          else
            LogHelper.SendError(errorMsg, status);
          if (BrainFilesDeletedNoteHandler != null)
            BrainFilesDeletedNoteHandler(status);
          break;
        }
        // Status 16 means normal operation and is logged as a message; every other status is
        // logged as an error. All of them are forwarded.
        case daldaDexNotifications.MotorMotionStatus:
        {
          var status = UInt8FromBuffer(buffer, ref bufferIndex);
          var addr = UInt8FromBuffer(buffer, ref bufferIndex);
          var msg = "";
          switch (status)
          {
            case 1:
              msg = "Short-circuit protection status";
              break;
            case 3:
              msg = "Control error";
              break;
            case 8:
              msg = "Over-current error";
              break;
            case 9:
              msg = "I2T protection error";
              break;
            case 10:
              msg = "Motor over temperature error";
              break;
            case 11:
              msg = "Drive over temperature error";
              break;
            case 15:
              msg = "Enable status of drive/motor";
              break;
            case 16:
              msg = "Normal operation";
              break;
            default:
              msg = "Unknown status";
              break;
          }
          var logStr = String.Format("Recv MotorMotionStatus(N): addr={0} status={1}) {2}", addr, status, msg);
          if (status == 16)
            LogHelper.SendMsg(logStr);
          else
            LogHelper.SendError(logStr);
          if (MotorMotionStatusNoteHandler != null)
            MotorMotionStatusNoteHandler(addr, status, msg);
          break;
        }
        case daldaDexNotifications.MotorProfilesRefreshed:
        {
          var status = UInt8FromBuffer(buffer, ref bufferIndex);
          LogHelper.SendMsg(String.Format("Recv MotorProfilesRefreshed(N): status={0}", status));
          if (MotorProfilesRefreshedNoteHandler != null)
            MotorProfilesRefreshedNoteHandler(status);
          break;
        }
        // The end position arrives as an integer for DorvaNia and as a float otherwise.
        // SendMarkEndPosition also calls MotorCalibratedHandler directly when offline.
        case daldaDexNotifications.MotorCalibrated:
        {
          var addr = UInt8FromBuffer(buffer, ref bufferIndex);
          var endPos = IsDorvaNia ? (float)Int32FromBuffer(buffer, ref bufferIndex) : FloatFromBuffer(buffer, ref bufferIndex); 
          LogHelper.SendMsg(String.Format("Recv MotorCalibrated(N): addr={0} endPos={1:F3}", addr, endPos));
          if (MotorCalibratedHandler != null)
            MotorCalibratedHandler(addr, endPos);
          break;
        }
        // Carries no payload; it only posts kRecordKeyFrameReceived.
        case daldaDexNotifications.RecordKeyFrame:
          LogHelper.SendMsg("Recv RecordKeyFrame");
          NotificationCenterManager.Instance.PostNotification(kRecordKeyFrameReceived);
          break;
        case daldaDexNotifications.AccessoryStatus:
        {
          var count = UInt8FromBuffer(buffer, ref bufferIndex);
          if (count == 0)
            LogHelper.SendMsg(String.Format("Recv AccessoryStatus(N): count={0}", count));
          for (var i = 0; i < count; i++)
          {
            var status = UInt8FromBuffer(buffer, ref bufferIndex);
            var addr = UInt8FromBuffer(buffer, ref bufferIndex);
            var type = (AccessoryType)UInt8FromBuffer(buffer, ref bufferIndex);
            LogHelper.SendMsg(String.Format("Recv AccessoryStatus(N): status={0} addr={1} type={2}", status, addr, type));
          }
          break;
        }
        // Packs the status into bits 16 and above and, for Abort, adds the error code in the low
        // bits. For example, status 3 with error code 2 posts 0x00030002.
        case daldaDexNotifications.UploadFileStatus:
        {
          var status = (UploadFileStatus)UInt8FromBuffer(buffer, ref bufferIndex);
          var logStr = String.Format("Recv UploadFileStatus(N): status={0}", status);
          var eventData = (int)status << 16;
          if (status == UploadFileStatus.Abort)
          {
            var errorCode = (UploadFileAbortError)UInt8FromBuffer(buffer, ref bufferIndex);
            logStr = String.Format("{0} errorCode={1}", logStr, errorCode);
            eventData += (int)errorCode;
          }
          LogHelper.SendMsg(logStr);
          var e = new Notification(null, eventData);
          NotificationCenterManager.Instance.PostNotification(kUploadFileStatusReceived, e);
          break;
        }
        case daldaDexNotifications.AuxInputStatus:
        {
          var status = (AuxInputStatus)UInt8FromBuffer(buffer, ref bufferIndex);
          LogHelper.SendMsg(String.Format("Recv AuxInputStatus(N): status={0}", status));
          if (AuxInputStatusHandler != null)
            AuxInputStatusHandler(status);
          break;
        }
        // Reports a request the device rejected. After a pad byte and a length, the rejected
        // message's ID and type follow only when the length is non-zero; otherwise Notification
        // and type 2 are logged.
        case daldaDexNotifications.UnsupportedMessage:
        {
          bufferIndex += 1; // pad byte
          var dataLen = UInt16FromBuffer(buffer, ref bufferIndex);
          var msgID = (dataLen != 0) ? (daldaDexMessages)UInt16FromBuffer(buffer, ref bufferIndex) : daldaDexMessages.Notification;
          var msgType = (MessageType)((dataLen != 0) ? UInt8FromBuffer(buffer, ref bufferIndex) : 2);
          LogHelper.SendError("Recv UnsupportedMessage(N): msgID={0} msgType={1} len={2}", msgID, msgType, dataLen);
          break;
        }
        default:
          LogHelper.SendError("Protocol error: unknown notification ID: {0}", daldaDexNote);
          break;
      }
    }
    
    /// <summary>
    /// Dispatches an accepted frame by message ID. Each handler receives the whole frame, including
    /// its header, and starts reading at kkOSHeaderSize.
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
        case daldaDexMessages.SlaveInfo:
          HandleSlaveInfo(buffer);
          break;
        case daldaDexMessages.Notification:
          HandleNotification(buffer);
          break;
        default:
          LogHelper.SendError(String.Format("Protocol error: unknown message ID: {0}", msgID));
          break;
      }
    }
    
    /// <summary>
    /// Entry point for every received frame, from UDP, TCP or the USB controller. It validates the
    /// header, records the transport and protocol, and then dispatches. Exceptions are logged, so a
    /// malformed frame does not stop the receive loop.
    /// </summary>
    public static void ProcessMessage(ConnectionType connectType, byte[] msgData)
    {
      try
      {
        if (MessageReceivedHandler != null)
        {
          if (SyncObject != null && SyncObject.InvokeRequired)
            SyncObject.Invoke(MessageReceivedHandler, new object[] { msgData });
          else
            MessageReceivedHandler(msgData);
        }
        ushort bufferIndex = 0;
        var pType = (ProtocolType)UInt8FromBuffer(msgData, ref bufferIndex);
        
        // Frames whose protocol byte is neither the supported one nor Universal return here. This
        // happens before the keep-alive timestamp at the end is updated.
        if (pType != SupportedProtocolType && pType != ProtocolType.Universal)
        {
          // Ignore compatible protocols
          return;
        }

        // Assigning these on every frame lets the first USB or Ethernet frame decide the
        // transport. It also means the byte order used for the rest of the header follows this
        // frame's protocol.
        ConnectionType = connectType;
        ProtocolType = pType;
        
        var dataLen = UInt16FromBuffer(msgData, ref bufferIndex);
        // The length must exceed the header size, and over USB must fit one USB packet. The length
        // is checked here but not used to bound parsing.
        LogHelper.Assert(dataLen > kkOSHeaderSize && !(IsUSB && dataLen > kUSBBufferSize), "Protocol error: invalid message length");

        var msgID = (daldaDexMessages)UInt16FromBuffer(msgData, ref bufferIndex);

        var msgType = UInt8FromBuffer(msgData, ref bufferIndex);
        // Bit 7 set means more messages of this kind follow; the low four bits must be Response.
        var isLast = !IsBitSet(msgType, 7);
        LogHelper.Assert((msgType & 0xF) == (int) MessageType.Response, "Protocol error: invalid message type");

        // Over Ethernet, the legacy protocols identify the device family directly. Universal
        // leaves DeviceType to the NetworkInfo or DeviceInfo payload.
        if (!IsUSB)
        {
          if (protocolType == ProtocolType.DorvaNia)
            DeviceType = DeviceType.DorvaNia;
          else if (protocolType == ProtocolType.SecondShooter)
            DeviceType = DeviceType.SecondShooter2;
        }
        // Dispatch is re-invoked through SyncObject when called from a socket thread, so handlers
        // and delegates run on the owning thread.
        if (SyncObject != null && SyncObject.InvokeRequired)
          SyncObject.Invoke(new Action<daldaDexMessages, byte[], bool>(ProcessMessage), new object[] { msgID, msgData, isLast });
        else
          ProcessMessage(msgID, msgData, isLast);
      }
      catch (Exception ex)
      {
         SendException("HandleMessageData", ex);
      }
      // Reached after dispatch or after a caught exception. Any frame that passed the protocol
      // check counts as proof the device is alive.
      lastKeepAliveReceived = DateTime.Now; 
    }

    /// <summary>
    /// Returns the Winsock error code from the exception itself or from its direct inner exception,
    /// and 0 when neither is a SocketException.
    /// </summary>
    private static int GetSocketError(Exception ex)
    {
      {
        var innerEx = ex as SocketException;
        if (innerEx != null)
          return innerEx.ErrorCode;
      }

      {
        var innerEx = ex.InnerException as SocketException;
        if (innerEx != null)
          return innerEx.ErrorCode;
      }
      return 0;
    }

    /// <summary>
    /// Completes one UDP receive, filters the datagram, passes it to ProcessMessage and starts the
    /// next receive on the same client. The loop lives only as long as that client.
    /// </summary>
    private static void UdpClientCallback(IAsyncResult ar)
    {
      try
      {
        // After CloseUDP the field is null, so a callback from the closed socket ends the loop
        // instead of re-arming.
        if (udpClient == null || udpClient.Client == null)
          return;
        var client = (UdpClient)ar.AsyncState; // the socket this receive was started on; udpClient may be a newer one
        System.Net.IPEndPoint remoteEP = null;
        var data = client.EndReceive(ar, ref remoteEP);
        LogSendReceive("UDP Recv", data);
        var remoteAddr = remoteEP.Address.ToString();
        // Header-only datagrams and this host's own broadcasts are dropped. So are senders outside
        // the local adapter's subnet.
        if (data.Length == 6 || remoteAddr.Equals(LocalIpAddress))
          LogHelper.SendVerbose(String.Format("UDP filtered from: {0}", remoteAddr));
        else if (!IsInSameSubnet(remoteAddr, LocalIpAddress, LocalSubnetMask))
          LogHelper.SendMsg(String.Format("UDP filtered (bad address) from: {0}", remoteAddr));
        else
        {
          // While a USB device is the active connection, UDP traffic is read but not processed.
          if (!IsUSB)
            ProcessMessage(ConnectionType.Ethernet, data);
        }
        client.BeginReceive(UdpClientCallback, client);
      }
      catch (Exception ex)
      {
        // These exceptions come from a socket disposed or replaced during the callback, so the
        // loop ends quietly.
        if (ex is ObjectDisposedException || ex is NullReferenceException)
          return;
        HandleSocketException("UDP recv error", ex);
        var client = ar.AsyncState as UdpClient;
        // After other receive errors the loop re-arms only if this client is still the current
        // one.
        if (client != null && client == udpClient)
          try { client.BeginReceive(UdpClientCallback, client); }
          catch (Exception ex2) { HandleSocketException("UDP recv error", ex2); }
      }
    }

    /// <summary>
    /// Completes one TCP read and advances the framing state machine. First the six header bytes
    /// are read, then the buffer is sized to the announced length and the rest is read, and a
    /// complete frame is dispatched.
    /// </summary>
    private static void TcpReadCallback(IAsyncResult ar)
    {
      try
      {
        if (!TCPClientIsConnected)
          return;
        var bytesRead = tcpClient.GetStream().EndRead(ar);
        // Zero bytes means the device closed the connection. CloseTCP also reopens the UDP
        // listener so discovery can resume.
        if (bytesRead == 0)
        {
          LogHelper.SendMsg("TCP ReadCallback: closing connection (zero bytes received)");
          CloseTCP();
          return;
        }
        TCPReadIndex += (ushort) bytesRead;
        // Takes the total length from header bytes 1-2. A length not larger than the header cannot
        // hold a message and closes the connection.
        if (waitingForHeader)
        {
          ushort bufferIndex = 1;
          TCPBytesExpected = UInt16FromBuffer(receiveBuffer, ref bufferIndex);
          if (TCPBytesExpected <= kkOSHeaderSize)
          {
            LogHelper.SendError(String.Format("TCP ReadCallback: closing connection (invalid message length {0})", TCPBytesExpected));
            CloseTCP();
            return;
          }
          // Growing the buffer keeps the header bytes already read. For example, a length of 20
          // leaves 14 bytes to read starting at offset 6.
          Array.Resize(ref receiveBuffer, TCPBytesExpected);
          waitingForHeader = false;
        }
        else if (TCPReadIndex == TCPBytesExpected)
        {
          // The frame is complete. After dispatch the buffer is reset and cleared, and the state
          // returns to reading a six-byte header at offset 0.
          LogSendReceive("TCP Recv", receiveBuffer);
          ProcessMessage(ConnectionType.Ethernet, receiveBuffer);
          Array.Resize(ref receiveBuffer, kBufferLength);
          Array.Clear(receiveBuffer, 0, receiveBuffer.Length);
          waitingForHeader = true;
          TCPBytesExpected = kkOSHeaderSize;
          TCPReadIndex = 0;
        }
        // Asks only for the bytes still missing, so a short read simply loops here until
        // TCPReadIndex reaches TCPBytesExpected.
        tcpClient.GetStream().BeginRead(receiveBuffer, TCPReadIndex, TCPBytesExpected - TCPReadIndex, TcpReadCallback, tcpClient);
      }
      catch (Exception ex)
      {
        HandleSocketException("TCP recv error", ex);
        CloseTCP();
        // Error 10060 is the timeout that ConnectTCP logs as "Connection timed out". It is also
        // shown to the user through ErrorMessageHandler.
        if (GetSocketError(ex) == 10060)
          HandleNetworkError("The connection to the device appears to have been broken.");
      }
    }

    /// <summary>
    /// Writes the final length into header bytes 1-2 and trims SendBuffer to that length, so the
    /// UDP and TCP senders transmit exactly one message.
    /// </summary>
    private static void PrepareSendData(ushort msgSize)
    {
      AddUInt16ToBuffer(msgSize, SendBuffer, 1);
      Array.Resize(ref SendBuffer, msgSize);
      if (MessageSentHandler != null)
        MessageSentHandler(SendBuffer);
      LogSendReceive(TCPClientIsConnected ? "TCP Send" : "UDP Send", SendBuffer);
    }

    /// <summary>
    /// An empty target (RemoteIpAddress before discovery) skips the send entirely, including
    /// PrepareSendData. Send errors are logged and not thrown.
    /// </summary>
    private static void SendUdpData(ushort msgSize, string ipAddress)
    {
      if (String.IsNullOrEmpty(ipAddress))
        return;
      PrepareSendData(msgSize);
      try
      {
        udpClient.Send(SendBuffer, SendBuffer.Length, ipAddress, kDorvaNiaPort);
      }
      catch (Exception ex)
      {
        HandleSocketException("UDP send error", ex);
      }
    }

    /// <summary>
    /// Async void: the caller continues before the write completes, and errors are handled here.
    /// Only errors carrying a socket error code close TCP.
    /// </summary>
    private static async void SendTcpData()
    {
      try
      {
        await tcpClient.GetStream().WriteAsync(SendBuffer, 0, SendBuffer.Length);
      }
      catch (Exception ex)
      {
        HandleSocketException("TCP send error", ex);
        if (GetSocketError(ex) != 0)
          CloseTCP();
      }
    }

    /// <summary>
    /// Chooses the transport. Nothing is sent while the connection type is Unknown. USB sends only
    /// when a device is detected and passes SendBuffer without trimming it to msgSize. Network
    /// sends need Initialized and use TCP when connected, otherwise UDP to the device.
    /// </summary>
    private static void SendData(ushort msgSize)
    {
      if (ConnectionType == ConnectionType.Unknown)
        return;
      if (IsUSB)
      {
        if (!USBController.DeviceDetected)
          return;
        AddUInt16ToBuffer(msgSize, SendBuffer, 1);
        USBController.SendData(SendBuffer);
        return;
      }
      if (!Initialized)
        return;
      if (!TCPClientIsConnected)
        SendUdpData(msgSize, RemoteIpAddress);
      else
      {
        PrepareSendData(msgSize);
        SendTcpData();
      }
      lastKeepAliveSent = DateTime.Now;
    }

    /// <summary>
    /// Starts every outgoing message by restoring SendBuffer to full size and writing the header
    /// with a zero length. It returns 6, the index where the payload begins.
    /// </summary>
    private static ushort InitializeHeader(daldaDexMessages msgID, MessageType msgType)
    {
      Array.Resize(ref SendBuffer, kBufferLength);
      ushort bufferIndex = 0;
      bufferIndex = AddUInt8ToBuffer((byte)ProtocolType, SendBuffer, bufferIndex);
      // message length filled in by SendData()
      bufferIndex = AddUInt16ToBuffer(0, SendBuffer, bufferIndex);
      bufferIndex = AddUInt16ToBuffer((ushort)msgID, SendBuffer, bufferIndex);
      bufferIndex = AddUInt8ToBuffer((byte)msgType, SendBuffer, bufferIndex);
      return bufferIndex;
    }

    /// <summary>
    /// Clears RemoteIpAddress before building the request, so a unicast send through SendData skips
    /// the UDP path until a NetworkInfo reply fills it in again.
    /// </summary>
    private static ushort BuildGetNetworkInfo()
    {
      RemoteIpAddress = "";
      var bufferIndex = InitializeHeader(daldaDexMessages.NetworkInfo, MessageType.Get);
      bufferIndex = AddBoolToBuffer(false, SendBuffer, bufferIndex); // legacy DHCP flag
      return bufferIndex;
    }

    private static void SendGetNetworkInfo()
    {
      LogHelper.SendMsg("Send GetNetworkInfo");
      SendData(BuildGetNetworkInfo());
    }

    /// <summary>
    /// Sends the discovery request to the broadcast address instead of the device, so any device on
    /// the port can answer with NetworkInfo.
    /// </summary>
    private static void BroadcastGetNetworkInfo()
    {
      var addr = useLimitedBroadcast ? kLimitedBroadcast : LocalBroadcast;
      LogHelper.SendMsg(String.Format("Broadcast GetNetworkInfo to {0}", addr));
      SendUdpData(BuildGetNetworkInfo(), addr);
    }

    /// <summary>
    /// Sends the device's stored DHCP, MAC, IP and mask back to it with the gateway forced to
    /// 0.0.0.0. The stored RemoteGateway is overwritten as a side effect.
    /// </summary>
    private static ushort BuildSetNetworkInfo()
    {
      var bufferIndex = InitializeHeader(daldaDexMessages.NetworkInfo, MessageType.Set);
      bufferIndex = AddBoolToBuffer(RemoteDhcpEnabled, SendBuffer, bufferIndex);
      bufferIndex = AddMacAddressToBuffer(RemoteMacAddress, SendBuffer, bufferIndex);
      bufferIndex = AddIpAddressToBuffer(RemoteIpAddress, SendBuffer, bufferIndex);
      bufferIndex = AddIpAddressToBuffer(RemoteSubnetMask, SendBuffer, bufferIndex);
      RemoteGateway = kZeroIPAddress;
      bufferIndex = AddIpAddressToBuffer(RemoteGateway, SendBuffer, bufferIndex);
      return bufferIndex;
    }

    private static void SendSetNetworkInfo()
    {
      LogHelper.SendMsg(String.Format("Send SetNetworkInfo: ip={0} mask={1} dhcp={2}", RemoteIpAddress, RemoteSubnetMask, RemoteDhcpEnabled));
      SendData(BuildSetNetworkInfo());
    }

    private static void BroadcastSetNetworkInfo()
    {
      var addr = useLimitedBroadcast ? kLimitedBroadcast : LocalBroadcast;
      LogHelper.SendMsg(String.Format("Broadcast SetNetworkInfo to {0}: ip={1} mask={2} dhcp={3}", addr, RemoteIpAddress,
        RemoteSubnetMask, RemoteDhcpEnabled));
      SendUdpData(BuildSetNetworkInfo(), addr);
    }

    /// <summary>
    /// Shaped like the device's NetworkInfo but filled with this host's adapter details, except for
    /// the DHCP flag, which is the device's.
    /// </summary>
    private static ushort BuildNetworkInfoResponse()
    {
      var bufferIndex = InitializeHeader(daldaDexMessages.NetworkInfo, MessageType.Response);
      bufferIndex = AddBoolToBuffer(RemoteDhcpEnabled, SendBuffer, bufferIndex);
      bufferIndex = AddMacAddressToBuffer(LocalMacAddress, SendBuffer, bufferIndex);
      bufferIndex = AddIpAddressToBuffer(LocalIpAddress, SendBuffer, bufferIndex);
      bufferIndex = AddIpAddressToBuffer(LocalSubnetMask, SendBuffer, bufferIndex);
      bufferIndex = AddIpAddressToBuffer(LocalGateway, SendBuffer, bufferIndex);
      return bufferIndex;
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
    
    /// <summary>
    /// DorvaNia positions are sent as integers, so fractions are truncated toward zero: 12.7 goes
    /// out as 12. Other devices receive the float unchanged.
    /// </summary>
    public static void SendSetMotorPosition(byte motorAddr, float pos)
    {
      LogHelper.SendMsg(String.Format("Send SetMotorPosition: addr={0} pos={1:F3}", motorAddr, pos));
      var bufferIndex = InitializeHeader(daldaDexMessages.MotorPosition, MessageType.Set);
      bufferIndex = AddUInt8ToBuffer(motorAddr, SendBuffer, bufferIndex);
      bufferIndex = IsDorvaNia ? AddInt32ToBuffer((int) pos, SendBuffer, bufferIndex) : AddFloatToBuffer(pos, SendBuffer, bufferIndex);
      SendData(bufferIndex);
    }

    public static void SendGetLedStatus()
    {
      LogHelper.SendMsg("Send GetLedStatus");
      SendData(InitializeHeader(daldaDexMessages.LedStatus, MessageType.Get));
    }

    public static void SendSetLedStatus(bool led1Status, bool led2Status)
    {
      LogHelper.SendMsg(String.Format("Send SetLedStatus: led1Status={0} led2Status={1}", led1Status, led2Status));
      var bufferIndex = InitializeHeader(daldaDexMessages.LedStatus, MessageType.Set);
      bufferIndex = AddBoolToBuffer(led1Status, SendBuffer, bufferIndex);
      bufferIndex = AddBoolToBuffer(led2Status, SendBuffer, bufferIndex);
      SendData(bufferIndex);
    }

    public static void SendSetLedStatus(SSLedStatus masterStatus, SSLedStatus slaveStatus)
    {
      LogHelper.SendMsg(String.Format("Send SetLedStatus: master={0} slave={1}", masterStatus, slaveStatus));
      var bufferIndex = InitializeHeader(daldaDexMessages.LedStatus, MessageType.Set);
      bufferIndex = AddUInt8ToBuffer((byte)masterStatus, SendBuffer, bufferIndex);
      bufferIndex = AddUInt8ToBuffer((byte)slaveStatus, SendBuffer, bufferIndex);
      SendData(bufferIndex);
    }
    
    /// <summary>
    /// Sends whole UTC seconds since UnixTimeEpoch; for example, a time 100.9 seconds after the
    /// epoch is sent as 100.
    /// </summary>
    public static void SendSetRealTimeClock(DateTime dateTime)
    {
      var d = dateTime.ToUniversalTime();
      var unixSeconds = (uint)(d.Subtract(UnixTimeEpoch).TotalSeconds);
      LogHelper.SendMsg(String.Format("Send SetRealTimeClock: dateTime={0} ({1})", dateTime, unixSeconds));
      var bufferIndex = InitializeHeader(daldaDexMessages.RealTimeClock, MessageType.Set);
      bufferIndex = AddUInt32ToBuffer(unixSeconds, SendBuffer, bufferIndex);
      SendData(bufferIndex);
    }

    public static void SendGetMotorInfo()
    {
      LogHelper.SendMsg(LogMsgType.Blue, "Send GetMotorInfo");
      SendData(InitializeHeader(daldaDexMessages.MotorInfo, MessageType.Get));
    }

    /// <summary>
    /// Legacy-protocol devices are asked only when they support client mode; Universal devices are
    /// always asked, except SecondShooter1.
    /// </summary>
    public static void SendGetWiFiConfig()
    {
      // There's no internal wi-fi on the SS 1.0 device, we will short circuit it here for safety.
      if (IsSecondShooter1)
        return;
      if (!IsProtocol4 && !WiFiClientModeSupported)
        return;
      LogHelper.SendMsg("Send GetWiFiConfig");
      SendData(InitializeHeader(daldaDexMessages.WiFiConfig, MessageType.Get));
    }

    /// <summary>
    /// When not in client mode, a DorvaNia SSID is cut to kKeepAliveSendInterval (10) characters.
    /// WiFiSettings is updated with the values sent, whether or not the device accepts them.
    /// </summary>
    public static void SendSetWiFiConfig(bool clientMode, byte channel, string ssid, string password)
    {
      if (!clientMode && IsDorvaNia && ssid.Length > kKeepAliveSendInterval)
        ssid = ssid.Substring(0, kKeepAliveSendInterval);
      LogHelper.SendMsg(String.Format("Send SetWiFiConfig: client={0} chan={1} ssid=[{2}] password=[{3}]", clientMode, channel, ssid, "***"));
      var bufferIndex = InitializeHeader(daldaDexMessages.WiFiConfig, MessageType.Set);
      bufferIndex = AddUInt8ToBuffer(channel, SendBuffer, bufferIndex);
      bufferIndex = AddStringToBuffer(ssid, SendBuffer, bufferIndex);
      if (WiFiClientModeSupported)
      {
        bufferIndex = AddStringToBuffer(password, SendBuffer, bufferIndex);
        bufferIndex = AddBoolToBuffer(clientMode, SendBuffer, bufferIndex);
      }
      SendData(bufferIndex);
      WiFiSettings.ClientMode = clientMode;
      WiFiSettings.Channel = channel;
      WiFiSettings.SSID = ssid;
      WiFiSettings.Password = password;
    }

    /// <summary>
    /// The keep-alive request. It goes out only over a live TCP connection, so keep-alive ticks
    /// send nothing while disconnected.
    /// </summary>
    private static void SendGetFirmwareVersion()
    {
      if (!TCPClientIsConnected)
        return;
      LogHelper.SendIf(LogKeepAlive, "Send GetFirmwareVersion");
      SendData(InitializeHeader(daldaDexMessages.FirmwareVersion, MessageType.Get));
    }

    /// <summary>
    /// Universal requests carry two extra bytes after the header; legacy requests have no payload.
    /// </summary>
    public static void SendGetDeviceInfo()
    {
      LogHelper.SendMsg("Send GetDeviceInfo");
      var bufferIndex = InitializeHeader(daldaDexMessages.DeviceInfo, MessageType.Get);
      if (IsProtocol4)
      {
        bufferIndex = AddUInt8ToBuffer(128, SendBuffer, bufferIndex); // Pad
        bufferIndex = AddUInt8ToBuffer(0, SendBuffer, bufferIndex);
      }
      SendData(bufferIndex);
    }

    /// <summary>
    /// An empty password is sent as a single NUL, giving a length prefix of 1 instead of an empty
    /// string. The device password sender below does the same.
    /// </summary>
    public static void SendSetUserPassword(string password)
    {
      LogHelper.SendMsg(String.Format("Send SetUserPassword: password=[{0}]", "***"));
      if (String.IsNullOrEmpty(password))
        password = "\0";
      var bufferIndex = InitializeHeader(daldaDexMessages.UserPassword, MessageType.Set);
      bufferIndex = AddStringToBuffer(password, SendBuffer, bufferIndex);
      SendData(bufferIndex);
    }

    public static void SendSetDevicePassword(string password)
    {
      LogHelper.SendMsg(String.Format("Send SetDevicePassword: password=[{0}]", "***"));
      if (String.IsNullOrEmpty(password))
        password = "\0";
      var bufferIndex = InitializeHeader(daldaDexMessages.DevicePassword, MessageType.Set);
      bufferIndex = AddStringToBuffer(password, SendBuffer, bufferIndex);
      SendData(bufferIndex);
    }

    public static void SendGetTrajectoryData()
    {
      LogHelper.SendMsg("Send GetTrajectoryData");
      SendData(InitializeHeader(daldaDexMessages.TrajectoryData, MessageType.Get));
    }
    
    /// <summary>
    /// Over USB each block goes in its own message with a block count of 1. Over the network all
    /// blocks share one message whose first payload byte is the count, so the combined size must
    /// fit SendBuffer.
    /// </summary>
    public static void SendSetTrajectoryData(List<byte[]> blocks)
    {
      if (IsUSB)
      {
        // USB does each block in a separate message.
        foreach (var block in blocks) 
        {
          var bufferIndex = InitializeHeader(daldaDexMessages.TrajectoryData, MessageType.Set);
          bufferIndex = AddUInt8ToBuffer((byte)1, SendBuffer, bufferIndex);
          bufferIndex = TrajectoryDataBlock(bufferIndex, block);
          SendData(bufferIndex);
        }
      }
      else
      {
        LogHelper.SendMsg(String.Format("Send SetTrajectoryData: blockCount={0}", blocks.Count));
        var bufferIndex = InitializeHeader(daldaDexMessages.TrajectoryData, MessageType.Set);
        bufferIndex = AddUInt8ToBuffer((byte)blocks.Count, SendBuffer, bufferIndex);
        foreach (var block in blocks)
          bufferIndex = TrajectoryDataBlock(bufferIndex, block);
        SendData(bufferIndex);
      }
    }
    
    /// <summary>
    /// Each input block starts with its ID byte followed by its data. For example, [3, a, b] is
    /// written as 3, then a length of 2, then a and b.
    /// </summary>
    private static ushort TrajectoryDataBlock(ushort bufferIndex, byte[] block)
    {
      // First byte of each block is the block ID.
      LogHelper.SendMsg(String.Format("Send SetTrajectoryData: blockID={0} size={1}", block[0], block.Length - 1));
      bufferIndex = AddUInt8ToBuffer(block[0], SendBuffer, bufferIndex); 
      var data = new byte[block.Length - 1];
      Buffer.BlockCopy(block, 1, data, 0, block.Length - 1);
      bufferIndex = AddBlockToBuffer(data, SendBuffer, bufferIndex); 
      return bufferIndex;
    }

    private static void SendGetMotorCurrentUpdates()
    {
      LogHelper.SendMsg("Send GetMotorCurrentUpdates");
      SendData(InitializeHeader(daldaDexMessages.MotorCurrentUpdates, MessageType.Get));
    }

    public static void SendSetMotorCurrentUpdates(bool updatesRequested)
    {
      LogHelper.SendMsg(String.Format("Send SetMotorCurrentUpdates: updatesRequested={0}", updatesRequested));
      var bufferIndex = InitializeHeader(daldaDexMessages.MotorCurrentUpdates, MessageType.Set);
      bufferIndex = AddBoolToBuffer(updatesRequested, SendBuffer, bufferIndex);
      SendData(bufferIndex);
    }

    public static void SendGetErrorInterfaceStatus()
    {
      LogHelper.SendMsg("Send GetErrorInterfaceStatus");
      SendData(InitializeHeader(daldaDexMessages.ErrorInterfaceStatus, MessageType.Get));
    }

    public static void SendSetErrorInterfaceStatus(byte status)
    {
      LogHelper.SendMsg(String.Format("Send SetErrorInterfaceStatus: status={0}", status));
      var bufferIndex = InitializeHeader(daldaDexMessages.ErrorInterfaceStatus, MessageType.Set);
      bufferIndex = AddUInt8ToBuffer(status, SendBuffer, bufferIndex);
      SendData(bufferIndex);
    }

    public static void SendGetTMLEnabled()
    {
      LogHelper.SendMsg("Send GetTMLEnabled");
      SendData(InitializeHeader(daldaDexMessages.TMLEnabled, MessageType.Get));
    }

    public static void SendSetTMLEnabled(bool enabled)
    {
      LogHelper.SendMsg(String.Format("Send SetTMLEnabled: enabled={0}", enabled));
      var bufferIndex = InitializeHeader(daldaDexMessages.TMLEnabled, MessageType.Set);
      bufferIndex = AddBoolToBuffer(enabled, SendBuffer, bufferIndex);
      SendData(bufferIndex);
    }

    public static void SendGetMotorControlMode()
    {
      if (IsSecondShooter || !CDVersion470Supported)
        return;
      LogHelper.SendMsg("Send GetMotorControlMode");
      SendData(InitializeHeader(daldaDexMessages.MotorControlMode, MessageType.Get));
    }

    public static void SendSetMotorControlMode(MotorControlMode mode)
    {
      if (IsSecondShooter || !CDVersion470Supported)
        return;
      LogHelper.SendMsg(String.Format("Send SetMotorControlMode: mode={0}", mode));
      var bufferIndex = InitializeHeader(daldaDexMessages.MotorControlMode, MessageType.Set);
      bufferIndex = AddUInt8ToBuffer((byte)mode, SendBuffer, bufferIndex);
      SendData(bufferIndex);
    }

    public static void SendSetIPosAuxState(byte motorAddr, IPosAuxState state)
    {
      LogHelper.SendMsg(String.Format("Send SetIPosAuxState: addr={0} state={1}", motorAddr, state));
      var bufferIndex = InitializeHeader(daldaDexMessages.IPosAuxState, MessageType.Set);
      bufferIndex = AddUInt8ToBuffer(motorAddr, SendBuffer, bufferIndex);
      bufferIndex = AddUInt8ToBuffer((byte)state, SendBuffer, bufferIndex);
      SendData(bufferIndex);
    }

    public static void SendSetIPosLedState(byte motorAddr, IPosLedState state)
    {
      LogHelper.SendMsg(String.Format("Send SetIPosLedState: addr={0} state={1}", motorAddr, state));
      var bufferIndex = InitializeHeader(daldaDexMessages.IPosLedState, MessageType.Set);
      bufferIndex = AddUInt8ToBuffer(motorAddr, SendBuffer, bufferIndex);
      bufferIndex = AddUInt8ToBuffer((byte)state, SendBuffer, bufferIndex);
      SendData(bufferIndex);
    }

    public static void SendGetEncLossState(byte motorAddr)
    {
      LogHelper.SendMsg(String.Format("Send GetEncLossProtection: addr={0}", motorAddr));
      var bufferIndex = InitializeHeader(daldaDexMessages.EncLossProtection, MessageType.Get);
      bufferIndex = AddUInt8ToBuffer(motorAddr, SendBuffer, bufferIndex);
      SendData(bufferIndex);
    }

    public static void SendSetEncLossState(byte motorAddr, EncLossState state)
    {
      LogHelper.SendMsg(String.Format("Send SetEncLossProtection: addr={0} state={1}", motorAddr, state));
      var bufferIndex = InitializeHeader(daldaDexMessages.EncLossProtection, MessageType.Set);
      bufferIndex = AddUInt8ToBuffer(motorAddr, SendBuffer, bufferIndex);
      bufferIndex = AddUInt8ToBuffer((byte)state, SendBuffer, bufferIndex);
      SendData(bufferIndex);
    }

    private static void SendGetAccessoryInfo()
    {
      LogHelper.SendMsg("Send GetAccessoryInfo");
      SendData(InitializeHeader(daldaDexMessages.AccessoryInfo, MessageType.Get));
    }

    public static void SendGetAutoCalibration(byte motorAddr)
    {
      LogHelper.SendMsg(String.Format("Send GetAutoCalibration: addr={0}", motorAddr));
      var bufferIndex = InitializeHeader(daldaDexMessages.AutoCalibration, MessageType.Get);
      bufferIndex = AddUInt8ToBuffer(motorAddr, SendBuffer, bufferIndex);
      SendData(bufferIndex);
    }
    
    public static void SendSetAutoCalibration(byte motorAddr, float speed, float accel, float motorCurrent, float homePosition)
    {
      LogHelper.SendMsg(String.Format("Send SetAutoCalibration: addr={0} speed={1} accel={2} mCurrent={3} homePos={4}",
         motorAddr, speed, accel, motorCurrent, homePosition));
      var bufferIndex = InitializeHeader(daldaDexMessages.AutoCalibration, MessageType.Set);
      bufferIndex = AddUInt8ToBuffer(motorAddr, SendBuffer, bufferIndex);
      bufferIndex = AddFloatToBuffer(speed, SendBuffer, bufferIndex);
      bufferIndex = AddFloatToBuffer(accel, SendBuffer, bufferIndex);
      bufferIndex = AddFloatToBuffer(motorCurrent, SendBuffer, bufferIndex);
      bufferIndex = AddFloatToBuffer(homePosition, SendBuffer, bufferIndex);
      SendData(bufferIndex);
    }

    public static void SendGetDeviceGUID()
    {
      LogHelper.SendMsg("Send GetDeviceGUID");
      SendData(InitializeHeader(daldaDexMessages.DeviceGUID, MessageType.Get));
    }

    /// <summary>
    /// The key is sent with a trailing NUL inside its length-prefixed string. The setter does the
    /// same and sends the value as ASCII bytes in a block.
    /// </summary>
    public static void SendGetUISetting(string key)
    { 
      LogHelper.SendMsg(String.Format("Send GetUISetting: key=[{0}]", key));
      var bufferIndex = InitializeHeader(daldaDexMessages.UISetting, MessageType.Get);
      bufferIndex = AddStringToBuffer(key + "\0", SendBuffer, bufferIndex);
      SendData(bufferIndex);
    }

    public static void SendSetUISetting(string key, string value)
    {
      LogHelper.SendMsg(String.Format("Send SetUISetting: key=[{0}] value=[{1}]", key, value));
      var bufferIndex = InitializeHeader(daldaDexMessages.UISetting, MessageType.Set);
      bufferIndex = AddStringToBuffer(key + "\0", SendBuffer, bufferIndex);
      bufferIndex = AddBlockToBuffer(Encoding.ASCII.GetBytes(value), SendBuffer, bufferIndex);
      SendData(bufferIndex);
    }

    public static void SendGetLimitSwitchConfig(byte motorAddr)
    {
      LogHelper.SendMsg(String.Format("Send GetLimitSwitchConfig: addr={0}", motorAddr));
      var bufferIndex = InitializeHeader(daldaDexMessages.LimitSwitchConfig, MessageType.Get);
      bufferIndex = AddUInt8ToBuffer(motorAddr, SendBuffer, bufferIndex);
      SendData(bufferIndex);
    }

    public static void SendSetLimitSwitchConfig(byte motorAddr, LimitSwitchInput input, LimitSwitchPolarity pol, float length, float backOffset)
    {
      LogHelper.SendMsg(String.Format("Send SetLimitSwitchConfig: addr={0} input={1} pol={2} length={3} backOff={4}", motorAddr, input, pol, length, backOffset));
      var bufferIndex = InitializeHeader(daldaDexMessages.LimitSwitchConfig, MessageType.Set);
      bufferIndex = AddUInt8ToBuffer(motorAddr, SendBuffer, bufferIndex);
      bufferIndex = AddUInt8ToBuffer((byte)input, SendBuffer, bufferIndex);
      bufferIndex = AddUInt8ToBuffer((byte)pol, SendBuffer, bufferIndex);
      bufferIndex = AddFloatToBuffer(length, SendBuffer, bufferIndex);
      bufferIndex = AddFloatToBuffer(backOffset, SendBuffer, bufferIndex);
      SendData(bufferIndex);
    }
    
    public static void SendGetSlaveInfo()
    {
      LogHelper.SendMsg("Send GetSlaveInfo");
      var bufferIndex = InitializeHeader(daldaDexMessages.SlaveInfo, MessageType.Get);
      SendData(bufferIndex);
    }

    /// <summary>
    /// Every action is a Set of the Action message whose first payload byte names the action.
    /// MotorActionPayload adds the motor address after it.
    /// </summary>
    private static ushort ActionPayload(daldaDexActions action)
    {
      var bufferIndex = InitializeHeader(daldaDexMessages.Action, MessageType.Set);
      bufferIndex = AddUInt8ToBuffer((byte)action, SendBuffer, bufferIndex);
      return bufferIndex;
    }

    private static ushort MotorActionPayload(daldaDexActions action, byte motorAddr)
    {
      var bufferIndex = ActionPayload(action);
      bufferIndex = AddUInt8ToBuffer(motorAddr, SendBuffer, bufferIndex); 
      return bufferIndex;
    }

    //! \brief Reset daldaDex firmware with a specified restart delay time.
    public static void SendResetDevice()
    {
      // DorvaNia waits 2 seconds before sending the reset and 10 seconds before restarting; other
      // devices wait 1 second each. After the restart the connection type returns to Unknown, so
      // sends are dropped until a new frame arrives.
      float delayTime = IsDorvaNia ? 2 : 1;
      float restartDelayTime = IsDorvaNia ? kKeepAliveSendInterval : 1;
      Perform(delayTime, () =>
      { // delay required for this ack, because socket error issue on the first response
        LogHelper.SendMsg(String.Format("Send ResetDevice"));
        SendData(ActionPayload(daldaDexActions.ResetDevice));
        Perform(restartDelayTime, () =>
        { // need to wait on the device to start advertising the transmit port again
          if (!IsUSB)
            RestartNetwork();
          else
            USBController.Restart();
          ConnectionType = ConnectionType.Unknown;
        });
      });
    }

    /// <summary>
    /// The reset kind byte is sent, and logged, only for DorvaNia.
    /// </summary>
    public static void SendResetAxis(byte motorAddr, ResetAxisKind kind)
    {
      var msg = string.Format("Send ResetAxis: addr={0}", motorAddr);

      if (IsDorvaNia)
        msg += String.Format(" kind={0}", kind);
      LogHelper.SendMsg(msg);
      var bufferIndex = MotorActionPayload(daldaDexActions.ResetAxis, motorAddr);
      if (IsDorvaNia)
        bufferIndex = AddUInt8ToBuffer((byte)kind, SendBuffer, bufferIndex);
      SendData(bufferIndex);
    }

    /// <summary>
    /// The backlash compensation offset is sent only for DorvaNia; other devices get only the motor
    /// address.
    /// </summary>
    public static void SendMarkBeginPosition(byte motorAddr, int lashCompOffset)
    {
      LogHelper.SendMsg(String.Format("Send MarkBeginPosition: addr={0}", motorAddr));
      var bufferIndex = MotorActionPayload(daldaDexActions.MarkBeginPosition, motorAddr);
      if (IsDorvaNia)
        bufferIndex = AddInt32ToBuffer(lashCompOffset, SendBuffer, bufferIndex);
      SendData(bufferIndex);
    }
    
    public static void SendMarkEndPosition(byte motorAddr, int lashCompOffset, int position)
    {
      LogHelper.SendMsg(String.Format("Send MarkEndPosition: addr={0}", motorAddr));
      var bufferIndex = MotorActionPayload(daldaDexActions.MarkEndPosition, motorAddr);
      if (IsDorvaNia) {
        bufferIndex = AddInt32ToBuffer(lashCompOffset, SendBuffer, bufferIndex);
        bufferIndex = AddInt32ToBuffer(position, SendBuffer, bufferIndex);
      }
      // When offline, MotorCalibratedHandler is called locally with the given position before the
      // send is attempted.
      if (!online && MotorCalibratedHandler != null)
        MotorCalibratedHandler(motorAddr, position);
      SendData(bufferIndex);
    }

    public static void SendStartPlayback(KCPlaybackDirection direction, float startTime)
    {
      LogHelper.SendMsg(LogMsgType.Green, String.Format("Send StartPlayback dir={0} start={1:F3}", direction, startTime));
      var bufferIndex = ActionPayload(daldaDexActions.StartPlayback);
      bufferIndex = AddUInt8ToBuffer((byte)direction, SendBuffer, bufferIndex);
      bufferIndex = AddFloatToBuffer(startTime, SendBuffer, bufferIndex);
      SendData(bufferIndex);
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

    /// <summary>
    /// Legacy-protocol frames carry an extra false byte after the address. The exposure is sent as
    /// a float, except on legacy DorvaNia, where it is truncated to a whole 32-bit value.
    /// </summary>
    public static void SendTakePicture(byte motorAddr, float exposure)
    {
      LogHelper.SendMsg(String.Format("Send TakePicture: addr={0} exposure={1:F1}", motorAddr, exposure));
      var bufferIndex = ActionPayload(daldaDexActions.TakePicture);
      bufferIndex = AddUInt8ToBuffer(motorAddr, SendBuffer, bufferIndex);
      if (!IsProtocol4)
        bufferIndex = AddBoolToBuffer(false, SendBuffer, bufferIndex);
      bufferIndex = (IsProtocol4 || !IsDorvaNia) ? AddFloatToBuffer(exposure, SendBuffer, bufferIndex) : AddUInt32ToBuffer((uint)exposure, SendBuffer, bufferIndex);
      SendData(bufferIndex);
    }

    public static void SendStartWriteFlash()
    {
      LogHelper.SendMsg("Send StartWriteFlash");
      SendData(ActionPayload(daldaDexActions.StartWriteFlash));
    }

    /// <summary>
    /// Uses the same rule as SendTakePicture for the duration: float seconds, or truncated whole
    /// seconds on legacy DorvaNia.
    /// </summary>
    public static void SendRapidReverseToFirstKeyFrame(TimeSpan duration)
    {
      LogHelper.SendMsg(LogMsgType.Green, String.Format("Send RapidReverseToFirstKeyFrame duration={0:f3}", duration.TotalSeconds));
      var bufferIndex = ActionPayload(daldaDexActions.RapidReverseToFirstKeyFrame);
      var totalInSeconds = (double)duration.TotalSeconds;
      bufferIndex = (IsProtocol4 || !IsDorvaNia) ? AddFloatToBuffer((float)totalInSeconds, SendBuffer, bufferIndex) : AddUInt32ToBuffer((uint)totalInSeconds, SendBuffer, bufferIndex);
      SendData(bufferIndex);
    }

    /// <summary>
    /// The trailing axis type byte is written only when the firmware supports it, matching the
    /// layout ReadMotorInfo reads back.
    /// </summary>
    public static void SendConfigureMotor(MotorTask task, byte oldMotorAddr, byte newMotorAddr,
      MotorProfileType profileType, byte profileVersion, string motorName, AxisType axisType = AxisType.Unknown)
    {
      LogHelper.SendMsg(LogMsgType.Blue, String.Format("Send ConfigureMotor task={0} addr={1} newAddr={2} pType={3}({4}) mName={5} aType={6}", task, oldMotorAddr, newMotorAddr, profileType, profileVersion, motorName, axisType));
      var bufferIndex = ActionPayload(daldaDexActions.ConfigureMotor);
      bufferIndex = AddUInt8ToBuffer((byte)task, SendBuffer, bufferIndex);
      bufferIndex = AddUInt8ToBuffer(oldMotorAddr, SendBuffer, bufferIndex);
      bufferIndex = AddUInt8ToBuffer(newMotorAddr, SendBuffer, bufferIndex);
      bufferIndex = AddUInt8ToBuffer((byte)profileType, SendBuffer, bufferIndex);
      bufferIndex = AddUInt8ToBuffer(profileVersion, SendBuffer, bufferIndex);
      bufferIndex = AddStringToBuffer(motorName, SendBuffer, bufferIndex);
      if (DorvaNiaAxisTypeSupported)
         bufferIndex = AddUInt8ToBuffer((byte)axisType, SendBuffer, bufferIndex);
      SendData(bufferIndex);
    }

    public static void SendBackupCalibration(KCBackupAction action)
    {
      LogHelper.SendMsg(String.Format("Send BackupCalibration action={0}", action));
      var bufferIndex = ActionPayload(daldaDexActions.BackupCalibration);
      bufferIndex = AddUInt8ToBuffer((byte)action, SendBuffer, bufferIndex);
      SendData(bufferIndex);
    }
    
    public static void SendSetupPlayback(KCPlaybackDirection direction, float startTime, bool delayReturn = false)
    {
      LogHelper.SendMsg(String.Format("Send SetupPlayback dir={0} start={1:F3} delayReturn={2}", direction, startTime, delayReturn));
      var bufferIndex = ActionPayload(daldaDexActions.SetupPlayback);
      bufferIndex = AddUInt8ToBuffer((byte)direction, SendBuffer, bufferIndex);
      bufferIndex = AddFloatToBuffer(startTime, SendBuffer, bufferIndex);
      bufferIndex = AddBoolToBuffer(delayReturn, SendBuffer, bufferIndex);
      SendData(bufferIndex);
    }

    public static void SendEnableAxis(byte motorAddr)
    {
      LogHelper.SendMsg(String.Format("Send EnableAxis addr={0}", motorAddr));
      SendData(MotorActionPayload(daldaDexActions.EnableAxis, motorAddr));
    }

    public static void SendDisableAxis(byte motorAddr)
    {
      LogHelper.SendMsg(String.Format("Send DisableAxis addr={0}", motorAddr));
      SendData(MotorActionPayload(daldaDexActions.DisableAxis, motorAddr));
    }

    public static void SendDeleteBrainFiles(BrainFileType fileType, byte fileVersion = 0)
    {
      LogHelper.SendMsg(String.Format("Send DeleteBrainFiles: fileType={0} fileVersion={1}", fileType, fileVersion));
      var bufferIndex = ActionPayload(daldaDexActions.DeleteBrainFiles);
      bufferIndex = AddUInt8ToBuffer((byte)fileType, SendBuffer, bufferIndex);
      bufferIndex = AddUInt8ToBuffer(fileVersion, SendBuffer, bufferIndex);
      SendData(bufferIndex);
    }

    public static void SendCheckMotorMotionStatus(byte motorAddr)
    {
      LogHelper.SendMsg(String.Format("Send CheckMotorMotionStatus: addr={0}", motorAddr));
      SendData(MotorActionPayload(daldaDexActions.CheckMotorMotionStatus, motorAddr));
    }

    public static void SendOpenShutterFocus(byte motorAddr)
    {
      LogHelper.SendMsg(String.Format("Send OpenShutterFocus: addr={0}", motorAddr)); 
      SendData(MotorActionPayload(daldaDexActions.OpenShutterFocus, motorAddr));
    }

    public static void SendCloseShutterFocus(byte motorAddr)
    {
      LogHelper.SendMsg(String.Format("Send CloseShutterFocus: addr={0}", motorAddr)); 
      SendData(MotorActionPayload(daldaDexActions.CloseShutterFocus, motorAddr));
    }

    public static void SendRefreshMotorProfiles()
    {
      LogHelper.SendMsg("Send RefreshMotorProfiles"); 
      SendData(MotorActionPayload(daldaDexActions.RefreshMotorProfiles, 0));
    }
    
    public static void SendStartFlashMarks(bool buzzerEnabled, bool ledEnabled, KCLedOption ledOption, float duration)
    {
      LogHelper.SendMsg(String.Format("Send StartFlashMarks buzzer={0} led={1} option={2} duration={3}",
        buzzerEnabled, ledEnabled, ledOption, duration));
      var bufferIndex = ActionPayload(daldaDexActions.StartFlashMarks);
      bufferIndex = AddBoolToBuffer(buzzerEnabled, SendBuffer, bufferIndex);
      bufferIndex = AddBoolToBuffer(ledEnabled, SendBuffer, bufferIndex);
      bufferIndex = AddUInt8ToBuffer((byte)ledOption, SendBuffer, bufferIndex);
      bufferIndex = AddUInt8ToBuffer((byte)2, SendBuffer, bufferIndex);
      bufferIndex = AddFloatToBuffer(duration, SendBuffer, bufferIndex);
      SendData(bufferIndex);
    }

    public static void SendStartFlashMarks(bool led1Enabled, bool led2Enabled, float duration)
    {
      LogHelper.SendMsg(String.Format("Send StartFlashMarks led1={0} led2={1} duration={2:F3}", led1Enabled, led2Enabled, duration));
      var bufferIndex = ActionPayload(daldaDexActions.StartFlashMarks);
      bufferIndex = AddBoolToBuffer(led1Enabled, SendBuffer, bufferIndex);
      bufferIndex = AddBoolToBuffer(led2Enabled, SendBuffer, bufferIndex);
      bufferIndex = AddFloatToBuffer(duration, SendBuffer, bufferIndex);
      SendData(bufferIndex);
    }

    public static void SendSetSpeedAcceleration(byte motorAddr, float speed, float accel)
    {
      LogHelper.SendMsg(String.Format("Send SetSpeedAccel addr={0} speed={1:F3} accel={2:F3}", motorAddr, speed, accel));
      var bufferIndex = MotorActionPayload(daldaDexActions.SetSpeedAcceleration, motorAddr);
      bufferIndex = AddFloatToBuffer(speed, SendBuffer, bufferIndex);
      bufferIndex = AddFloatToBuffer(accel, SendBuffer, bufferIndex);
      SendData(bufferIndex);
    }

    /// <summary>
    /// Unlike most senders, this one returns before logging when no transport is known. The
    /// position uses DorvaNia integer truncation like SendSetMotorPosition.
    /// </summary>
    public static void SendSetPositionSpeedAcceleration(byte motorAddr, float position, float speed, float accel)
    {
      if (ConnectionType == ConnectionType.Unknown)
        return;
      LogHelper.SendMsg(String.Format("Send SetPositionSpeedAccel addr={0} pos={1:F3} speed={2:F3} accel={3:F3}", motorAddr, position, speed, accel));
      var bufferIndex = MotorActionPayload(daldaDexActions.SetPositionSpeedAcceleration, motorAddr);
      bufferIndex = IsDorvaNia ? AddInt32ToBuffer((int) position, SendBuffer, bufferIndex) : AddFloatToBuffer(position, SendBuffer, bufferIndex);
      bufferIndex = AddFloatToBuffer(speed, SendBuffer, bufferIndex);
      bufferIndex = AddFloatToBuffer(accel, SendBuffer, bufferIndex);
      SendData(bufferIndex);
    }

    public static void SendTriggerPlayback()
    {
      LogHelper.SendMsg(LogMsgType.Red, "Send TriggerPlayback"); 
      SendData(ActionPayload(daldaDexActions.TriggerPlayback));
    }

    /// <summary>
    /// Only the Request state carries the file name and size; other states send the state byte
    /// alone.
    /// </summary>
    public static void SendUploadFileState(UploadFileState state, string fileName = "", uint fileSize = 0)
    {
      var msg = String.Format("Send UploadFileState state={0}", state);
      if (state == UploadFileState.Request)
        msg += String.Format(" fName={0} fSize={1}", fileName, fileSize);
      LogHelper.SendMsg(msg); 
      var bufferIndex = ActionPayload(daldaDexActions.UploadFileState);
      bufferIndex = AddUInt8ToBuffer((byte)state, SendBuffer, bufferIndex);
      if (state == UploadFileState.Request)
      {
        bufferIndex = AddStringToBuffer(fileName, SendBuffer, bufferIndex);
        bufferIndex = AddUInt32ToBuffer(fileSize, SendBuffer, bufferIndex);
      }
      SendData(bufferIndex);
    }

    /// <summary>
    /// Each chunk carries its 16-bit block number and a length-prefixed data block; the chunk must
    /// fit SendBuffer together with the header.
    /// </summary>
    public static void SendUploadFileData(ushort blockNr, byte[] data)
    {
      LogHelper.SendVerbose(String.Format("Send UploadFileData blockNr={0} len={1}", blockNr, data.Length));
      var bufferIndex = ActionPayload(daldaDexActions.UploadFileData);
      bufferIndex = AddUInt16ToBuffer(blockNr, SendBuffer, bufferIndex);
      bufferIndex = AddBlockToBuffer(data, SendBuffer, bufferIndex);
      SendData(bufferIndex);
    }

    /// <summary>
    /// Two hex digits and a space per byte, with an extra gap before the seventh byte that
    /// separates the six-byte header from the payload.
    /// </summary>
    public static string BytesToHexString(byte[] ba)
    {
      var hex = new StringBuilder(ba.Length * 2);
      var i = 0;
      foreach (var b in ba)
      {
        i += 1;
        if (i == 7)
          hex.Append("  ");
        hex.AppendFormat("{0:X2} ", b);
      }
      return hex.ToString();
    }

    /// <summary>
    /// Reads the message ID at header offset 3. When LogSendRecv is on, keep-alive FirmwareVersion
    /// frames, and NetworkInfo frames while TCP is up, are logged only if LogKeepAlive is also set.
    /// </summary>
    private static void LogSendReceive(string text, byte[] buffer)
    {
      ushort bufferIndex = 3;
      var msgID = (daldaDexMessages)UInt16FromBuffer(buffer, ref bufferIndex);
      var verbose = LogSendRecv;
      if (verbose)
        verbose = (LogKeepAlive || msgID != daldaDexMessages.FirmwareVersion);
      if (verbose && msgID == daldaDexMessages.NetworkInfo)
        verbose = (!TCPClientIsConnected || LogKeepAlive);
      LogHelper.SendIf(verbose, text + ": " + BytesToHexString(buffer));
    }

    private static void SendException(String methodName, Exception ex)
    {
      LogHelper.SendFmtMsg(LogMsgType.Exception, "Exception: {0}: {1}", methodName, ex.Message);
    }

    /// <summary>
    /// Logs the Winsock code and message when the exception, or its inner exception, is a
    /// SocketException; otherwise logs the exception type.
    /// </summary>
    private static void HandleSocketException(String msg, Exception ex)
    {
      {
        var innerEx = ex as SocketException;
        if (innerEx != null)
        { 
          LogHelper.SendError(String.Format("{0} ({1}): {2}", msg, innerEx.ErrorCode, innerEx.Message));
          return;
        }
      }
      {
        var innerEx = ex.InnerException as SocketException;
        LogHelper.SendError(innerEx != null
          ? String.Format("{0} ({1}): {2}", msg, innerEx.ErrorCode, innerEx.Message)
          : String.Format("{0} ({1}): {2}", msg, ex.GetType(), ex.Message));
      }
    }

    /// <summary>
    /// Logs the error and shows it to the user through ErrorMessageHandler, marshalled through
    /// SyncObject when needed.
    /// </summary>
    private static void HandleNetworkError(String errorMsg)
    {
      errorMsg = "Network error: " + errorMsg;
      LogHelper.SendError(errorMsg);
      if (ErrorMessageHandler != null)
      {
        if (SyncObject != null && SyncObject.InvokeRequired)
          SyncObject.Invoke(ErrorMessageHandler, new object[] { errorMsg });
        else
          ErrorMessageHandler(errorMsg);
      }
    }

    /// <summary>
    /// While true, a silent device does not expire the connection. Setting it back to false
    /// restarts the 30-second window from now, so the paused time is not counted.
    /// </summary>
    public static bool IgnoreKeepAliveExpired
    {
      private get { return ignoreKeepAliveExpired; }
      set
      {
         ignoreKeepAliveExpired = value;
         if (!value)
           lastKeepAliveReceived = DateTime.Now;
      }
    }

    /// <summary>
    /// Setting either value resets both keep-alive timestamps. Enabling therefore starts a fresh
    /// send and receive window.
    /// </summary>
    public static bool KeepAliveEnabled
    {
      get { return keepAliveTimer != null && keepAliveTimer.Enabled; }
      set
      {
        if (keepAliveTimer == null)
        {
          keepAliveTimer = new System.Timers.Timer { Interval = 500 };
          keepAliveTimer.Elapsed += KeepAliveTimerTick;
        }
        lastKeepAliveReceived = DateTime.Now;
        lastKeepAliveSent = DateTime.Now;
        keepAliveTimer.Enabled = value;
      }
    }

    /// <summary>
    /// Timer ticks arrive on a pool thread and are re-run through SyncObject, so keep-alive sends
    /// and Online changes happen on the owning thread.
    /// </summary>
    private static void KeepAliveTimerTick(object sender, EventArgs e)
    {
      if (SyncObject != null && SyncObject.InvokeRequired)
      {
        SyncObject.Invoke(new Action<object, EventArgs>(KeepAliveTimerTick), new object[] { sender, e });
        return;
      }
      // Requests go every 10 seconds while Online and every 5 otherwise. SendGetFirmwareVersion
      // itself skips sending without TCP.
      var keepAliveInterval = Online ? kKeepAliveSendInterval : 5;
      if (lastKeepAliveSent.AddSeconds(keepAliveInterval) < DateTime.Now)
      {
        SendGetFirmwareVersion();
        lastKeepAliveSent = DateTime.Now;
      }
      
      // Online follows the TCP socket state on every tick, which is how a dropped connection is
      // noticed without a read error.
      Online = TCPClientIsConnected;
      
      if (IgnoreKeepAliveExpired)
        return;
      // No frame processed for 30 seconds while Online: TCP is closed (which reopens UDP for
      // discovery) and the user sees an error.
      if (Online && (lastKeepAliveReceived.AddSeconds(kKeepAliveReceiveInterval) < DateTime.Now))
      {
        LogHelper.SendError("Keep Alive has expired: lastKeepAliveReceived={0}", lastKeepAliveReceived);
        CloseTCP();
        HandleNetworkError("Keep Alive has expired!");
      }
    }

    /// <summary>
    /// Binds the client to the chosen adapter with port 0, so the system picks the local port.
    /// Nagle's algorithm is turned off when DisableNagle is set. This also clears isDisconnecting
    /// so the new client can be closed later.
    /// </summary>
    private static bool InitializeTCP()
    {
      isDisconnecting = false;
      try
      {
        LogHelper.SendVerbose(String.Format("TCP binding to {0}", LocalIpAddress));
        tcpClient = new TcpClient(new IPEndPoint(IPAddress.Parse(LocalIpAddress), 0)) { NoDelay = DisableNagle };
        return true;
      }
      catch (Exception ex)
      {
        HandleSocketException("TCP init error", ex);
        tcpClient = null;
        return false;
      }
    }

    /// <summary>
    /// True only with a client, an underlying socket and a connected state. Many send and receive
    /// paths use it to choose between TCP and UDP.
    /// </summary>
    private static bool TCPClientIsConnected
    {
      get { return (tcpClient != null && tcpClient.Client != null && tcpClient.Connected); }
    }

    /// <summary>
    /// Async void: StartNetworkPrim continues at the first await, so Initialized and keep-alive are
    /// set before the connection completes. Success starts the header read loop and raises
    /// NetworkConnected. Failure clears Initialized and closes TCP, which reopens UDP for
    /// discovery.
    /// </summary>
    private static async void ConnectTCP()
    {
      if (TCPClientIsConnected || isConnecting || !remoteIPAddressIsValid)
        return;
      try 
      {
        LogHelper.SendMsg(String.Format("TCP connecting to {0}", RemoteIpAddress));
        isConnecting = true;
        await tcpClient.ConnectAsync(RemoteIpAddress, kDorvaNiaPort);
        LogHelper.SendVerbose(String.Format("TCP connected={0}", tcpClient.Connected));
        isConnecting = false;
        // The receive buffer is shrunk to exactly the header size for the first read;
        // TcpReadCallback resizes it once the length is known.
        Array.Resize(ref receiveBuffer, kkOSHeaderSize);
        waitingForHeader = true;
        TCPReadIndex = 0;
        TCPBytesExpected = kkOSHeaderSize;
        tcpClient.GetStream().BeginRead(receiveBuffer, 0, kkOSHeaderSize, TcpReadCallback, tcpClient);
        Online = true;
        if (NetworkConnected != null)
        {
          if (SyncObject != null && SyncObject.InvokeRequired)
          {
            LogHelper.SendError("Network TCP connect synchronization needed?");
            SyncObject.Invoke(NetworkConnected, new object[] { });
          }
          else
            NetworkConnected();
        }
      }
      catch (Exception ex)
      {
        {
          var innerEx = ex as SocketException;
          if (innerEx != null)
            
          { 
            // The codes are matched to the texts logged beside them. A refused connection also
            // marks the remote address invalid and posts kTCPConnectionDelayed, so the next
            // NetworkInfo reply is needed before another try.
            if (innerEx.ErrorCode == 10056)
              LogHelper.SendMsg(LogMsgType.Exception, "TCP connect error (10056): Socket is already connected");
            else if (innerEx.ErrorCode == 10060)
              LogHelper.SendMsg(LogMsgType.Exception, "TCP connect error (10060): Connection timed out");
            else if (innerEx.ErrorCode == 10061)
            {
              LogHelper.SendMsg(LogMsgType.Exception, "TCP connect error (10061): Connection refused");
              remoteIPAddressIsValid = false;
              NotificationCenterManager.Instance.PostNotification(kTCPConnectionDelayed);
            }
            else
              HandleSocketException("TCP connect error", ex);
          }
          else
            HandleSocketException("TCP connect error", ex);
        }
        isConnecting = false;
        Initialized = false;
        CloseTCP();
      }
    }

    /// <summary>
    /// Closes the TCP client once and drops Online. Unless told otherwise it reopens the UDP
    /// listener on all addresses, so discovery can find the device again.
    /// </summary>
    private static void CloseTCP(bool openUDPListenSocket = true)
    {
      try
      {
        if (isDisconnecting)
          return;
        if (tcpClient == null)
          return;
        LogHelper.SendMsg("TCP closing");
        isDisconnecting = true;
        tcpClient.Close();
        tcpClient = null;
        Online = false;
      }
      catch (Exception ex)
      {
        HandleSocketException("TCP close error", ex);
        tcpClient = null;
      }
      // This runs even when the close was skipped as a duplicate or failed, so UDP is reopened on
      // each call made with the default argument.
      if (openUDPListenSocket)
        InitializeUDP();
    }

    /// <summary>
    /// Always closes the current UDP client first. Without an address it binds the device port on
    /// all interfaces; with one it binds only that adapter. Broadcast is enabled either way and a
    /// receive loop starts. On failure udpClient is null and false is returned.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] // CloseTCP reopens UDP from a socket thread
    public static bool InitializeUDP(string ipAddress = null)
    {
      try
      {
        CloseUDP();
        if (string.IsNullOrEmpty(ipAddress))
        {
          LogHelper.SendMsg("UDP: binding to 0.0.0.0");
          udpClient = new UdpClient(kDorvaNiaPort, AddressFamily.InterNetwork) { EnableBroadcast = true };
        }
        else
        {
          LogHelper.SendFmtMsg(String.Format("UDP: binding to {0}", ipAddress));
          udpClient = new UdpClient(new IPEndPoint(IPAddress.Parse(ipAddress), kDorvaNiaPort)) { EnableBroadcast = true };          
        }
        udpClient.BeginReceive(UdpClientCallback, udpClient);
        return true;
      }
      catch (Exception ex)
      {
        HandleSocketException("UDP init error", ex);
        udpClient = null;
        return false;
      }
    }

    /// <summary>
    /// Closing makes any pending receive complete with an exception, which UdpClientCallback ends
    /// quietly.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] // CloseTCP reopens UDP from a socket thread
    private static void CloseUDP()
    {
      try
      {
        if (udpClient == null)
          return;
        LogHelper.SendVerbose("UDP closing");
        udpClient.Close();
        udpClient = null;
      }
      catch (Exception ex)
      {
        HandleSocketException("UDP close error", ex);
        udpClient = null;
      }
    }

    //! \brief Start the network communications.
    public static void StartNetwork()
    {
      // Opens only the discovery listener on all addresses. TCP and keep-alive start later, in
      // StartNetworkPrim, when HandleNetworkInfo matches a device to an adapter.
      if (NetworkEnabled && !Initialized)
      {
        LogHelper.SendMsg(new String('-', 30));
        LogHelper.SendMsg("Starting Network...");
        LogHelper.SendMsg(new String('-', 30));
        CloseUDP();
        InitializeUDP();
        NotificationCenterManager.Instance.PostNotification(kListeningForDevice);
      }
    }

    /// <summary>
    /// Rebinds UDP to the chosen adapter, creates the TCP client on it, starts connecting and
    /// enables keep-alive. A failure in either socket step returns with Initialized still false.
    /// </summary>
    private static void StartNetworkPrim()
    {
      LogHelper.Assert(!Initialized, "Network starting when already initialized");
      LogHelper.SendFmtMsg(LogMsgType.Level6, String.Format("Starting Network: localIP={0} deviceIP={1}",  LocalIpAddress, RemoteIpAddress));
      try
      {
        if (!InitializeUDP(LocalIpAddress))
          return;
        if (!InitializeTCP())
          return;
        ConnectTCP();
        KeepAliveEnabled = true;
        Initialized = true;
      }
      catch (Exception e)
      {
        LogHelper.SendException("StartNetworkPrim", e);
      }
    }

    //! \brief Stop all network communications.
    public static void StopNetwork()
    {
      // UDP is closed even when the network was never initialized. TCP is closed without reopening
      // UDP, so nothing listens until StartNetwork runs again.
      CloseUDP();
      if (!Initialized)
        return;
      LogHelper.SendMsg(LogMsgType.Level6, "Stopping Network");
      try
      {
        KeepAliveEnabled = false;
        CloseTCP(false);
      }
      catch (Exception e)
      {
        LogHelper.SendException("StopNetwork", e);
      }
      Online = false;
      Initialized = false;
      WriteSettings();
    }

    //! \brief Utility function to stop and start the network communications.
    private static void ReconnectNetwork()
    {
      // StopNetwork runs synchronously, then StartNetwork runs half a second later through
      // Perform, giving sockets time to release the port. RestartNetwork below does the same.
      StopNetwork();
      Perform(0.5f, StartNetwork);
    }

    //! \brief Utility function to stop and start the network communications.
    public static void RestartNetwork()
    {
      StopNetwork();
      Perform(0.5f, StartNetwork);
    }
    
    //! \brief Utility function to stop and start just the UDP comm port.
    private static void RestartUDP()
    {
      // Closes the listener now and reopens it on all addresses half a second later.
      CloseUDP();
      Perform(0.5f, () => InitializeUDP());
    }

    /// <summary>
    /// Sleeps on a BackgroundWorker thread, then runs the action from RunWorkerCompleted. That
    /// event is raised on the synchronization context of the thread that started the worker, which
    /// is the UI thread when called from it.
    /// </summary>
    private static void Perform(double delay, Action action)
    {
      var worker = new BackgroundWorker();
      worker.DoWork += delegate
      {
        System.Threading.Thread.Sleep(TimeSpan.FromSeconds(delay));
      };
      worker.RunWorkerCompleted += delegate
      {
        action();
      };
      worker.RunWorkerAsync();
    }

    /// <summary>
    /// Polls adapters every second on a timer thread. It reconnects when the bound adapter
    /// disappears, restarts UDP on any address change while not connected, and tracks how long an
    /// unconnected host keeps a link-local address.
    /// </summary>
    private static void InitializeAddressChangeTimer()
    {
      addressChangeTimer.AutoReset = true;
      addressChangeTimer.Interval = kAddressChangeTimerInterval;
      addressChangeTimer.Elapsed += delegate(object sender, ElapsedEventArgs args)
      {
        if (!NetworkEnabled) return;
        EnumerateAddresses();
        // Addresses are joined with a trailing space each. Two ticks match only when the same
        // addresses come in the same order.
        var addresses = adapters.Aggregate("", (current, adapter) => current + (adapter + " "));
        // last means the bound address existed at the previous change and running means it exists
        // now. An address that was there and is now gone triggers a reconnect.
        var last = lastIPAddrStr.Split(' ').Contains(LocalIpAddress);
        var running = adapters.Contains(LocalIpAddress);
        var auto = addresses.Contains(kAutoIPAddr);
        if (!addresses.Equals(lastIPAddrStr))
        {
          LogHelper.Send(LogMsgType.Orange, "Address changed", addresses);
          if (Initialized && last && !running)
          {
            LogHelper.SendMsg(LogMsgType.Red, "Network monitor is stopping network because adapter disappeared...");
            SyncObject.Invoke(new Action(ReconnectNetwork), null);
          }
          // Without a live or pending TCP connection, UDP is restarted so the listener binds to
          // the new address set.
          if (udpClient != null && !TCPClientIsConnected && !isConnecting)
            Perform(0.1, RestartUDP);
          // Only while not initialized: the expiry starts when link-local addresses first appear
          // and is cleared when none remain.
          if (!Initialized)
          {
            if (!(lastIPAddrStr.Contains(kAutoIPAddr)) && auto)
              autoIPExpireTime = DateTime.Now.AddSeconds(kAutoExpireTime);
            else if (!auto)
              autoIPExpireTime = DateTime.MaxValue;
          }
          lastIPAddrStr = addresses;
        }
        // Past the expiry the notification is posted once through SyncObject, and the expiry is
        // cleared so it does not repeat.
        if (!Initialized && DateTime.Now > autoIPExpireTime)
        {
          LogHelper.SendMsg(LogMsgType.Red, "Network monitor stuck on Auto IP address...");
          SyncObject.Invoke(new Action<string>(NotificationCenterManager.Instance.PostNotification), new object[] { kStuckOnAutoIPAddress });
          autoIPExpireTime = DateTime.MaxValue;
        }
      };
      addressChangeTimer.Start();
    }

    //! \brief Return list of connected network adapters.
    private static List<NetworkInfo> GetAdapterList()
    {
      // Returns IPv4-capable adapters that are up, skipping loopback, tunnel and adapters named
      // "OpenVPN". When a gateway or address is listed more than once, the last one wins.
      var result = new List<NetworkInfo>();
      // An "ip/mask" override replaces enumeration with a single entry that has only address and
      // mask set. The MAC, gateway and name stay null.
      if (!String.IsNullOrEmpty(DeviceLocalAddress)) // "ip/mask": use this address alone, e.g. loopback for a device stand-in
        return new List<NetworkInfo> { new NetworkInfo { IPAddress = DeviceLocalAddress.Split('/')[0], SubnetMask = DeviceLocalAddress.Split('/')[1] } };
      foreach (var ni in NetworkInterface.GetAllNetworkInterfaces())
      {
        if (ni.NetworkInterfaceType == NetworkInterfaceType.Loopback)
          continue;
        if (ni.NetworkInterfaceType == NetworkInterfaceType.Tunnel)
          continue; // OpenVPN driver
        if (ni.OperationalStatus != OperationalStatus.Up)
          continue; // Skip if the ethernet connector is not connected.
        if (ni.Name.Equals("OpenVPN"))
          continue; // Desktop version of OpenVPN driver
        LogHelper.SendIf(logOnce, String.Format("Interface: Name={0} Desc={1} Type={2} Status={3}", ni.Name, ni.Description, ni.NetworkInterfaceType, ni.OperationalStatus));
        var info = new NetworkInfo { Description = ni.Name };
        var address = ni.GetPhysicalAddress();
        info.MacAddress = MacAddressFromBuffer(address.GetAddressBytes());
        LogHelper.SendIf(logOnce, String.Format("  MAC: {0}", info.MacAddress));
        var ipProps = ni.GetIPProperties();
        try
        {
          var ipv4Props = ipProps.GetIPv4Properties();
          info.DHCPEnabled = ipv4Props.IsDhcpEnabled;
          LogHelper.SendIf(logOnce, String.Format("  DHCP: {0}", info.DHCPEnabled));
          foreach (var gwa in ipProps.GatewayAddresses)
          {
            info.Gateway = gwa.Address.ToString();
            LogHelper.SendIf(logOnce, String.Format("  Gateway: {0}", info.Gateway));
          }
          foreach (var ip in ipProps.UnicastAddresses)
          {
            if (ip.Address.AddressFamily != AddressFamily.InterNetwork) continue;
            info.IPAddress = ip.Address.ToString();
            LogHelper.SendIf(logOnce, String.Format("  IP Address: {0}", info.IPAddress));
            info.SubnetMask = ip.IPv4Mask.ToString();
            LogHelper.SendIf(logOnce, String.Format("  Subnet Mask: {0}", info.SubnetMask));
          }
        }
        catch (Exception ex)
        {
          if (logOnce)
            LogHelper.SendException("  Adapter", ex);
        }
        // Adapters with no IPv4 unicast address are left out, so their MAC and gateway never
        // become local settings.
        if (info.IPAddress != null)
          result.Add(info);
      }
      logOnce = false;
      return result;
    }

    /// <summary>
    /// Refreshes the address list that the address-change tick compares; only IP addresses are
    /// kept.
    /// </summary>
    private static void EnumerateAddresses()
    {
      adapters.Clear();
      foreach (var info in GetAdapterList())
        adapters.Add(info.IPAddress);
    }

    public static bool DisableNagle { get; set; }
    public static bool LogKeepAlive { get; set; }
    public static bool LogSendRecv { get; set; }
    public static string DeviceLocalAddress { get; set; }

    /// <summary>
    /// Each setting is read with the current value as its default, so an absent entry leaves the
    /// built-in value in place.
    /// </summary>
    public static void ReadSettings()
    {
      DisableNagle = SettingsStore.ReadValue(kDisableNagle, DisableNagle);
      LogKeepAlive = SettingsStore.ReadValue(kLogKeepAlive, LogKeepAlive);
      LogSendRecv = SettingsStore.ReadValue(kLogSendRecv, LogSendRecv);
      DeviceLocalAddress = SettingsStore.ReadValue("DeviceLocalAddress", DeviceLocalAddress);
      // Read during the static constructor, before any socket is bound, so a changed port applies
      // to both listening and sending.
      kDorvaNiaPort = SettingsStore.ReadValue("DevicePort", kDorvaNiaPort);
    }

    /// <summary>
    /// Persists only the three diagnostic flags and commits them. StopNetwork calls this on every
    /// stop that follows initialization.
    /// </summary>
    public static void WriteSettings()
    {
      SettingsStore.WriteValue(kDisableNagle, DisableNagle);
      SettingsStore.WriteValue(kLogKeepAlive, LogKeepAlive);
      SettingsStore.WriteValue(kLogSendRecv, LogSendRecv);
      SettingsStore.CommitValues();    
    }

    private const string kDisableNagle = "DisableNagle";
    private const string kLogKeepAlive = "LogKeepAlive";
    private const string kLogSendRecv = "LogSendRecv";

    /// <summary>
    /// Appends the device type, local address, adapter name and remote address to the given node; a
    /// node without an owner document is left unchanged.
    /// </summary>
    public static void ToXML(XmlNode platformNode)
    {
      if (platformNode.OwnerDocument == null)
        return;
      XMLHelper.AppendString(platformNode, "DeviceType", DeviceType.ToString());
      XMLHelper.AppendString(platformNode, "LocalIPAddress", LocalIpAddress);
      XMLHelper.AppendString(platformNode, "LocalAdapterName", LocalAdapterName);
      XMLHelper.AppendString(platformNode, "RemoteIPAddress", RemoteIpAddress);
    }
  }
}
