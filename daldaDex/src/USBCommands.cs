/*
 * Encodes commands to a daldaDex device into 64-byte HID buffers, and decodes the device's replies
 * and notifications into calls on public handler delegates. Every outgoing message follows one
 * pattern: InitializeHeader clears the shared sendBuffer and writes the six-byte header with a
 * zero length, the Send method appends its payload through the Network serializers, and SendData
 * patches in the final length before passing the buffer to USBController. Incoming buffers arrive
 * through USBDataReceived, which the static constructor registers with USBController. When
 * SyncObject is set, they are moved to its thread, then checked and dispatched by message ID to a
 * Handle method; notifications are split again by a notification ID. The firmware version taken
 * from the DeviceInfo reply feeds the version checks, one of which gates SendGetWiFiConfig.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace daldaDex
{
	/// <summary>
	/// All state lives in static fields (sendBuffer, the cached firmware version and the handler
	/// delegates), so every caller in the process shares one protocol state.
	/// </summary>
	static class USBCommands
	{
		//   The 64 byte HID report (message) format:
		//
		//  REPORT      HEADER  HEADER  DORVANIA  DORVANIA  PAYLOAD
		//   ID        PROTOCOL LENGTH    CMD ID     TYPE
		// 1 byte      1 byte  2 bytes   2 bytes    1 byte     57 bytes

		const byte kReportID = 0x01; // HID specification
		/// <summary>
		/// Written at offset 0 of every outgoing buffer and asserted at offset 0 of every incoming
		/// one; the buffers handled here begin with this byte, not with the report ID shown in the
		/// layout above.
		/// </summary>
		const byte kProtocolID = 0x03; // daldaDex Protocol HID identifier
		/// <summary>
		/// Size of sendBuffer and the upper bound for the length field checked in USBDataReceived.
		/// </summary>
		const int kBufferLength = 64; // Length of end-point HID buffer
		/// <summary>
		/// Protocol byte (1) + length (2) + message ID (2) + type (1) = 6. Every Handle method
		/// starts reading its payload at this offset, and InitializeHeader returns it as the first
		/// payload index.
		/// </summary>
		const int DorvaNiaHeaderLength = 6;

		/// <summary>
		/// Shared by every Send method, each of which rebuilds it from scratch through
		/// InitializeHeader, so one message must be fully written and handed to SendData before the
		/// next one starts.
		/// </summary>
		static readonly byte[] sendBuffer = new byte[kBufferLength];

		/// <summary>
		/// Reference point for SetRealTimeClock, which sends the whole seconds elapsed since this
		/// instant in UTC.
		/// </summary>
		static readonly DateTime UnixTimeEpoch = new DateTime (1970, 1, 1, 0, 0, 0, 0);

		/// <summary>
		/// When set and InvokeRequired is true, USBDataReceived re-runs itself on this object's
		/// thread, so every handler below is called there; when null, handlers run on whatever
		/// thread USBController calls from.
		/// </summary>
		public static ISynchronizeInvoke SyncObject;
		static string firmwareVersion;

		/// <summary>
		/// Receives one packet's motor list plus the isLast flag decoded from the header type byte,
		/// so a subscriber can gather lists that span several packets.
		/// </summary>
		public static Action<MotorInfo[], bool> MotorInfoHandler;
		public static Action<bool, bool> LedStatusHandler;
		/// <summary>
		/// Called from HandleDeviceInfo with capCount, userCount, mode, status, two byte arrays,
		/// delay, device password and elapsed time, in that order.
		/// </summary>
		public static Action<byte, byte, KCPlaybackMode, KCPlaybackStatus, byte[], byte[], TimeSpan, string, float> DeviceInfoHandler;
		/// <summary>
		/// Called once per trajectory block with its ID, its bytes and false, or once with 0, null
		/// and true when the device reports no blocks.
		/// </summary>
		public static Action<byte, byte[], bool> TrajectoryDataHandler;
		public static Action<string> DeviceGUIDHandler;
		public static Action<string, string> UISettingHandler;

		// Messages from the device:
		public static Action<MotorInfo[]> MotorStatusNotificationHandler;
		/// <summary>
		/// Gets the playback status, the elapsed time and a map from motor address to position.
		/// </summary>
		public static Action<KCPlaybackStatus, float, Dictionary<byte, float>> PlaybackStatusNotificationHandler;
		public static Action<byte, float> MotorPositionNotificationHandler;
		public static Action<KCBackupAction, byte> CalibrationBackupNotificationHandler;
		public static Action<byte, float> MotorCalibratedNotificationHandler;
		/// <summary>
		/// Arguments are motor address, error code and the text chosen for that code.
		/// </summary>
		public static Action<byte, byte, string> ErrorStatusNotificationHandler;

		/// <summary>
		/// Gets the upload status and the abort error code, which is 0 unless the status is Abort.
		/// </summary>
		public static Action<UploadFileStatus, byte> UploadFileStatusHandler;

		const string kTestGUID1 = "123FDE6F-8171-954C-8002-359A4012AD51";
		const string kTestGUID2 = "123FDE6F-8171-954C-8002-359A4012AD52";
		const string kTestGUID3 = "123FDE6F-8171-954C-8002-359A4012AD53";
		const string kTestGUID4 = "123FDE6F-8171-954C-8002-359A4012AD54";
		const string kTestGUID5 = "123FDE6F-8171-954C-8002-359A4012AD55";
		const string kTestGUID6 = "E0FBBF04-05F5-8049-A3F8-7309C221B0D0";
		const string kTestGUID7 = "69D266A0-79FD-124E-9406-44FD043A8E63";

		static USBCommands()
		{
			// Runs once, before the first use of any member of this class, so incoming data is
			// dispatched only after some USBCommands member has been touched.
			USBController.USBDataReceived = USBDataReceived;
		}

		static string MaskPassword (string password)
		{
			// Logs show only whether a password is set: null or empty becomes an empty string, and
			// anything else becomes three asterisks whatever its length.
			return string.IsNullOrEmpty (password) ? string.Empty : "***";
		}

		// Primitive Types
		static ushort AddBoolToBuffer (bool b, byte[] buffer, ushort bufferIndex)
		{
			// Each Add wrapper forwards to Network and returns the index just past the bytes
			// written; callers feed that index into the next Add call.
			return Network.AddBoolToBuffer (b, buffer, bufferIndex);
		}
		static ushort AddUInt8ToBuffer (byte b, byte[] buffer, ushort bufferIndex)
		{
			return Network.AddUInt8ToBuffer (b, buffer, bufferIndex);
		}
		public static ushort AddUInt16ToBuffer (ushort i, byte[] buffer, ushort bufferIndex)
		{
			return Network.AddUInt16ToBuffer (i, buffer, bufferIndex);
		}
		public static ushort AddUInt32ToBuffer (uint i, byte[] buffer, ushort bufferIndex)
		{
			return Network.AddUInt32ToBuffer (i, buffer, bufferIndex);
		}
		public static ushort AddFloatToBuffer (float f, byte[] buffer, ushort bufferIndex)
		{
			return Network.AddFloatToBuffer (f, buffer, bufferIndex);
		}
		static ushort AddStringToBuffer (string s, byte[] buffer, ushort bufferIndex)
		{
			return Network.AddStringToBuffer (s, buffer, bufferIndex);
		}
		static ushort AddBlockToBuffer (byte[] block, byte[] buffer, ushort bufferIndex)
		{
			return Network.AddBlockToBuffer (block, buffer, bufferIndex);
		}

		static bool BoolFromBuffer (byte[] buffer, ref ushort bufferIndex)
		{
			// Each FromBuffer reader forwards to Network and advances bufferIndex through the ref
			// parameter, so reads must follow the exact field order of the message.
			return Network.BoolFromBuffer (buffer, ref bufferIndex);
		}
		static byte UInt8FromBuffer (byte[] buffer, ref ushort bufferIndex)
		{
			return Network.UInt8FromBuffer (buffer, ref bufferIndex);
		}
		public static ushort UInt16FromBuffer (byte[] buffer, ref ushort bufferIndex)
		{
			return Network.UInt16FromBuffer (buffer, ref bufferIndex);
		}
		public static uint UInt32FromBuffer (byte[] buffer, ref ushort bufferIndex)
		{
			return Network.UInt32FromBuffer (buffer, ref bufferIndex);
		}
		public static float FloatFromBuffer (byte[] buffer, ref ushort bufferIndex)
		{
			return Network.FloatFromBuffer (buffer, ref bufferIndex);
		}
		static string StringFromBuffer (byte[] buffer, ref ushort bufferIndex)
		{
			return Network.StringFromBuffer (buffer, ref bufferIndex);
		}
		static byte[] BlockFromBuffer (byte[] buffer, ref ushort bufferIndex)
		{
			return Network.BlockFromBuffer (buffer, ref bufferIndex);
		}

		public static bool Version345Supported {
			get {
				var version345 = new Version ("0.3.4.5");
				return (new Version (string.IsNullOrEmpty (FirmwareVersion) 
					? "0.0.0.0" : FirmwareVersion) >= version345);
			}
		}
		public static bool Version352Supported {
			get {
				var version352 = new Version ("0.3.5.2");
				return (new Version (string.IsNullOrEmpty (FirmwareVersion) 
					? "0.0.0.0" : FirmwareVersion) >= version352);
			}
		}

		public static string FirmwareVersion {
			get {
				// Maps a null backing field to an empty string so callers only need to test for
				// empty.
				if (!string.IsNullOrEmpty (firmwareVersion)) {
					return firmwareVersion;
				}
				return string.Empty;
			}

			// Written only by HandleDeviceInfo, from the four version bytes in the reply.
			private set { firmwareVersion = value; }
		}

		public static Version FirmVersion {
			get {
				return Version.Parse (FirmwareVersion == string.Empty ? "0.0.0.0" : FirmwareVersion);
			}
		}

		// Deserialization
		static MotorInfo ReadMotorInfo (byte[] buffer, ref ushort bufferIndex, bool isNotification)
		{
			// Both record forms start with the address, but only the notification form carries an
			// online byte. Because || short-circuits when isNotification is false, no byte is
			// consumed in that case and OnlineStatus is true.
			var mi = new MotorInfo {
				MotorAddress = UInt8FromBuffer (buffer, ref bufferIndex),
				OnlineStatus = !isNotification || BoolFromBuffer (buffer, ref bufferIndex)
			};

			// Notification records carry a profile type byte; reply records carry position and
			// end-position floats instead.
			if (isNotification) {
				mi.ProfileType = (MotorProfileType)UInt8FromBuffer (buffer, ref bufferIndex);
			} else {
				mi.Position = FloatFromBuffer (buffer, ref bufferIndex);
				mi.EndPosition = FloatFromBuffer (buffer, ref bufferIndex);
				// In reply records the high bit of the address marks a Faulhaber motor: 0x83 (131)
				// becomes address 3 with that profile, while 0x03 keeps its address and the
				// default profile.
				if (mi.MotorAddress > 127) {
					mi.MotorAddress -= 128;
					mi.ProfileType = MotorProfileType.Faulhaber;
				}
			}

			// When the device sends max values, three more floats follow in both forms. These
			// reads must stay last so the next record starts where this one ends; the two speeds
			// are multiplied by 60, and the acceleration is kept as received.
			if (Network.MaxValuesFromDeviceSupported) {
				mi.MaxMaxSetupSpeed = FloatFromBuffer (buffer, ref bufferIndex) * 60f;
				mi.MaxMaxMoveSpeed = FloatFromBuffer (buffer, ref bufferIndex) * 60f;
				mi.MaxMaxAcceleration = FloatFromBuffer (buffer, ref bufferIndex);
			}

			return mi;
		}

		// Messages from the device:
		static void HandleMotorInfo (byte[] buffer, bool isLast)
		{
			ushort bufferIndex = DorvaNiaHeaderLength;
			// The payload is a motor count followed by that many reply-form records read back to
			// back; a count of 0 still calls the handler with an empty array.
			byte motorCount = Network.UInt8FromBuffer (buffer, ref bufferIndex);
			var motorInfos = new MotorInfo[motorCount];
			for (int i = 0; i < motorCount; i++) {
				MotorInfo mi = ReadMotorInfo (buffer, ref bufferIndex, false);
				motorInfos [i] = mi;

				LogHelper.SendMsg (LogMsgType.Blue, string.Format ("Recv MotorInfo: {0} isLast={1}", 
						mi.InfoDescription1, isLast));

				if (Network.MaxValuesFromDeviceSupported) {
					LogHelper.SendMsg (LogMsgType.Blue, string.Format ("Recv MotorInfo: {0}", 
						mi.MaxValuesDescription));
				}
			}

			MotorInfoHandler?.Invoke (motorInfos, isLast);
		}
		static void HandleWiFiConfig (byte[] buffer)
		{
			ushort bufferIndex = DorvaNiaHeaderLength;
			byte channel = UInt8FromBuffer (buffer, ref bufferIndex);
			string ssid = StringFromBuffer (buffer, ref bufferIndex);
			// Older payloads may end right after the SSID, in which case the password is empty and
			// client mode is false; otherwise a password string and a client-mode byte follow.
			bool hasClientMode = bufferIndex < buffer.Length;
			string password = hasClientMode ? StringFromBuffer(buffer, ref bufferIndex) : string.Empty;
			bool clientMode = hasClientMode && BoolFromBuffer(buffer, ref bufferIndex);

			LogHelper.SendMsg (string.Format ("Recv WiFiConfig: client={0} channel={1} ssid=[{2}] password={3}",
				clientMode, channel, ssid, MaskPassword (password)));

			// The decoded values are cached in Network before the handler and the notification
			// run, so both can read them there.
			Network.DeviceWiFiClientMode = clientMode;
			Network.DeviceWiFiChannel = channel;
			Network.DeviceWiFiSSID = ssid;
			Network.DeviceWiFiPassword = password;

			Network.WiFiConfigHandler?.Invoke (clientMode, channel, ssid, password);
			NotificationCenterManager.Instance.PostNotification("WiFiClientModeReceived");
		}
		static void HandleLedStatus (byte[] buffer)
		{
			ushort bufferIndex = DorvaNiaHeaderLength;
			bool flashLight = BoolFromBuffer (buffer, ref bufferIndex);
			BoolFromBuffer (buffer, ref bufferIndex); // backlight not used
			bool backLight = false;

			LogHelper.SendFmtMsg ("Recv LedStatus: flash={0} back={1}", flashLight, backLight);

			// Subscribers therefore always see the backlight as off, whatever the device reported
			// in the second byte.
			LedStatusHandler?.Invoke (flashLight, backLight);
		}
		static void HandleDeviceInfo (byte[] buffer)
		{
			ushort bufferIndex = DorvaNiaHeaderLength;

			byte deviceType = UInt8FromBuffer (buffer, ref bufferIndex);
			if (deviceType >= 0x80) // older daldaDex devices were 0-3.
				Network.DeviceType = (DeviceType)deviceType;
			else
				bufferIndex -= 1; // Older devices don't have a device type field, so roll that back.

			// From here on the layout is the same for old and new devices: mode, status, four
			// version bytes, two counts, two passwords each followed by one byte, a uint32 delay,
			// and a float elapsed time.
			var mode = (KCPlaybackMode)Network.UInt8FromBuffer (buffer, ref bufferIndex);
			var status = (KCPlaybackStatus)Network.UInt8FromBuffer (buffer, ref bufferIndex);
			byte major = UInt8FromBuffer (buffer, ref bufferIndex);
			byte minor = UInt8FromBuffer (buffer, ref bufferIndex);
			byte revision = UInt8FromBuffer (buffer, ref bufferIndex);
			byte build = UInt8FromBuffer (buffer, ref bufferIndex);
			FirmwareVersion = new Version (major, minor, revision, build).ToString ();

			byte capCount = UInt8FromBuffer(buffer, ref bufferIndex);
			byte userCount = UInt8FromBuffer(buffer, ref bufferIndex);

			string devicePassword = StringFromBuffer (buffer, ref bufferIndex);
			byte field = UInt8FromBuffer (buffer, ref bufferIndex);

			string userPassword = StringFromBuffer (buffer, ref bufferIndex);

			field = UInt8FromBuffer (buffer, ref bufferIndex);

			// The delay arrives as whole seconds; 90 becomes 00:01:30.
			TimeSpan delay = TimeSpan.FromSeconds (UInt32FromBuffer (buffer, ref bufferIndex));
			float elapsedTime = FloatFromBuffer (buffer, ref bufferIndex);

			LogHelper.SendFmtMsg ("Recv DeviceInfo: mode={0} status={1} firm={2} pass=[{3}] delay={4}, elapsed={5:F3}",
				mode, status, FirmwareVersion, MaskPassword (devicePassword), delay, elapsedTime);

			DeviceInfoHandler?.Invoke (capCount, userCount, 
				mode, status, null, null, delay, devicePassword, elapsedTime);
		}

		static void HandleTrajectoryData (byte[] buffer)
		{
			ushort bufferIndex = DorvaNiaHeaderLength;
			byte blockCount = UInt8FromBuffer (buffer, ref bufferIndex);

			// A count of 0 means the device holds no trajectory. The handler is told so with ID 0,
			// no data and true, and no further bytes are read.
			if (blockCount == 0) {
				LogHelper.SendMsg ($"Recv TrajectoryData: totalBlocks={blockCount}");
				TrajectoryDataHandler?.Invoke (0, null, true);
				return;
			}

			try {
				for (int b = 0; b < blockCount; b++) {
					byte blockID = UInt8FromBuffer (buffer, ref bufferIndex);
					// An ID outside 1 to 6 stops parsing of the rest of the packet; blocks already
					// passed to the handler stay delivered.
					if (blockID < 1 || blockID > 6) {
						LogHelper.SendError (string.Format ("Recv TrajectoryData: Invalid blockID={0}", 
							blockID));
						return;
					}

					var blockSize = UInt16FromBuffer (buffer, ref bufferIndex);
					// The size is checked against the buffer before any data is copied. With
					// bufferIndex 9 and a 64-byte buffer, a size of 55 ends exactly at 64 and is
					// accepted, while 56 is rejected.
					if (bufferIndex + blockSize > buffer.Length) {
						LogHelper.SendError (string.Format ("Recv TrajectoryData: invalid blockSize " + 
							" blockID={0} blockSize={1}", blockID, blockSize));
						return;
					}
					// Rewinds over the size just read, because BlockFromBuffer reads the same
					// length field itself before copying the bytes.
					bufferIndex -= 2;

					LogHelper.SendMsg (string.Format ("Recv TrajectoryData: reading block " + 
						"blockID={0} blockSize={1}", blockID, blockSize));
					byte[] blockData = BlockFromBuffer (buffer, ref bufferIndex);

					// Each data block is passed with false; only the empty case signals completion
					// with true.
					TrajectoryDataHandler?.Invoke (blockID, blockData, false);
				}
			} catch (Exception e) {
				// Any exception from the readers or the handler is logged and ends parsing of this
				// packet.
				LogHelper.SendException ("Recv TrajectoryData", e);
			}
		}
		static void HandleDeviceGUID (byte[] buffer)
		{
			ushort bufferIndex = DorvaNiaHeaderLength;
			byte[] deviceGUIDBytes = BlockFromBuffer (buffer, ref bufferIndex);

			string deviceGUIDStr = "";
			// Each byte becomes two uppercase hex digits, so 16 bytes give 32 characters.
			foreach (var b in deviceGUIDBytes) {
				deviceGUIDStr += b.ToString ("X2");
			}
			// Dashes are inserted from the highest position down so each index still refers to the
			// undashed string, giving the 8-4-4-4-12 grouping. The first Insert needs at least 20
			// characters, which is 10 bytes.
			deviceGUIDStr = deviceGUIDStr.Insert (20, "-");
			deviceGUIDStr = deviceGUIDStr.Insert (16, "-");
			deviceGUIDStr = deviceGUIDStr.Insert (12, "-");
			deviceGUIDStr = deviceGUIDStr.Insert (8, "-");

			LogHelper.SendFmtMsg ("Recv DeviceGUID: {0}", deviceGUIDStr);
			DeviceGUIDHandler?.Invoke (deviceGUIDStr);
		}
		static void HandleUISetting (byte[] buffer)
		{
			ushort bufferIndex = DorvaNiaHeaderLength;
			// The key is a normal string field, while the value is a raw block decoded as ASCII,
			// matching how SendSetUISetting encodes it.
			string key = StringFromBuffer (buffer, ref bufferIndex);

			byte[] valueBytes = BlockFromBuffer (buffer, ref bufferIndex);
			string value = Encoding.ASCII.GetString (valueBytes);
			LogHelper.SendFmtMsg ("Recv UISettings: key=\"{0}\" value=\"{1}\"", key, value);
			UISettingHandler?.Invoke (key, value);
		}

		// Messages from the device:
		static void HandleNotification (byte[] buffer)
		{
			ushort bufferIndex = DorvaNiaHeaderLength;
			// The first payload byte selects the notification; each case then reads its own fields
			// after it.
			var notification = (daldaDexNotifications)UInt8FromBuffer (buffer, ref bufferIndex);

			switch (notification) {
			case daldaDexNotifications.MotorStatus:
				{
					// Same shape as a MotorInfo reply but with notification-form records, and no
					// isLast flag is passed on.
					byte motorCount = UInt8FromBuffer(buffer, ref bufferIndex);
					var motorInfo = new MotorInfo[motorCount];
					for (var i = 0; i < motorCount; i++) {
						MotorInfo mi = ReadMotorInfo (buffer, ref bufferIndex, true);
						motorInfo[i] = mi;
						LogHelper.SendMsg (LogMsgType.Blue, 
							string.Format("Recv MotorStatus(N): {0}", mi.NoteDescription1));

						if (Network.MaxValuesFromDeviceSupported) {
							LogHelper.SendMsg (LogMsgType.Blue, mi.MaxValuesDescription);
						}
					}

					MotorStatusNotificationHandler?.Invoke (motorInfo);
					NotificationCenterManager.Instance.PostNotification ("MotorStatusChanged");
					break;
				}
			case daldaDexNotifications.PlaybackStatus:
				{
					var status = (KCPlaybackStatus)UInt8FromBuffer (buffer, ref bufferIndex);
					float elapsedTime = FloatFromBuffer (buffer, ref bufferIndex);
					var motorPositions = new Dictionary<byte, float> ();

					byte valueCount = UInt8FromBuffer (buffer, ref bufferIndex);

					LogHelper.SendFmtMsg ("Recv PlaybackStatus(N): status={0} elapsed={1:F3}", 
						status, elapsedTime);

					// Pairs of motor address and position. Assigning through the indexer means a
					// repeated address overwrites the earlier value instead of throwing.
					for (int i = 0; i < valueCount; i++) {
						byte motorAddr = UInt8FromBuffer (buffer, ref bufferIndex);
						float value = FloatFromBuffer (buffer, ref bufferIndex);
						motorPositions [motorAddr] = value;
					}

					PlaybackStatusNotificationHandler?.Invoke (status, elapsedTime, motorPositions);
					NotificationCenterManager.Instance.PostNotification ("PlaybackStatusChanged", 
						new Notification (null, status));
					break;
				}
			case daldaDexNotifications.ErrorStatus:
				{
					// The error code comes before the motor address in the payload, though the
					// handler receives the address first.
					byte type = UInt8FromBuffer (buffer, ref bufferIndex);
					var motorAddr = UInt8FromBuffer (buffer, ref bufferIndex);

					string typeMsg;
					// Codes without an entry, such as 0x05, fall through to the default text.
					switch (type) {
					case 0x00: typeMsg = "Error returning to first key frame"; break;
					case 0x01: typeMsg = "Unable to write trajectory data to flash"; break;
					case 0x02: typeMsg = "Unable to execute run"; break;
					case 0x03: typeMsg = "Error in trajectory data"; break;
					case 0x04: typeMsg = "Motor address is not valid"; break;
					case 0x06: typeMsg = "No motors connected"; break;
					case 0x07: typeMsg = "Unable to read trajectory data from flash"; break;
					case 0x0A: typeMsg = "Run away error detected - axis will be reset"; break;
					case 0x0B: typeMsg = "Motors not in PVT mode"; break;
					case 0x0C: typeMsg = "PVT quick stop"; break;
					case 0x0D: typeMsg = "PVT integrity counter error"; break;
					case 0x0E: typeMsg = "Motor calibration error - axis will be reset"; break;
					case 0x0F: typeMsg = "The Device is locked out - invalid password entered"; break;
					case 0x10: typeMsg = "A fault condition was detected - axis will be reset"; break;
					case 0x11: typeMsg = "Invalid run time"; break;
					default: typeMsg = "Unknown error"; break;
					}

					LogHelper.SendError ("Receive ErrorStatus (addr={0} status={1}): {2}", 
						motorAddr, type, typeMsg);

					// If either motor is locked, we'll get lots of these error packets so ignore them all!
					if(type == 0x0F)
						break;

					// Handlers receive every other error code, known or not.
					ErrorStatusNotificationHandler?.Invoke (motorAddr, type, typeMsg);
					break;
				}
			case daldaDexNotifications.MotorPosition:
				{
					// This notification is sent every 1-2 seconds indicating the position of each motor.
					byte motorAddr = UInt8FromBuffer (buffer, ref bufferIndex);
					float position = FloatFromBuffer (buffer, ref bufferIndex);
					LogHelper.SendFmtMsg ("Recv MotorPosition(N): addr={0} pos={1:F3}", motorAddr, position);
					MotorPositionNotificationHandler?.Invoke (motorAddr, position);
					NotificationCenterManager.Instance.PostNotification ("MotorPositionChanged");
					break;
				}
			case daldaDexNotifications.CalibrationBackup:
				{
					// When the device starts backing up the calibration file, this notification is sent.
					// Then when the device completes backing up calibration, this notification is sent again.
					KCBackupAction action = (KCBackupAction)UInt8FromBuffer (buffer, ref bufferIndex);
					byte status = UInt8FromBuffer (buffer, ref bufferIndex);
					LogHelper.SendFmtMsg ("Recv CalibrationBackupNotification action={0} status={1}", action, status);
					CalibrationBackupNotificationHandler?.Invoke (action, status);
					break;
				}
			case daldaDexNotifications.MotorCalibrated:
				{
					// When a device is precalibrated, this notification is sent once per motor.
					byte motorAddr = UInt8FromBuffer (buffer, ref bufferIndex);
					float endPosition = FloatFromBuffer (buffer, ref bufferIndex);
					LogHelper.SendFmtMsg ("Recv MotorCalibrated: addr={0} endPos={1:F3}", motorAddr, endPosition);
					MotorCalibratedNotificationHandler?.Invoke (motorAddr, endPosition);
					break;
				}
			case daldaDexNotifications.UploadFileStatus:
				{
					var status = (UploadFileStatus)UInt8FromBuffer (buffer, ref bufferIndex);
					string msg = $"Recv UploadFileStatus(N): status={status}";
					byte errCode = 0;

					// Only an Abort status carries an error-code byte; for other statuses errCode
					// stays 0 and nothing more is read.
					if (status == UploadFileStatus.Abort) {
						errCode = UInt8FromBuffer (buffer, ref bufferIndex);
						msg += $" errorCode={errCode}";
					}
					LogHelper.SendMsg (msg);

					UploadFileStatusHandler?.Invoke (status, errCode);
					// For example, status value 2 with error code 5 gives 0x20005 (131077). A
					// receiver recovers the status with >> 16 and the code with & 0xFFFF.
					int statusWithError = ((int)status << 16) + errCode;
					Notification statusNotification = new Notification(null, statusWithError);
					// Note that the data value is the upload status shifted left by 16 bits
					// plus the abort error code if needed.
					NotificationCenterManager.Instance.PostNotification ("UploadFileStatusReceived", statusNotification);
					break;
				}
			case daldaDexNotifications.UnsupportedMessage:
				{
					bufferIndex += 1; // skip version
					// After the skipped byte, the rejected message's header fields follow in the
					// main header's order (length, message ID, then type); they are only logged,
					// and no handler is called.
					ushort length = UInt16FromBuffer (buffer, ref bufferIndex);
					var message = (daldaDexMessages)UInt16FromBuffer (buffer, ref bufferIndex);
					var messageType = (MessageType)UInt8FromBuffer (buffer, ref bufferIndex);
					LogHelper.SendError ("Recv UnsupportedMessage(N): msgID={0} msgType={1} len={2}",
						message, messageType, length);
					break;
				}
			default:
				// Unknown notification IDs are logged only, and no handler is called.
				LogHelper.SendError ("USB protcol error: unknown notification ID: {0}", 
					notification);
				break;
			}
		}

		// Messages from the device:
		static void USBDataReceived (byte[] buffer)
		{
			// Invoke blocks until the marshalled call finishes. On that thread InvokeRequired is
			// false, so the second pass falls through to parsing.
			if (SyncObject != null && SyncObject.InvokeRequired) {
					SyncObject.Invoke (new Action<byte[]> (USBDataReceived),
					new object[] { buffer });
				return;
			}

			ushort bufferIndex = 0;

			uint protocolId = UInt8FromBuffer (buffer, ref bufferIndex);
			LogHelper.Assert (protocolId == kProtocolID, "USB protcol error: incorrect protocol ID");

			// The length counts the header too, so valid values run from 6 to 64.
			ushort length = UInt16FromBuffer (buffer, ref bufferIndex);
			LogHelper.Assert (length >= DorvaNiaHeaderLength && length <= kBufferLength, 
				"USB protcol error: invalid message length");

			var message = (daldaDexMessages)UInt16FromBuffer (buffer, ref bufferIndex);

			byte b = UInt8FromBuffer (buffer, ref bufferIndex);
			// The low four bits carry the message type and bit 7 a continuation flag; with bit 7
			// set, isLast is false, meaning more packets of this reply follow.
			var messageType = (MessageType)(b & 0x0f);

			bool isLast = !Network.IsBitSet (b, 7);

			LogHelper.Assert ((b & 0xf) == (byte)MessageType.Res, "USB protcol error: invalid message type");

			// Only the message ID chooses the handler; each handler re-reads its payload from
			// offset 6 rather than continuing from this bufferIndex.
			switch (message) {
			case daldaDexMessages.MotorInfo:
				HandleMotorInfo (buffer, isLast);
				break;
			case daldaDexMessages.WiFiConfig:
				HandleWiFiConfig (buffer);
				break;
			case daldaDexMessages.LedStatus:
				HandleLedStatus (buffer);
				break;
			case daldaDexMessages.DeviceInfo:
				HandleDeviceInfo (buffer);
				break;
			case daldaDexMessages.TrajectoryData:
				HandleTrajectoryData (buffer);
				break;
			case daldaDexMessages.DeviceGUID:
				HandleDeviceGUID (buffer);
				break;
			case daldaDexMessages.UISetting:
				HandleUISetting (buffer);
				break;
			case daldaDexMessages.Notification:
				HandleNotification (buffer);
				break;
			default:
				LogHelper.SendError ("USB protcol error: unknown message ID");
				break;
			}
		}

		static void SendData (ushort dataLength)
		{
			// With no device present the message is dropped silently, and callers get no error.
			if (!USBController.DeviceDetected) return;

			// Overwrites the 0x0000 placeholder that InitializeHeader put at offset 1 with the
			// final index, so the length includes the 6-byte header; a 1-byte payload gives 7.
			AddUInt16ToBuffer(dataLength, sendBuffer, 1);
			USBController.SendData(sendBuffer); 
		}

		// Serialization
		static ushort InitializeHeader (daldaDexMessages cmd, MessageType status)
		{
			// Clearing the whole buffer keeps bytes from a longer earlier message out of the
			// unused tail of this one.
			Array.Clear (sendBuffer, 0, kBufferLength);
			ushort bufferIndex = 0;

			bufferIndex = AddUInt8ToBuffer(kProtocolID, sendBuffer, bufferIndex);
			// Placeholder length, filled in by SendData once the payload size is known.
			bufferIndex = AddUInt16ToBuffer(0x0000, sendBuffer, bufferIndex);
			bufferIndex = AddUInt16ToBuffer((ushort)cmd, sendBuffer, bufferIndex);
			bufferIndex = AddUInt8ToBuffer((byte)status, sendBuffer, bufferIndex);

			// Always 6, the first payload offset.
			return bufferIndex;
		}

		public static void SendGetMotorPosition (byte motorAddr)
		{
			LogHelper.SendFmtMsg ("Send GetMotorPosition addr={0}", motorAddr);
			ushort bufferIndex = InitializeHeader (daldaDexMessages.MotorPosition, MessageType.Get);
			bufferIndex = AddUInt8ToBuffer (motorAddr, sendBuffer, bufferIndex);
			SendData (bufferIndex);
		}
		public static void SendSetMotorPosition (byte motorAddr, float value)
		{
			LogHelper.SendFmtMsg ("Send SetMotorPosition addr={0} pos={1}", motorAddr, value);
			ushort bufferIndex = InitializeHeader (daldaDexMessages.MotorPosition, MessageType.Set);
			bufferIndex = AddUInt8ToBuffer (motorAddr, sendBuffer, bufferIndex);
			bufferIndex = AddFloatToBuffer (value, sendBuffer, bufferIndex);
			SendData (bufferIndex);
		}
		public static void SetMotorSpeed (byte motorAddr, float value)
		{
			LogHelper.SendFmtMsg ("Send SetMotorSpeed addr={0} speed={1}", motorAddr, value);
			ushort bufferIndex = InitializeHeader (daldaDexMessages.MotorSpeed, MessageType.Set);
			bufferIndex = AddUInt8ToBuffer (motorAddr, sendBuffer, bufferIndex);
			bufferIndex = AddFloatToBuffer (value, sendBuffer, bufferIndex);
			SendData (bufferIndex);
		} 
		public static void SetMotorAcceleration (byte motorAddr, float value)
		{
			LogHelper.SendFmtMsg ("Send SetMotorAcceleration addr={0} accel={1}", motorAddr, value);
			ushort bufferIndex = InitializeHeader (daldaDexMessages.MotorAcceleration, MessageType.Set);
			bufferIndex = AddUInt8ToBuffer (motorAddr, sendBuffer, bufferIndex);
			bufferIndex = AddFloatToBuffer (value, sendBuffer, bufferIndex);
			SendData (bufferIndex);
		}
		public static void SendGetMotorInfo ()
		{
			LogHelper.SendFmtMsg ("Send GetMotorInfo");
			// Get requests with no payload send the header alone, with length 6.
			SendData (InitializeHeader (daldaDexMessages.MotorInfo, MessageType.Get));
		}

		public static bool WiFiClientModeSupported {
			get {
				return !string.IsNullOrEmpty (firmwareVersion) && 
					new Version (firmwareVersion) >= new Version (0, 4, 6, 9);
			}
		}

		public static void SendGetWiFiConfig ()
		{
			if (!WiFiClientModeSupported) {
				return;
			}

			LogHelper.SendFmtMsg ("Send GetWiFiConfig");
			SendData (InitializeHeader (daldaDexMessages.WiFiConfig, MessageType.Get));
		}
		public static void SendSetWiFiConfig (bool clientMode, byte channel, string ssid, string password)
		{
			ushort bufferIndex = InitializeHeader (daldaDexMessages.WiFiConfig, MessageType.Set);

			LogHelper.SendFmtMsg (string.Format ("Send SetWiFiConfig: client={0} chan={1} ssid={2} password=[{3}]", 
				clientMode, channel, ssid, MaskPassword (password)));

			// Field order mirrors what HandleWiFiConfig reads: channel, SSID, password, client
			// mode.
			bufferIndex = AddUInt8ToBuffer (channel, sendBuffer, bufferIndex);
			bufferIndex = AddStringToBuffer (ssid, sendBuffer, bufferIndex);
			bufferIndex = AddStringToBuffer (password, sendBuffer, bufferIndex);
			bufferIndex = AddBoolToBuffer (clientMode, sendBuffer, bufferIndex);

			SendData (bufferIndex);

			// The Network cache is updated even when SendData dropped the message for lack of a
			// device.
			Network.DeviceWiFiClientMode = clientMode;
			Network.DeviceWiFiChannel = channel;
			Network.DeviceWiFiSSID = ssid;
			Network.DeviceWiFiPassword = password;
		}
		public static void SendGetLedStatus ()
		{
			LogHelper.SendFmtMsg ("Send GetLedStatus");
			SendData (InitializeHeader (daldaDexMessages.LedStatus, MessageType.Get));
		}
		public static void SendSetLedStatus (bool flashLightStatus)
		{
			LogHelper.SendFmtMsg ("Send SetLedStatus flash={0}", flashLightStatus);
			ushort bufferIndex = InitializeHeader (daldaDexMessages.LedStatus, MessageType.Set);
			bufferIndex = AddBoolToBuffer (flashLightStatus, sendBuffer, bufferIndex);
			bufferIndex = AddBoolToBuffer (false, sendBuffer, bufferIndex); // backlight not used
			SendData (bufferIndex);
		}
		public static void GetDeviceInfo ()
		{
			LogHelper.SendFmtMsg ("Send GetDeviceInfo");
			SendData (InitializeHeader (daldaDexMessages.DeviceInfo, MessageType.Get));
		}
		public static void SetUserPassword (string password)
		{
			// Null is turned into an empty string before logging and encoding, so an empty
			// password string is always written.
			if (password == null) {
				password = "";
			}
			LogHelper.SendFmtMsg ("Send SetUserPassword: password=[{0}]", MaskPassword (password));
			ushort bufferIndex = InitializeHeader (daldaDexMessages.UserPassword, MessageType.Set);
			bufferIndex = AddStringToBuffer (password, sendBuffer, bufferIndex);
			SendData (bufferIndex);
		}
		public static void SendSetDevicePassword (string password)
		{
			if (password == null) {
				password = "";
			}
			LogHelper.SendFmtMsg ("Send SetDevicePassword: password=[{0}]", MaskPassword (password));
			ushort bufferIndex = InitializeHeader (daldaDexMessages.DevicePassword, MessageType.Set);
			bufferIndex = AddStringToBuffer (password, sendBuffer, bufferIndex);
			SendData (bufferIndex);
		}
		public static void SetRealTimeClock (DateTime dateTime)
		{
			DateTime dt = dateTime.ToUniversalTime ();
			// The cast to uint drops any fraction of a second; a time exactly one day after the
			// epoch gives 86400.
			uint seconds = (uint)dt.Subtract (UnixTimeEpoch).TotalSeconds;
			LogHelper.SendFmtMsg ("Send SetRealTimeClock: dateTime={0} seconds={1}", dateTime, seconds);
			ushort bufferIndex = InitializeHeader (daldaDexMessages.RealTimeClock, MessageType.Set);
			bufferIndex = AddUInt32ToBuffer (seconds, sendBuffer, bufferIndex);
			SendData (bufferIndex);
		}
		public static void GetTrajectoryData ()
		{
			LogHelper.SendFmtMsg ("Send GetTrajectoryData");
			SendData (InitializeHeader (daldaDexMessages.TrajectoryData, MessageType.Get));
		}
		public static void SetTrajectoryData (List<byte[]> blocks)
		{
			// Each block goes out in its own packet, and every packet repeats the total block
			// count.
			foreach (byte[] block in blocks) {
				LogHelper.SendFmtMsg ("Send SetTrajectoryData: blockID={0} size={1}", 
					block [0], block.Length - 1);
				ushort bufferIndex = InitializeHeader (daldaDexMessages.TrajectoryData, MessageType.Set);
				bufferIndex = AddUInt8ToBuffer ((byte)blocks.Count, sendBuffer, bufferIndex);
				// The first byte of each block is its ID and the rest is its data: for {3, a, b,
				// c} the packet carries ID 3 and a three-byte block. Every block needs at least
				// one byte, since block[0] is read.
				bufferIndex = AddUInt8ToBuffer (block [0], sendBuffer, bufferIndex);
				var data = new byte[block.Length - 1];
				Buffer.BlockCopy (block, 1, data, 0, block.Length - 1);
				bufferIndex = AddBlockToBuffer (data, sendBuffer, bufferIndex);
				SendData (bufferIndex);
			}
		}
		public static void SendGetDeviceGUID ()
		{
			LogHelper.SendFmtMsg ("Send GetDeviceGUID");
			SendData(InitializeHeader (daldaDexMessages.DeviceGUID, MessageType.Get));
		}
		public static void SendGetUISetting (string key)
		{
			LogHelper.SendFmtMsg (string.Format ("Send GetUISetting: key=[{0}]", key));
			ushort bufferIndex = InitializeHeader (daldaDexMessages.UISetting, MessageType.Get);
			// Normal strings are sent with a length header; UISetting strings are expected to be
			// terminated so add the terminator to the key string:
			bufferIndex = AddStringToBuffer (key + '\0', sendBuffer, bufferIndex);
			SendData (bufferIndex);
		}
		public static void SendSetUISetting (string key, string value)
		{
			LogHelper.SendFmtMsg (string.Format ("Send SetUISetting: key=[{0}] value=[{1}]", key, value), key, value);
			ushort bufferIndex = InitializeHeader (daldaDexMessages.UISetting, MessageType.Set);
			// Normal strings are sent with a length header; UISettings strings are expected to be 
			// terminated so add the terminator to the key string:
			bufferIndex = AddStringToBuffer (key + '\0', sendBuffer, bufferIndex);
			// The value is sent as a raw ASCII block with no terminator; characters outside ASCII
			// are encoded as '?'.
			bufferIndex = AddBlockToBuffer (Encoding.ASCII.GetBytes (value), sendBuffer, bufferIndex);
			SendData (bufferIndex);
		}
		static void SendAction (daldaDexActions action)
		{
			// Action messages are always Set requests whose first payload byte is the action code;
			// SendMotorAction adds the target address after it.
			ushort bufferIndex = InitializeHeader (daldaDexMessages.Action, MessageType.Set);
			bufferIndex = AddUInt8ToBuffer ((byte)action, sendBuffer, bufferIndex);
			SendData (bufferIndex);
		}
		static void SendMotorAction (daldaDexActions action, byte motorAddr)
		{
			ushort bufferIndex = InitializeHeader (daldaDexMessages.Action, MessageType.Set);
			bufferIndex = AddUInt8ToBuffer ((byte)action, sendBuffer, bufferIndex);
			bufferIndex = AddUInt8ToBuffer (motorAddr, sendBuffer, bufferIndex);
			SendData (bufferIndex);
		}
		public static void SendResetDevice ()
		{
			LogHelper.SendFmtMsg ("Send ResetDevice");
			SendAction (daldaDexActions.ResetDevice);
			// Called after SendAction returns, whether or not a device was present to receive the
			// reset.
			USBController.LongRestart ();
		}
		public static void SendResetAxis (byte motorAddr)
		{
            LogHelper.SendFmtMsg("Send ResetAxis: addr={0}", motorAddr);
            ushort bufferIndex = InitializeHeader(daldaDexMessages.Action, MessageType.Set);
            // Writes action code 2 as a raw byte instead of a daldaDexActions member.
            bufferIndex = AddUInt8ToBuffer(2, sendBuffer, bufferIndex);
            // The layout matches SendMotorAction: action code, then address.
            bufferIndex = AddUInt8ToBuffer(motorAddr, sendBuffer, bufferIndex);
            SendData(bufferIndex);
		}
		public static void SendMarkBeginPosition (byte motorAddr)
		{
			LogHelper.SendFmtMsg ("Send MarkBeginPosition: addr={0}", motorAddr);
			SendMotorAction (daldaDexActions.MarkBeginPosition, motorAddr);
		}
		public static void SendMarkEndPosition (byte motorAddr)
		{
			LogHelper.SendFmtMsg ("Send MarkEndPosition: addr={0}", motorAddr);
			SendMotorAction (daldaDexActions.MarkEndPosition, motorAddr);
		}
		public static void SendStartPlayback (KCPlaybackDirection direction, float startPosition)
		{
			LogHelper.SendFmtMsg (LogMsgType.Green, "Send StartPlayback dir={0} start={1}", direction, startPosition);
			ushort bufferIndex = InitializeHeader (daldaDexMessages.Action, MessageType.Set);
			bufferIndex = AddUInt8ToBuffer ((byte)daldaDexActions.StartPlayback, sendBuffer, bufferIndex);
			// Direction is sent as a single byte, followed by the start position as a float.
			bufferIndex = AddUInt8ToBuffer ((byte)direction, sendBuffer, bufferIndex);
			bufferIndex = AddFloatToBuffer (startPosition, sendBuffer, bufferIndex);
			SendData (bufferIndex);
		}
		public static void SendStopPlayback ()
		{
			LogHelper.SendMsg (LogMsgType.Red, "Send StopPlayback");
			SendAction (daldaDexActions.StopPlayback);
		}
		static void SendStopMotor (byte motorAddress)
		{
			LogHelper.SendFmtMsg (LogMsgType.Red, "Send StopMotor: motorAddr={0}", motorAddress);
			SendMotorAction (daldaDexActions.StopMotor, motorAddress);
		}
		public static void SendRapidToFirstKeyFrame ()
		{
			LogHelper.SendFmtMsg (LogMsgType.Green, "Send RapidToFirstKeyFrame");
			SendAction (daldaDexActions.RapidToFirstKeyFrame);
		}
		public static void SendTakePicture (byte motorAddr, bool bulbMode, float exposure)
		{
			LogHelper.SendFmtMsg ("Send TakePicture: addr={0} bulbMode={1} exposure={2}", 
				motorAddr, bulbMode, exposure);

			ushort bufferIndex = InitializeHeader (daldaDexMessages.Action, MessageType.Set);
			bufferIndex = AddUInt8ToBuffer ((byte)daldaDexActions.TakePicture, sendBuffer, bufferIndex);
			bufferIndex = AddUInt8ToBuffer (motorAddr, sendBuffer, bufferIndex);
			bufferIndex = AddBoolToBuffer (bulbMode, sendBuffer, bufferIndex);
			bufferIndex = AddFloatToBuffer (exposure, sendBuffer, bufferIndex);
			SendData (bufferIndex);
		}

		public static void SendRapidReverseToFirstKeyFrame (TimeSpan duration)
		{
			LogHelper.SendMsg (LogMsgType.Green, string.Format ("Send RapidReverseToFirstKeyFrame duration={0}", duration));
			ushort bufferIndex = InitializeHeader (daldaDexMessages.Action, MessageType.Set);
			bufferIndex = AddUInt8ToBuffer ((byte)daldaDexActions.RapidReverseToFirstKeyFrame, sendBuffer, bufferIndex);
			// Duration goes out as seconds in a float, so 1.5 seconds is sent as 1.5.
			bufferIndex = AddFloatToBuffer ((float)duration.TotalSeconds, sendBuffer, bufferIndex);
			SendData (bufferIndex);
		}
		public static void SendBackupCalibration (KCBackupAction action)
		{
		}
		public static void SendSetupPlayback (KCPlaybackDirection direction, float startPosition, bool delayReturn = false)
		{
			LogHelper.SendFmtMsg ("Send SetupPlayback dir={0} start={1} delayReturn={2}", direction, 
				startPosition, delayReturn);
			ushort bufferIndex = InitializeHeader (daldaDexMessages.Action, MessageType.Set);
			bufferIndex = AddUInt8ToBuffer ((byte)daldaDexActions.SetupPlayback, sendBuffer, bufferIndex);
			bufferIndex = AddUInt8ToBuffer ((byte)direction, sendBuffer, bufferIndex);
			bufferIndex = AddFloatToBuffer (startPosition, sendBuffer, bufferIndex);
			// Same layout as SendStartPlayback plus a trailing delayReturn byte, which defaults to
			// false.
			bufferIndex = AddBoolToBuffer (delayReturn, sendBuffer, bufferIndex);
			SendData (bufferIndex);
		}

		public static void SendOpenShutterFocus (byte motorAddress)
		{
			LogHelper.SendFmtMsg ("Send OpenShutterFocus: motorAddr={0}", motorAddress);
			SendMotorAction (daldaDexActions.OpenShutterFocus, motorAddress);
		}

		public static void SendCloseShutterFocus (byte motorAddress)
		{
			LogHelper.SendFmtMsg ("Send CloseShutterFocus: motorAddr={0}", motorAddress);
			SendMotorAction (daldaDexActions.CloseShutterFocus, motorAddress);
		}

		// Dual-flash notification feature:
		public static void SendStartFlashMarks (bool flashlightEnabled, bool backlightEnabled, float duration)
		{
			LogHelper.SendFmtMsg ("Send StartFlashMarks flash={0} back={1} duration={2}", 
				flashlightEnabled, backlightEnabled, duration);
			ushort bufferIndex = InitializeHeader (daldaDexMessages.Action, MessageType.Set);
			bufferIndex = AddUInt8ToBuffer ((byte)daldaDexActions.StartFlashMarks, sendBuffer, bufferIndex);
			// Two flag bytes follow the action code, then the duration as a float.
			bufferIndex = AddBoolToBuffer (flashlightEnabled, sendBuffer, bufferIndex);
			bufferIndex = AddBoolToBuffer (backlightEnabled, sendBuffer, bufferIndex);
			bufferIndex = AddFloatToBuffer (duration, sendBuffer, bufferIndex);
			SendData (bufferIndex);
		}

		public static void SendSetSpeedAcceleration (byte motorAddr, float speed, float accel)
		{
			LogHelper.SendFmtMsg ("Send SetSpeedAcceleration addr={0} speed={1} accel={2}", 
				motorAddr, speed, accel);
			
			ushort bufferIndex = InitializeHeader (daldaDexMessages.Action, MessageType.Set);
			bufferIndex = AddUInt8ToBuffer ((byte)daldaDexActions.SetSpeedAcceleration, sendBuffer, bufferIndex);
			bufferIndex = AddUInt8ToBuffer (motorAddr, sendBuffer, bufferIndex);
			bufferIndex = AddFloatToBuffer (speed, sendBuffer, bufferIndex);
			bufferIndex = AddFloatToBuffer (accel, sendBuffer, bufferIndex);
			SendData (bufferIndex);
		}
		public static void SendSetPositionSpeedAcceleration (byte motorAddr, float position, float speed, float accel)
		{
			LogHelper.SendFmtMsg ("Send SetPositionSpeedAcceleration addr={0} pos={1} speed={2} accel={3}", 
				motorAddr, position, speed, accel);

			ushort bufferIndex = InitializeHeader (daldaDexMessages.Action, MessageType.Set);
			// Fields follow the action code in the order address, position, speed, acceleration.
			bufferIndex = AddUInt8ToBuffer ((byte)daldaDexActions.SetPositionSpeedAcceleration, sendBuffer, bufferIndex);
			bufferIndex = AddUInt8ToBuffer (motorAddr, sendBuffer, bufferIndex);
			bufferIndex = AddFloatToBuffer (position, sendBuffer, bufferIndex);
			bufferIndex = AddFloatToBuffer (speed, sendBuffer, bufferIndex);
			bufferIndex = AddFloatToBuffer (accel, sendBuffer, bufferIndex);
			SendData (bufferIndex);
		}

		public static void SendUploadFileState (UploadFileState state, string fileName, uint fileSize)
		{
			string msg = $"Send UploadFileState state={state}";
			if (state == UploadFileState.Start) {
				msg += $" fName={fileName} fSize={fileSize}";
			}
			LogHelper.SendMsg (msg);

			ushort bufferIndex = InitializeHeader (daldaDexMessages.Action, MessageType.Set);
			bufferIndex = AddUInt8ToBuffer ((byte)daldaDexActions.UploadFileState, sendBuffer, bufferIndex);
			bufferIndex = AddUInt8ToBuffer ((byte)state, sendBuffer, bufferIndex);

			// File name and size are appended only for the Start state; other states send just the
			// action and state bytes.
			if (state == UploadFileState.Start) {
				bufferIndex = AddStringToBuffer (fileName, sendBuffer, bufferIndex);
				bufferIndex = AddUInt32ToBuffer (fileSize, sendBuffer, bufferIndex);
			}
				
			SendData (bufferIndex);
		}

        public static void SendUploadFileData(ushort blockNr, byte[] data)
        {
            LogHelper.SendVerbose($"Send UploadFileData blockNr={blockNr} len={data.Length}");

            ushort bufferIndex = InitializeHeader(daldaDexMessages.Action, MessageType.Set);
            bufferIndex = AddUInt8ToBuffer((byte)daldaDexActions.UploadFileData, sendBuffer, bufferIndex);
            // Block number first, then the data block; the data must fit in what remains of the
            // 64-byte sendBuffer after the header, action code and block number.
            bufferIndex = AddUInt16ToBuffer(blockNr, sendBuffer, bufferIndex);
            bufferIndex = AddBlockToBuffer(data, sendBuffer, bufferIndex);

            SendData(bufferIndex);
        }
    }
}
