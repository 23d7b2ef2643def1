/*
 * Holds one motor's settings and state, filled from three sources: defaults from SetToDefault,
 * live data from UpdateFromMotorInfo, and saved settings from ReadFromXML or FromJson. WriteToXML
 * and ToJson write them back. The MaxMax speed and acceleration ceilings come either from built-in
 * constants or from the device, and MaxMaxValuesSetByDevice decides which. The axis type is kept
 * twice: the live value, which can drop to Unknown, and the last known value, which is what gets
 * saved. Motion members store nothing themselves and forward to the current move's axis, doing
 * nothing or returning false or 0 when there is none.
 */
using System;
using System.Xml;
using Newtonsoft.Json.Linq;

namespace daldaDex.Shared
{
    /// <summary>
    /// One physical motor, kept by MotorList and looked up by address from each Axis. It holds what
    /// belongs to the motor rather than to a move: name, type, profile, calibration marks, speed
    /// limits, jog steps, range and limit-switch setup. Motion itself is driven through the axis
    /// with the same address in the current move.
    /// </summary>
    public class Motor
    {
        /// <summary>
        /// Encoder counts in one motor revolution.
        /// </summary>
        public const float CountPerRevolution = 51200;

        // Speeds are in RPM, accelerations in rev/sec/sec.
        private const float kMaxMaxSpeedCD = 10000;
        /// <summary>
        /// These are the ceilings used when the device does not supply its own. SetToDefault picks
        /// the CD speed on DorvaNia and the SS speed otherwise.
        /// </summary>
        private const float kMaxMaxSpeedSS = 6000;
        private const float kMaxMaxAccel = 1000;
        /// <summary>
        /// SetToDefault caps each default by its ceiling, so with the built-in ceilings the
        /// defaults come out as 3000 RPM and 300 rev/sec/sec.
        /// </summary>
        private const float kDefaultSpeed = 3000;
        private const float kDefaultAccel = 300;
        private const float kDefaultAdjustCoarse = 1;
        private const float kDefaultAdjustFine = 0.1f;

        /// <summary>
        /// The axis type names in AxisType order, so an index in this list is the AxisType value.
        /// </summary>
        public static string[] AxisTypes { get { return Enum.GetNames(typeof(AxisType)); } }

        /// <summary>
        /// Slider, pan, tilt and turntable motors run the M32P profile; focus, iris and zoom
        /// motors run the Faulhaber profile.
        /// </summary>
        public static MotorProfileType RequiredProfileForType(AxisType axisType)
        {
            return axisType == AxisType.Focus || axisType == AxisType.Iris || axisType == AxisType.Zoom
                ? MotorProfileType.Faulhaber
                : MotorProfileType.M32P;
        }

        /// <summary>
        /// The acceleration (rev/sec/sec) that reaches the given speed (RPM) in the given number of
        /// seconds. Zero seconds gives 0, for which the axis falls back to its MaxAccel.
        /// </summary>
        public static float DampingFromSeconds(float seconds, float speed)
        {
            // Example: 3000 RPM reached over 2 seconds is 3000 / 60 = 50 rev/sec, then 50 / 2 = 25
            // rev/sec/sec.
            return Global.FEqualZero(seconds) ? 0 : speed / 60 / seconds;
        }

        public static AxisType ReadAxisTypeFromXML(XmlNode motorNode)
        {
            // A missing AxisType element gives Unknown. The stored integer is cast without
            // checking that it names a defined type.
            return (AxisType)XMLHelper.ReadXMLInt(motorNode, "AxisType", (int)AxisType.Unknown);
        }

        public Motor(byte motorAddr, AxisType axisType, string motorName)
        {
            MotorAddr = motorAddr;
            AxisType = axisType;
            MotorName = motorName;
            // MaxMaxValuesSetByDevice is still false at this point, so a new motor always starts
            // from the built-in ceilings.
            SetToDefault();
        }

