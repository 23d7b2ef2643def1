/*
 * Builds a text description of the device protocol for a Wireshark dissector and writes it to a
 * product-specific .fdesc file. GenerateWiresharkFile is the only public method: it picks the
 * output path from the current license and extends the skip lists for that product. It then calls
 * the section builders in a fixed order, and each builder appends text to the shared static lines
 * buffer. The enumerations section defines the type names that MessageHeader and the message
 * structs refer to, and the message switch at the end picks a Get or Set struct by message id and
 * status. On SecondShooter a last pass rewrites Position fields to float32 before the whole buffer
 * is written in one call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using daldaDex.Annotations;
using daldaDex.Shared;

namespace daldaDex
{
    /// <summary>
    /// Helper for generation Wireshark plugin
    /// </summary>
    internal static class WiresharkHelper
    {
        /// <summary>
        /// Evaluated once, when the class is first used, from the license at that moment; a
        /// DorvaNia license gives DorvaNia.fdesc. GenerateWiresharkFile uses the same product test
        /// to pick the subfolder, so the folder and the file carry the same product name.
        /// </summary>
        private static readonly string wsFileName = (LicenseManager.Manager.IsDorvaNia ? "DorvaNia" : "SecondShooter") + ".fdesc";
        
        /// <summary>
        /// Relative base folder, resolved against the process's current directory when the file is
        /// written. GenerateWiresharkFile assigns it the base plus the product subfolder, for
        /// example ..\..\..\Protocol\Wireshark\DorvaNia, before building the file name.
        /// </summary>
        private static string wsPathName = @"..\..\..\Protocol\Wireshark";

        /// <summary>
        /// Output buffer shared by every Add method. Each method appends text in the order it
        /// should appear in the file, and GenerateWiresharkFile writes the whole list as the file's
        /// lines.
        /// </summary>
        private static readonly List<string> lines = new List<string>();

        /// <summary>
        /// Messages that get no Get struct. A message listed here but not in skipSetCommands still
        /// gets a switch case that uses its Set struct without testing cmdStatus; this is how
        /// Action and Notification reach SetAction and SetNotification. GenerateWiresharkFile adds
        /// more entries on SecondShooter before any section is built.
        /// </summary>
        private static readonly List<daldaDexMessages> skipGetCommands = new List<daldaDexMessages>
        {
            daldaDexMessages.UserPassword,
            daldaDexMessages.DevicePassword,
            daldaDexMessages.Action,
            daldaDexMessages.Notification
        };

        /// <summary>
        /// Messages that get no Set struct. The list starts empty and GenerateWiresharkFile fills
        /// it per product. A message in both lists is dropped everywhere: it gets no MessageID enum
        /// entry, no struct and no switch case, so it decodes through the switch default.
        /// </summary>
        private static readonly List<daldaDexMessages> skipSetCommands = new List<daldaDexMessages>();

        /// <summary>
        /// Actions to leave out of SetAction. It starts empty and nothing here adds to it, so every
        /// daldaDexActions member gets a branch and therefore needs a case in AddActionLines.
        /// </summary>
        private static readonly List<daldaDexActions> skipActionCommands = new List<daldaDexActions>();

        /// <summary>
        /// Adds file header comment
        /// </summary>
        /// <param name="header">Field header</param>
        private static void AddFileHeader(string header)
        {
            // Emits a four-line banner. For header "Enumerations" it writes a row of # signs, then
            // "# Enumerations", another row of # signs, then a blank line. Every section builder
            // calls this first, so each section in the output starts with its own banner.
            lines.Add(@"###############################################################################");
            lines.Add(string.Format(@"# {0}", header));
            lines.Add(@"###############################################################################");
            lines.Add(string.Empty);
        }

        /// <summary>
        /// Adds Wireshark line of source
        /// </summary>
        /// <param name="indent">Indent index</param>
        /// <param name="typeName">Field type name</param>
        /// <param name="fieldName">Field name</param>
        private static void AddLine(int indent, string typeName, string fieldName)
        {
        }

        /// <summary>
        /// Adds my notation enumerations
        /// </summary>
        private static void AddEnumerations()
        {
            // Each block below writes a type declaration, an opening brace, one member line per
            // enum value (name, then byte value), a closing brace and a blank line. Enum.GetValues
            // returns members sorted by value, so members appear in ascending numeric order. The
            // type names written here, such as MessageID, Actions and PlaybackStatuses, are the
            // names the later struct lines use. Renaming one therefore means changing every struct
            // line that refers to it.
            AddFileHeader(@"Enumerations");

            // protocol message identifier enumeration
            lines.Add(@"enum16 MessageID");
            lines.Add(@"{");

            // Pairs each message with whether it has a Get struct, then with whether it has a Set
            // struct; this nests the anonymous types, so the message is reached as a.a.cmd. A
            // message is listed unless it is in both skip lists. UserPassword, which is only in
            // skipGetCommands, stays in, while on SecondShooter IPosAuxState, which is in both
            // lists, is left out. A member whose value is 5 is written as two spaces, its name, a
            // tab and 5. The result depends on the skip lists being filled before this runs.
            lines.AddRange(Enum.GetValues(typeof (daldaDexMessages))
                               .Cast<daldaDexMessages>()
                               .Select(cmd => new { cmd, canGet = !skipGetCommands.Contains(cmd) })
                               .Select(a => new { a, canSet = !skipSetCommands.Contains(a.cmd) })
                               .Where(a => a.a.canGet || a.canSet)
                               .Select(a => string.Format("  {0}\t{1}", a.a.cmd, (byte) a.a.cmd)));

            lines.Add(@"}");
            lines.Add(string.Empty);

            // message type
            lines.Add(@"enum8 MessageType");
            lines.Add(@"{");

            // Lists the MessageType members. The ResponseMore entry that follows is written as a
            // literal and is not read from the enum.
            lines.AddRange(Enum.GetValues(typeof (MessageType))
                               .Cast<MessageType>()
                               .Select(cmd => string.Format(@"  {0} {1}", cmd, (byte)cmd)));

            lines.Add(@"  ResponseMore 130");
            lines.Add(@"}");
            lines.Add(string.Empty);

            // action commands
            lines.Add(@"enum8 Actions");
            lines.Add(@"{");

            // These member values are the numbers SetAction's generated if (Action == n) tests
            // compare against, because both places write (byte)cmd.
            lines.AddRange(Enum.GetValues(typeof (daldaDexActions))
                               .Cast<daldaDexActions>()
                               .Select(cmd => string.Format(@"  {0} {1}", cmd, (byte)cmd)));

            lines.Add(@"}");
            lines.Add(string.Empty);

            // notification commands
            lines.Add(@"enum8 Notifications");
            lines.Add(@"{");

            // These member values are the numbers SetNotification's generated if (Notification ==
            // n) tests compare against, because both places write (byte)cmd.
            lines.AddRange(Enum.GetValues(typeof (daldaDexNotifications))
                               .Cast<daldaDexNotifications>()
                               .Select(cmd => string.Format(@"  {0} {1}", cmd, (byte)cmd)));

            lines.Add(@"}");
            lines.Add(string.Empty);

            // device type
            lines.Add(@"enum8 DeviceType");
            lines.Add(@"{");

            // Used by the GetDeviceInfo, SetDeviceInfo and SetNetworkInfo bodies.
            lines.AddRange(Enum.GetValues(typeof (DeviceType))
                               .Cast<DeviceType>()
                               .Select(cmd => string.Format(@"  {0} {1}", cmd, (byte)cmd)));

            lines.Add(@"}");
            lines.Add(string.Empty);


            // playback status
            lines.Add(@"enum8 PlaybackStatuses");
            lines.Add(@"{");

            // Used by the SetDeviceInfo body and the PlaybackStatus notification.
            lines.AddRange(Enum.GetValues(typeof (KCPlaybackStatus))
                               .Cast<KCPlaybackStatus>()
                               .Select(cmd => string.Format(@"  {0} {1}", cmd, (byte)cmd)));

            lines.Add(@"}");
            lines.Add(string.Empty);


            // backup calibration
            lines.Add(@"enum8 BackupAction");
            lines.Add(@"{");

            // Used by the BackupCalibration action and the CalibrationBackup notification.
            lines.AddRange(Enum.GetValues(typeof (KCBackupAction))
                               .Cast<KCBackupAction>()
                               .Select(cmd => string.Format(@"  {0} {1}", cmd, (byte)cmd)));

            lines.Add(@"}");
            lines.Add(string.Empty);


            // reset axis
            lines.Add(@"enum8 ResetAxisKind");
            lines.Add(@"{");

            // Written on both products, though only the DorvaNia ResetAxis action body declares a
            // field of this type.
            lines.AddRange(Enum.GetValues(typeof (ResetAxisKind))
                               .Cast<ResetAxisKind>()
                               .Select(cmd => string.Format(@"  {0} {1}", cmd, (byte)cmd)));

            lines.Add(@"}");
            lines.Add(string.Empty);

            // brain file types
            lines.Add(@"enum8 BrainFileType");
            lines.Add(@"{");

            // Used by the DeleteBrainFiles action body.
            lines.AddRange(Enum.GetValues(typeof (BrainFileType))
                               .Cast<BrainFileType>()
                               .Select(cmd => string.Format(@"  {0} {1}", cmd, (byte)cmd)));

            lines.Add(@"}");
            lines.Add(string.Empty);

            // led options
            lines.Add(@"enum8 LEDOption");
            lines.Add(@"{");

            // Used by the DorvaNia StartFlashMarks action body.
            lines.AddRange(Enum.GetValues(typeof (KCLedOption))
                               .Cast<KCLedOption>()
                               .Select(cmd => string.Format(@"  {0} {1}", cmd, (byte)cmd)));

            lines.Add(@"}");
            lines.Add(string.Empty);

            // axis types
            lines.Add(@"enum8 AxisType");
            lines.Add(@"{");

            // Used by the DorvaNia MotorInfo records, the ConfigureMotor action and the
            // non-SecondShooter MotorStatus records.
            lines.AddRange(Enum.GetValues(typeof (AxisType))
                               .Cast<AxisType>()
                               .Select(cmd => string.Format(@"  {0} {1}", cmd, (byte)cmd)));

            lines.Add(@"}");
            lines.Add(string.Empty);


            // motor IPOS auxiliary I/O port states
            lines.Add(@"enum8 IPosAuxState");
            lines.Add(@"{");

            // Used by the IPosAuxState Set body. On SecondShooter that message is skipped, but
            // this enum is still written.
            lines.AddRange(Enum.GetValues(typeof (IPosAuxState))
                               .Cast<IPosAuxState>()
                               .Select(cmd => string.Format(@"  {0} {1}", cmd, (byte)cmd)));

            lines.Add(@"}");
            lines.Add(string.Empty);


            // motor IPOS LED port states
            lines.Add(@"enum8 IPosLedState");
            lines.Add(@"{");

            // Used by the IPosLedState Set body. On SecondShooter that message is skipped, but
            // this enum is still written.
            lines.AddRange(Enum.GetValues(typeof (IPosLedState))
                               .Cast<IPosLedState>()
                               .Select(cmd => string.Format(@"  {0} {1}", cmd, (byte)cmd)));

            lines.Add(@"}");
            lines.Add(string.Empty);


            // accessory types
            lines.Add(@"enum8 AccessoryType");
            lines.Add(@"{");

            // Used by the AccessoryInfo Set records.
            lines.AddRange(Enum.GetValues(typeof (AccessoryType))
                               .Cast<AccessoryType>()
                               .Select(cmd => string.Format(@"  {0} {1}", cmd, (byte)cmd)));

            lines.Add(@"}");
            lines.Add(string.Empty);

            // motor control mode
            lines.Add(@"enum8 MotorControlMode");
            lines.Add(@"{");

            // Used by the MotorControlMode Set body.
            lines.AddRange(Enum.GetValues(typeof (MotorControlMode))
                               .Cast<MotorControlMode>()
                               .Select(cmd => string.Format(@"  {0} {1}", cmd, (byte)cmd)));

            lines.Add(@"}");
            lines.Add(string.Empty);


            // encoder loss protection flags
            lines.Add(@"bitfield8 EncLossProtection");
            lines.Add(@"{");

            // Three one-bit flags declared inside the single byte of bitfield8. The
            // EncLossProtection Set body reads its State field with this type.
            lines.Add(@"  bool1 EncLossProtectionEnabled;");
            lines.Add(@"  bool1 CalLimitProtectionEnabled;");
            lines.Add(@"  bool1 CheckLimitProtectionEnabled;");

            lines.Add(@"}");
            lines.Add(string.Empty);

            // delay mode
            lines.Add(@"enum8 DelayMode");
            lines.Add(@"{");

            // Used by the playback block (BlockID 1) of TrajectoryData.
            lines.AddRange(Enum.GetValues(typeof (KCDelayMode))
                               .Cast<KCDelayMode>()
                               .Select(cmd => string.Format(@"  {0} {1}", cmd, (byte)cmd)));

            lines.Add(@"}");
            lines.Add(string.Empty);

            // playback mode
            lines.Add(@"enum8 PlaybackMode");
            lines.Add(@"{");

            // Used by SetDeviceInfo and by the TrajectoryData playback block.
            lines.AddRange(Enum.GetValues(typeof (KCPlaybackMode))
                               .Cast<KCPlaybackMode>()
                               .Select(cmd => string.Format(@"  {0} {1}", cmd, (byte)cmd)));

            lines.Add(@"}");
            lines.Add(string.Empty);

            // playback direction
            lines.Add(@"enum8 PlaybackDirection");
            lines.Add(@"{");

            // Used by the StartPlayback and SetupPlayback action bodies.
            lines.AddRange(Enum.GetValues(typeof (KCPlaybackDirection))
                               .Cast<KCPlaybackDirection>()
                               .Select(cmd => string.Format(@"  {0} {1}", cmd, (byte)cmd)));

            lines.Add(@"}");
            lines.Add(string.Empty);

            // upload file action state
            lines.Add(@"enum8 UploadFileState");
            lines.Add(@"{");

            // Used by the UploadFileState action, whose generated if (State == 0) compares against
            // these values.
            lines.AddRange(Enum.GetValues(typeof (UploadFileState))
                               .Cast<UploadFileState>()
                               .Select(cmd => string.Format(@"  {0} {1}", cmd, (byte)cmd)));

            lines.Add(@"}");
            lines.Add(string.Empty);

            // upload file status response
            lines.Add(@"enum8 UploadFileStatus");
            lines.Add(@"{");

            // Used by the UploadFileStatus notification, whose generated if (Status == 1) compares
            // against these values.
            lines.AddRange(Enum.GetValues(typeof (UploadFileStatus))
                               .Cast<UploadFileStatus>()
                               .Select(cmd => string.Format(@"  {0} {1}", cmd, (byte)cmd)));

            lines.Add(@"}");
            lines.Add(string.Empty);

            // limit switch input type
            lines.Add(@"enum8 LimitSwitchInput");
            lines.Add(@"{");

            // Used by the LimitSwitchConfig Set body.
            lines.AddRange(Enum.GetValues(typeof (LimitSwitchInput))
                               .Cast<LimitSwitchInput>()
                               .Select(cmd => string.Format(@"  {0} {1}", cmd, (byte)cmd)));

            lines.Add(@"}");
            lines.Add(string.Empty);

            // limit switch polarity
            lines.Add(@"enum8 LimitSwitchPolarity");
            lines.Add(@"{");

            // Used by the LimitSwitchConfig Set body.
            lines.AddRange(Enum.GetValues(typeof (LimitSwitchPolarity))
                               .Cast<LimitSwitchPolarity>()
                               .Select(cmd => string.Format(@"  {0} {1}", cmd, (byte)cmd)));

            lines.Add(@"}");
            lines.Add(string.Empty);

            // Two one-bit flags in one byte.
            lines.Add(@"bitfield8 IPosAuxInputStatus");
            lines.Add(@"{");

            lines.Add(@"  bool1 Input1Enabled;");
            lines.Add(@"  bool1 Input2Enabled;");

            lines.Add(@"}");
            lines.Add(string.Empty);

            // Four one-bit flags in one byte. Read by the SecondShooter DeviceInfo body and by the
            // AuxInputStatus notification.
            lines.Add(@"bitfield8 AuxInputStatuses");
            lines.Add(@"{");

            lines.Add(@"  bool1 MasterTip;");
            lines.Add(@"  bool1 MasterRIng;");
            lines.Add(@"  bool1 SlaveTip;");
            lines.Add(@"  bool1 SlaveRIng;");

            lines.Add(@"}");
            lines.Add(string.Empty);
        }

        /// <summary>
        /// Adds my notation message header
        /// </summary>
        private static void AddMessageHeader()
        {
            AddFileHeader(@"Message Header");

            lines.Add(@"struct MessageHeader");
            lines.Add(@"{");

            // Fields are read big-endian: ProtocolID takes 1 byte, messageSize 2, messageID 2
            // (enum16) and cmdStatus 1, six bytes in all. That total is the 6 the switch default
            // subtracts from messageSize. The names messageSize, messageID and cmdStatus are
            // referenced by text elsewhere in the output and must stay as written.
            lines.Add(@"  byte_order    big_endian ;");
            lines.Add(@"  uint8         ProtocolID ;");
            lines.Add(@"  uint16        messageSize ;");
            lines.Add(@"  MessageID     messageID ;");
            lines.Add(@"  MessageType cmdStatus ;");

            // The literals 128 and 129 must match the byte values of daldaDexMessages.Action and
            // daldaDexMessages.Notification. Those two ids carry a one-byte sub-command right after
            // cmdStatus, and the action and notification structs test that sub-command.
            lines.Add(@"  if (messageID == 129)");
            lines.Add(@"  {");
            lines.Add(@"    Notifications Notification ;");
            lines.Add(@"    hide var string messageTitle = print(""%s (Notification)"", Notification) ;");
            lines.Add(@"  }");

            lines.Add(@"  if (messageID == 128)");
            lines.Add(@"  {");
            lines.Add(@"    Actions Action ;");
            lines.Add(@"    hide var string messageTitle = print(""%s (Action)"", Action) ;");
            lines.Add(@"  }");

            // Ids below 128 are titled with the message name and the cmdStatus name. An id of 130
            // or more matches none of the three tests and gets no messageTitle.
            lines.Add(@"  if (messageID < 128)");
            lines.Add(@"  {");
            lines.Add(@"    hide var string messageTitle = print(""%s (%s)"", messageID, cmdStatus) ;");
            lines.Add(@"  }");

            lines.Add(@"}");
            lines.Add(string.Empty);
        }

        /// <summary>
        /// Adds my notation headers for Get/Set messages
        /// </summary>
        private static void AddGetSetMessages()
        {
            AddFileHeader(@"Get/Set Messages");

            // Walks the messages in value order and, for each one, writes a Get struct and then a
            // Set struct, each opening with a MessageHeader field so the switch can decode a whole
            // message through one struct. The body comes from AddGetLines or AddSetLines, and a
            // message with no case there yields a struct holding only the header. Struct names are
            // Get or Set plus the enum member name, which is exactly the text AddMessageSwitch
            // refers to.
            foreach (var cmd in Enum.GetValues(typeof (daldaDexMessages)).Cast<daldaDexMessages>())
            {
                // Ids above 100 are left out of Get/Set structs, which keeps out the Action (128)
                // and Notification (129) ids that the header decodes separately. Any daldaDexMessages
                // value between 101 and 127 would get neither a struct here nor a layout
                // elsewhere, yet the message switch still emits a case for it.
                if (((byte)cmd) > 100)
                    continue;

                // The skip lists read here already hold the product entries: on SecondShooter five
                // messages lose both structs, and on DorvaNia UISetting and LimitSwitchConfig keep
                // only their Get struct.
                if (!skipGetCommands.Contains(cmd))
                {
                    lines.Add(string.Format(@"struct Get{0}", cmd));
                    lines.Add(@"{");

                    lines.Add(@"  MessageHeader Header;");

                    AddGetLines(cmd);

                    lines.Add(@"}");
                    lines.Add(string.Empty);
                }

                if (!skipSetCommands.Contains(cmd))
                {
                    lines.Add(string.Format(@"struct Set{0}", cmd));
                    lines.Add(@"{");

                    lines.Add(@"  MessageHeader Header;");

                    AddSetLines(cmd);

                    lines.Add(@"}");
                    lines.Add(string.Empty);
                }
            }
        }

        /// <summary>
        /// Adds get message layout headers
        /// </summary>
        private static void AddGetLines(daldaDexMessages cmd)
        {
            // Supplies the request body used when cmdStatus is 1, only for messages whose request
            // carries data. Most motor queries send only the 1-byte MotorAddr, so GetMotorPosition
            // totals 6 header bytes plus 1. Any message without a case here gets a Get struct
            // holding only the header.
            switch (cmd)
            {
                case daldaDexMessages.NetworkInfo:
                    lines.Add(@"  uint8 SendLimitedResponse;");
                    break;

                case daldaDexMessages.DeviceInfo:
                    lines.Add(@"  DeviceType DeviceType;");
                    lines.Add(@"  uint8 DeviceAddr;");
                    break;

                case daldaDexMessages.MotorPosition:
                    lines.Add(@"  uint8 MotorAddr;");
                    break;

                case daldaDexMessages.MotorSpeed:
                    lines.Add(@"  uint8 MotorAddr;");
                    break;

                case daldaDexMessages.IPosAuxState:
                    lines.Add(@"  uint8 MotorAddr;");
                    break;

                case daldaDexMessages.IPosLedState:
                    lines.Add(@"  uint8 MotorAddr;");
                    break;

                case daldaDexMessages.LimitSwitchConfig:
                    lines.Add(@"  uint8 MotorAddr;");
                    break;

                case daldaDexMessages.EncLossProtection:
                    lines.Add(@"  uint8 MotorAddr;");
                    break;

                // The key is a 2-byte length followed by that many bytes of text, so a Length of 0
                // reads an empty key. The Set body repeats this layout and adds the value.
                case daldaDexMessages.UISetting:
                    lines.Add(@"  uint16 Length;");
                    lines.Add(@"  string(Length) Key;");
                    break;

                case daldaDexMessages.AutoCalibration:
                    lines.Add(@"  uint8 MotorAddr;");
                    break;
            }
        }

        /// <summary>
        /// Adds set message layout headers
        /// </summary>
        private static void AddSetLines(daldaDexMessages cmd)
        {
            // Supplies the body used for every message of that id whose cmdStatus is not 1.
            // Several bodies differ by product, so any change to a layout must keep the license
            // tests around it in step.
            switch (cmd)
            {
                // Fixed 21-byte body: a 1-byte DHCP flag, a 6-byte MAC, three 4-byte address
                // fields, then the device type and address bytes.
                case daldaDexMessages.NetworkInfo:
                    lines.Add(@"  bool8 DHCP;");
                    lines.Add(@"  raw(6) MacAddr;");
                    lines.Add(@"  raw(4) IPAddr;");
                    lines.Add(@"  raw(4) SubnetMask;");
                    lines.Add(@"  raw(4) Gateway;");
                    lines.Add(@"  DeviceType DeviceType;");
                    lines.Add(@"  uint8 DeviceAddr;");
                    break;

                // On SecondShooter the last pass in GenerateWiresharkFile turns this int32
                // Position into float32. Both types take 4 bytes, so the body stays 5 bytes.
                case daldaDexMessages.MotorPosition:
                    lines.Add(@"  uint8 MotorAddr;");
                    lines.Add(@"  int32 Position;");
                    break;

                case daldaDexMessages.MotorSpeed:
                    lines.Add(@"  uint8 MotorAddr;");
                    lines.Add(@"  float32 Speed;");
                    break;

                case daldaDexMessages.LedStatus:

                    // Both products use two bool8 bytes, so the body length is the same and only
                    // the field names differ.
                    if (LicenseManager.Manager.IsDorvaNia)
                    {
                        lines.Add(@"  bool8 LEDStatus;");
                        lines.Add(@"  bool8 HeadLightStatus;");
                    }
                    else
                    {
                        lines.Add(@"  bool8 FlashlightStatus;");
                        lines.Add(@"  bool8 Unused;");
                    }
                    break;

                case daldaDexMessages.RealTimeClock:
                    lines.Add(@"  uint32 DateTime;");
                    break;

                // The generated loop decrements MotorCount, so the body holds that many motor
                // records, and a count of 0 reads none. A DorvaNia record is 18 bytes plus the
                // name length (1+4+4+6+2+Length+1). A SecondShooter record is 21 bytes, so
                // MotorCount 2 gives a 43-byte body.
                case daldaDexMessages.MotorInfo:
                    lines.Add(@"  uint8 MotorCount;");
                    lines.Add(@"  while (MotorCount > 0)");
                    lines.Add(@"  {");
                    lines.Add(@"    uint8 MotorAddr;");
                    lines.Add(@"    int32 Position;");
                    lines.Add(@"    int32 EndPosition;");

                    if (LicenseManager.Manager.IsDorvaNia)
                    {
                        lines.Add(@"    uint8 IPOSAuxInputStatus;");
                        lines.Add(@"    uint8 IPOSAuxState;");
                        lines.Add(@"    uint8 IPOSLedState;");
                        lines.Add(@"    uint8 ProfileType;");
                        lines.Add(@"    uint8 ProfileVersion;");
                        lines.Add(@"    uint8 DriverType;");
                        lines.Add(@"    uint16 Length;");
                        lines.Add(@"    string(Length) MotorName;");
                        lines.Add(@"    AxisType AxisType;");
                    }
                    else
                    {
                        lines.Add(@"    float32 MaxMaxRunSpeed;");
                        lines.Add(@"    float32 MaxMaxSetupSpeed;");
                        lines.Add(@"    float32 MaxMaxAcceleration;");
                    }

                    lines.Add(@"    set MotorCount = MotorCount - 1;");
                    lines.Add(@"  }");
                    break;

                // Each string is preceded by its own 2-byte Length, read just before it, so SSID
                // and password lengths are independent. A 4-byte SSID and an 8-byte password give
                // a body of 1+2+4+2+8+1 = 18 bytes.
                case daldaDexMessages.WiFiConfig:
                    lines.Add(@"  uint8 Channel;");
                    lines.Add(@"  uint16 Length;");
                    lines.Add(@"  string(Length) SSID;");
                    lines.Add(@"  uint16 Length;");
                    lines.Add(@"  string(Length) Password;");
                    lines.Add(@"  bool8 ClientMode;");
                    break;

                // Four single-byte version parts, 4 bytes in all.
                case daldaDexMessages.FirmwareVersion:
                    lines.Add(@"  uint8 Major;");
                    lines.Add(@"  uint8 Minor;");
                    lines.Add(@"  uint8 Release;");
                    lines.Add(@"  uint8 Build;");
                    break;

                // The fixed part up to the password is 12 bytes: ten 1-byte fields and the 2-byte
                // PasswordLength. The password text follows, then the product-specific block.
                case daldaDexMessages.DeviceInfo:
                    lines.Add(@"  DeviceType DeviceType;");
                    lines.Add(@"  uint8 DeviceAddr;");
                    lines.Add(@"  PlaybackMode PlaybackMode;");
                    lines.Add(@"  PlaybackStatuses PlaybackStatus;");
                    lines.Add(@"  uint8 FirmwareMajor;");
                    lines.Add(@"  uint8 FirmwareMinor;");
                    lines.Add(@"  uint8 FirmwareRelease;");
                    lines.Add(@"  uint8 FirmwareBuild;");
                    lines.Add(@"  uint8 NetworkID;");
                    lines.Add(@"  uint8 HardwareID;");
                    lines.Add(@"  uint16 PasswordLength;");
                    lines.Add(@"  string(PasswordLength) Password;");

                    // The DorvaNia body has a variable-length motor profile list; SecondShooter
                    // has a single AuxInputStatuses byte instead. The fields after this block are
                    // at different offsets on each product.
                    if (LicenseManager.Manager.IsDorvaNia)
                    {
                        // MotorProfileCount records follow, each 2 bytes plus DriverCount version
                        // bytes; a record with DriverCount 3 takes 5 bytes.
                        lines.Add(@"  uint8 MotorProfileCount;");
                        lines.Add(@"  while (MotorProfileCount > 0)");
                        lines.Add(@"  {");
                        lines.Add(@"    uint8 MotorProfileType;");
                        lines.Add(@"    uint8 DriverCount;");
                        lines.Add(@"    uint8[DriverCount] ProfileVersions;");
                        lines.Add(@"    set MotorProfileCount = MotorProfileCount - 1;");
                        lines.Add(@"  }");
                    } else {
                        lines.Add(@"  AuxInputStatuses AuxInputStatus;");
                    }
                    // These trailing 12 bytes are read right after whichever product block came
                    // before them.
                    lines.Add(@"  float32 DelayTime;");
                    lines.Add(@"  float32 ElapsedTime;");
                    lines.Add(@"  uint32 ElapsedPhotos;");
                    break;

                // UserPassword is in skipGetCommands, so this Set body is the only layout and the
                // switch uses it whatever the status.
                case daldaDexMessages.UserPassword:
                    lines.Add(@"  uint16 Length;");
                    lines.Add(@"  string(Length) Password;");
                    break;

                // DevicePassword is in skipGetCommands too, so the switch uses this body for every
                // status.
                case daldaDexMessages.DevicePassword:
                    lines.Add(@"  uint16 Length;");
                    lines.Add(@"  string(Length) Password;");
                    break;

                // BlockCount blocks follow, each starting with a 1-byte BlockID that selects one
                // of six layouts. A block with any other ID consumes only its ID byte. Each layout
                // starts with its own uint16 size field, but nothing here uses that size to skip
                // bytes, so the fields listed must match the data exactly.
                case daldaDexMessages.TrajectoryData:
                    lines.Add(@"  uint8 BlockCount;");
                    lines.Add(@"  while (BlockCount > 0)");
                    lines.Add(@"  {");
                    lines.Add(@"    uint8 BlockID;");

                    // The playback block has 33 bytes of fields after its size field
                    // (1+4+4+1+1+1+4+1+4+4+1+1+4+1+1).
                    lines.Add(@"    if (BlockID == 1)");
                    lines.Add(@"    {");
                    lines.Add(@"      uint16 PlaybackBlockSize;");
                    lines.Add(@"      PlaybackMode PlaybackMode;");
                    lines.Add(@"      float32 Duration;");
                    lines.Add(@"      float32 RapidReverseDuration;");
                    lines.Add(@"      uint8 LoopAfterRapidReverse;");
                    lines.Add(@"      uint8 LoopAfterReverse;");
                    lines.Add(@"      DelayMode DelayMode;");
                    lines.Add(@"      uint32 DelayInterval;");
                    lines.Add(@"      bool8 CameraRollEnabled;");
                    lines.Add(@"      float32 CameraRollPreDelay;");
                    lines.Add(@"      float32 CameraRollPostDelay;");
                    lines.Add(@"      bool8 FlashMarkEnabled;");
                    lines.Add(@"      uint8 FlashMarkType;");
                    lines.Add(@"      float32 FlashMarkPostDelay;");
                    lines.Add(@"      uint8 UseExternalTrigger;");
                    lines.Add(@"      bool8 UsingLANCCable;");
                    lines.Add(@"    }");

                    // The time-lapse block has 21 bytes of fields after its size field on
                    // SecondShooter and 22 on DorvaNia.
                    lines.Add(@"    if (BlockID == 2)");
                    lines.Add(@"    {");
                    lines.Add(@"      uint16 TimeLapseBlockSize;");
                    lines.Add(@"      float32 TimeLapseDelay;");
                    lines.Add(@"      float32 TimeLapseExposure;");
                    lines.Add(@"      uint32 TimeLapseMovePhotos;");
                    lines.Add(@"      uint8 TimeLapseCameraMode;");
                    lines.Add(@"      uint32 TimeLapsePreMovePhotos;");
                    lines.Add(@"      uint32 TimeLapsePostMovePhotos;");

                    // The extra byte exists only on DorvaNia, so TimeLapseBlockSize covers
                    // different field sets on each product.
                    if (LicenseManager.Manager.IsDorvaNia)
                    {
                        lines.Add(@"      uint8 TimeLapseExtIntAddr;");
                    }

                    lines.Add(@"    }");

                    // The stop-motion block has 10 bytes of fields after its size field.
                    lines.Add(@"    if (BlockID == 3)");
                    lines.Add(@"    {");
                    lines.Add(@"      uint16 StopMotionBlockSize;");
                    lines.Add(@"      float32 StopMotionExposure;");
                    lines.Add(@"      uint32 StopMotionPhotos;");
                    lines.Add(@"      bool8 StopMotionAutoAdvance;");
                    lines.Add(@"      uint8 StopMotionCameraMode;");
                    lines.Add(@"    }");

                    // The axis block has 19 fixed bytes after its size field, then SegmentCount
                    // segments of eight float32 values, 32 bytes each. SegmentCount 3 gives 19 +
                    // 96 = 115 bytes.
                    lines.Add(@"    if (BlockID == 4)");
                    lines.Add(@"    {");
                    lines.Add(@"      uint16 AxisBlockSize;");
                    lines.Add(@"      uint8 MotorAddr;");
                    lines.Add(@"      bool8 Enabled;");
                    lines.Add(@"      float32 MaxSpeed;");
                    lines.Add(@"      float32 MaxAcceleration;");
                    lines.Add(@"      int32 MarkBegin;");
                    lines.Add(@"      int32 MarkEnd;");
                    lines.Add(@"      uint8 SegmentCount;");
                    lines.Add(@"      while (SegmentCount > 0)");
                    lines.Add(@"      {");
                    lines.Add(@"        float32 P0Time;");
                    lines.Add(@"        float32 P0Position;");
                    lines.Add(@"        float32 P1Time;");
                    lines.Add(@"        float32 P1Position;");
                    lines.Add(@"        float32 P2Time;");
                    lines.Add(@"        float32 P2Position;");
                    lines.Add(@"        float32 P3Time;");
                    lines.Add(@"        float32 P3Position;");
                    lines.Add(@"        set SegmentCount = SegmentCount - 1;");
                    lines.Add(@"      }");
                    lines.Add(@"    }");

                    // This block carries a motor address and a segment count but no segment data.
                    lines.Add(@"    if (BlockID == 5)");
                    lines.Add(@"    {");
                    lines.Add(@"      uint16 AxisBlockSize;");
                    lines.Add(@"      uint8 MotorAddr;");
                    lines.Add(@"      uint8 SegmentCount;");
                    lines.Add(@"    }");

                    // Carries one segment tagged with its MotorAddr and SegmentNumber: 34 bytes
                    // after the size field (1+1+32).
                    lines.Add(@"    if (BlockID == 6)");
                    lines.Add(@"    {");
                    lines.Add(@"      uint16 SegmentBlockSize;");
                    lines.Add(@"      uint8 MotorAddr;");
                    lines.Add(@"      uint8 SegmentNumber;");
                    lines.Add(@"      float32 P0Time;");
                    lines.Add(@"      float32 P0Position;");
                    lines.Add(@"      float32 P1Time;");
                    lines.Add(@"      float32 P1Position;");
                    lines.Add(@"      float32 P2Time;");
                    lines.Add(@"      float32 P2Position;");
                    lines.Add(@"      float32 P3Time;");
                    lines.Add(@"      float32 P3Position;");
                    lines.Add(@"    }");

                    // Counts the outer loop down; a BlockCount of 0 reads no blocks at all.
                    lines.Add(@"    set BlockCount = BlockCount - 1;");
                    lines.Add(@"  }");
                    break;

                case daldaDexMessages.MotorCurrentUpdates:
                    lines.Add(@"  bool8 UdatesRequested;");
                    break;

                case daldaDexMessages.ErrorInterfaceStatus:
                    lines.Add(@"  uint8 ErrorStatus;");
                    break;

                case daldaDexMessages.TMLEnabled:
                    lines.Add(@"  bool8 Enabled;");
                    break;

                case daldaDexMessages.MotorControlMode:
                    lines.Add(@"  MotorControlMode Mode;");
                    break;

                // MotorAddr followed by a one-byte State. On SecondShooter this message is in both
                // skip lists, so this body is never written there.
                case daldaDexMessages.IPosAuxState:
                    lines.Add(@"  uint8 MotorAddr;");
                    lines.Add(@"  IPosAuxState State;");
                    break;

                case daldaDexMessages.IPosLedState:
                    lines.Add(@"  uint8 MotorAddr;");
                    lines.Add(@"  IPosLedState State;");
                    break;

                // The State byte is read as the EncLossProtection bitfield defined among the
                // enumerations.
                case daldaDexMessages.EncLossProtection:
                    lines.Add(@"  uint8 MotorAddr;");
                    lines.Add(@"  EncLossProtection State;");
                    break;

                // Each accessory record is 2 bytes, so AccessoryCount 3 gives a body of 1 + 6 = 7
                // bytes.
                case daldaDexMessages.AccessoryInfo:
                    lines.Add(@"  uint8 AccessoryCount;");
                    lines.Add(@"  while (AccessoryCount > 0)");
                    lines.Add(@"  {");
                    lines.Add(@"    uint8 AccessoryAddress;");
                    lines.Add(@"    AccessoryType AccessoryType;");
                    lines.Add(@"    set AccessoryCount = AccessoryCount - 1;");
                    lines.Add(@"  }");
                    break;

                case daldaDexMessages.DeviceGUID:
                    lines.Add(@"  uint16 Length;");
                    lines.Add(@"  string(Length) GUID;");
                    break;

                // Key and Value each have their own 2-byte length; Value is read as raw bytes, not
                // text. On DorvaNia this Set struct is not written, because UISetting is in
                // skipSetCommands there.
                case daldaDexMessages.UISetting:
                    lines.Add(@"  uint16 Length;");
                    lines.Add(@"  string(Length) Key;");
                    lines.Add(@"  uint16 Length;");
                    lines.Add(@"  raw(Length) Value;");
                    break;

                case daldaDexMessages.AutoCalibration:
                    lines.Add(@"  uint8 MotorAddr;");
                    lines.Add(@"  float32 Speed;");
                    lines.Add(@"  float32 Acceleration;");
                    lines.Add(@"  float32 MotorCurrent;");
                    lines.Add(@"  float32 HomePosition;");
                    break;

                // This Length is a float32 value, not a count, and nothing after it reads it as a
                // size. On DorvaNia this Set struct is not written.
                case daldaDexMessages.LimitSwitchConfig:
                    lines.Add(@"  uint8 MotorAddr;");
                    lines.Add(@"  LimitSwitchInput Input;");
                    lines.Add(@"  LimitSwitchPolarity Polarity;");
                    lines.Add(@"  float32 Length;");
                    break;

                // Four single-byte firmware version parts.
                case daldaDexMessages.SlaveInfo:
                    lines.Add(@"  uint8 FirmwareMajor;");
                    lines.Add(@"  uint8 FirmwareMinor;");
                    lines.Add(@"  uint8 FirmwareRelease;");
                    lines.Add(@"  uint8 FirmwareBuild;");
                    break;
            }
        }

        /// <summary>
        /// Adds action command headers
        /// </summary>
        private static void AddActions()
        {
            AddFileHeader(@"Action Messages");

            // Builds one SetAction struct with a branch per action. The Action field the branches
            // test is the sub-command byte MessageHeader reads when messageID is 128. The switch
            // reaches this struct through the Set case for the Action message. Branches appear in
            // value order, and an action with no body still gets an empty branch.
            lines.Add(@"struct SetAction");
            lines.Add(@"{");

            lines.Add(@"  MessageHeader Header;");

            foreach (var cmd in Enum.GetValues(typeof (daldaDexActions)).Cast<daldaDexActions>())
            {
                if (skipActionCommands.Contains(cmd))
                    continue;

                // Compares against the same (byte)cmd value the Actions enum lists, so an action
                // whose value is 7 emits if (Action == 7).
                lines.Add(string.Format(@"  if (Action == {0})", (byte)cmd));
                lines.Add(@"  {");

                AddActionLines(cmd);

                lines.Add(@"  }");
            }

            lines.Add(@"}");
            lines.Add(string.Empty);
        }

        /// <summary>
        /// Adds action message layout headers
        /// </summary>
        private static void AddActionLines(daldaDexActions cmd)
        {
            // Every daldaDexActions member needs a case. The default throws, which stops generation
            // before anything is written; it is not logged, because the throw happens outside the
            // try block.
            switch (cmd)
            {
                // On SecondShooter the body is only MotorAddr; DorvaNia adds a one-byte
                // ResetAxisKind.
                case daldaDexActions.ResetAxis:
                    lines.Add(@"     uint8 MotorAddr;");
                    if (LicenseManager.Manager.IsDorvaNia)
                        lines.Add(@"     ResetAxisKind Kind;");
                    break;

                // On SecondShooter the body is only MotorAddr; DorvaNia adds a 4-byte offset.
                case daldaDexActions.MarkBeginPosition:
                    lines.Add(@"     uint8 MotorAddr;");
                    if (LicenseManager.Manager.IsDorvaNia)
                        lines.Add(@"     int32 LashCompMarkBeginOffset;");
                    break;

                // The extra Position field exists only in DorvaNia output, so the SecondShooter
                // int32-to-float32 rewrite never meets it.
                case daldaDexActions.MarkEndPosition:
                    lines.Add(@"     uint8 MotorAddr;");
                    if (LicenseManager.Manager.IsDorvaNia)
                    {
                        lines.Add(@"     int32 LashCompMarkEndOffset;");
                        lines.Add(@"     int32 Position;");
                    }
                    break;

                // Direction byte plus a float32 start time, 5 bytes.
                case daldaDexActions.StartPlayback:
                    lines.Add(@"     PlaybackDirection Direction;");
                    lines.Add(@"     float32 StartTime;");
                    break;
                    
                case daldaDexActions.TakePicture:
                    lines.Add(@"     uint8 MotorAddr;");
                    lines.Add(@"     float32 Exposure;");
                    break;

                case daldaDexActions.RapidReverseToFirstKeyFrame:
                    lines.Add(@"     float32 Duration;");
                    break;

                // Five single bytes, a 2-byte Length, the name and an AxisType byte, so the body
                // is 8 + Length bytes.
                case daldaDexActions.ConfigureMotor:
                    lines.Add(@"     uint8 Task;");
                    lines.Add(@"     uint8 OldMotorAddress;");
                    lines.Add(@"     uint8 NewMotorAddress;");
                    lines.Add(@"     uint8 ProfileType;");
                    lines.Add(@"     uint8 ProfileVersion;");
                    lines.Add(@"     uint16 Length;");
                    // The length argument comes from the Length field read just before it.
                    lines.Add(@"     string(Length) MotorName;");
                    lines.Add(@"     AxisType AxisType;");
                    break;

                case daldaDexActions.BackupCalibration:
                    lines.Add(@"     BackupAction ActionType;");
                    break;

                case daldaDexActions.SetupPlayback:
                    lines.Add(@"     PlaybackDirection Direction;");
                    lines.Add(@"     float32 StartTime;");
                    lines.Add(@"     bool8 DelayReturn;");
                    break;

                case daldaDexActions.EnableAxis:
                    lines.Add(@"     uint8 MotorAddr;");
                    break;

                case daldaDexActions.DisableAxis:
                    lines.Add(@"     uint8 MotorAddr;");
                    break;

                case daldaDexActions.DeleteBrainFiles:
                    lines.Add(@"     BrainFileType FileType;");
                    lines.Add(@"     uint8 FileVersion;");
                    break;

                case daldaDexActions.CheckMotorMotionStatus:
                    lines.Add(@"     uint8 MotorAddr;");
                    break;

                case daldaDexActions.OpenShutterFocus:
                    lines.Add(@"     uint8 MotorAddr;");
                    break;

                case daldaDexActions.CloseShutterFocus:
                    lines.Add(@"     uint8 MotorAddr;");
                    break;

                case daldaDexActions.RefreshMotorProfiles:
                    lines.Add(@"     uint8 MotorAddr;");
                    break;

                // DorvaNia reads four bytes before Duration (8 bytes in all), while SecondShooter
                // reads two bool8 flags (6 bytes in all); Duration is common to both.
                case daldaDexActions.StartFlashMarks:

                    if (LicenseManager.Manager.IsDorvaNia)
                    {
                        lines.Add(@"     uint8 BuzzerEnabled;");
                        lines.Add(@"     uint8 LEDEnabled;");
                        lines.Add(@"     LEDOption Option;");
                        lines.Add(@"     uint8 Color;");
                    } else {
                        lines.Add(@"  bool8 FlashlightEnabled;");
                        lines.Add(@"  bool8 BackLightEnabled;");
                    }

                    lines.Add(@"     float32 Duration;");

                    break;

                case daldaDexActions.SetSpeedAcceleration:
                    lines.Add(@"     uint8 MotorAddr;");
                    lines.Add(@"     float32 Speed;");
                    lines.Add(@"     float32 Acceleration;");
                    break;

                // On SecondShooter the int32 Position here becomes float32 in the last pass,
                // keeping the body at 13 bytes.
                case daldaDexActions.SetPositionSpeedAcceleration:
                    lines.Add(@"     uint8 MotorAddr;");
                    lines.Add(@"     int32 Position;");
                    lines.Add(@"     float32 Speed;");
                    lines.Add(@"     float32 Acceleration;");
                    break;

                // A name and a 4-byte size follow only when the State byte is 0; any other state
                // carries the State byte alone.
                case daldaDexActions.UploadFileState:
                    lines.Add(@"    UploadFileState State;");
                    lines.Add(@"    if (State == 0)");
                    lines.Add(@"    {");
                    lines.Add(@"      uint16 Length;");
                    lines.Add(@"      string(Length) FileName;");
                    lines.Add(@"      uint32 FileSize;");
                    lines.Add(@"    }");
                    break;

                // Size gives the byte count of Data, so a 512-byte chunk occupies 2 + 2 + 512 =
                // 516 bytes.
                case daldaDexActions.UploadFileData:
                    lines.Add(@"     uint16 BlockNr;");
                    lines.Add(@"     uint16 Size;");
                    lines.Add(@"     raw(Size) Data;");
                    break;

                // These actions carry nothing beyond the header's sub-command byte, but each still
                // needs a case so that the default branch does not throw.
                case daldaDexActions.ResetDevice:
                case daldaDexActions.StopPlayback:
                case daldaDexActions.TriggerPlayback:
                case daldaDexActions.RapidToFirstKeyFrame:
                case daldaDexActions.StartWriteFlash:
                    break;

                default:
                    throw new ArgumentOutOfRangeException(@"cmd");
            }
        }

        /// <summary>
        /// Adds notification headers
        /// </summary>
        private static void AddNotifications()
        {
            AddFileHeader(@"Notification Messages");

            // Builds one SetNotification struct with a branch per notification. The Notification
            // field the branches test is the sub-command byte MessageHeader reads when messageID
            // is 129. There is no skip list here, so every daldaDexNotifications member is
            // emitted, in value order.
            lines.Add(@"struct SetNotification");
            lines.Add(@"{");

            lines.Add(@"  MessageHeader Header;");

            foreach (var cmd in Enum.GetValues(typeof (daldaDexNotifications)).Cast<daldaDexNotifications>())
            {
                // Compares against the (byte)cmd value the Notifications enum lists.
                lines.Add(string.Format(@"  if (Notification == {0})", (byte)cmd));
                lines.Add(@"  {");

                AddNotificationLines(cmd);

                lines.Add(@"  }");
            }

            lines.Add(@"}");
            lines.Add(string.Empty);
        }

        /// <summary>
        /// Adds notification layout message headers
        /// </summary>
        private static void AddNotificationLines(daldaDexNotifications cmd)
        {
            // Every daldaDexNotifications member needs a case; the default throws and the file is not
            // written.
            switch (cmd)
            {
                // Each motor record starts with 10 fixed bytes: address, online flag and two
                // 4-byte positions. SecondShooter adds a MotorType byte and three floats, 13 more
                // bytes. Other licenses add 9 + Length bytes: six single bytes, a 2-byte length,
                // the name and an AxisType byte.
                case daldaDexNotifications.MotorStatus:
                    lines.Add(@"    uint8 MotorCount;");
                    lines.Add(@"    while (MotorCount > 0)");
                    lines.Add(@"    {");
                    lines.Add(@"      uint8 MotorAddr;");
                    lines.Add(@"      bool8 OnlineStatus;");
                    lines.Add(@"      int32 Position;");
                    lines.Add(@"      int32 EndPosition;");

                    // This branch uses IsSecondShooter, while other branches use IsDorvaNia; the
                    // else branch covers any license that is not SecondShooter.
                    if (LicenseManager.Manager.IsSecondShooter)
                    {
                        lines.Add(@"      uint8 MotorType;");
                        lines.Add(@"    float32 MaxMaxRunSpeed;");
                        lines.Add(@"    float32 MaxMaxSetupSpeed;");
                        lines.Add(@"    float32 MaxMaxAcceleration;");
                    } else {
                        lines.Add(@"      uint8 IPOSAuxInputStatus;");
                        lines.Add(@"      uint8 IPOSAuxState;");
                        lines.Add(@"      uint8 IPOSLedState;");
                        lines.Add(@"      uint8 ProfileType;");
                        lines.Add(@"      uint8 ProfileVersion;");
                        lines.Add(@"      uint8 DriverType;");
                        lines.Add(@"      uint16 Length;");
                        lines.Add(@"      string(Length) MotorName;");
                        lines.Add(@"      AxisType AxisType;");
                    }

                    lines.Add(@"      set MotorCount = MotorCount - 1;");
                    lines.Add(@"    }");
                    break;

                case daldaDexNotifications.RecordKeyFrame:
                    // HH performs nothing
                    break;

                // Nine fixed bytes and a MotorCount byte are followed by 5 bytes per motor, so
                // MotorCount 2 gives 10 + 10 = 20 bytes.
                case daldaDexNotifications.PlaybackStatus:
                    lines.Add(@"    PlaybackStatuses PlaybackStatus;");
                    lines.Add(@"    float32 ElapsedTime;");
                    lines.Add(@"    uint32 ElapsedPhotos;");
                    lines.Add(@"    uint8 MotorCount;");
                    lines.Add(@"    while (MotorCount > 0)");
                    lines.Add(@"    {");
                    lines.Add(@"      uint8 MotorAddr;");
                    
                    // These branches read Brain.IsDorvaNia rather than the license manager. On
                    // SecondShooter the later global replace turns any int32 Position into float32
                    // in any case.
                    if (Brain.IsDorvaNia)
                    {
                        lines.Add(@"      int32 Position;");
                    } else {
                        lines.Add(@"      float32 Position;");
                    }
                    
                    lines.Add(@"      set MotorCount = MotorCount - 1;");
                    lines.Add(@"    }");
                    break;

                // Error code followed by the motor address, 2 bytes.
                case daldaDexNotifications.ErrorStatus:
                    lines.Add(@"    uint8 ErrorCode;");
                    lines.Add(@"    uint8 MotorAddr;");
                    break;

                case daldaDexNotifications.WriteFlashCompleted:
                    lines.Add(@"    uint8 StatusCode;");
                    break;

                // Five bytes on either product; only the type of Position differs.
                case daldaDexNotifications.MotorPosition:
                    lines.Add(@"    uint8 MotorAddr;");
                    if (Brain.IsDorvaNia)
                    {
                        lines.Add(@"    int32 Position;");
                    } else {
                        lines.Add(@"    float32 Position;");
                    }

                    break;

                case daldaDexNotifications.MotorConfigured:
                    lines.Add(@"    uint8 StatusCode;");
                    break;

                // Five bytes per motor, after the 1-byte count.
                case daldaDexNotifications.CurrentInfo:
                    lines.Add(@"    uint8 MotorCount;");
                    lines.Add(@"    while (MotorCount > 0)");
                    lines.Add(@"    {");
                    lines.Add(@"      uint8 MotorAddr;");
                    lines.Add(@"      float32 MotorCurrentLevel;");
                    lines.Add(@"      set MotorCount = MotorCount - 1;");
                    lines.Add(@"    }");
                    break;

                case daldaDexNotifications.CalibrationBackup:
                    lines.Add(@"    BackupAction ActionType;");
                    lines.Add(@"    uint8 StatusCode;");
                    break;

                // Same 2-byte layout as ErrorStatus.
                case daldaDexNotifications.CANBusErrorStatus:
                    lines.Add(@"    uint8 ErrorCode;");
                    lines.Add(@"    uint8 MotorAddr;");
                    break;

                // Same 2-byte layout as ErrorStatus.
                case daldaDexNotifications.TSCommErrorStatus:
                    lines.Add(@"    uint8 ErrorCode;");
                    lines.Add(@"    uint8 MotorAddr;");
                    break;

                case daldaDexNotifications.BrainFilesDeleted:
                    lines.Add(@"    uint8 StatusCode;");
                    break;

                // Status code followed by the motor address, 2 bytes.
                case daldaDexNotifications.MotorMotionStatus:
                    lines.Add(@"    uint8 StatusCode;");
                    lines.Add(@"    uint8 MotorAddr;");
                    break;

                case daldaDexNotifications.MotorProfilesRefreshed:
                    lines.Add(@"    uint8 StatusCode;");
                    break;

                // Same 5-byte layout as the MotorPosition notification.
                case daldaDexNotifications.MotorCalibrated:
                    lines.Add(@"    uint8 MotorAddr;");
                    if (Brain.IsDorvaNia)
                    {
                        lines.Add(@"    int32 Position;");
                    } else {
                        lines.Add(@"    float32 Position;");
                    }
                    break;

                // Two bytes per accessory, after the 1-byte count.
                case daldaDexNotifications.AccessoryStatus:
                    lines.Add(@"    uint8 AccessoryCount;");
                    lines.Add(@"    while (AccessoryCount > 0)");
                    lines.Add(@"    {");
                    lines.Add(@"      uint8 AccessoryAddress;");
                    lines.Add(@"      bool8 OnlineStatus;");
                    lines.Add(@"      set AccessoryCount = AccessoryCount - 1;");
                    lines.Add(@"    }");
                    break;

                // ErrorCode follows only when the Status byte is 1; any other status is a single
                // byte.
                case daldaDexNotifications.UploadFileStatus:
                    lines.Add(@"    UploadFileStatus Status;");
                    lines.Add(@"    if (Status == 1)");
                    lines.Add(@"    {");
                    lines.Add(@"      uint8 ErrorCode;");
                    lines.Add(@"    }");
                    break;

                // The one byte is read as the four-flag AuxInputStatuses bitfield.
                case daldaDexNotifications.AuxInputStatus:
                    lines.Add(@"    AuxInputStatuses Status;");
                    break;

                // Produces an empty branch, but the case is still needed so that the default does
                // not throw.
                case daldaDexNotifications.UnsupportedMessage:
                    break;

                default:
                    throw new ArgumentOutOfRangeException(@"cmd");
            }
        }

        /// <summary>
        /// Adds message switch
        /// </summary>
        private static void AddMessageSwitch([NotNull] string fileName)
        {
            AddFileHeader(@"Message Switch");

            // Switches on the header's messageID field. Case labels use enum member names, which
            // the MessageID enum written earlier defines for exactly the messages that get a case
            // here.
            lines.Add(@"switch MessageSwitch MessageID");
            lines.Add(@"{");

            foreach (var cmd in Enum.GetValues(typeof (daldaDexMessages)).Cast<daldaDexMessages>())
            {
                var getSkip = skipGetCommands.Contains(cmd);
                var setSkip = skipSetCommands.Contains(cmd);

                // Messages with both structs test cmdStatus: a value of 1 decodes through the Get
                // struct and any other value through the Set struct. A NetworkInfo message with
                // cmdStatus 1 uses GetNetworkInfo, and one with any other status uses
                // SetNetworkInfo.
                if (getSkip == false && setSkip == false)
                {
                    lines.Add(string.Format(@"  case {0} :", cmd));
                    lines.Add(@"    if (cmdStatus == 1)");
                    lines.Add(@"    {");
                    lines.Add(string.Format(@"      Get{0} """";", cmd));
                    lines.Add(@"    }");
                    lines.Add(@"    else");
                    lines.Add(@"    {");
                    lines.Add(string.Format(@"      Set{0} """";", cmd));
                    lines.Add(@"    }");
                }
                else if (setSkip == false)
                {
                    // Messages skipped only for Get, such as UserPassword, Action and
                    // Notification, decode through their Set struct whatever the status; Action
                    // and Notification resolve to SetAction and SetNotification. A message in
                    // skipSetCommands gets no case here even when its Get struct exists.
                    lines.Add(string.Format(@"  case {0} :", cmd));
                    lines.Add(string.Format(@"    Set{0} """";", cmd));
                }
            }

            // Any other id reads the header and then messageSize minus 6 raw bytes, 6 being the
            // header's field bytes; a messageSize of 20 leaves a 14-byte Msg.
            lines.Add(@"  default :");
            lines.Add(@"    MessageHeader Header;");
            lines.Add(@"    raw(messageSize-6) Msg;");
            lines.Add(@"}");
        }


        /// <summary>
        /// Generates and saves Wireshark plugin file accordant current license
        /// </summary>
        [UsedImplicitly]
        public static void GenerateWiresharkFile()
        {
            // With a DorvaNia license the folder becomes ..\..\..\Protocol\Wireshark\DorvaNia and
            // the file ..\..\..\Protocol\Wireshark\DorvaNia\DorvaNia.fdesc.
            wsPathName = Path.Combine(wsPathName, LicenseManager.Manager.IsDorvaNia ? @"DorvaNia" : @"SecondShooter");

            string fileName = Path.Combine(wsPathName, wsFileName);

            // These five messages go into both lists before any section runs, so on SecondShooter
            // they get no enum entry, no structs and no switch case.
            if (LicenseManager.Manager.IsSecondShooter)
            {
                skipGetCommands.Add(daldaDexMessages.IPosAuxState);
                skipGetCommands.Add(daldaDexMessages.IPosLedState);
                skipGetCommands.Add(daldaDexMessages.EncLossProtection);
                skipGetCommands.Add(daldaDexMessages.AccessoryInfo);
                skipGetCommands.Add(daldaDexMessages.AutoCalibration);

                skipSetCommands.Add(daldaDexMessages.IPosAuxState);
                skipSetCommands.Add(daldaDexMessages.IPosLedState);
                skipSetCommands.Add(daldaDexMessages.EncLossProtection);
                skipSetCommands.Add(daldaDexMessages.AccessoryInfo);
                skipSetCommands.Add(daldaDexMessages.AutoCalibration);
            }

            if (LicenseManager.Manager.IsDorvaNia)
            {
                // On DorvaNia these ids have only a Get struct and therefore no switch case, so
                // their messages decode through the default raw branch.
                skipSetCommands.Add(daldaDexMessages.UISetting);
                skipSetCommands.Add(daldaDexMessages.LimitSwitchConfig);
            }

            // The order matters. The skip lists must be final before these calls, and the sections
            // land in the file in this sequence, so type names and MessageHeader come before the
            // structs that use them and the switch comes last.
            AddEnumerations();
            AddMessageHeader();
            AddGetSetMessages();
            AddActions();
            AddNotifications();
            AddMessageSwitch(fileName);

            // Changes text only, on every generated line. int32 and float32 both take 4 bytes, so
            // field offsets stay the same and only how the value is read and shown changes. The
            // substring match also catches indented lines, so "      int32 Position;" becomes "
            // float32 Position;".
            if (LicenseManager.Manager.IsSecondShooter) {

                for (int i=0; i < lines.Count; i++)
                {
                    string text = lines[i];
                    text = text.Replace("int32 Position", "float32 Position");
                    text = text.Replace("int32 EndPosition", "float32 EndPosition");
                    lines[i] = text;
                }

            }

            try
            {
                // Writes all lines in one call, replacing any existing file. A failure, such as a
                // missing target folder, is passed to LogHelper.SendException and not rethrown, so
                // the caller gets no error.
                File.WriteAllLines(fileName, lines);
            }
            catch (Exception e)
            {
                LogHelper.SendException("Generate Wireshark file", e);
            }
        }
    }
}
