/*
 * Keeps one shared, ordered list of motor axes and answers queries over it by address, name, axis
 * type, and online, calibration and motion state. InitializeList picks one of three default
 * address tables and must run before AddMotor, because AddMotor reads the chosen table to fill in
 * an Unknown type or an empty name. Every path that creates motors here (initialization, network
 * messages, XML and JSON loading) goes through AddMotor. Network handlers create a motor the first
 * time they see a nonzero address, up to kMaxMotors, and then pass the message to it. Calibration
 * reset runs one of two sequences, and both end by posting the same two notifications.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Newtonsoft.Json.Linq;
using System.Xml;
using System.Xml.XPath;
using System.Threading;
using Enumerable = System.Linq.Enumerable;

namespace daldaDex.Shared
{
    public class MotorList
    {
        // Data...   ****************************************************
        public const int kMaxMotors = 10;

        /// <summary>
        /// Selected by InitializeList; index i holds the default for motor address i+1, and
        /// defaultAxisNames runs parallel to it.
        /// </summary>
        private AxisType[] defaultAxisTypes;
        private string[]   defaultAxisNames;

        // Singleton instance...   **************************************
        private static MotorList inst;
        /// <summary>
        /// Created on first access and reused afterwards, so all callers share one list.
        /// </summary>
        public static MotorList Inst { get { return inst ?? (inst = new MotorList()); } }

        // Our private members...   *************************************
        private bool initializingList;

        // Construction...   ********************************************
        private MotorList()
        {
            // The list starts empty; no default motors exist until InitializeList runs.
            List = new List<Motor>();
        }

        public override string ToString()
        {
            // This routine is (as of v3.9.11-beta) only called for debugging purposes.  It does not
            // (currently) return the string used when writing the list of motor information to the
            // log file.  That is a single line in the Brain class, and can be found by searching
            // for LogMsgType.BrainInfo.
            //
            string s = "";
            foreach (Motor m in List)
            {
                // Each motor adds "address-type-name " with a trailing space, so two motors give
                // e.g. "1-Slider-Slider 2-Pan-Pan " and an empty list gives "".
                s += string.Format("{0}-{1}-{2} ", m.MotorAddr, m.AxisType, m.MotorName);
            }

            return s;
        }

        // Properties...   **********************************************

        public List<Motor> List { get; }
        public int Count { get { return List.Count; } }

        // Motor manipulation...   **************************************

        public Motor AddMotor(byte motorAddr, AxisType motorType, string motorName)
        {
            // Called from
            //		MotorInfoReceived
            //		InitializeList
            //		ReadFromXML
            //		FromJson
            if (!initializingList)
                LogHelper.SendMsg(string.Format("Add Motor: addr={0} type={1} name={2}", motorAddr, motorType, motorName));

            // Allow declaring the axis type and name as unknown.
            // If we do not know the type and name, this will assume a configuration and use those
            // axis names/types.  This is not likely to be correct all the time, but should be
            // right in the normal cases.
            //
            if (motorAddr > 0 && motorAddr <= defaultAxisTypes.Length)
            {
                // Defaults apply only for addresses 1 through the table length; e.g. address 3
                // with Unknown type and an empty name under the SS table becomes Tilt / "Tilt",
                // while address 0 or 8 keeps what was passed.
                if (motorType == AxisType.Unknown)
                    motorType = defaultAxisTypes[motorAddr - 1];

                if (string.IsNullOrEmpty(motorName))
                    motorName = defaultAxisNames[motorAddr - 1];
            }

            var m = new Motor(motorAddr, motorType, motorName);
            // Duplicates are not rejected here; callers that must avoid them look the address up
            // first, as CheckCreateMotorWithAddress does.
            List.Add(m);

            return m;
        }

        public void InitializeList()
        {
            // The DorvaNia license check takes precedence over AutoCam360; any other configuration
            // uses the SS table.
            if      (LicenseManager.Manager.IsDorvaNia) { defaultAxisTypes = kDefaultCDAxisTypes; defaultAxisNames = kDefaultCDAxisNames; }
            else if (AppGlobal.IsAutoCam360)             { defaultAxisTypes = kDefaultACAxisTypes; defaultAxisNames = kDefaultACAxisNames; }
            else                                         { defaultAxisTypes = kDefaultSSAxisTypes; defaultAxisNames = kDefaultSSAxisNames; }

            // Suppresses AddMotor's per-motor log line so initialization leaves one summary line
            // at the end.
            initializingList = true;

            // Motors are appended in address order without clearing the list first; with the
            // DorvaNia table this yields six motors, and Focus at address 6 lands at list index 4.
            for (int i = 0; i < defaultAxisTypes.Length; i++)
            {
                // Unknown entries are reserved slots with no default motor. In the DorvaNia
                // table, address 5 is skipped, so no motor is created there.
                if (defaultAxisTypes[i] != AxisType.Unknown)
                    AddMotor((byte)(i + 1), defaultAxisTypes[i], defaultAxisNames[i]);
            }

            initializingList = false;
            LogHelper.SendVerbose(string.Format("MotorList (Init): {0}", ToString()));
        }

        public void SetAllToDefault()
        {
            foreach (var m in List)
                m.SetToDefault();
        }

        public int IndexOf(Motor motor)
        {
            return List.IndexOf(motor);
        }

        public Motor MotorAtIndex(int index)
        {
            return List[index];
        }

        public Motor MotorWithMotorName(string motorName)
        {
            // Exact, case-sensitive comparison; motors with a null name are skipped and the first
            // match in list order wins.
            return List.FirstOrDefault(motor => (motor.MotorName != null && motor.MotorName.Equals(motorName)));
        }

        public Motor MotorWithAddress(byte motorAddr)
        {
            return List.FirstOrDefault(motor => motor.MotorAddr == motorAddr);
        }

        public Motor CheckCreateMotorWithAddress(byte motorAddr)
        {
            // Address 0 never names a motor, so it yields null with no lookup or creation.
            if (motorAddr == 0)
                return null;

            var motor = MotorWithAddress(motorAddr);

            if (motor == null)
            {
                // With ten motors already listed, a new address is logged as an error and null is
                // returned; otherwise it is added with Unknown type and an empty name so AddMotor
                // fills in the table defaults.
                if (List.Count < kMaxMotors)
                    motor = AddMotor(motorAddr, AxisType.Unknown, "");
                else
                    LogHelper.SendError(string.Format("Unable to create new motor with address: {0}", motorAddr));
            }
            return motor;
        }

        private Motor MotorWithType(AxisType dType)
        {
            // Only online motors count, so the three properties below return null for a motor of
            // that type that is offline.
            return List.FirstOrDefault(motor => motor.Online && motor.AxisType == dType);
        }

        public Motor TurntableMotor { get { return MotorWithType(AxisType.Turntable); } }
        public Motor PanMotor { get { return MotorWithType(AxisType.Pan); } }
        public Motor TiltMotor { get { return MotorWithType(AxisType.Tilt); } }

        // See if both types of motors exist.
        //
        public bool PanAndTiltExist
        {
            get
            {
                bool panExists = false;
                bool tiltExists = false;
                foreach (Motor motor in List)
                {
                    if (motor.Online)
                    {
                        // Pan and tilt may be found on different motors; the scan stops as soon as
                        // both have been seen among online motors.
                        panExists = panExists || motor.AxisType == AxisType.Pan;
                        tiltExists = tiltExists || motor.AxisType == AxisType.Tilt;
                        if (panExists && tiltExists)
                            return true;
                    }
                }
                return false;
            }
        }

        public bool MotorAddressIsPanOrTilt(byte motorAddr)
        {
            Motor motor = MotorWithAddress(motorAddr);
            // Matches by name text rather than axis type, ignoring case, so a motor named "Pan
            // Left" matches whatever its type; an unknown address gives false.
            return motor != null && (motor.MotorName.ToLower().Contains("pan") || motor.MotorName.ToLower().Contains("tilt"));
        }

        public bool PanAndTiltCalibrated
        {
            get
            {
                // Both lookups go through MotorWithType, so an offline pan or tilt motor makes
                // this false.
                return PanMotor != null && TiltMotor != null && PanMotor.Calibrated && TiltMotor.Calibrated;
            }
        }

        public bool MotorsOnline
        {
            get
            {
                return List.Any(motor => motor.Online);
            }
        }

        public bool MotorsOnlineCalibrated
        {
            get
            {
                return List.Any(motor => motor.OnlineCalibrated);
            }
        }

        public void ResetDiscovered()
        {
            foreach (Motor m in List) m.Discovered = false;
        }

        public void ClearContinuousMode()
        {
            // Only online motors whose speed FEqualZero does not treat as zero are written to.
            foreach (Motor m in List.Where(motor => motor.Online && !Global.FEqualZero(motor.ContinuousSpeed))) m.ContinuousSpeed = 0;
        }

        private byte CalibratedCount
        {
            // Counts online, calibrated motors; Calibrated is true when at least one exists.
            get { return (byte)List.Count(motor => motor.Online && motor.Calibrated); }
        }
        public bool Calibrated { get { return CalibratedCount > 0; } }

        private void PostResetAllAxesNotification()
        {
            // Address 0 and position 0 go out in a MotorCalibrated notification, followed by
            // CalibrationCompleted; both reset sequences finish with these two.
            var info = new Dictionary<string, float> {{ "mAddr", 0 }, { "mPos", 0 }};
            NotificationCenterManager.Instance.PostNotification("MotorCalibrated", new Notification(null, info));
            NotificationCenterManager.Instance.PostNotification("CalibrationCompleted");
        }

        private void ResetAllAxesDorvaNia()
        {
            // Counted before the worker starts, so the final wait is sized by the motors
            // calibrated at this moment; with none, nothing is posted, not even
            // CalibrationStarted.
            int totalCount = CalibratedCount;
            if (totalCount == 0)
                return;

            NotificationCenterManager.Instance.PostNotification("CalibrationStarted");

            var worker = new BackgroundWorker();
            worker.DoWork += (s, e) =>
            {
                // Runs on the worker's thread; resets are spaced 500 ms apart when the brain is
                // online and run back to back otherwise.
                foreach (var motor in List.Where(m => m.Online && m.Calibrated))
                {
                    motor.ResetMotor(Brain.IsDorvaNia, false);
                    Thread.Sleep(Brain.Online ? 500 : 0);
                }

                Brain.SendBackupCalibration(KCBackupAction.Clear);
                // After clearing the backup calibration, waits 1500 ms per motor counted earlier;
                // for 3 motors that is 1.5 s of spaced resets plus 4.5 s here before completion is
                // posted.
                Thread.Sleep(Brain.Online ? 1500 * totalCount : 0);
            };
            // The completion handler posts the final notifications only after DoWork has returned.
            worker.RunWorkerCompleted += (sender, args) =>
            {
                LogHelper.SendVerbose("Completing ResetAllMotor....");
                PostResetAllAxesNotification();
            };
            LogHelper.SendVerbose("Starting ResetAllMotor....");
            worker.RunWorkerAsync();
        }

        private void ResetAllAxesSecondShooter()
        {
            // Unlike the DorvaNia path, CalibrationStarted is posted even when no motor is
            // calibrated, and a soft reset for address 0 is sent before the backup is cleared and
            // each online calibrated motor is reset.
            NotificationCenterManager.Instance.PostNotification("CalibrationStarted");

            // QMC-1020 Rev3 - recalibrate and redo the post-calibration config procedure even if
            // the motors are already calibrated.
            Network.SendResetAxis(0, ResetAxisKind.Soft);

            Brain.SendBackupCalibration(KCBackupAction.Clear);
            foreach (var motor in List.Where(m => m.Online && m.Calibrated))
                motor.ResetMotor(false, false);

            // Completion notifications follow after a fixed half second rather than after any
            // reply from the motors.
            Global.Perform(TimeSpan.FromSeconds(0.5), cancelled =>
            {
                PostResetAllAxesNotification();
            });
        }

        public void ResetAllAxes()
        {
            // The sequence is chosen by Brain.IsDorvaNia, not by the license check InitializeList
            // uses.
            if (Brain.IsDorvaNia)
                ResetAllAxesDorvaNia();
            else
                ResetAllAxesSecondShooter();
        }

        public void ResetLastMotorValues()
        {
            foreach (Motor m in List) m.ResetLastMotorValues();
        }

        // IsMoving (setter)...   ***********************************************
        public bool AxesInMotion
        {
            // True when any online motor is marked in motion; the setter writes only online
            // motors, so offline motors keep their flag.
            get { return MotorsInMotionCount > 0; }
            set
            {
                foreach (var motor in List.Where(motor => motor.Online))
                    motor.InMotion = value;
            }
        }

        public int MotorsInMotionCount { get { return List.Count(motor => motor.Online && motor.InMotion); } }

        // Send Stop to all motors.
        //
        public void SetSpeedZero()
        {
            foreach (var motor in List.Where(motor => motor.Online))
                motor.SetSpeedZero();
        }

        // Network handling...   ****************************************

        public void MotorInfoReceived(MotorInfo motorInfo)
        {
            // Some of Protocol 2 handling, such as processing of MotorCalibrated messages, needs to know about
            // motors before they respond to the QueryInfo sent from AddMotor.  Otherwise the
            // calibration value doesn't get set until the next QueryInfo, half a second more.
            // When calibrating, this results in a spurious error that the motor is uncalibrated
            // when the calibration procedure finishes.  Having the motor exist even before it
            // responds to a QueryInfo fixes that.  (QMC-979)
            var motor = CheckCreateMotorWithAddress(motorInfo.MotorAddress);
            // A null motor here means address 0 or a full list, and the message is dropped.
            if (motor == null)
                return;

            motor.UpdateFromMotorInfo(motorInfo);

            // This is the main point of this whole message...
            if (motor != null)
            {
                motor.GetAdditionalMotorInfo();
            }
        }

        public void MotorStatusReceived(MotorInfo motorInfo)
        {
            // Status messages also create unseen motors, so either message type can add a motor.
            var motor = CheckCreateMotorWithAddress(motorInfo.MotorAddress);
            if (motor != null)
                motor.UpdateFromMotorInfo(motorInfo);
        }

        // Calibration...   *********************************************
        public void MotorPositionReceived(byte motorAddr, float position)
        {
            // Only the first motor with that address receives the position; the loop returns after
            // one pass.
            foreach (Motor motor in List.Where(motor => motor.MotorAddr == motorAddr))
            {
                motor.MotorPositionReceived(position);
                return;
            }
        }

        // Called when we get the CalibratedEvent from the brain.
        public void MotorCalibratedReceived(byte motorAddr, float endPosition)
        {
            // An end position of 0 calls ResetMotor(false, true), -2147483648 sets MarkBeginPos to
            // 0, and any other value becomes MarkEndPos; only the first motor with the address is
            // handled.
            foreach (Motor motor in List.Where(motor => motor.MotorAddr == motorAddr))
            {
                if (Global.FEqual(endPosition, 0f))
                {
                    motor.ResetMotor(false, true);
                    return;
                }

                if (Global.FEqual(endPosition, -2147483648f))
                {
                    motor.MarkBeginPos = 0f;
                    return;
                }

                motor.MarkEndPos = endPosition;
                return;
            }
        }

        public void EncLossProtectionReceived(byte motorAddr, EncLossState status)
        {
            // Unlike the two handlers above, every motor with the address gets the state.
            foreach (Motor motor in List.Where(motor => motor.MotorAddr == motorAddr))
                motor.EncLossState = status;
        }

        // IPosAux Support...  ******************************************

        // Ensure only one AUX is set to Input...by default, latest wins
        public void EnsureSingleAuxInput(Motor modifiedMotor)
        {
            // Nothing changes unless the modified motor is now Input; then every other iPos motor,
            // online or not, becomes Output.
            if (modifiedMotor.IPosAuxState == IPosAuxState.Input)
            {
                foreach (Motor motor in List)
                {
                    if (motor.IsIPos && motor != modifiedMotor)
                    {
                        motor.IPosAuxState = IPosAuxState.Output;
                    }
                }
            }
        }

        // Update Input state on all iPos motors by address
        // First matched motorAddr is set to input, others are set to output
        public void UpdateAuxInputByMotorAddress(byte motorAddr)
        {
            // Every iPos motor whose address equals motorAddr becomes Input and all others Output;
            // an address that matches none leaves them all Output.
            foreach (var motor in List.Where(motor => motor.IsIPos))
                motor.IPosAuxState = motorAddr == motor.MotorAddr ? IPosAuxState.Input : IPosAuxState.Output;
        }

        // Return first motor that is tagged as Input
        public Motor MotorWithInputSelected()
        {
            foreach (Motor motor in List)
            {
                // Offline motors are skipped even when marked Input, so this can return null while
                // an offline motor still holds Input.
                if (motor.Online && motor.IsIPos && motor.IPosAuxState == IPosAuxState.Input)
                {
                    return motor;
                }
            }
            return null;
        }

        // Return a list of iPos motor names prepended with a "None" choice
        public List<string> IPosMotorList()
        {
            // The placeholder sits at index 0, so the n-th online iPos motor's name is at index n.
            var iPosMotorNames = new List<string> { "<None Selected>" };
            foreach (Motor motor in List.Where(motor => motor.Online && motor.IsIPos))
                iPosMotorNames.Add(motor.MotorName);
            return iPosMotorNames;
        }

        // Brain Calibration/Faults...  **********************************************
        public void ClearAllBrainErrors()
        {
            foreach (Motor motor in List)
                motor.ClearAllBrainErrors();
        }

        // XML Handling...  **********************************************

        // Called only by Diagnostics::ReadFromXML at this point
        public void ReadFromXML(XmlNode rootNode)
        {
            // Without an Axes node the current list is left as it is; with one, the list is
            // replaced entirely.
            var axesNode = rootNode.SelectSingleNode("Axes");
            if (axesNode != null)
            {
                List.Clear();
                initializingList = true;
                foreach (XmlNode motorNode in axesNode.ChildNodes)
                {
                    // Called once with each Motor node
                    byte motorAddr = (byte)XMLHelper.ReadXMLInt(motorNode, "Address", 0);
                    // A MotorAddr value overrides the Address value read first; a node that ends
                    // with address 0 is skipped.
                    motorAddr = (byte)XMLHelper.ReadXMLInt(motorNode, "MotorAddr", motorAddr);
                    if (motorAddr != 0)
                    {
                        string motorName = XMLHelper.ReadXMLString(motorNode, "MotorName", "");
                        // Type and name from the node go to AddMotor, which fills in table
                        // defaults where they are Unknown or empty.
                        AxisType motorType = Motor.ReadAxisTypeFromXML(motorNode);

                        var motor = AddMotor(motorAddr, motorType, motorName);
                        if (motor != null) motor.ReadFromXML(motorNode);
                    }
                }
                initializingList = false;
                LogHelper.SendVerbose(string.Format("MotorList (XML): {0}", ToString()));
                // Under AutoCam360 the stored types and names are replaced from the table
                // InitializeList selected, indexed by each motor's address.
                if (AppGlobal.IsAutoCam360)
                {
                    foreach (var m in List)
                    {
                        m.AxisType = defaultAxisTypes[m.MotorAddr - 1];
                        m.MotorName = defaultAxisNames[m.MotorAddr - 1];
                    }
                    LogHelper.SendVerbose(string.Format("MotorList (XML-AC): {0}", ToString()));
                }
            }
        }

        public void WriteToXML(XmlNode rootNode)
        {
            // An XmlDocument passed as the root has no OwnerDocument, so nothing is written in
            // that case.
            if (rootNode.OwnerDocument == null)
                return;
            // Each motor writes its own child under this Axes element in list order, the order
            // ReadFromXML later rebuilds.
            var axesNode = rootNode.AppendChild(rootNode.OwnerDocument.CreateElement("Axes"));

            foreach (Motor motor in List)
            {
                motor.WriteToXML(axesNode);
            }
        }

        // JSON Handling...  **********************************************

        public void FromJson(JArray jArray)
        {
            // Unlike ReadFromXML, the list is cleared even when the array is empty.
            List.Clear();
            initializingList = true;
            foreach (JObject motorObj in jArray)
            {
                byte motorAddr = Global.DecodeJson(motorObj, "MotorAddr", (byte)0);
                if (motorAddr != 0)
                {
                    // Created with Unknown type and an empty name so the table defaults apply
                    // first, then the motor reads its own fields from the object.
                    var motor = AddMotor(motorAddr, AxisType.Unknown, "");
                    if (motor != null) motor.FromJson(motorObj);
                }
            }

            initializingList = false;
            LogHelper.SendVerbose(string.Format("MotorList (JSON): {0}", ToString()));
        }

        public JArray ToJson()
        {
            var jArray = new JArray();
            foreach (Motor motor in List)
            {
                // Follows list order, so FromJson rebuilds motors in the same order.
                jArray.Add(motor.ToJson());
            }
            return jArray;
        }

        // Axis default types/names...
        private static AxisType[] kDefaultACAxisTypes = { AxisType.Slider, AxisType.Focus, AxisType.Zoom, AxisType.VertSlider, AxisType.Turntable, AxisType.Tilt };
        /// <summary>
        /// Each names array is indexed in step with the types array above it; position i is the
        /// default for motor address i+1.
        /// </summary>
        private static string[] kDefaultACAxisNames =   { "Slider",       "Focus",         "Zoom",        "V-Slider",        "Turntable",       "Tilt" };

        // IRIS may no longer be used, but it is kept.
        private static AxisType[] kDefaultSSAxisTypes = { AxisType.Slider, AxisType.Pan, AxisType.Tilt, AxisType.Zoom, AxisType.Focus, AxisType.Iris };
        private static string[] kDefaultSSAxisNames = { "Slider", "Pan", "Tilt", "Zoom", "Focus", "Iris" };

        /// <summary>
        /// The fifth entry is Unknown with an empty name, so InitializeList creates no motor at
        /// address 5 and AddMotor leaves an Unknown type there unchanged.
        /// </summary>
        private static AxisType[] kDefaultCDAxisTypes = { AxisType.Slider, AxisType.Pan, AxisType.Tilt, AxisType.Turntable, AxisType.Unknown, AxisType.Focus, AxisType.Zoom };
        private static string[] kDefaultCDAxisNames =   { "Slider",       "Pan",         "Tilt",         "Turntable",       "",             "Focus",       "Zoom" };
    }
}