        public void SetToDefault()
        {
            // Ceilings that came from the device survive a reset, and only the working limits
            // below go back to their defaults, each capped by its ceiling. For example, a device
            // ceiling of 2000 RPM gives MaxMoveSpeed 2000 rather than 3000.
            if (!MaxMaxValuesSetByDevice)
            {
                MaxMaxSetupSpeed = Brain.IsDorvaNia ? kMaxMaxSpeedCD : kMaxMaxSpeedSS;
                MaxMaxMoveSpeed = MaxMaxSetupSpeed;
                MaxMaxAccel = kMaxMaxAccel;
            }
            MaxSetupSpeed = Math.Min(kDefaultSpeed, MaxMaxSetupSpeed);
            MaxMoveSpeed = Math.Min(kDefaultSpeed, MaxMaxMoveSpeed);
            MaxAccel = Math.Min(kDefaultAccel, MaxMaxAccel);
            AdjustCoarse = kDefaultAdjustCoarse;
            AdjustFine = kDefaultAdjustFine;
            // Marks, profile, axis type and limit-switch settings are not touched, so a reset
            // keeps the calibration and the identity.
            Reversed = false;
            MeasureUnits = KCMeasureUnits.Degrees;
            RangeMin = 0;
            RangeMax = 0;
        }

        // The axis in the current move that drives this motor (null if the move has none).
        private Axis axis { get { return MoveManager.CurrentMove.AxisList.AxisWithMotorAddress(MotorAddr); } }

        #region Identity

        public byte MotorAddr { get; set; }
        public string MotorName { get; set; }

        private AxisType axisType;
        // The last known type, kept while the motor is offline (when AxisType reads Unknown).
        private AxisType knownAxisType;

        /// <summary>
        /// Setting Unknown leaves knownAxisType as it was, so a motor that goes offline can still
        /// save and restore its last real type.
        /// </summary>
        public AxisType AxisType
        {
            get { return axisType; }
            set
            {
                axisType = value;
                if (value != AxisType.Unknown)
                    knownAxisType = value;
            }
        }

        /// <summary>
        /// True when the device itself stores the axis type (DorvaNia firmware above 4.6.0.4).
        /// </summary>
        public bool PersistentAxisTypeSupported { get { return Network.DorvaNiaAxisTypeSupported; } }

        /// <summary>
        /// Refuses a type whose profile does not match the motor's profile on DorvaNia.
        /// </summary>
        public bool HandleAxisTypeChange(AxisType newType)
        {
            // Off DorvaNia, any type is accepted. On DorvaNia, an M32P motor asked to become Focus
            // would need Faulhaber, so the call returns false and leaves the type unchanged.
            if (Brain.IsDorvaNia && ProfileType != RequiredProfileForType(newType))
                return false;

            AxisType = newType;
            return true;
        }

        /// <summary>
        /// When the device does not store the type, a discovered motor gets back its last known
        /// type. It stays Unknown if none is known, and the user is then asked for it.
        /// </summary>
        public void UpdateAxisType()
        {
            if (AxisType == AxisType.Unknown && !PersistentAxisTypeSupported)
                AxisType = knownAxisType;
        }

        public MotorProfileType ProfileType { get; set; }
        public byte ProfileVersion { get; set; }
        private MotorDriverType DriverType { get; set; }
        /// <summary>
        /// Any driver other than Invalid and PIM2401 counts as IPos. DriverType is assigned only in
        /// UpdateFromMotorInfo.
        /// </summary>
        public bool IsIPos { get { return DriverType != MotorDriverType.Invalid && DriverType != MotorDriverType.PIM2401; } }

        public IPosAuxState IPosAuxState { get; set; }
        public EncLossState EncLossState { get; set; }

        #endregion

        #region Status

        public bool Discovered { get; set; }

        public bool Online
        {
            // Offline, a motor counts as online when it has a non-zero address and a name.
            get { return Brain.Online ? Discovered : MotorAddr != 0 && !string.IsNullOrEmpty(MotorName); }
        }

        public float MarkBeginPos { get; set; }
        public float MarkEndPos { get; set; }

        /// <summary>
        /// Calibrated exactly when the end mark is non-zero.
        /// </summary>
        public bool Calibrated { get { return !Global.FEqualZero(MarkEndPos); } }
        public bool OnlineCalibrated { get { return Online && Calibrated; } }

