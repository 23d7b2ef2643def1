/*
 * Drives one camera over a serial port with VISCA-style frames and keeps a cached copy of its
 * settings. Public setters update the cached property at once and push a command id plus an int
 * payload onto two parallel queues. SendNextCommand sends the head of the queue only when no
 * command is outstanding, and SendCommand turns the id into a byte frame that ends in 0xFF.
 * Incoming bytes are gathered until 0xFF; then HandleCameraResponse, holding queueLock, parses the
 * reply according to currentCommand, clears cmdInProgress and sends the next queued command.
 * InitializeCamera queues an address set, an interface clear, one inquiry per setting and a final
 * marker that raises InitializationCompleted, so the properties hold their defaults until those
 * replies have arrived.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Collections.Generic;
using daldaDex.Shared;

namespace daldaDex
{
	/// <summary>
	/// One instance serves one camera number on one port. All state is per instance except the
	/// static lookup tables, which the static constructor fills once.
	/// </summary>
	public class Camera
	{
        /// <summary>
        /// Internal identifiers only; the numeric values are never sent. SendCommand maps each one
        /// to a frame, and HandleCameraResponse uses the same identifier, kept in currentCommand,
        /// to decide how to parse the reply.
        /// </summary>
        private enum VISCACommand
        {
            /// <summary>
            /// Marker that InitializeCamera queues last. SendCommand raises InitializationCompleted
            /// for it without writing a frame, so it never waits for a reply.
            /// </summary>
            InitCompleted,
            /// <summary>
            /// Sent as the frame 0x88 0x30 CameraNum 0xFF instead of using the 0x80 + CameraNum
            /// header that every other frame uses.
            /// </summary>
            SetAddressCmd,
            /// <summary>
            /// Sent as header, 0x01, 0x00, 0x01, 0xFF.
            /// </summary>
            IFClearCmd,

            #region inquiry

            /// <summary>
            /// Block inquiries read several settings in one reply, and HandleCameraResponse picks
            /// the fields out of fixed byte offsets.
            /// </summary>
            CameraBlockQuery,
            OtherBlockQuery,

            ApertureModeQuery,
            IrisPosQuery,
            ShutterPosQuery,
            FocusModeQuery,
            FocusPosQuery,
            ZoomModeQuery,
            ZoomPosQuery,
            StabilizerQuery,
            EPTZModeQuery,
            EPTZPosQuery,
            NoiseReductionQuery,
            /// <summary>
            /// Uses the same command byte as NoiseReductionQuery, but the third frame byte is
            /// CAM_QQ + 1 (0x05) instead of 0x04.
            /// </summary>
            NoiseReduction2D3DQuery,
            WhiteBalanceQuery,
            ColorBarsQuery,
            GainPosQuery,
            BacklightQuery,
            IRCutQuery,
            OnScreenDisplayQuery,
            LRReverseQuery,
            PictureFlipModeQuery,
            VideoMuteQuery,
            PowerQuery,
            DigitalOutputQuery,
            MonitoringModeQuery,
            CameraIDQuery,
            CameraVersionQuery,
            /// <summary>
            /// Sent as a camera inquiry with the memory command byte. Only the low nibble of the
            /// reply's third byte is kept.
            /// </summary>
            LastPresetQuery,

            #endregion

            #region command

            /// <summary>
            /// For setting commands, SendCommand either casts the queued int payload to one byte or
            /// splits it into four nibbles, depending on which SendCameraCommand overload the case
            /// calls.
            /// </summary>
            ApertureModeCmd,
            IrisPosCmd,
            ShutterPosCmd,
            FocusModeCmd,
            FocusPosCmd,
            ZoomModeCmd,
            ZoomPosCmd,
            /// <summary>
            /// Continuous zoom. The payload is kZoomStopValue to stop, or kZoomWideValue /
            /// kZoomTeleValue plus ZoomSpeed to move.
            /// </summary>
            ZoomCmd,
            StablizerCmd,
            EPTZModeCmd,
            EPTZPosCmd,
            NoiseReductionCmd,
            NoiseReduction2D3DCmd,
            WhiteBalanceCmd,
            /// <summary>
            /// Its payload is kWBTriggerValue, queued by TriggerWhiteBalance.
            /// </summary>
            WBTriggerCmd,
            ColorBarsCmd,
            GainPosCmd,
            BacklightCmd,
            IRCutCmd,
            OnScreenDisplayCmd,
            PictureFlipCmd,
            LRReverseCmd,
            VideoMuteCmd,
            PowerCmd,
            DigitalOutputCmd,
            MonitoringModeCmd,
            /// <summary>
            /// The payload chooses the target, either kInitializeLens or kInitializeCamera.
            /// </summary>
            InitializeCmd,
            CameraIDCmd,
            /// <summary>
            /// All three memory commands share one frame layout and differ only in the action byte
            /// (reset 0x00, set 0x01, recall 0x02) placed before the position.
            /// </summary>
            MemoryResetCmd,
            MemorySetCmd,
            MemoryRecallCmd,
            #endregion
        }

        #region camera constants

        #region max, min

        /// <summary>
        /// Converts UI pan units to camera units and back. For example, UI 10 becomes round(10 *
        /// -17.065624) = -171, and -171 / -17.065624 rounds back to 10. The negative sign reverses
        /// the direction.
        /// </summary>
        private const float xPosFactor = -17.065624f;
        /// <summary>
        /// Same role for tilt. For example, UI 5 becomes round(5 * -30.338888) = -152.
        /// </summary>
        private const float yPosFactor = -30.338888f;

        #endregion

        #region protocol constants

        /// <summary>
        /// Second frame byte, which marks a frame as a command (0x01) or an inquiry (0x09).
        /// </summary>
        private const byte CAM_COMMAND = 0x01;
        private const byte CAM_INQUIRY = 0x09;
        /// <summary>
        /// Third frame byte. Single-value frames use 0x04, and the two-value noise reduction
        /// command uses 0x05.
        /// </summary>
        private const byte CAM_QQ = 0x04;
        private const byte CAM_PQ = 0x05;
        /// <summary>
        /// Third byte after the 0x7E prefix in the pan/tilt frames, where camera-extension frames
        /// use CAM_QQ instead.
        /// </summary>
        private const byte PT_PTQ = 0x06;
        /// <summary>
        /// Precedes the register number in register frames.
        /// </summary>
        private const byte VID_REGISTER = 0x24;
        /// <summary>
        /// Extra 0x7E byte inserted after the command/inquiry byte in extended frames. Block
        /// inquiries carry it twice.
        /// </summary>
        private const byte PELCO_ADDRESS = 0x7E;
        /// <summary>
        /// Terminates every frame in both directions. The receive handler splits incoming bytes
        /// into frames on this value.
        /// </summary>
        private const byte CAM_FRAME_LAST = 0xFF;

        #endregion

        #region mode constants

        /// <summary>
        /// Block selectors for SendBlockInquiry: 0x01 reads the camera block and 0x02 reads the
        /// other block.
        /// </summary>
        private const byte kBlockCameraCmd = 0x01;
        private const byte kBlockOtherCmd = 0x02;

        private const byte kApertureModeCmd = 0x39;
        private const byte kIrisPosCmd = 0x4B;
        private const byte kShutterPosCmd = 0x4A;
        private const byte kFocusModeCmd = 0x38;
        private const byte kFocusPosCmd = 0x48;
        private const byte kZoomModeCmd = 0x06;
        private const byte kZoomCmd = 0x07;
        private const byte kZoomPosCmd = 0x47;
        private const byte kStabilizerModeCmd = 0x34;

        /// <summary>
        /// ZoomSpeed is added to the wide and tele values. Speeds 0 to 15 therefore fill only the
        /// low nibble; for example, speed 5 gives 0x35 for wide and 0x25 for tele.
        /// </summary>
        private const byte kZoomStopValue = 0x00;
        private const byte kZoomWideValue = 0x30;
        private const byte kZoomTeleValue = 0x20;

        private const byte kPanTiltModeExtCmd = 0x00;
        private const byte kPanTiltPosExtCmd = 0x20;
        private const byte kNoiseReductionCmd = 0x53;
        /// <summary>
        /// Stored in NoiseReductionLevelStd to mark 2D/3D mode. The NoiseReductionMode getter tests
        /// for this value.
        /// </summary>
        private const byte kNoiseReduction2D3DValue = 0x7F;
        private const byte kColorBarExtCmd = 0x7D;
        private const byte kWhiteBalanceCmd = 0x35;
        private const byte kWBTriggerCmd = 0x10;
        private const byte kWBTriggerValue = 0x05;
        private const byte kPictureFlipModeCmd = 0x66;

        private const byte kBacklightCmd = 0x33;

        private const byte kICRCmd = 0x01;

        private const byte kOnScreenDisplay = 0x15;
        private const byte kLRReverseCmd = 0x61;
        private const byte kPictureFlipCmd = 0x66;

        private const byte kMuteCmd = 0x75;
        private const byte kGainPosCmd = 0x4C;

        private const byte kPowerCmd = 0x00;

        /// <summary>
        /// Register numbers used with VID_REGISTER by the digital output and monitoring mode
        /// inquiries and commands.
        /// </summary>
        private const byte kDigitalOutputRegNr = 0x60;
        private const byte kMonitoringModeRegNr = 0x72;
        /// <summary>
        /// InitializeCmd is sent through the single-byte command frame, with kInitializeLens or
        /// kInitializeCamera as its value.
        /// </summary>
        private const byte kInitializeCmd = 0x19;
        private const byte kInitializeLens = 0x01;
        private const byte kInitializeCamera = 0x03;

        private const byte kMemoryCmd = 0x3F;
        /// <summary>
        /// Position byte used by the custom memory methods in place of a preset number.
        /// </summary>
        private const byte kMemoryCustomValue = 0x7F;
        private const byte kMemorySetValue = 0x01;
        private const byte kMemoryRecallValue = 0x02;
        private const byte kMemoryResetValue = 0x00;

        private const byte kCameraIDCmd = 0x22;

        /// <summary>
        /// Used both when sending and when parsing replies. Any reply byte other than kOn reads
        /// back as false.
        /// </summary>
        private const byte kOn = 0x02;
        private const byte kOff = 0x03;

        #endregion

        #region positions, max, min

        /// <summary>
        /// Maps shutter position codes to display labels. It is public static, so UI code can build
        /// lists from it.
        /// </summary>
        public static readonly Dictionary<byte, string> ShutterPositions = new Dictionary<byte, string>();
        /// <summary>
        /// Ordered from F1.8 down to CLOSE, and IrisPosIndex works on array positions within this
        /// order. It is assigned once, in InitializeDictionaries.
        /// </summary>
        public static Tuple<byte, string>[] IrisPositions;
        /// <summary>
        /// Maps gain position codes (0x01 to 0x10) to display labels in 3 dB steps.
        /// </summary>
        public static readonly Dictionary<byte, string> GainPositions = new Dictionary<byte, string>();
        /// <summary>
        /// Breakpoints from raw zoom position to whole magnification. ZoomStr interpolates between
        /// neighbouring entries.
        /// </summary>
        private static readonly Dictionary<int, int> ZoomPositions = new Dictionary<int, int>();

        #endregion

        #endregion

        /// <summary>
        /// These callbacks run inside SendCommand or HandleCameraResponse while queueLock is held.
        /// The three UpdateNeeded callbacks are raised from reply parsing, on the serial receive
        /// thread.
        /// </summary>
        public Action<Camera> InitializationCompleted;
        public Action<Camera> IrisPosUpdateNeeded;
        public Action<Camera> FocusPosUpdateNeeded;
        public Action<Camera> ZoomPosUpdateNeeded;

        /// <summary>
        /// Holds the bytes of the frame currently being received. Only the DataReceived handler
        /// touches it, and it is cleared after each 0xFF.
        /// </summary>
        private readonly List<byte> responseBuffer = new List<byte>();
        /// <summary>
        /// Paired with dataQueue: the n-th payload belongs to the n-th command. Every enqueue and
        /// clear in this class touches both queues together.
        /// </summary>
        private readonly Queue<VISCACommand> commandQueue = new Queue<VISCACommand>();
        /// <summary>
        /// Holds the int payload for each queued command. SendCommand dequeues it, and inquiries
        /// carry 0.
        /// </summary>
        private readonly Queue<int> dataQueue = new Queue<int>();
        /// <summary>
        /// Guards both queues, cmdInProgress and currentCommand across the timer and serial threads.
        /// </summary>
        private readonly object queueLock = new object();
        /// <summary>
        /// Set after a frame is written, and cleared by a completion, error or data reply. While it
        /// is true, SendNextCommand sends nothing; an ACK alone leaves it set.
        /// </summary>
        private bool cmdInProgress;
        /// <summary>
        /// The command most recently sent. HandleCameraResponse uses it to decide how to parse a
        /// data reply.
        /// </summary>
        private VISCACommand currentCommand;
        /// <summary>
        /// True while a continuous wide zoom runs. The zoom position polling loop watches it, and
        /// the other zoom methods check it before acting.
        /// </summary>
        private bool ZoomWideInProgress;
        /// <summary>
        /// Tele counterpart of ZoomWideInProgress. At most one of the two is set, because
        /// SendZoomWide and SendZoomTelephoto each return early while the other is running.
        /// </summary>
        private bool ZoomTeleInProgress;
        /// <summary>
        /// Last pan/tilt pair sent or read, packed as (pan &lt;&lt; 16) | (tilt &amp; 0xFFFF). SetPTZUIPos uses it
        /// to skip sending a position that has not changed.
        /// </summary>
        private int lastPTZPanTilt;

        /// <summary>
        /// May be null. Each port method then returns early, so only the cached properties change.
        /// </summary>
        private SerialPort Port { get; }
        /// <summary>
        /// Added to 0x80 to form the first byte of each frame. For example, camera 1 gives 0x81.
        /// </summary>
        private byte CameraNum { get; }

        public ApertureMode ApertureMode { get; private set; }

        /// <summary>
        /// Raw iris code as the camera reports it. IrisPosIndex translates it to and from an
        /// IrisPositions index.
        /// </summary>
        private int IrisPos { get; set; }

        /// <summary>
        /// Returns the position of the entry whose code equals IrisPos. For example, IrisPos 0x0D
        /// gives index 4 (F3.4).
        /// </summary>
        public int IrisPosIndex
        {
            get
            {
                var index = 0;
                foreach (var position in IrisPositions)
                {
                    if (position.Item1 == IrisPos)
                        return index;
                    index++;
                }
                // A code with no matching entry reads as index 0, which is the F1.8 entry.
                return 0;
            }
            private set
            {
                // An index outside 0 to 13 throws IndexOutOfRangeException from the array access
                // before any command is queued.
                IrisPos = IrisPositions[value].Item1; 
            }
        }
        public int ShutterPos { get; private set; }
        public int GainPos { get; private set; }
        public bool AutoFocusMode { get; private set; }

        private int FocusPos { get; set; }

        /// <summary>
        /// Converts between the raw focus position and millimetres with a linear scale of 38.4859
        /// raw units per mm, where 1500 mm is raw 0.
        /// </summary>
        public int FocusPosMM
        {
            get
            {
                // For example, a raw value of 38486 gives 1500 - 1000.0 = 500 mm.
                return (int) Math.Round(1500 - (FocusPos / 38.4859));
            }
            private set
            {
                // For example, 500 mm gives round(1000 * 38.4859) = 38486.
                FocusPos = (int) Math.Round((1500-value)*38.4859);
            }
        }

        public ZoomMode ZoomMode { get; private set; }
        public int ZoomPos { get; private set; }
        /// <summary>
        /// Added to the wide and tele base values when continuous zoom starts. It is not sent on
        /// its own.
        /// </summary>
        public byte ZoomSpeed { get; set; }
        public bool Stabilizer { get; private set; }

        /// <summary>
        /// Upper zoom limit for the current mode. Polling uses it to detect that a tele zoom has
        /// reached its end.
        /// </summary>
        public int MaxZoomPos { get {
                switch (ZoomMode)
                {
                    case ZoomMode.Digital:
                        return 0x7AC0;
                    case ZoomMode.Optical:
                        return 0x4000;
                    case ZoomMode.Super:
                        return 0x59C0;
                }
                // Any other mode value falls back to the optical limit, 0x4000.
                return 0x4000;
            }
        }

        public bool PTZMode { get; private set; }
        /// <summary>
        /// Raw camera pan value. It is set from replies or through PTZPanPosUI, and it is packed
        /// into the EPTZPosCmd payload.
        /// </summary>
        private short EPTZPanPos { get; set; }
        private short EPTZTiltPos { get; set; }

        /// <summary>
        /// Reads and writes the pan position in UI units by dividing or multiplying by xPosFactor
        /// and rounding.
        /// </summary>
        public short PTZPanPosUI
        {
            get
            {
                return (short)Math.Round(EPTZPanPos / xPosFactor);
            }
            private set
            {
                EPTZPanPos = (short)Math.Round(value * xPosFactor);
            }
        }

        /// <summary>
        /// Same scheme for tilt, using yPosFactor.
        /// </summary>
        public short PTZTiltPosUI
        {
            get
            {
                return (short)Math.Round(EPTZTiltPos / yPosFactor);
            }
            private set
            {
                EPTZTiltPos = (short)Math.Round(value * yPosFactor);
            }
        }

        /// <summary>
        /// Holds either the standard noise reduction level or the 0x7F marker that signals 2D/3D
        /// mode.
        /// </summary>
        private byte NoiseReductionLevelStd { get; set; }
        private byte NoiseReductionLevel2D { get; set; }
        private byte NoiseReductionLevel3D { get; set; }

        public NoiseReductionMode NoiseReductionMode
        {
            get
            {
                if (NoiseReductionLevelStd != kNoiseReduction2D3DValue) return NoiseReductionMode.NRStandard;
                return NoiseReductionMode.NR2D3D;
            }
        }

        /// <summary>
        /// In 2D/3D mode this reports the 2D level, which SetNoiseReduction sets equal to the 3D
        /// level.
        /// </summary>
        public byte NoiseReductionLevel
        {
            get
            {
                if (NoiseReductionMode != NoiseReductionMode.NRStandard) return NoiseReductionLevel2D;
                return NoiseReductionLevelStd;
            }
        }

        public ColorBar ColorBar { get; private set; }
        public WBMode WBMode { get; private set; }

        public bool BackLight { get; private set; }
        public bool IRCutFilter { get; private set; }
        public bool OnScreenDisplay { get; private set; }
        public bool HFlipImage { get; private set; }
        public bool VFlipImage { get; private set; }
        public bool VideoMute { get; private set; }
        public bool Power { get; private set; }

        public VideoFormat VideoFormat { get; private set; }
        public ColorSpace ColorSpace { get; private set; }

        /// <summary>
        /// Integer view of VideoFormat for editing. Setting it changes only the cached value; no
        /// command is sent. SetMonitoringMode is the method that sends.
        /// </summary>
        public int VideoFormatEdit
        {
            get
            {
                return (int)VideoFormat;
            }
            set
            {
                VideoFormat = (VideoFormat)value;
            }
        }

        /// <summary>
        /// Integer view of ColorSpace. As with VideoFormatEdit, setting it sends nothing.
        /// </summary>
        public int ColorSpaceEdit
        {
            get
            {
                return (int)ColorSpace;
            }
            set
            {
                ColorSpace = (ColorSpace)value;
            }
        }

        public int CameraID { get; private set; }
        public byte LastPreset { get; private set; }

        /// <summary>
        /// Fills the shared lookup tables once, before any instance or static member is used.
        /// </summary>
        static Camera()
        {
            InitializeDictionaries();
        }

        /// <summary>
        /// Only attaches the receive handler. Nothing is queried until InitializeCamera is called.
        /// </summary>
        public Camera(SerialPort port, byte cameraNum)
        {
            Port = port;
            CameraNum = cameraNum;

            InitializeSerialPort();
        }

        private void InitializeSerialPort()
        {
            if (Port == null) return;

            // An infinite timeout means ReadByte waits rather than throwing. The loop below reads
            // only as many bytes as BytesToRead reported.
            Port.ReadTimeout = -1; //Timeout.Infinite;
            // SerialPort raises DataReceived on a secondary thread, so this handler runs
            // concurrently with callers of the public methods.
            Port.DataReceived += (sender, args) =>
            {
                // A frame split across two events stays in responseBuffer until a later event
                // delivers its 0xFF. One event can also complete several frames.
                var size = Port.BytesToRead;
                for (var i = 0; i < size; i++)
                {
                    var b = (byte) Port.ReadByte();
                    responseBuffer.Add(b);
                    if (b == CAM_FRAME_LAST)
                    {
                        LogHelper.SendMsg(string.Format("CAMERA({0}) recv: {1}", CameraNum, VISCAHelper.ByteStr(responseBuffer.ToArray())));
                        // Parsing takes queueLock because it reads and changes the queues and
                        // cmdInProgress, which timer callbacks and public methods also touch.
                        lock (queueLock)
                        {
                            HandleCameraResponse(responseBuffer);
                        }
                        // Cleared after each frame so that the next frame starts at index 0, which
                        // the offsets in HandleCameraResponse rely on.
                        responseBuffer.Clear();
                    }
                }
            };
        }

        private void WriteSerialPort(byte[] buffer)
        {
            if (Port == null) return;
            else
            {
                try
                {
                    LogHelper.SendMsg(string.Format("CAMERA({0}) send: {1}", CameraNum, VISCAHelper.ByteStr(buffer)));
                    Port.Write(buffer, 0, buffer.Length);
                    // cmdInProgress is set only after Write returns. If Write throws, the
                    // exception is logged and not rethrown, and cmdInProgress keeps its previous
                    // value.
                    cmdInProgress = true;
                }
                catch (Exception ex)
                {
                    LogHelper.SendException(string.Format("CAMERA({0}): error writing to serial port", CameraNum), ex);
                }
            }
        }

        /// <summary>
        /// Closes and then disposes the port. Errors are logged and not rethrown.
        /// </summary>
        public void CloseSerialPort()
        {
            if (Port == null) return;
            try
            {
                LogHelper.SendMsg(LogMsgType.Blue, "CAMERA: closing serial port");
                Port.Close();
                Port.Dispose();
            }
            catch (Exception ex)
            {
                LogHelper.SendException("CAMERA: error closing serial port", ex);
            }
        }

        /// <summary>
        /// Builds header, 0x09, 0x04 (or 0x05 when the flag is set), command, 0xFF. For example, a
        /// zoom position inquiry to camera 1 is 81 09 04 47 FF.
        /// </summary>
        private void SendCameraInquiry(byte cmdID, bool CAM_NR2D3D = false)
        {
            byte[] data = new byte[]
            {
                (byte)(0x80 + CameraNum),
                CAM_INQUIRY,
                (byte)(CAM_QQ + ((CAM_NR2D3D)?1:0)),
                cmdID,
                CAM_FRAME_LAST
            };
            WriteSerialPort(data);
        }

        /// <summary>
        /// Builds header, 0x09, 0x7E, 0x04, command, 0xFF. For example, the colour bar inquiry to
        /// camera 1 is 81 09 7E 04 7D FF.
        /// </summary>
        private void SendExtCameraInquiry(byte cmdID)
        {
            byte[] data = new byte[]
            {
                (byte)(0x80 + CameraNum),
                CAM_INQUIRY,
                PELCO_ADDRESS,
                CAM_QQ,
                cmdID,
                CAM_FRAME_LAST
            };
            WriteSerialPort(data);
        }
        /// <summary>
        /// Builds header, 0x09, 0x7E, 0x06, command, 0xFF. The EPTZ mode and position inquiries use
        /// it.
        /// </summary>
        private void SendPanTiltExtInquiry(byte cmdID)
        {
            byte[] data = new byte[]
            {
                (byte)(0x80 + CameraNum),
                CAM_INQUIRY,
                PELCO_ADDRESS,
                PT_PTQ,
                cmdID,
                CAM_FRAME_LAST
            };
            WriteSerialPort(data);
        }

        /// <summary>
        /// Builds header, 0x09, 0x7E, 0x7E, block, 0xFF, where block is kBlockCameraCmd or
        /// kBlockOtherCmd.
        /// </summary>
        private void SendBlockInquiry(byte cmdID)
        {
            byte[] data = new byte[]
            {
                (byte)(0x80 + CameraNum),
                CAM_INQUIRY,
                PELCO_ADDRESS,
                PELCO_ADDRESS,
                cmdID,
                CAM_FRAME_LAST
            };
            WriteSerialPort(data);
        }

        /// <summary>
        /// Builds header, 0x09, 0x04, 0x24, register, 0xFF.
        /// </summary>
        private void SendRegistryInquiry(byte registryNr)
        {
            byte[] data = new byte[]
            {
                (byte)(0x80 + CameraNum),
                CAM_INQUIRY,
                CAM_QQ,
                VID_REGISTER,
                registryNr,
                CAM_FRAME_LAST
            };
            WriteSerialPort(data);
        }
		
        /// <summary>
        /// Single-byte setting. For example, SetPower(true) on camera 1 sends 81 01 04 00 02 FF.
        /// </summary>
        private void SendCameraCommand(byte cmdID, byte value)
        {
            byte[] data = new byte[]
            {
                (byte)(0x80 + CameraNum),
                CAM_COMMAND,
                CAM_QQ,
                cmdID,
                value,
                CAM_FRAME_LAST
            };
            WriteSerialPort(data);
        }

        /// <summary>
        /// For example, recalling preset 3 on camera 1 sends 81 01 04 3F 02 03 FF.
        /// </summary>
        private void SendCameraMemoryCommand(byte action, byte position)
        {
            byte[] data = new byte[]
            {
                (byte) (0x80 + CameraNum),
                CAM_COMMAND,
                CAM_QQ,
                kMemoryCmd,
                action,
                position,
                CAM_FRAME_LAST
            };
            WriteSerialPort(data);
        }

        /// <summary>
        /// Two-value form with 0x05 as the third byte. It is used only for the 2D and 3D noise
        /// reduction levels.
        /// </summary>
        private void SendCameraCommand(byte cmdID, byte value1, byte value2)
        {
            byte[] data = new byte[]
            {
                (byte)(0x80 + CameraNum),
                CAM_COMMAND,
                CAM_PQ,
                cmdID,
                value1,
                value2,
                CAM_FRAME_LAST
            };
            WriteSerialPort(data);
        }

        /// <summary>
        /// Splits the low 16 bits of value into four nibbles, one per byte; for example, 0x1234
        /// becomes 01 02 03 04. Bits above 0xFFFF are not sent.
        /// </summary>
        private void SendCameraCommand(byte cmdID, int value)
        {
            byte[] data = new byte[]
            {
                (byte)(0x80 + CameraNum),
                CAM_COMMAND,
                CAM_QQ,
                cmdID,
                (byte)((value & 0xF000) >> 12),
                (byte)((value & 0x0F00) >> 8),
                (byte)((value & 0x00F0) >> 4),
                (byte)(value & 0x000F),
                CAM_FRAME_LAST
            };
            WriteSerialPort(data);
        }

        /// <summary>
        /// Builds header, 0x01, 0x7E, 0x04, command, value, 0xFF. The colour bar setting uses it.
        /// </summary>
        private void SendExtCameraCommand(byte cmdID, byte value)
        {
            byte[] data = new byte[]
            {
                (byte)(0x80 + CameraNum),
                CAM_COMMAND,
                PELCO_ADDRESS,
                CAM_QQ,
                cmdID,
                value,
                CAM_FRAME_LAST
            };
            WriteSerialPort(data);
        }

        /// <summary>
        /// Builds header, 0x01, 0x7E, 0x06, command, value, 0xFF. The EPTZ mode setting uses it.
        /// </summary>
        private void SendExtPanTiltCommand(byte cmdID, byte value)
        {
            byte[] data = new byte[]
            {
                (byte)(0x80 + CameraNum),
                CAM_COMMAND,
                PELCO_ADDRESS,
                PT_PTQ,
                cmdID,
                value,
                CAM_FRAME_LAST
            };
            WriteSerialPort(data);
        }

        /// <summary>
        /// Sends two 0x00 bytes, then four pan nibbles, then four tilt nibbles. For example, pan
        /// -171 (0xFF55) gives F F 5 5, and tilt -152 (0xFF68) gives F F 6 8.
        /// </summary>
        private void SendExtPanTiltCommand(byte cmdID, int value1, int value2)
        {
            byte[] data = new byte[]
            {
                (byte)(0x80 + CameraNum),
                CAM_COMMAND,
                PELCO_ADDRESS,
                PT_PTQ,
                cmdID,
                0x00,
                0x00,
                (byte)((value1 & 0xF000) >> 12),
                (byte)((value1 & 0x0F00) >> 8),
                (byte)((value1 & 0x00F0) >> 4),
                (byte)((value1 & 0x000F)),
                (byte)((value2 & 0xF000) >> 12),
                (byte)((value2 & 0x0F00) >> 8),
                (byte)((value2 & 0x00F0) >> 4),
                (byte)((value2 & 0x000F)),
                CAM_FRAME_LAST
            };
            WriteSerialPort(data);
        }

        /// <summary>
        /// Splits the byte into two nibbles; for example, 0x3A becomes 03 0A.
        /// </summary>
        private void SendRegistryCommand(byte registryNr, byte value)
        {
            byte[] data = new byte[]
            {
                (byte)(0x80 + CameraNum),
                CAM_COMMAND,
                CAM_QQ,
                VID_REGISTER,
                registryNr,
                (byte)((value & 0xF0) >> 4),
                (byte)(value & 0x0F),
                CAM_FRAME_LAST
            };
            WriteSerialPort(data);
        }

        /// <summary>
        /// Checks run in this order: error reply, three-byte ACK or completion, the two four-byte
        /// cases, and then a data reply parsed according to currentCommand. Every path except ACK
        /// clears cmdInProgress.
        /// </summary>
        private void HandleCameraResponse(List<byte> response)
        {
            // A second byte with high nibble 0x6 is an error reply. The third byte is logged, and
            // the queue moves on to the next command.
            if ((response[1] & 0xF0) == 0x60)
            {
                LogHelper.SendError(string.Format("CAMERA(1) recv error={0}", response[2]));
                cmdInProgress = false;
                SendNextCommand();
                return;
            }
            if (response.Count == 3)
            {
                // On an ACK the handler returns with cmdInProgress still set, so the queue waits
                // for the completion or data reply that follows.
                if ((response[1] & 0xF0) == 0x40)
                {
                    LogHelper.SendMsg(LogMsgType.Green, "CAMERA(1) recv ACK");
                    return;
                }

                if ((response[1] & 0xF0) == 0x50)
                {
                    LogHelper.SendMsg(LogMsgType.Green, "CAMERA(1) recv COMP");

                    // When a completion arrives while one of these mode inquiries is current, the
                    // matching position inquiry is sent straight away without going through
                    // commandQueue.
                    if (currentCommand == VISCACommand.ApertureModeQuery)
                    {
                        SendCommand(VISCACommand.IrisPosQuery);
                    }
                    else if (currentCommand == VISCACommand.FocusModeQuery)
                    {
                        SendCommand(VISCACommand.FocusPosQuery);
                    }
                    else if  (currentCommand == VISCACommand.ZoomModeQuery)
                    {
                        SendCommand(VISCACommand.ZoomPosQuery);
                    }

                    cmdInProgress = false;
                    SendNextCommand();
                    return;
                }

                // Any other three-byte frame is logged as an error and the queue continues.
                LogHelper.SendError(string.Format("CAMERA(1) recv count={0}", response.Count));
                cmdInProgress = false;
                SendNextCommand();
                return;
            }
            else if (response.Count == 4 && response[0] == 0x00)
            {
                LogHelper.SendError(string.Format("CAMERA(1) recv count={0}", response.Count));
                cmdInProgress = false;
                InitializeCamera();
                return;
            }
            else if (response.Count == 4 && response[0] == 136)
            {
                LogHelper.SendMsg(string.Format("CAMERA(1) recv count={0}", response.Count));
                cmdInProgress = false;
                SendNextCommand();
                return;
            }

            LogHelper.SendMsg(string.Format("CAMERA(1) recv cmd={0}", currentCommand));
            switch (currentCommand)
            {
                case VISCACommand.CameraBlockQuery:
                    // Low nibble of byte 6 gives the white balance mode. Backlight comes from bit
                    // 2 of byte 9 as tested by VISCAHelper.IsBitSet.
                    WBMode = (WBMode) (response[6] & 0x0F);
                    BackLight = VISCAHelper.IsBitSet(response[9], 2);
                    break;
                case VISCACommand.OtherBlockQuery:
                    // Several flags are decoded from single bits in bytes 2 to 4 of the
                    // other-block reply.
                    Power = VISCAHelper.IsBitSet(response[2], 0);
                    Stabilizer = VISCAHelper.IsBitSet(response[3], 6);
                    IRCutFilter = VISCAHelper.IsBitSet(response[3], 4);
                    HFlipImage = VISCAHelper.IsBitSet(response[3], 2);
                    VideoMute = VISCAHelper.IsBitSet(response[4], 4);
                    OnScreenDisplay = VISCAHelper.IsBitSet(response[4], 2);
                    break;
                case VISCACommand.ApertureModeQuery:
                    ApertureMode = (ApertureMode) response[2];
                    break;
                case VISCACommand.IrisPosQuery:
                    // Decodes the value starting at index 2, then notifies IrisPosUpdateNeeded so
                    // listeners can refresh.
                    IrisPos = VISCAHelper.FourBytesToInt(response.ToArray(), 2);
                    if (IrisPosUpdateNeeded != null) IrisPosUpdateNeeded(this);
                    break;
                case VISCACommand.ShutterPosQuery:
                    ShutterPos = VISCAHelper.FourBytesToInt(response.ToArray(), 2);
                    break;
                case VISCACommand.FocusModeQuery:
                    AutoFocusMode = response[2] == kOn;
                    break;
                case VISCACommand.FocusPosQuery:
                    FocusPos = VISCAHelper.FourBytesToInt(response.ToArray(), 2);
                    if (FocusPosUpdateNeeded != null) FocusPosUpdateNeeded(this);
                    break;
                case VISCACommand.ZoomModeQuery:
                    ZoomMode = (ZoomMode) response[2];
                    break;
                case VISCACommand.ZoomPosQuery:
                    ZoomPos = VISCAHelper.FourBytesToInt(response.ToArray(), 2);
                    if (ZoomPosUpdateNeeded != null) ZoomPosUpdateNeeded(this);
                    // While a continuous zoom runs, each position reply schedules another inquiry
                    // 500 ms later. The loop stops at the first reply that arrives after both
                    // flags are cleared.
                    if (ZoomWideInProgress || ZoomTeleInProgress)
                    {
                        // Reaching 0 on wide, or MaxZoomPos on tele, ends the move. The flag is
                        // cleared and a stop is queued.
                        if (ZoomWideInProgress && ZoomPos == 0)
                        {
                            ZoomWideInProgress = false;

                            // Both queues are cleared together so that they stay paired. Every
                            // command still pending is dropped in favour of the stop.
                            commandQueue.Clear();
                            dataQueue.Clear();
                            QueueCommand(VISCACommand.ZoomCmd, kZoomStopValue);
                        }
                        else if (ZoomTeleInProgress && ZoomPos == MaxZoomPos)
                        {
                            ZoomTeleInProgress = false;

                            commandQueue.Clear();
                            dataQueue.Clear();
                            QueueCommand(VISCACommand.ZoomCmd, kZoomStopValue);
                        }
                        // This inquiry is still scheduled once more on the reply that ended the
                        // move.
                        Global.Perform(TimeSpan.FromMilliseconds(500), b =>
                        {
                            QueueCommand(VISCACommand.ZoomPosQuery);
                        });
                    }
                    break;
                case VISCACommand.StabilizerQuery:
                    Stabilizer = response[2] == kOn;
                    break;
                case VISCACommand.EPTZModeQuery:
                    PTZMode = response[2] == kOn;
                    break;
                case VISCACommand.EPTZPosQuery:
                    // Pan and tilt are decoded from offsets 4 and 8 and narrowed to short.
                    // lastPTZPanTilt is then updated so that SetPTZUIPos skips resending the
                    // camera's own position.
                    EPTZPanPos = (short)VISCAHelper.FourBytesToInt(response.ToArray(), 4);
                    EPTZTiltPos = (short)VISCAHelper.FourBytesToInt(response.ToArray(), 8);
                    lastPTZPanTilt = (EPTZPanPos << 16) | (EPTZTiltPos & 0xFFFF);
                    break;
                case VISCACommand.NoiseReductionQuery:
                    NoiseReductionLevelStd = response[2];
                    break;
                case VISCACommand.NoiseReduction2D3DQuery:
                    // Only the low nibble of each byte is kept for the 2D and 3D levels.
                    NoiseReductionLevel2D = (byte)(response[2] & 0x0F);
                    NoiseReductionLevel3D = (byte)(response[3] & 0x0F);
                    break;
                case VISCACommand.WhiteBalanceQuery:
                    WBMode = (WBMode) response[2];
                    break;
                case VISCACommand.ColorBarsQuery:
                    ColorBar = (ColorBar) response[2];
                    break;
                case VISCACommand.GainPosQuery:
                    GainPos = VISCAHelper.FourBytesToInt(response.ToArray(), 2);
                    break;
                case VISCACommand.BacklightQuery:
                    BackLight = response[2] == kOn;
                    break;
                case VISCACommand.IRCutQuery:
                    IRCutFilter = response[2] == kOn;
                    break;
                case VISCACommand.OnScreenDisplayQuery:
                    OnScreenDisplay = response[2] == kOn;
                    break;
                case VISCACommand.PictureFlipModeQuery:
                    VFlipImage = response[2] == kOn;
                    break;
                case VISCACommand.LRReverseQuery:
                    HFlipImage = response[2] == kOn;
                    break;
                case VISCACommand.VideoMuteQuery:
                    VideoMute = response[2] == kOn;
                    break;
                case VISCACommand.PowerQuery:
                    Power = response[2] == kOn;
                    break;
                case VISCACommand.DigitalOutputQuery:
                    // Two bytes from index 2 are decoded with VISCAHelper.TwoBytesToShort and cast
                    // to the enum.
                    ColorSpace = (ColorSpace) VISCAHelper.TwoBytesToShort(response.ToArray(), 2);
                    break;
                case VISCACommand.MonitoringModeQuery:
                    VideoFormat = (VideoFormat) VISCAHelper.TwoBytesToShort(response.ToArray(), 2);
                    break;
                case VISCACommand.CameraIDQuery:
                    CameraID = VISCAHelper.FourBytesToInt(response.ToArray(), 2);
                    break;
                case VISCACommand.LastPresetQuery:
                    LastPreset = (byte)(response[2] & 0x0F);
                    break;
            }

            // Parsed data replies, and replies for commands with no case above, all end here and
            // release the queue.
            cmdInProgress = false;
            SendNextCommand();
        }

        /// <summary>
        /// Every caller holds queueLock. The method sends at most one command; the next one is sent
        /// when that command's reply arrives, or at once for InitCompleted.
        /// </summary>
        private void SendNextCommand()
        {
            if (!cmdInProgress && commandQueue.Count > 0)
            {
                VISCACommand cmd = commandQueue.Dequeue();
                SendCommand(cmd);
            }
        }

        /// <summary>
        /// Takes queueLock itself. Monitor locks are re-entrant, so the calls from
        /// HandleCameraResponse and from SetZoomPos, which already hold the lock, do not block.
        /// </summary>
        private void QueueCommand(VISCACommand cmd, int data = 0)
        {
            lock (queueLock)
            {
                LogHelper.SendMsg(string.Format("CAMERA(1) queue: {0}", cmd));
                commandQueue.Enqueue(cmd);
                dataQueue.Enqueue(data);
                SendNextCommand();
            }
        }

        private void SendCommand(VISCACommand cmd)
        {
            LogHelper.SendMsg(string.Format("CAMERA(1) send: {0}", cmd));
            // Dequeues the payload paired with cmd. This works because QueueCommand enqueued both
            // together.
            int data = dataQueue.Dequeue();
            switch (cmd)
            {
                case VISCACommand.InitCompleted:
                    LogHelper.Send("Camera(1)", this);
                    // Fires the event without writing anything. cmdInProgress stays false, so the
                    // next queued command goes out immediately.
                    if (InitializationCompleted != null) InitializationCompleted(this);                            
                    currentCommand = cmd;
                    SendNextCommand();
                    return;
                case VISCACommand.SetAddressCmd:
                    // Uses its own fixed header of 0x88 in place of 0x80 + CameraNum, and carries
                    // CameraNum as data.
                    WriteSerialPort(new byte[] { 0x88, 0x30, CameraNum, CAM_FRAME_LAST });
                    break;
                case VISCACommand.IFClearCmd:
                    WriteSerialPort(new byte[] { (byte)(0x80 + CameraNum), CAM_COMMAND, 0x00, 0x01, CAM_FRAME_LAST });
                    break;

                case VISCACommand.CameraBlockQuery:
                    SendBlockInquiry(kBlockCameraCmd);
                    break;
                case VISCACommand.OtherBlockQuery:
                    SendBlockInquiry(kBlockOtherCmd);
                    break;

                case VISCACommand.ApertureModeQuery:
                    SendCameraInquiry(kApertureModeCmd);
                    break;
                case VISCACommand.IrisPosQuery:
                    SendCameraInquiry(kIrisPosCmd);
                    break;
                case VISCACommand.ShutterPosQuery:
                    SendCameraInquiry(kShutterPosCmd);
                    break;
                case VISCACommand.FocusModeQuery:
                    SendCameraInquiry(kFocusModeCmd);
                    break;
                case VISCACommand.FocusPosQuery:
                    SendCameraInquiry(kFocusPosCmd);
                    break;
                case VISCACommand.ZoomModeQuery:
                    SendCameraInquiry(kZoomModeCmd);
                    break;
                case VISCACommand.ZoomPosQuery:
                    SendCameraInquiry(kZoomPosCmd);
                    break;
                case VISCACommand.StabilizerQuery:
                    SendCameraInquiry(kStabilizerModeCmd);
                    break;
                case VISCACommand.EPTZModeQuery:
                    SendPanTiltExtInquiry(kPanTiltModeExtCmd);
                    break;
                case VISCACommand.EPTZPosQuery:
                    SendPanTiltExtInquiry(kPanTiltPosExtCmd);
                    break;
                case VISCACommand.NoiseReductionQuery:
                    SendCameraInquiry(kNoiseReductionCmd);
                    break;
                case VISCACommand.NoiseReduction2D3DQuery:
                    // The true flag switches the third byte to 0x05, so this reads the 2D and 3D
                    // levels instead of the standard level.
                    SendCameraInquiry(kNoiseReductionCmd, true);
                    break;
                case VISCACommand.WhiteBalanceQuery:
                    SendCameraInquiry(kWhiteBalanceCmd);
                    break;
                case VISCACommand.ColorBarsQuery:
                    SendExtCameraInquiry(kColorBarExtCmd);
                    break;
                case VISCACommand.GainPosQuery:
                    SendCameraInquiry(kGainPosCmd);
                    break;
                case VISCACommand.BacklightQuery:
                    SendCameraInquiry(kBacklightCmd);
                    break;
                case VISCACommand.IRCutQuery:
                    SendCameraInquiry(kICRCmd);
                    break;
                case VISCACommand.OnScreenDisplayQuery:
                    SendCameraInquiry(kOnScreenDisplay);
                    break;
                case VISCACommand.PictureFlipModeQuery:
                    SendCameraInquiry(kPictureFlipCmd);
                    break;
                case VISCACommand.LRReverseQuery:
                    SendCameraInquiry(kLRReverseCmd);
                    break;
                case VISCACommand.VideoMuteQuery:
                    SendCameraInquiry(kMuteCmd);
                    break;
                case VISCACommand.PowerQuery:
                    SendCameraInquiry(kPowerCmd);
                    break;
                case VISCACommand.DigitalOutputQuery:
                    SendRegistryInquiry(kDigitalOutputRegNr);
                    break;
                case VISCACommand.MonitoringModeQuery:
                    SendRegistryInquiry(kMonitoringModeRegNr);
                    break;
                case VISCACommand.CameraIDQuery:
                    SendCameraInquiry(kCameraIDCmd);
                    break;
                case VISCACommand.LastPresetQuery:
                    SendCameraInquiry(kMemoryCmd);
                    break;

                case VISCACommand.ApertureModeCmd:
                    // The byte cast selects the single-byte overload. Position commands below pass
                    // the int, which goes out as four nibbles.
                    SendCameraCommand(kApertureModeCmd, (byte)data);
                    break;
                case VISCACommand.IrisPosCmd:
                    SendCameraCommand(kIrisPosCmd, data);
                    break;
                case VISCACommand.ShutterPosCmd:
                    SendCameraCommand(kShutterPosCmd, data);
                    break;
                case VISCACommand.FocusModeCmd:
                    SendCameraCommand(kFocusModeCmd, (byte)data);
                    break;
                case VISCACommand.FocusPosCmd:
                    SendCameraCommand(kFocusPosCmd, data);
                    break;
                case VISCACommand.ZoomModeCmd:
                    SendCameraCommand(kZoomModeCmd, (byte)data);
                    break;
                case VISCACommand.ZoomPosCmd:
                    SendCameraCommand(kZoomPosCmd, data);
                    break;
                case VISCACommand.ZoomCmd:
                    SendCameraCommand(kZoomCmd, (byte)data);
                    break;
                case VISCACommand.StablizerCmd:
                    SendCameraCommand(kStabilizerModeCmd, (byte)data);
                    break;
                case VISCACommand.EPTZModeCmd:
                    SendExtPanTiltCommand(kPanTiltModeExtCmd, (byte)data);
                    break;
                case VISCACommand.EPTZPosCmd:
                    {
                        // Unpacks the pan/tilt pair that SetPTZUIPos packed as (pan << 16) | (tilt & 0xFFFF).
                        short xpos = (short)((data & 0xFFFF0000) >> 16);
                        // Casting the low 16 bits to short restores negative values; for example,
                        // 0xFF68 becomes -152.
                        short ypos = (short)(data & 0x0000FFFF);
                        LogHelper.SendMsg(string.Format("Send: {0} {1}", xpos, ypos));
                        SendExtPanTiltCommand(kPanTiltPosExtCmd, xpos, ypos);
                        break;
                    }
                case VISCACommand.NoiseReductionCmd:
                    SendCameraCommand(kNoiseReductionCmd, (byte)data);
                    break;
                case VISCACommand.NoiseReduction2D3DCmd:
                    // Ignores the queued payload and sends the cached 2D and 3D levels, which
                    // SetNoiseReduction set before queueing.
                    SendCameraCommand(kNoiseReductionCmd, NoiseReductionLevel2D, NoiseReductionLevel3D);
                    break;
                case VISCACommand.WhiteBalanceCmd:
                    SendCameraCommand(kWhiteBalanceCmd, (byte)data);
                    break;
                case VISCACommand.WBTriggerCmd:
                    SendCameraCommand(kWBTriggerCmd, (byte) data);
                    break;
                case VISCACommand.ColorBarsCmd:
                    SendExtCameraCommand(kColorBarExtCmd, (byte)data);
                    break;
                case VISCACommand.GainPosCmd:
                    SendCameraCommand(kGainPosCmd, data);
                    break;
                case VISCACommand.BacklightCmd:
                    SendCameraCommand(kBacklightCmd, (byte)data);
                    break;
                case VISCACommand.IRCutCmd:
                    SendCameraCommand(kICRCmd, (byte)data);
                    break;
                case VISCACommand.OnScreenDisplayCmd:
                    SendCameraCommand(kOnScreenDisplay, (byte)data);
                    break;
                case VISCACommand.PictureFlipCmd:
                    SendCameraCommand(kPictureFlipCmd, (byte)data);
                    break;
                case VISCACommand.LRReverseCmd:
                    SendCameraCommand(kLRReverseCmd, (byte)data);
                    break;
                case VISCACommand.VideoMuteCmd:
                    SendCameraCommand(kMuteCmd, (byte)data);
                    break;
                case VISCACommand.PowerCmd:
                    SendCameraCommand(kPowerCmd, (byte)data);
                    break;
                case VISCACommand.DigitalOutputCmd:
                    SendRegistryCommand(kDigitalOutputRegNr, (byte)data);
                    break;
                case VISCACommand.MonitoringModeCmd:
                    SendRegistryCommand(kMonitoringModeRegNr, (byte)data);
                    break;
                case VISCACommand.InitializeCmd:
                    SendCameraCommand(kInitializeCmd, (byte) data);
                    break;
                case VISCACommand.CameraIDCmd:
                    SendCameraCommand(kCameraIDCmd, data);
                    break;
                case VISCACommand.MemoryResetCmd:
                    SendCameraMemoryCommand(kMemoryResetValue, (byte)data);
                    break;
                case VISCACommand.MemorySetCmd:
                    SendCameraMemoryCommand(kMemorySetValue, (byte)data);
                    break;
                case VISCACommand.MemoryRecallCmd:
                    SendCameraMemoryCommand(kMemoryRecallValue, (byte)data);
                    break;
            }
            // SendCommand always runs with queueLock held, and the receive handler needs the same
            // lock. A fast reply therefore cannot be parsed before currentCommand is updated here.
            currentCommand = cmd;
        }

#region public API

        public void InitializeCamera()
        {
            LogHelper.SendMsg(LogMsgType.Blue, "CAMERA initialize");

            // The address is set first so that the frames that follow reach the camera under
            // CameraNum.
            QueueCommand(VISCACommand.SetAddressCmd, 0);
            QueueCommand(VISCACommand.IFClearCmd, 0);

            QueueCommand(VISCACommand.CameraBlockQuery, 0);
            QueueCommand(VISCACommand.OtherBlockQuery, 0);

            QueueCommand(VISCACommand.ApertureModeQuery, 0);
            QueueCommand(VISCACommand.IrisPosQuery, 0);
            QueueCommand(VISCACommand.ShutterPosQuery, 0);
            QueueCommand(VISCACommand.FocusModeQuery, 0);
            QueueCommand(VISCACommand.FocusPosQuery, 0);
            QueueCommand(VISCACommand.ZoomModeQuery, 0);
            QueueCommand(VISCACommand.ZoomPosQuery, 0);
            QueueCommand(VISCACommand.StabilizerQuery, 0);
            QueueCommand(VISCACommand.EPTZModeQuery, 0);
            QueueCommand(VISCACommand.EPTZPosQuery, 0);
            QueueCommand(VISCACommand.NoiseReductionQuery, 0);
            QueueCommand(VISCACommand.NoiseReduction2D3DQuery, 0);
            QueueCommand(VISCACommand.WhiteBalanceQuery, 0);
            QueueCommand(VISCACommand.ColorBarsQuery, 0);
            QueueCommand(VISCACommand.GainPosQuery, 0);
            QueueCommand(VISCACommand.BacklightQuery, 0);
            QueueCommand(VISCACommand.IRCutQuery, 0);
            QueueCommand(VISCACommand.OnScreenDisplayQuery, 0);
            QueueCommand(VISCACommand.PictureFlipModeQuery, 0);
            QueueCommand(VISCACommand.LRReverseQuery, 0);
            QueueCommand(VISCACommand.VideoMuteQuery, 0);
            QueueCommand(VISCACommand.PowerQuery, 0);
            QueueCommand(VISCACommand.DigitalOutputQuery, 0);
            QueueCommand(VISCACommand.MonitoringModeQuery, 0);
            QueueCommand(VISCACommand.CameraIDQuery, 0);
            QueueCommand(VISCACommand.LastPresetQuery, 0);
            // Queued last, so InitializationCompleted fires only after every inquiry above has
            // been answered or failed.
            QueueCommand(VISCACommand.InitCompleted, 0);
        }

        /// <summary>
        /// Sets the mode, then schedules a shutter inquiry at 500 ms and iris inquiries at 0, 500,
        /// 1000, 1500 and 2000 ms through Global.Perform. These track values the camera may change
        /// after the mode switch.
        /// </summary>
        public void SetApertureMode(ApertureMode mode)
        {
            ApertureMode = mode;
            
            QueueCommand(VISCACommand.ApertureModeCmd, (byte)mode);

            Global.Perform(TimeSpan.FromMilliseconds(500), b =>
            {
                QueueCommand(VISCACommand.ShutterPosQuery);
            });

            for (int i = 0; i < 5; i++ )
            {
                Global.Perform(TimeSpan.FromMilliseconds(500 * i), b =>
                {
                    QueueCommand(VISCACommand.IrisPosQuery);
                });
            }
        }

        /// <summary>
        /// Converts the index to an iris code, which goes out as four nibbles. For example, index 4
        /// sends 0x0D as 00 00 00 0D.
        /// </summary>
        public void SetIrisPosIndex(int index)
        {
            IrisPosIndex = index;

            QueueCommand(VISCACommand.IrisPosCmd, IrisPos);
        }

        /// <summary>
        /// The byte is widened to int, so the shutter code also goes out as four nibbles; for
        /// example, 0x15 becomes 00 00 01 05.
        /// </summary>
        public void SetShutterPos(byte pos)
        {
            ShutterPos = pos;

            QueueCommand(VISCACommand.ShutterPosCmd, pos);
        }

        /// <summary>
        /// After the mode change, focus position inquiries are scheduled at 0 to 2000 ms in 500 ms
        /// steps.
        /// </summary>
        public void SetFocusMode(bool value)
        {
            AutoFocusMode = value;
            
            QueueCommand(VISCACommand.FocusModeCmd, value ? kOn : kOff);

            for (int i = 0; i < 5; i++)
            {
                Global.Perform(TimeSpan.FromMilliseconds(500 * i), b =>
                {
                    QueueCommand(VISCACommand.FocusPosQuery);
                });
            }
        }

        /// <summary>
        /// Converts millimetres to the raw position before queueing, and caches both forms through
        /// FocusPosMM.
        /// </summary>
        public void SetFocusPosMM(int posMM)
        {
            FocusPosMM = posMM;

            QueueCommand(VISCACommand.FocusPosCmd, FocusPos);
        }

        /// <summary>
        /// After the mode change, zoom position inquiries are scheduled at 0 to 2000 ms in 500 ms
        /// steps.
        /// </summary>
        public void SetZoomMode(ZoomMode mode)
        {
            ZoomMode = mode;

            QueueCommand(VISCACommand.ZoomModeCmd, (byte) mode);

            for (int i = 0; i < 5; i++)
            {
                Global.Perform(TimeSpan.FromMilliseconds(500 * i), b =>
                {
                    QueueCommand(VISCACommand.ZoomPosQuery);
                });
            }
        }

        /// <summary>
        /// If a continuous zoom is running, it is stopped first and the pending queue is emptied,
        /// so the stop and then the new position are the next commands sent.
        /// </summary>
        public void SetZoomPos(int pos)
        {
            if (ZoomTeleInProgress || ZoomWideInProgress)
            {
                ZoomWideInProgress = false;
                ZoomTeleInProgress = false;

                lock (queueLock)
                {
                    commandQueue.Clear();
                    dataQueue.Clear();
                    QueueCommand(VISCACommand.ZoomCmd, kZoomStopValue);
                }
            }

            ZoomPos = pos;

            QueueCommand(VISCACommand.ZoomPosCmd, pos);
        }

        /// <summary>
        /// Acts as a toggle. The first call starts zooming wide and the second call stops it. The
        /// method returns without doing anything while a tele zoom runs.
        /// </summary>
        public void SendZoomWide()
        {
            if (ZoomTeleInProgress)
            {
                return;
            }
            if (ZoomWideInProgress)
            {
                ZoomWideInProgress = false;

                lock (queueLock)
                {
                    commandQueue.Clear();
                    dataQueue.Clear();
                    QueueCommand(VISCACommand.ZoomCmd, kZoomStopValue);
                }
            }
            else
            {
                ZoomWideInProgress = true;
                // For example, with ZoomSpeed 3 the payload is 0x33.
                QueueCommand(VISCACommand.ZoomCmd, (byte)(kZoomWideValue + ZoomSpeed));
            }
            // Starts the position polling loop that HandleCameraResponse continues while a zoom
            // flag is set.
            Global.Perform(TimeSpan.FromMilliseconds(500), b =>
            {
                QueueCommand(VISCACommand.ZoomPosQuery);
            });
        }

        /// <summary>
        /// Mirror of SendZoomWide for the tele direction, using kZoomTeleValue plus ZoomSpeed; for
        /// example, speed 3 gives 0x23.
        /// </summary>
        public void SendZoomTelephoto()
        {
            if (ZoomWideInProgress)
            {
                return;
            }
            if (ZoomTeleInProgress)
            {
                ZoomTeleInProgress = false;

                lock (queueLock)
                {
                    commandQueue.Clear();
                    dataQueue.Clear();
                    QueueCommand(VISCACommand.ZoomCmd, kZoomStopValue);
                }
            }
            else
            {
                ZoomTeleInProgress = true;
                QueueCommand(VISCACommand.ZoomCmd, (byte)(kZoomTeleValue + ZoomSpeed));
            }
            Global.Perform(TimeSpan.FromMilliseconds(500), b =>
            {
                QueueCommand(VISCACommand.ZoomPosQuery);
            });
        }

        public void SetStabilizer(bool value)
        {
            Stabilizer = value;

            QueueCommand(VISCACommand.StablizerCmd, value ? kOn : kOff);
        }

        public void SetPTZMode(bool value)
        {
            PTZMode = value;

            QueueCommand(VISCACommand.EPTZModeCmd, value ? kOn : kOff);
        }

        /// <summary>
        /// Converts UI units to camera units and packs them into one int. For example, (10, 5)
        /// gives pan -171 and tilt -152, which pack to 0xFF55FF68.
        /// </summary>
        public void SetPTZUIPos(short xPos, short yPos)
        {
            PTZPanPosUI = xPos;
            PTZTiltPosUI = yPos;

            var newpos = (EPTZPanPos << 16) | (EPTZTiltPos & 0xFFFF);
            // Queues a command only when the packed pair differs from the last one sent or read,
            // so repeated UI events with the same position send nothing.
            if (newpos != lastPTZPanTilt)
            {
                LogHelper.SendMsg(string.Format("Queue: {0} {1}", EPTZPanPos, EPTZTiltPos));
                QueueCommand(VISCACommand.EPTZPosCmd, newpos);
                lastPTZPanTilt = newpos;
            }
        }

        /// <summary>
        /// In standard mode, one command carries the level. In 2D/3D mode, 0x7F is sent first, and
        /// then a second command carries the same level for both 2D and 3D.
        /// </summary>
        public void SetNoiseReduction(NoiseReductionMode mode, byte level)
        {
            NoiseReductionLevelStd = (mode == NoiseReductionMode.NRStandard) ? level : kNoiseReduction2D3DValue;
            QueueCommand(VISCACommand.NoiseReductionCmd, NoiseReductionLevelStd);

            if (mode == NoiseReductionMode.NR2D3D)
            {
                NoiseReductionLevel2D = level;
                NoiseReductionLevel3D = level;
                QueueCommand(VISCACommand.NoiseReduction2D3DCmd, 0);
            }
        }

        public void SetWhiteBalanceMode(WBMode wbMode)
        {
            WBMode = wbMode;
            QueueCommand(VISCACommand.WhiteBalanceCmd, (byte) wbMode);
        }

        /// <summary>
        /// Queues a one-shot trigger. No cached property changes.
        /// </summary>
        public void TriggerWhiteBalance()
        {
            QueueCommand(VISCACommand.WBTriggerCmd, kWBTriggerValue);
        }

        public void SetColorBars(ColorBar colorBar)
        {
            ColorBar = colorBar;
            QueueCommand(VISCACommand.ColorBarsCmd, (byte)colorBar);
        }

        /// <summary>
        /// The int payload goes out as four nibbles.
        /// </summary>
        public void SetGainPos(int pos)
        {
            GainPos = pos;
            QueueCommand(VISCACommand.GainPosCmd, pos);
        }

        public void SetBacklight(bool value)
        {
            BackLight = value;
            QueueCommand(VISCACommand.BacklightCmd, value ? kOn : kOff);
        }

        public void SetIRCutFilter(bool value)
        {
            IRCutFilter = value;
            QueueCommand(VISCACommand.IRCutCmd, value ? kOn : kOff);
        }

        public void SetOnScreenDisplay(bool value)
        {
            OnScreenDisplay = value;
            QueueCommand(VISCACommand.OnScreenDisplayCmd, value ? kOn : kOff);
        }

        public void SetVFlipImage(bool value)
        {
            VFlipImage = value;
            QueueCommand(VISCACommand.PictureFlipCmd, value ? kOn : kOff);
        }

        public void SetHFlipImage(bool value)
        {
            HFlipImage = value;
            QueueCommand(VISCACommand.LRReverseCmd, value ? kOn : kOff);
        }

        public void SetVideoMute(bool value)
        {
            VideoMute = value;
            QueueCommand(VISCACommand.VideoMuteCmd, value ? kOn : kOff);
        }

        public void SetPower(bool value)
        {
            Power = value;
            QueueCommand(VISCACommand.PowerCmd, value ? kOn : kOff);
        }

        /// <summary>
        /// The ID goes out as four nibbles, so only its low 16 bits reach the camera.
        /// </summary>
        public void SetCameraID(int value)
        {
            CameraID = value;
            QueueCommand(VISCACommand.CameraIDCmd, value);
        }

        /// <summary>
        /// Sent as a register command, so the byte is split into two nibbles.
        /// </summary>
        public void SetMonitoringMode(byte value)
        {
            VideoFormat = (VideoFormat) value;
            QueueCommand(VISCACommand.MonitoringModeCmd, value);
        }

        /// <summary>
        /// Register command on the digital output register. The cached ColorSpace is set from the
        /// same byte.
        /// </summary>
        public void SetDigitalOutput(byte value)
        {
            ColorSpace = (ColorSpace) value;
            QueueCommand(VISCACommand.DigitalOutputCmd, value);
        }

        /// <summary>
        /// Queues a lens initialise and then a full re-read of every setting, so the cached values
        /// are refreshed once the lens settles.
        /// </summary>
        public void SendInitializeLens()
        {
            QueueCommand(VISCACommand.InitializeCmd, kInitializeLens);
            InitializeCamera();
        }

        /// <summary>
        /// Unlike SendInitializeLens, no re-read is queued afterwards.
        /// </summary>
        public void SendInitializeCamera()
        {
            QueueCommand(VISCACommand.InitializeCmd, kInitializeCamera);
        }

        public void SetPresetMemory(byte position)
        {
            QueueCommand(VISCACommand.MemorySetCmd, position);
        }

        /// <summary>
        /// After a recall the camera's settings can all change, so the full inquiry sequence is
        /// queued behind the recall.
        /// </summary>
        public void RecallPresetMemory(byte position)
        {
            QueueCommand(VISCACommand.MemoryRecallCmd, position);
            InitializeCamera();
        }

        /// <summary>
        /// Stores the current settings in the custom memory slot, kMemoryCustomValue.
        /// </summary>
        public void SetCustomMemory()
        {
            QueueCommand(VISCACommand.MemorySetCmd, kMemoryCustomValue);
        }

        public void RecallCustomMemory()
        {
            QueueCommand(VISCACommand.MemoryRecallCmd, kMemoryCustomValue);
            InitializeCamera();
        }

        /// <summary>
        /// Resets the custom slot, recalls it, and re-reads every setting so the cache matches what
        /// the recall applied.
        /// </summary>
        public void ResetCustomMemory()
        {
            QueueCommand(VISCACommand.MemoryResetCmd, kMemoryCustomValue);
            QueueCommand(VISCACommand.MemoryRecallCmd, kMemoryCustomValue);
            InitializeCamera();
        }

        /// <summary>
        /// Walks the breakpoints in enumeration order, which these expect to be ascending by key.
        /// It interpolates linearly between the last breakpoint below ZoomPos and the first one
        /// above it. For example, 0x2000 (8192) lies between 6512→2 and 9372→3 and gives 2 +
        /// 1680/2860 ≈ "2.6x".
        /// </summary>
        public string ZoomStr
        {
            get
            {
                if (ZoomPos == 0)
                    return "1.0x";
                // The starting point is position 0 at 1x magnification, so positions below 0x1970
                // interpolate between 1x and 2x.
                KeyValuePair<int, int> before = new KeyValuePair<int, int>(0, 1);
                foreach (var after in ZoomPositions)
                {
                    if (ZoomPos < after.Key)
                    {
                        int positionSpan = after.Key-before.Key;
                        int positionOffset = ZoomPos-before.Key;
                        int magnificationSpan = after.Value-before.Value;

                        float magnification = before.Value + (magnificationSpan * ((float)positionOffset / ((float)positionSpan)));

                        return $"{magnification:F1}x";
                    }
                    // Positions exactly equal to a key are not below it, so the walk moves on to
                    // the next span. That span's offset is 0, which still yields the key's own
                    // magnification.
                    before = after;
                }
                // Reached only when ZoomPos is at or beyond 0x7AC0, the last breakpoint.
                return "144.0x";
            }
        }

        /// <summary>
        /// Runs once, from the static constructor. Dictionary.Add throws on a duplicate key, so
        /// each code may appear only once per table.
        /// </summary>
        private static void InitializeDictionaries()
        {
            ShutterPositions.Add(0x00, "1/1");
            ShutterPositions.Add(0x01, "1/2");
            ShutterPositions.Add(0x02, "1/4");
            ShutterPositions.Add(0x03, "1/8");
            ShutterPositions.Add(0x04, "1/25");
            ShutterPositions.Add(0x05, "1/30");
            ShutterPositions.Add(0x06, "1/60");
            ShutterPositions.Add(0x07, "1/90");
            ShutterPositions.Add(0x08, "1/100");
            ShutterPositions.Add(0x09, "1/125");
            ShutterPositions.Add(0x0A, "1/180");
            ShutterPositions.Add(0x0B, "1/250");
            ShutterPositions.Add(0x0C, "1/350");
            ShutterPositions.Add(0x0D, "1/500");
            ShutterPositions.Add(0x0E, "1/725");
            ShutterPositions.Add(0x0F, "1/1000");
            ShutterPositions.Add(0x10, "1/1500");
            ShutterPositions.Add(0x11, "1/2000");
            ShutterPositions.Add(0x12, "1/3000");
            ShutterPositions.Add(0x13, "1/4000");
            ShutterPositions.Add(0x14, "1/6000");
            ShutterPositions.Add(0x15, "1/10000");

            // The order matters: IrisPosIndex returns positions in this array, and its setter
            // reads the code from them.
            IrisPositions = new[]
                                {
                                    Tuple.Create<byte, string>(0x11, "F1.8"),
                                    Tuple.Create<byte, string>(0x10, "F2"),
                                    Tuple.Create<byte, string>(0x0F, "F2.4"),
                                    Tuple.Create<byte, string>(0x0E, "F2.8"),
                                    Tuple.Create<byte, string>(0x0D, "F3.4"),
                                    Tuple.Create<byte, string>(0x0C, "F4"),
                                    Tuple.Create<byte, string>(0x0B, "F4.8"),
                                    Tuple.Create<byte, string>(0x0A, "F5.6"),
                                    Tuple.Create<byte, string>(0x09, "F6.8"),
                                    Tuple.Create<byte, string>(0x08, "F8"),
                                    Tuple.Create<byte, string>(0x07, "F9.6"),
                                    Tuple.Create<byte, string>(0x06, "F11"),
                                    Tuple.Create<byte, string>(0x05, "F14"),
                                    Tuple.Create<byte, string>(0x00, "CLOSE")
                                };

            // Keys must stay ascending for ZoomStr. Entries up to 0x4000 (12x) match the optical
            // MaxZoomPos, and 0x7AC0 (144x) matches the digital MaxZoomPos.
            ZoomPositions.Add(0x1970, 2);
            ZoomPositions.Add(0x249C, 3);
            ZoomPositions.Add(0x2B5F, 4);
            ZoomPositions.Add(0x3020, 5);
            ZoomPositions.Add(0x33C4, 6);
            ZoomPositions.Add(0x36B7, 7);
            ZoomPositions.Add(0x392F, 8);
            ZoomPositions.Add(0x3B4D, 9);
            ZoomPositions.Add(0x3D1E, 10);
            ZoomPositions.Add(0x3EAD, 11);
            ZoomPositions.Add(0x4000, 12);
            ZoomPositions.Add(0x6000, 24);
            ZoomPositions.Add(0x6A80, 36);
            ZoomPositions.Add(0x7000, 48);
            ZoomPositions.Add(0x7300, 60);
            ZoomPositions.Add(0x7540, 72);
            ZoomPositions.Add(0x76C0, 84);
            ZoomPositions.Add(0x7800, 96);
            ZoomPositions.Add(0x78C0, 108);
            ZoomPositions.Add(0x7980, 120);
            ZoomPositions.Add(0x7A00, 132);
            ZoomPositions.Add(0x7AC0, 144);

            // Gain codes 0x01 to 0x10 map to 0 to 45 dB in 3 dB steps.
            GainPositions.Add(0x01, "0 dB");
            GainPositions.Add(0x02, "3 dB");
            GainPositions.Add(0x03, "6 dB");
            GainPositions.Add(0x04, "9 dB");
            GainPositions.Add(0x05, "12 dB");
            GainPositions.Add(0x06, "15 dB");
            GainPositions.Add(0x07, "18 dB");
            GainPositions.Add(0x08, "21 dB");
            GainPositions.Add(0x09, "24 dB");
            GainPositions.Add(0x0A, "27 dB");
            GainPositions.Add(0x0B, "30 dB");
            GainPositions.Add(0x0C, "33 dB");
            GainPositions.Add(0x0D, "36 dB");
            GainPositions.Add(0x0E, "39 dB");
            GainPositions.Add(0x0F, "42 dB");
            GainPositions.Add(0x10, "45 dB");
        }
#endregion
    }
}
