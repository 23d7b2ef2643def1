// Stand-in for the camera motion-control device ("brain", DorvaNia edition) that daldaDex drives over the network.
// It serves the device's side of the protocol (protocol 2, big-endian; see shared/device-protocol.md) on loopback from
// its own simulated state: it listens on TCP 127.0.0.2:<port> and announces itself by UDP NetworkInfo to 127.0.0.1:<port>.
// It is not the device's firmware: motion, playback and flash writes are simulated in time.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace StandIns
{
  /// <summary>One simulated motor axis of the device.</summary>
  public class DeviceAxis
  {
    public byte Address { get; internal set; }
    public int Position { get { return (int)Math.Round(Pos); } }
    public int EndPosition { get; internal set; }
    public bool Enabled { get; internal set; }
    public bool Moving { get; internal set; }
    public string Name { get; internal set; }
    public byte AxisType { get; internal set; }
    public byte ProfileType { get; internal set; }
    public byte ProfileVersion { get; internal set; }
    public byte Driver { get; internal set; }
    public byte AuxState { get; internal set; }
    public byte LedState { get; internal set; }
    public byte EncLoss { get; internal set; }
    internal double Pos, Target, Speed, Rpm; // counts, counts, counts/s, rpm last set by SetSpeedAccel
    internal bool Notify;
  }

  /// <summary>A file received through UploadFileState/UploadFileData.</summary>
  public class UploadedFile
  {
    internal readonly MemoryStream Data = new MemoryStream();
    public string Name { get; internal set; }
    public uint Size { get; internal set; }
    public bool IsFirmware { get; internal set; }
    public bool Completed { get; internal set; }
    public long Received { get { return Data.Length; } }
  }

  public class DeviceStandIn
  {
    private const double kCountsPerRev = 4000; // encoder counts per motor turn: rpm * 4000 / 60 counts per second
    private const int kRebootSeconds = 11;     // silent after ResetDevice; the program restarts its network 10 s after sending it
    private static readonly IPAddress DeviceIp = IPAddress.Parse("127.0.0.2"), ProgramIp = IPAddress.Parse("127.0.0.1");
    private static readonly Dictionary<int, string> kMsgNames = Names("02 NetworkInfo 03 MotorPosition 07 LedStatus 08 RealTimeClock 0B MotorInfo 0C WiFiConfig 0D FirmwareVersion 0F DeviceInfo 10 UserPassword 11 DevicePassword 12 TrajectoryData 13 MotorCurrentUpdates 14 ErrorInterfaceStatus 15 TMLEnabled 16 MotorControlMode 1B IPosAuxState 1C IPosLedState 1D EncLossProtection 1E AccessoryInfo 1F DeviceGUID 20 UISetting 21 AutoCalibration 22 LimitSwitchConfig 25 SlaveInfo 80 Action 81 Notification");
    private static readonly Dictionary<int, string> kActionNames = Names("01 ResetDevice 02 ResetAxis 03 MarkBegin 04 MarkEnd 05 StartPlayback 06 StopPlayback 07 RapidToFirstKeyFrame 09 TakePicture 0A StartWriteFlash 0B RapidReverseToFirstKeyFrame 0C ConfigureMotor 0E BackupCalibration 0F SetupPlayback 10 EnableAxis 11 DisableAxis 13 DeleteBrainFiles 14 CheckMotorMotionStatus 16 OpenShutterFocus 17 CloseShutterFocus 18 RefreshMotorProfiles 1A StartFlashMarks 1B SetSpeedAccel 1C SetPosSpeedAccel 20 TriggerPlayback 21 UploadFileState 22 UploadFileData");
    private static readonly Dictionary<int, string> kNoteNames = Names("01 MotorStatus 02 PlaybackStatus 03 ErrorStatus 05 WriteFlashCompleted 07 MotorPosition 08 MotorConfigured 0A CalibrationBackup 0E BrainFilesDeleted 09 CurrentInfo 0F MotorMotionStatus 10 MotorProfilesRefreshed 11 MotorCalibrated 14 UploadFileStatus FF Unsupported");

    private readonly object sync = new object();
    private readonly List<DeviceAxis> axes = new List<DeviceAxis>();
    private readonly List<UploadedFile> files = new List<UploadedFile>();
    private readonly Dictionary<int, byte> regs = new Dictionary<int, byte> { { 0x13, 0 }, { 0x14, 0 }, { 0x15, 0 }, { 0x16, 0 } };
    private readonly List<KeyValuePair<byte, byte[]>> blocks = new List<KeyValuePair<byte, byte[]>>();
    private readonly List<Track> tracks = new List<Track>();
    private Dictionary<byte, int[]> backup; // address -> {end position, position}
    private TcpListener listener;
    private UdpClient udp;
    private TcpClient client;
    private volatile bool running;
    private int runGen; // a playback run stops when this changes
    private bool rebooted, prepared, firmwareNext, moreMoves;
    private int moveCount; // moves in the loaded trajectory: MultiLapse uploads several
    private byte setupDir;
    private float setupStart;
    private DateTime quietUntil, delayEnd;
    private UploadedFile upload;
    private int nextBlock;
    private byte[] pbBlock, tlBlock, flashImage;
    private Version flashVersion; // the version the written image carries in its name, run from the next restart
    private long clockOffset;

    private class Track { public DeviceAxis Axis; public int Begin, End, Move; public double Rpm; public float[] Seg; }

    public DeviceStandIn(int port = 5520, int axisCount = 3, bool calibrated = false, string firmware = "4.9.2.8", string password = "", bool untypedMotor = false)
    {
      Port = port;
      Firmware = new Version(firmware);
      DevicePassword = password;
      UserPassword = "";
      WiFiChannel = 6;
      WiFiSsid = "StandIn";
      WiFiPassword = "";
      var types = new byte[] { 1, 2, 3, 5, 6, 7, 4, 8 };
      var names = new[] { "", "Slider", "Pan", "Tilt", "Turntable", "Focus", "Iris", "Zoom", "VertSlider" };
      for (var i = 0; i < axisCount; i++)
      {
        var type = untypedMotor && i == axisCount - 1 ? (byte)0 : types[i % types.Length];
        axes.Add(new DeviceAxis { Address = (byte)(i + 1), Name = type == 0 ? "Motor" + (i + 1) : names[type], AxisType = type, Enabled = true,
          ProfileType = 0, ProfileVersion = 5, Driver = 2, EndPosition = calibrated ? 400000 : 0 });
      }
      Axes = axes.AsReadOnly();
    }

    public int Port { get; private set; }
    public Version Firmware { get; private set; }
    public ReadOnlyCollection<DeviceAxis> Axes { get; private set; }
    public bool Connected { get { return client != null; } }
    public bool Led1 { get; private set; }
    public bool Led2 { get; private set; }
    public string DevicePassword { get; private set; }
    public string UserPassword { get; private set; }
    public byte PlaybackMode { get; private set; }
    public byte PlaybackStatus { get; private set; }
    public float PlaybackElapsed { get; private set; }
    public uint Photos { get; private set; }
    public uint PicturesTaken { get; private set; }
    public int FlashMarks { get; private set; }
    public byte WiFiChannel { get; private set; }
    public string WiFiSsid { get; private set; }
    public string WiFiPassword { get; private set; }
    public bool WiFiClientMode { get; private set; }
    public bool MotorCurrentUpdates { get { return regs[0x13] == 1; } }
    public byte ErrorInterfaceStatus { get { return regs[0x14]; } }
    public bool TMLEnabled { get { return regs[0x15] == 1; } }
    public byte MotorControlMode { get { return regs[0x16]; } }
    public IList<KeyValuePair<byte, byte[]>> TrajectoryBlocks { get { lock (sync) return blocks.ToList().AsReadOnly(); } }
    public IList<UploadedFile> Files { get { lock (sync) return files.ToList().AsReadOnly(); } }
    /// <summary>End position per motor address of the stored calibration backup, or null while none is stored.</summary>
    public IDictionary<byte, int> CalibrationBackup { get { lock (sync) return backup == null ? null : backup.ToDictionary(b => b.Key, b => b.Value[0]); } }

    public void Start()
    {
      listener = new TcpListener(DeviceIp, Port);
      listener.Start();
      udp = new UdpClient(new IPEndPoint(DeviceIp, 0));
      running = true;
      foreach (ThreadStart loop in new ThreadStart[] { AcceptLoop, AnnounceLoop, MotionLoop })
        new Thread(loop) { IsBackground = true }.Start();
      Console.WriteLine("DeviceStandIn: {0} axes, firmware {1}, TCP {2}:{3}, announcing to {4}:{3}", axes.Count, Firmware, DeviceIp, Port, ProgramIp);
    }

    public void Stop()
    {
      lock (sync)
      {
        running = false;
        runGen++;
        listener.Stop();
        udp.Close();
        if (client != null) client.Close();
      }
    }

    public static void Main(string[] args)
    {
      int port = 5520, count = 3;
      bool calibrated = false, untyped = false;
      string firmware = "4.9.2.8", password = "";
      for (var i = 0; i < args.Length; i++)
        switch (args[i])
        {
          case "--port": port = int.Parse(args[++i]); break;
          case "--axes": count = int.Parse(args[++i]); break;
          case "--calibrated": calibrated = true; break;
          case "--firmware": firmware = args[++i]; break;
          case "--password": password = args[++i]; break;
          case "--untyped": untyped = true; break;
          default:
            Console.WriteLine("usage: mono DeviceStandIn.exe [--port 5520] [--axes 3] [--calibrated] [--firmware 4.9.2.8] [--password PW] [--untyped]");
            return;
        }
      new DeviceStandIn(port, count, calibrated, firmware, password, untyped).Start();
      Thread.Sleep(Timeout.Infinite);
    }

    // ---- transport ----

    private void AnnounceLoop()
    {
      while (running)
      {
        try
        {
          if (client == null && DateTime.Now >= quietUntil)
          {
            var m = new Msg(0x02).U8(0).Raw(new byte[] { 2, 0, 0x7F, 0, 0, 2 }).Raw(DeviceIp.GetAddressBytes()).Raw(new byte[] { 255, 0, 0, 0, 0, 0, 0, 0 }).Bytes();
            Log("UDP >", m);
            udp.Send(m, m.Length, new IPEndPoint(ProgramIp, Port));
          }
        }
        catch (Exception e) { if (running) Console.WriteLine("UDP send error: " + e.Message); }
        Thread.Sleep(1000);
      }
    }

    private void AcceptLoop()
    {
      while (running)
      {
        TcpClient c;
        try { c = listener.AcceptTcpClient(); }
        catch (Exception) { return; }
        c.SendTimeout = 5000; // a program that stops reading must not hold the stand-in's lock for good
        Console.WriteLine("TCP session from {0}", c.Client.RemoteEndPoint);
        lock (sync)
        {
          client = c;
          SendDeviceInfo();
        }
        try
        {
          var stream = c.GetStream();
          for (var m = ReadMsg(stream); m != null; m = ReadMsg(stream))
            Handle(m);
        }
        catch (Exception e) { if (running) Console.WriteLine("TCP session: " + e.Message); }
        lock (sync)
        {
          c.Close();
          if (client == c) client = null;
        }
        Console.WriteLine("TCP session closed");
      }
    }

    private static byte[] ReadMsg(Stream s)
    {
      var head = ReadBytes(s, new byte[6]);
      if (head == null) return null;
      var m = new byte[Math.Max(6, head[1] << 8 | head[2])];
      Array.Copy(head, m, 6);
      return ReadBytes(s, m, 6);
    }

    private static byte[] ReadBytes(Stream s, byte[] buffer, int offset = 0)
    {
      while (offset < buffer.Length)
      {
        var n = s.Read(buffer, offset, buffer.Length - offset);
        if (n == 0) return null;
        offset += n;
      }
      return buffer;
    }

    private void Send(Msg msg)
    {
      var m = msg.Bytes();
      lock (sync)
      {
        if (client == null)
        {
          Log("dropped (no session) >", m);
          return;
        }
        Log("TCP >", m);
        try { client.GetStream().Write(m, 0, m.Length); } // one write per message: the program parses the length after its first read
        catch (Exception e) { Console.WriteLine("TCP send error: " + e.Message); }
      }
    }

    private static void Log(string dir, byte[] m)
    {
      var id = m[3] << 8 | m[4];
      var name = Name(kMsgNames, id);
      var p = 6;
      if (id >= 0x80 && m.Length > 6)
      {
        name += "." + Name(id == 0x80 ? kActionNames : kNoteNames, m[6]);
        p = 7;
      }
      var type = m[5] & 0xF;
      var n = Math.Min(m.Length - p, 48);
      Console.WriteLine("{0:HH:mm:ss.fff} {1} {2} {3} [{4}{5}]", DateTime.Now, dir, name, type < 3 ? new[] { "Set", "Get", "Response" }[type] : "type" + type,
        n > 0 ? BitConverter.ToString(m, p, n) : "", m.Length - p > n ? "..." : "");
    }

    private static string Name(Dictionary<int, string> names, int id)
    {
      string s;
      return names.TryGetValue(id, out s) ? s : string.Format("0x{0:X2}", id);
    }

    private static Dictionary<int, string> Names(string list)
    {
      var a = list.Split(' ');
      var d = new Dictionary<int, string>();
      for (var i = 0; i + 1 < a.Length; i += 2)
        d[Convert.ToInt32(a[i], 16)] = a[i + 1];
      return d;
    }

    // ---- messages ----

    private bool FwAtLeast(string v) { return Firmware >= new Version(v); }
    private static Msg Note(byte id) { return new Msg(0x81).U8(id); }
    private void Error(byte code, byte addr) { Send(Note(0x03).U8(code).U8(addr)); }
    private DeviceAxis AxisAt(byte addr) { return axes.FirstOrDefault(a => a.Address == addr); }
    private bool HasPassword { get { return !string.IsNullOrEmpty(DevicePassword) && DevicePassword != "NONE"; } }
    private static long UnixNow() { return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds; }

    private void SendDeviceInfo()
    {
      var left = PlaybackStatus == 8 ? (uint)Math.Max(0, (delayEnd - DateTime.Now).TotalSeconds) : 0;
      var m = new Msg(0x0F).U8(PlaybackMode).U8(PlaybackStatus).U8(Firmware.Major).U8(Firmware.Minor).U8(Firmware.Build).U8(Firmware.Revision)
        .U8(1).U8(rebooted ? 0x81 : 0x01).Str(DevicePassword ?? "").U8(WiFiChannel).Str(WiFiSsid).U8(0).U32(left).F32(PlaybackElapsed);
      if (FwAtLeast("4.9.2.1")) m.U32(Photos);
      rebooted = false;
      Send(m);
    }

    private void SendMotorInfo()
    {
      var m = new Msg(0x0B).U8(axes.Count);
      foreach (var a in axes)
      {
        m.U8(a.Address).I32(a.Position).I32(a.EndPosition).U8(0).U8(a.AuxState).U8(a.LedState).U8(a.ProfileType).U8(a.ProfileVersion).U8(a.Driver).Str(a.Name);
        if (Firmware > new Version(4, 6, 0, 4)) m.U8(a.AxisType);
      }
      Send(m);
    }

    private void Handle(byte[] msg)
    {
      Log("TCP <", msg);
      var id = msg[3] << 8 | msg[4];
      var get = (msg[5] & 0xF) == 1;
      var r = new Reader(msg, 6);
      lock (sync)
      {
        try
        {
          switch (id)
          {
            case 0x0D: Send(new Msg(0x0D).U8(Firmware.Major).U8(Firmware.Minor).U8(Firmware.Build).U8(Firmware.Revision)); break;
            case 0x0F: SendDeviceInfo(); break;
            case 0x0B: SendMotorInfo(); break;
            case 0x07:
              if (get) Send(new Msg(0x07).Bool(Led1).Bool(Led2));
              else { Led1 = r.Bool(); Led2 = r.Bool(); }
              break;
            case 0x08: clockOffset = r.U32() - UnixNow(); break;
            case 0x0C:
              if (get)
              {
                var m = new Msg(0x0C).U8(WiFiChannel).Str(WiFiSsid);
                Send(FwAtLeast("4.9.0.32") ? m.Str(WiFiPassword).Bool(WiFiClientMode) : m);
              }
              else
              {
                WiFiChannel = r.U8();
                WiFiSsid = r.Str();
                if (FwAtLeast("4.9.0.32")) { WiFiPassword = r.Str(); WiFiClientMode = r.Bool(); }
              }
              break;
            case 0x10:
              UserPassword = r.Str();
              if (HasPassword && UserPassword != DevicePassword) Error(15, 0);
              break;
            case 0x11: DevicePassword = r.Str(); break;
            case 0x12:
              if (get)
              {
                var m = new Msg(0x12).U8(blocks.Count);
                foreach (var b in blocks) m.U8(b.Key).U16(b.Value.Length).Raw(b.Value);
                Send(m);
              }
              else
              {
                // MultiLapse uploads its moves one after another before an action sets up playback: they add up.
                if (!moreMoves) blocks.Clear();
                for (int i = 0, n = r.U8(); i < n; i++) blocks.Add(new KeyValuePair<byte, byte[]>(r.U8(), r.Block()));
                moreMoves = blocks.Any(b => b.Key == 1 && b.Value[0] == 6);
              }
              break;
            case 0x13: case 0x14: case 0x15: case 0x16:
              if (get) Send(new Msg((ushort)id).U8(regs[id]));
              else regs[id] = r.U8();
              break;
            case 0x03: { var a = AxisAt(r.U8()); if (a != null) MoveAxis(a, r.I32(), a.Rpm, true); break; }
            case 0x1B: { var a = AxisAt(r.U8()); if (a != null) a.AuxState = r.U8(); break; }
            case 0x1C: { var a = AxisAt(r.U8()); if (a != null) a.LedState = r.U8(); break; }
            case 0x1D:
            {
              var addr = r.U8();
              var a = AxisAt(addr);
              if (a == null) Error(4, addr);
              else if (get) Send(new Msg(0x1D).U8(addr).U8(a.EncLoss));
              else a.EncLoss = r.U8();
              break;
            }
            case 0x1E: Send(new Msg(0x1E).U8(0)); break; // no accessories attached
            case 0x80: HandleAction(r); break;
            default: Send(Note(0xFF).U8(0).U16(3).U16(id).U8(msg[5])); break;
          }
        }
        catch (IndexOutOfRangeException) { Console.WriteLine("message too short, ignored"); }
        catch (ArgumentException) { Console.WriteLine("message too short, ignored"); }
      }
    }

    private void HandleAction(Reader r)
    {
      var action = r.U8();
      moreMoves = false;
      DeviceAxis a = null;
      byte addr = 0;
      if (action == 0x02 || action == 0x03 || action == 0x04 || action == 0x10 || action == 0x11 || action == 0x14 || action == 0x1B || action == 0x1C)
      {
        addr = r.U8();
        a = AxisAt(addr);
        if (a == null)
        {
          Error(4, addr);
          return;
        }
      }
      switch (action)
      {
        case 0x01: ThreadPool.QueueUserWorkItem(_ => { Thread.Sleep(300); Reboot(); }); break;
        case 0x02:
          var hard = r.U8() == 0;
          a.Moving = false;
          a.EndPosition = 0;
          if (hard) a.Pos = a.Target = 0;
          Send(Note(0x11).U8(addr).I32(0));
          break;
        case 0x03:
          a.Moving = false;
          a.Pos = a.Target = 0; // the begin mark becomes the origin
          a.EndPosition = 0;
          // No MotorCalibrated: the program posts the mark begin itself. A 0 would reset the axis (its begin mark
          // too), and a non-zero position would make Brain post the mark begin a second time.
          break;
        case 0x04:
          r.I32(); // backlash compensation
          var end = r.I32();
          a.EndPosition = end != 0 ? end : a.Position; // the program sends 0 online: the end is where the motor stands
          a.Enabled = true;
          Send(Note(0x11).U8(addr).I32(a.EndPosition));
          break;
        case 0x05: StartPlayback(r.U8(), r.F32()); break;
        case 0x06: StopPlayback(); break;
        case 0x07:
          runGen++;
          prepared = false;
          if (!LoadMove()) break;
          PlaybackElapsed = 0;
          foreach (var t in tracks) MoveAxis(t.Axis, TrackPos(t, 0), t.Rpm, true);
          break;
        case 0x09: PicturesTaken++; break;
        case 0x0B:
        {
          var secs = r.U32();
          var g = ++runGen;
          if (!LoadMove()) break;
          var start = PlaybackElapsed;
          Spawn(() => Run(g, 1, start, secs > 0 ? start / secs : 1e9, false, true));
          break;
        }
        case 0x0C: ConfigureMotor(r); break;
        case 0x0E: BackupCalibration(r.U8()); break;
        case 0x0F:
        {
          setupDir = r.U8();
          setupStart = r.F32();
          var g = ++runGen;
          prepared = false;
          if (!LoadMove()) break;
          PlaybackElapsed = setupStart;
          Spawn(() => { if (MoveToMove(g, setupStart)) Step(g, () => { prepared = true; SendStatus(7); }); });
          break;
        }
        case 0x10: a.Enabled = true; break;
        case 0x11: a.Enabled = false; break;
        case 0x13:
        {
          var type = r.U8();
          files.RemoveAll(f => type == 4 || (type != 1 && (type == 0) == f.IsFirmware));
          firmwareNext = type == 0;
          Send(Note(0x0E).U8(0));
          break;
        }
        case 0x14: Send(Note(0x0F).U8(16).U8(addr)); break; // normal operation
        case 0x18: Send(Note(0x10).U8(0)); break;
        case 0x1B:
          a.Rpm = r.F32();
          if (a.Rpm <= 0) MoveAxis(a, a.Pos, 0, true);
          else if (a.Moving) a.Speed = a.Rpm * kCountsPerRev / 60;
          break;
        case 0x1C: MoveAxis(a, r.I32(), r.F32(), true); break;
        case 0x20: if (PlaybackStatus == 7) StartPlayback(setupDir, setupStart); break;
        case 0x21: UploadState(r); break;
        case 0x22: UploadData(r.U16(), r.Block()); break;
        case 0x1A: FlashMarks++; break;
        case 0x0A: case 0x16: case 0x17: break; // flash write over FTP, shutter/focus: nothing to simulate
        default: Send(Note(0xFF).U8(0).U16(3).U16(0x80).U8(0)); break;
      }
    }

    private void ConfigureMotor(Reader r)
    {
      byte task = r.U8(), oldAddr = r.U8(), newAddr = r.U8(), profType = r.U8(), profVer = r.U8();
      var name = r.Str();
      var axisType = Firmware > new Version(4, 6, 0, 4) ? r.U8() : (byte)0;
      var a = AxisAt(oldAddr);
      byte status = 0;
      if (a == null || (task == 0 && newAddr != oldAddr && AxisAt(newAddr) != null)) status = 1;
      else if (task == 0) a.Address = newAddr;
      else if (task == 1) { a.ProfileType = profType; a.ProfileVersion = profVer; a.EndPosition = 0; }
      else if (task == 2) a.Name = name;
      else if (task == 3) a.AxisType = axisType;
      Send(Note(0x08).U8(status));
    }

    private void BackupCalibration(byte action)
    {
      byte status = 0;
      if (action == 0)
      {
        if (axes.Count == 0) status = 1;
        else if (axes.All(x => x.EndPosition == 0)) status = 2;
        else backup = axes.ToDictionary(x => x.Address, x => new[] { x.EndPosition, x.Position });
      }
      else if (action == 1)
      {
        if (backup == null) status = 2;
        else
          foreach (var x in axes.Where(x => backup.ContainsKey(x.Address)))
          {
            x.EndPosition = backup[x.Address][0];
            x.Pos = x.Target = backup[x.Address][1];
          }
      }
      else if (action == 2) backup = null;
      else if (action == 3) status = (byte)(backup != null ? 1 : 0); // 1: a backup exists
      Send(Note(0x0A).U8(action).U8(status));
    }

    private void UploadState(Reader r)
    {
      var state = r.U8();
      if (state == 0)
      {
        upload = new UploadedFile { Name = r.Str(), Size = r.U32(), IsFirmware = firmwareNext };
        nextBlock = 1;
        if (upload.Size == 0 || upload.Size > 16 << 20) UploadAbort(3);
        else Send(Note(0x14).U8(0));
      }
      else if (state == 1) upload = null;
      else if (upload == null) Send(Note(0x14).U8(1).U8(0));
      else if (upload.Received != upload.Size) UploadAbort(3);
      else
      {
        var f = upload;
        upload = null;
        f.Completed = true;
        files.RemoveAll(x => x.Name == f.Name);
        files.Add(f);
        Send(Note(0x14).U8(2));
        if (!f.IsFirmware) return;
        firmwareNext = false;
        ThreadPool.QueueUserWorkItem(_ =>
        {
          Thread.Sleep(1000); // writing the flash
          lock (sync)
          {
            var data = f.Data.ToArray();
            var same = flashImage != null && flashImage.SequenceEqual(data);
            flashImage = data;
            var v = Regex.Match(f.Name, @"\d+(_\d+){3}").Value.Replace('_', '.'); // DorvaNia_4_9_2_8.bin
            if (v != "") flashVersion = new Version(v);
            Send(Note(0x05).U8(same ? 1 : 0));
          }
        });
      }
    }

    private void UploadData(int blockNr, byte[] data)
    {
      if (upload == null) return;
      if (blockNr != nextBlock || upload.Received + data.Length > upload.Size) UploadAbort(1);
      else
      {
        upload.Data.Write(data, 0, data.Length);
        nextBlock++;
      }
    }

    private void UploadAbort(byte error)
    {
      upload = null;
      Send(Note(0x14).U8(1).U8(error));
    }

    private void Reboot()
    {
      lock (sync)
      {
        if (flashVersion != null) Firmware = flashVersion;
        Console.WriteLine("DeviceStandIn: rebooting, firmware {0}", Firmware);
        runGen++;
        prepared = false;
        PlaybackStatus = 0;
        PlaybackElapsed = 0;
        Photos = 0;
        upload = null;
        rebooted = true;
        foreach (var a in axes)
        {
          a.Moving = false;
          a.Pos = a.Target = 0; // a power cycle loses encoder positions and calibration; a backup survives
          a.EndPosition = 0;
        }
        quietUntil = DateTime.Now.AddSeconds(kRebootSeconds);
        if (client != null) client.Close();
      }
    }

    // ---- motion ----

    private void MoveAxis(DeviceAxis a, double target, double rpm, bool notify)
    {
      if (rpm <= 0)
      {
        a.Moving = false;
        a.Pos = a.Target = Math.Round(a.Pos);
        if (notify) Send(Note(0x07).U8(a.Address).I32(a.Position));
        return;
      }
      a.Target = target;
      a.Speed = rpm * kCountsPerRev / 60;
      a.Notify = notify;
      a.Moving = true;
    }

    private void MotionLoop()
    {
      DateTime last = DateTime.Now, lastCurrent = last;
      while (running)
      {
        Thread.Sleep(20);
        lock (sync)
        {
          var now = DateTime.Now;
          var dt = (now - last).TotalSeconds;
          last = now;
          foreach (var a in axes.Where(x => x.Moving))
          {
            var d = a.Target - a.Pos;
            if (Math.Abs(d) > a.Speed * dt)
            {
              a.Pos += Math.Sign(d) * a.Speed * dt;
              continue;
            }
            a.Pos = a.Target;
            a.Moving = false;
            if (a.Notify) Send(Note(0x07).U8(a.Address).I32(a.Position));
          }
          if (MotorCurrentUpdates && now.Second != lastCurrent.Second) // once a second: % of rated current, more while moving
          {
            var m = Note(0x09).U8(axes.Count);
            foreach (var a in axes) m.U8(a.Address).F32((float)(a.Moving ? 20 + a.Speed * 60 / kCountsPerRev / 100 : 5));
            Send(m);
          }
          lastCurrent = now;
        }
      }
    }

    // ---- the uploaded move and its playback ----

    private bool LoadMove()
    {
      tracks.Clear();
      pbBlock = tlBlock = null;
      moveCount = 0;
      foreach (var b in blocks)
      {
        if (b.Key == 1)
        {
          pbBlock = b.Value;
          moveCount++;
        }
        if (b.Key == 2) tlBlock = b.Value;
        if (b.Key != 4) continue;
        var r = new Reader(b.Value, 0);
        var addr = r.U8();
        r.U8(); // enabled
        var t = new Track { Axis = AxisAt(addr), Rpm = r.F32(), Move = moveCount - 1 };
        r.F32(); // max acceleration
        t.Begin = r.I32();
        t.End = r.I32();
        t.Seg = new float[r.U8() * 8];
        for (var i = 0; i < t.Seg.Length; i++) t.Seg[i] = r.F32();
        if (t.Axis == null)
        {
          Error(4, addr);
          return false;
        }
        tracks.Add(t);
      }
      if (pbBlock == null || pbBlock.Length < 16 || tracks.Count == 0)
      {
        Error(3, 0); // error in trajectory data
        return false;
      }
      PlaybackMode = pbBlock[0];
      return true;
    }

    // Position of a track at elapsed fraction e: its Bezier segments run over (time, position) normalised to 0..1.
    private static double TrackPos(Track t, double e)
    {
      var n = t.Seg.Length / 8;
      if (n == 0) return t.Axis.Pos;
      var k = 0;
      while (k < n - 1 && e > t.Seg[k * 8 + 6]) k++;
      var o = k * 8;
      double lo = 0, hi = 1, u = 0.5;
      for (var i = 0; i < 30; i++)
      {
        u = (lo + hi) / 2;
        if (Bezier(t.Seg[o], t.Seg[o + 2], t.Seg[o + 4], t.Seg[o + 6], u) < e) lo = u;
        else hi = u;
      }
      return t.Begin + Bezier(t.Seg[o + 1], t.Seg[o + 3], t.Seg[o + 5], t.Seg[o + 7], u) * (t.End - t.Begin);
    }

    private static double Bezier(double a, double b, double c, double d, double u)
    {
      var v = 1 - u;
      return v * v * v * a + 3 * v * v * u * b + 3 * v * u * u * c + u * u * u * d;
    }

    private void SendStatus(byte status)
    {
      PlaybackStatus = status;
      var m = Note(0x02).U8(status).F32(PlaybackElapsed);
      if (FwAtLeast("4.9.2.1")) m.U32(Photos);
      if (status != 6 && status != 7)
      {
        m.U8(FirstMove.Count());
        foreach (var t in FirstMove) m.U8(t.Axis.Address).I32(t.Axis.Position);
      }
      Send(m);
    }

    private IEnumerable<Track> FirstMove { get { return tracks.Where(t => t.Move == 0); } }

    // Puts the axes of one move (of several under MultiLapse) at elapsed fraction e.
    private void SetElapsed(double e, int move = 0)
    {
      PlaybackElapsed = (float)e;
      foreach (var t in tracks.Where(x => x.Move == move))
      {
        t.Axis.Moving = false;
        t.Axis.Pos = t.Axis.Target = Math.Round(TrackPos(t, e));
      }
    }

    private void StartPlayback(byte dir, float start)
    {
      var g = ++runGen;
      var ready = prepared && PlaybackStatus == 7;
      prepared = false;
      if (!LoadMove()) return;
      var duration = new Reader(pbBlock, 1).F32();
      Photos = 0;
      Spawn(() => Run(g, dir, start, duration > 0 ? 1 / duration : 1e9, PlaybackMode == 2 || PlaybackMode == 6, ready));
    }

    private void StopPlayback()
    {
      runGen++;
      prepared = false;
      foreach (var t in tracks) MoveAxis(t.Axis, 0, 0, false);
      SendStatus(5);
    }

    private static void Spawn(ThreadStart body) { new Thread(body) { IsBackground = true }.Start(); }

    // Runs a under the lock if run g is still current.
    private bool Step(int g, Action a)
    {
      lock (sync)
      {
        if (g != runGen || !running) return false;
        a();
        return true;
      }
    }

    private bool Wait(int g, double secs)
    {
      var end = DateTime.Now.AddSeconds(secs);
      do
      {
        if (!Step(g, () => { })) return false;
        Thread.Sleep(20);
      } while (DateTime.Now < end);
      return true;
    }

    private bool MoveToMove(int g, double e)
    {
      if (!Step(g, () => { foreach (var t in FirstMove) MoveAxis(t.Axis, Math.Round(TrackPos(t, e)), t.Rpm > 0 ? t.Rpm : 1000, false); }))
        return false;
      var moving = true;
      while (moving)
      {
        Thread.Sleep(20);
        if (!Step(g, () => moving = tracks.Any(t => t.Axis.Moving))) return false;
      }
      return true;
    }

    private bool TakePhotos(int g, uint count, double interval)
    {
      for (var i = 0; i < count; i++)
        if (!Step(g, () => { Photos++; SendStatus(6); }) || !Wait(g, interval)) return false;
      return true;
    }

    // One playback run: move to the start, delay, (shoot-move-shoot photos), the move itself, end of run, full stop.
    // rate is the elapsed fraction per second; dir 1 runs the elapsed fraction back to 0.
    private void Run(int g, int dir, double start, double rate, bool sms, bool atStart)
    {
      if (!atStart && !MoveToMove(g, start)) return;
      double delay = 0, interval = 0;
      uint pre = 0, move = 0, post = 0;
      if (!Step(g, () =>
      {
        var p = new Reader(pbBlock, 11);
        var mode = p.U8();
        var value = p.U32();
        delay = dir != 0 ? 0 : mode == 1 ? value : mode == 2 ? value - (UnixNow() + clockOffset) : 0;
        delayEnd = DateTime.Now.AddSeconds(delay);
        if (sms && tlBlock != null && tlBlock.Length >= 21)
        {
          interval = new Reader(tlBlock, 0).F32() + new Reader(tlBlock, 4).F32(); // each photo: exposure, then the delay
          move = new Reader(tlBlock, 8).U32();
          pre = new Reader(tlBlock, 13).U32() * (uint)moveCount;
          post = new Reader(tlBlock, 17).U32() * (uint)moveCount;
        }
      })) return;
      if (delay > 0 && !(Step(g, () => SendStatus(8)) && Wait(g, delay))) return;
      if (pre > 0 && !(Step(g, () => SendStatus(11)) && TakePhotos(g, pre, interval))) return;
      // After a forward run the move loops (reverse, rapidly after a rapid reverse setting, then forward) as often as
      // the playback block says; 255 loops until stopped.
      var loops = dir != 0 || sms ? 0 : pbBlock[9] != 0 ? pbBlock[9] : pbBlock[10];
      double forwardRate = rate, reverseRate = pbBlock[9] != 0 ? 1 / Math.Max(new Reader(pbBlock, 5).F32(), 0.001f) : rate;
      for (var leg = 0; ; leg++)
      {
        if (!Step(g, () => { SetElapsed(start); SendStatus((byte)(dir == 0 ? 2 : 3)); })) return;
        if (sms)
        {
          for (var i = 0; i < move; i++)
            for (var k = 0; k < moveCount; k++) // MultiLapse: each move in turn
            {
              var e = move > 1 ? (double)i / (move - 1) : 1;
              if (!Step(g, () => { SetElapsed(Math.Max(e, start), k); Photos++; SendStatus(6); }) || !Wait(g, interval)) return;
            }
        }
        else
        {
          var t0 = DateTime.Now;
          var done = false;
          while (!done)
          {
            Thread.Sleep(20);
            var e = start + (dir == 0 ? 1 : -1) * rate * (DateTime.Now - t0).TotalSeconds;
            done = e <= 0 || e >= 1;
            if (!Step(g, () => SetElapsed(Math.Max(0, Math.Min(1, e))))) return;
          }
        }
        if (leg >= 2 * loops && loops != 255) break;
        if (!Step(g, () => SendStatus(4))) return;
        dir = 1 - dir;
        start = dir;
        rate = dir == 0 ? forwardRate : reverseRate;
      }
      if (!Step(g, () => SendStatus(4))) return;
      if (post > 0 && !(TakePhotos(g, post, interval) && Step(g, () => SendStatus(12)))) return;
      if (!Wait(g, 0.5)) return; // the motors settle; the program's own run clock, started when it handled StartForward, reaches the end
      Step(g, () => SendStatus(5));
    }
  }

  /// <summary>Builds one message: header (protocol 2, length, id, Response) and big-endian fields.</summary>
  internal class Msg
  {
    private readonly List<byte> b = new List<byte>();
    public Msg(ushort id) { U8(2).U16(0).U16(id).U8(2); }
    public Msg U8(int v) { b.Add((byte)v); return this; }
    public Msg Bool(bool v) { return U8(v ? 1 : 0); }
    public Msg U16(int v) { return U8(v >> 8).U8(v); }
    public Msg I32(int v) { return U16(v >> 16).U16(v); }
    public Msg U32(uint v) { return I32((int)v); }
    public Msg F32(float f) { return I32(BitConverter.ToInt32(BitConverter.GetBytes(f), 0)); }
    public Msg Str(string s) { var d = Encoding.UTF8.GetBytes(s); return U16(d.Length).Raw(d); }
    public Msg Raw(byte[] d) { b.AddRange(d); return this; }
    public byte[] Bytes()
    {
      var a = b.ToArray();
      a[1] = (byte)(a.Length >> 8);
      a[2] = (byte)a.Length;
      return a;
    }
  }

  /// <summary>Reads big-endian fields from a message or block.</summary>
  internal class Reader
  {
    private readonly byte[] d;
    private int i;
    public Reader(byte[] data, int index) { d = data; i = index; }
    public byte U8() { return d[i++]; }
    public bool Bool() { return U8() == 1; }
    public int U16() { i += 2; return d[i - 2] << 8 | d[i - 1]; }
    public int I32() { i += 4; return d[i - 4] << 24 | d[i - 3] << 16 | d[i - 2] << 8 | d[i - 1]; }
    public uint U32() { return (uint)I32(); }
    public float F32() { return BitConverter.ToSingle(BitConverter.GetBytes(I32()), 0); }
    public string Str() { var n = U16(); var s = Encoding.UTF8.GetString(d, i, n).TrimEnd('\0'); i += n; return s; }
    public byte[] Block() { var n = U16(); var r = new byte[n]; Array.Copy(d, i, r, 0, n); i += n; return r; }
  }
}