        public void UpdateFromMotorInfo(MotorInfo motorInfo)
        {
            Discovered = motorInfo.OnlineStatus;
            MarkEndPos = motorInfo.EndPosition;
            ProfileType = motorInfo.ProfileType;
            ProfileVersion = motorInfo.ProfileVersion;
            DriverType = motorInfo.DriverType;
            IPosAuxState = motorInfo.IPosAuxState;
            // An empty name from the device keeps the current name.
            if (!string.IsNullOrEmpty(motorInfo.MotorName))
                MotorName = motorInfo.MotorName;
            // The device may overwrite the type here only when it stores the type itself.
            // Otherwise, the type is settled by the final step of this method.
            if (PersistentAxisTypeSupported)
                AxisType = motorInfo.AxisType;

            // If this flag turns false, ceilings received earlier stay in place until SetToDefault
            // or a saved file replaces them.
            MaxMaxValuesSetByDevice = Network.MaxValuesFromDeviceSupported;
            if (MaxMaxValuesSetByDevice)
            {
                MaxMaxSetupSpeed = motorInfo.MaxMaxSetupSpeed;
                MaxMaxMoveSpeed = motorInfo.MaxMaxMoveSpeed;
                MaxMaxAccel = motorInfo.MaxMaxAcceleration;
                // Working limits are only ever lowered here, never raised. MaxMoveSpeed 3000 with
                // a device ceiling of 2000 becomes 2000, while 1500 stays 1500.
                MaxSetupSpeed = Math.Min(MaxSetupSpeed, MaxMaxSetupSpeed);
                MaxMoveSpeed = Math.Min(MaxMoveSpeed, MaxMaxMoveSpeed);
                MaxAccel = Math.Min(MaxAccel, MaxMaxAccel);
            }

            // Runs last, so it overrides any type read above. An undiscovered motor reads Unknown
            // but keeps knownAxisType, and a discovered one may get its known type back.
            if (!Discovered)
                AxisType = AxisType.Unknown;
            else
                UpdateAxisType();
        }

        public void GetAdditionalMotorInfo()
        {
            // Only sends the request; nothing in this method stores a reply into EncLossState.
            if (Brain.IsDorvaNia && Online && IsIPos && DeveloperHelper.DeveloperMode)
                Network.SendGetEncLossState(MotorAddr);
        }

        #endregion

        #region Motion (through the current move's axis)

        public bool InMotion
        {
            // The axis property looks the axis up again on every access. Reading it once into a
            // local means the null check and the use see the same object.
            get { var a = axis; return a != null && a.InMotion; }
            set { var a = axis; if (a != null) a.InMotion = value; }
        }

        public float ContinuousSpeed
        {
            // Without an axis, this reads 0 and the setter is ignored.
            get { var a = axis; return a != null ? a.ContinuousSpeed : 0; }
            set { var a = axis; if (a != null) a.ContinuousSpeed = value; }
        }

        public void SetSpeedZero()
        {
            axis?.SetSpeedZero();
        }

        public void ResetLastMotorValues()
        {
            axis?.ResetLastMotorValues();
        }

        public void MotorPositionReceived(float position)
        {
            axis?.MotorPositionReceived(position);
        }

        public void ResetMotor(bool sendCommand, bool sendNotification)
        {
            var a = axis;
            // Without an axis in the current move, clearing the end mark is the whole reset, which
            // makes Calibrated false.
            if (a != null)
                a.ResetAxis(sendCommand, sendNotification);
            else
                MarkEndPos = 0;
        }

        public void ClearAllBrainErrors()
        {
            axis?.ClearAllBrainErrors();
        }

        #endregion

        #region Limits and setup

        /// <summary>
        /// These are the working limits, in RPM and rev/sec/sec. SetToDefault and
        /// UpdateFromMotorInfo clamp them to the MaxMax ceilings.
        /// </summary>
        public float MaxMoveSpeed { get; set; }
        public float MaxSetupSpeed { get; set; }
        public float MaxAccel { get; set; }
        public float MaxMaxMoveSpeed { get; set; }
        public float MaxMaxSetupSpeed { get; set; }
        public float MaxMaxAccel { get; set; }
        /// <summary>
        /// True when the MaxMax values came from the device; saved settings then leave them alone.
        /// </summary>
        public bool MaxMaxValuesSetByDevice { get; set; }

        public bool Reversed { get; set; }
        public float AdjustFine { get; set; }
        public float AdjustCoarse { get; set; }

        public KCMeasureUnits MeasureUnits { get; set; }
        public float RangeMin { get; set; }
        public float RangeMax { get; set; }

        public float LimitSwitchLength { get; set; }
        public float LimitSwitchBackOffset { get; set; }
        public LimitSwitchInput LimitSwitchInput { get; set; }
        public LimitSwitchPolarity LimitSwitchPolarity { get; set; }

        #endregion

        #region XML and JSON

        public void ReadFromXML(XmlNode motorNode)
        {
            // Address, name and type are read by MotorList before the motor is created.
            if (!MaxMaxValuesSetByDevice)
            {
                MaxMaxMoveSpeed = XMLHelper.ReadXMLFloat(motorNode, "MaxMaxMoveSpeed", MaxMaxMoveSpeed);
                MaxMaxSetupSpeed = XMLHelper.ReadXMLFloat(motorNode, "MaxMaxSetupSpeed", MaxMaxSetupSpeed);
                MaxMaxAccel = XMLHelper.ReadXMLFloat(motorNode, "MaxMaxAccel", MaxMaxAccel);
            }
            // Each field falls back to its current value, so a missing element keeps whatever
            // SetToDefault or an earlier read set. Saved working limits are taken as stored and
            // are not clamped to the ceilings here.
            MaxMoveSpeed = XMLHelper.ReadXMLFloat(motorNode, "MaxMoveSpeed", MaxMoveSpeed);
            MaxSetupSpeed = XMLHelper.ReadXMLFloat(motorNode, "MaxSetupSpeed", MaxSetupSpeed);
            MaxAccel = XMLHelper.ReadXMLFloat(motorNode, "MaxAccel", MaxAccel);
            Reversed = XMLHelper.ReadXMLBool(motorNode, "Reversed", Reversed);
            AdjustFine = XMLHelper.ReadXMLFloat(motorNode, "AdjustFine", AdjustFine);
            AdjustCoarse = XMLHelper.ReadXMLFloat(motorNode, "AdjustCoarse", AdjustCoarse);
            // Enum fields are cast from the stored integers without any range check.
            MeasureUnits = (KCMeasureUnits)XMLHelper.ReadXMLInt(motorNode, "MeasureUnits", (int)MeasureUnits);
            RangeMin = XMLHelper.ReadXMLFloat(motorNode, "RangeMin", RangeMin);
            RangeMax = XMLHelper.ReadXMLFloat(motorNode, "RangeMax", RangeMax);
            LimitSwitchLength = XMLHelper.ReadXMLFloat(motorNode, "LimitSwitchLength", LimitSwitchLength);
            LimitSwitchBackOffset = XMLHelper.ReadXMLFloat(motorNode, "LimitSwitchBackOffset", LimitSwitchBackOffset);
            LimitSwitchInput = (LimitSwitchInput)XMLHelper.ReadXMLInt(motorNode, "LimitSwitchInput", (int)LimitSwitchInput);
            LimitSwitchPolarity = (LimitSwitchPolarity)XMLHelper.ReadXMLInt(motorNode, "LimitSwitchPolarity", (int)LimitSwitchPolarity);
        }

        public void WriteToXML(XmlNode axesNode)
        {
            var motorNode = axesNode.AppendNode("Motor");
            XMLHelper.AppendInt(motorNode, "MotorAddr", MotorAddr);
            XMLHelper.AppendString(motorNode, "MotorName", MotorName);
            // knownAxisType is written rather than AxisType, so saving while the motor is offline
            // keeps its last real type instead of Unknown.
            XMLHelper.AppendInt(motorNode, "AxisType", (int)knownAxisType);
            // Ceilings are written even when they came from the device. ReadFromXML then ignores
            // them while MaxMaxValuesSetByDevice is set.
            XMLHelper.AppendFloatUS(motorNode, "MaxMaxMoveSpeed", MaxMaxMoveSpeed);
            XMLHelper.AppendFloatUS(motorNode, "MaxMaxSetupSpeed", MaxMaxSetupSpeed);
            XMLHelper.AppendFloatUS(motorNode, "MaxMaxAccel", MaxMaxAccel);
            XMLHelper.AppendFloatUS(motorNode, "MaxMoveSpeed", MaxMoveSpeed);
            XMLHelper.AppendFloatUS(motorNode, "MaxSetupSpeed", MaxSetupSpeed);
            XMLHelper.AppendFloatUS(motorNode, "MaxAccel", MaxAccel);
            XMLHelper.AppendBool(motorNode, "Reversed", Reversed);
            XMLHelper.AppendFloatUS(motorNode, "AdjustFine", AdjustFine, "F3");
            XMLHelper.AppendFloatUS(motorNode, "AdjustCoarse", AdjustCoarse, "F3");
            XMLHelper.AppendInt(motorNode, "MeasureUnits", (int)MeasureUnits);
            XMLHelper.AppendFloatUS(motorNode, "RangeMin", RangeMin, "F3");
            XMLHelper.AppendFloatUS(motorNode, "RangeMax", RangeMax, "F3");
            XMLHelper.AppendFloatUS(motorNode, "LimitSwitchLength", LimitSwitchLength);
            XMLHelper.AppendFloatUS(motorNode, "LimitSwitchBackOffset", LimitSwitchBackOffset);
            XMLHelper.AppendInt(motorNode, "LimitSwitchInput", (int)LimitSwitchInput);
            XMLHelper.AppendInt(motorNode, "LimitSwitchPolarity", (int)LimitSwitchPolarity);
        }

        public void FromJson(JObject obj)
        {
            // MotorAddr is read by MotorList before the motor is created.
            MotorName = Global.DecodeJson(obj, "MotorName", MotorName);
            // Unlike ReadFromXML, the name and type are read here. The type goes through its
            // setter, so a stored value other than Unknown also becomes knownAxisType.
            AxisType = (AxisType)Global.DecodeJson(obj, "AxisType", (int)AxisType);
            if (!MaxMaxValuesSetByDevice)
            {
                // Ceilings from the device take precedence, just as they do for XML.
                MaxMaxMoveSpeed = Global.DecodeJson(obj, "MaxMaxMoveSpeed", MaxMaxMoveSpeed);
                MaxMaxSetupSpeed = Global.DecodeJson(obj, "MaxMaxSetupSpeed", MaxMaxSetupSpeed);
                MaxMaxAccel = Global.DecodeJson(obj, "MaxMaxAccel", MaxMaxAccel);
            }
            MaxMoveSpeed = Global.DecodeJson(obj, "MaxMoveSpeed", MaxMoveSpeed);
            MaxSetupSpeed = Global.DecodeJson(obj, "MaxSetupSpeed", MaxSetupSpeed);
            MaxAccel = Global.DecodeJson(obj, "MaxAccel", MaxAccel);
            Reversed = Global.DecodeJson(obj, "Reversed", Reversed);
            AdjustFine = Global.DecodeJson(obj, "AdjustFine", AdjustFine);
            AdjustCoarse = Global.DecodeJson(obj, "AdjustCoarse", AdjustCoarse);
            MeasureUnits = (KCMeasureUnits)Global.DecodeJson(obj, "MeasureUnits", (int)MeasureUnits);
            RangeMin = Global.DecodeJson(obj, "RangeMin", RangeMin);
            RangeMax = Global.DecodeJson(obj, "RangeMax", RangeMax);
            LimitSwitchLength = Global.DecodeJson(obj, "LimitSwitchLength", LimitSwitchLength);
            LimitSwitchBackOffset = Global.DecodeJson(obj, "LimitSwitchBackOffset", LimitSwitchBackOffset);
            LimitSwitchInput = (LimitSwitchInput)Global.DecodeJson(obj, "LimitSwitchInput", (int)LimitSwitchInput);
            LimitSwitchPolarity = (LimitSwitchPolarity)Global.DecodeJson(obj, "LimitSwitchPolarity", (int)LimitSwitchPolarity);
        }

        public JObject ToJson()
        {
            var obj = new JObject();
            // MotorAddr is written out but is not read back by FromJson.
            obj.Add(new JProperty("MotorAddr", MotorAddr));
            obj.Add(new JProperty("MotorName", MotorName));
            // As in WriteToXML, the last known type is stored, not the live one.
            obj.Add(new JProperty("AxisType", (int)knownAxisType));
            obj.Add(new JProperty("MaxMaxMoveSpeed", MaxMaxMoveSpeed));
            obj.Add(new JProperty("MaxMaxSetupSpeed", MaxMaxSetupSpeed));
            obj.Add(new JProperty("MaxMaxAccel", MaxMaxAccel));
            obj.Add(new JProperty("MaxMoveSpeed", MaxMoveSpeed));
            obj.Add(new JProperty("MaxSetupSpeed", MaxSetupSpeed));
            obj.Add(new JProperty("MaxAccel", MaxAccel));
            obj.Add(new JProperty("Reversed", Reversed));
            obj.Add(new JProperty("AdjustFine", AdjustFine));
            obj.Add(new JProperty("AdjustCoarse", AdjustCoarse));
            obj.Add(new JProperty("MeasureUnits", (int)MeasureUnits));
            obj.Add(new JProperty("RangeMin", RangeMin));
            obj.Add(new JProperty("RangeMax", RangeMax));
            obj.Add(new JProperty("LimitSwitchLength", LimitSwitchLength));
            obj.Add(new JProperty("LimitSwitchBackOffset", LimitSwitchBackOffset));
            obj.Add(new JProperty("LimitSwitchInput", (int)LimitSwitchInput));
            obj.Add(new JProperty("LimitSwitchPolarity", (int)LimitSwitchPolarity));
            return obj;
        }

        #endregion
    }
}
