using System;

namespace daldaDex.Shared
{
	/// <summary>
	/// Value type, so copies do not share edits. All four description strings change with
	/// Network.IsDorvaNia, so the same motor prints differently per product.
	/// </summary>
	public struct MotorInfo
	{
		public byte MotorAddress;
		public float Position;
		public float EndPosition;
		public IPosAuxInputStatus IPosAuxInputStatus;
		public IPosAuxState IPosAuxState;
		public IPosLedState IPosLedState;
		public MotorProfileType ProfileType;
		public byte ProfileVersion;
		public MotorDriverType DriverType;
		public string MotorName;
		public bool OnlineStatus;
		
		public float MaxMaxSetupSpeed;
		public float MaxMaxMoveSpeed;
		public float MaxMaxAcceleration;

        public AxisType AxisType;

        public string InfoDescription1
		{
			get
			{
				var desc = $"mAddr={MotorAddress} pos={Position:F3} endPos={EndPosition:F3}";
				// Profile type is listed only outside DorvaNia mode.
				if (!Network.IsDorvaNia)
					desc += $" mType={ProfileType}";
				return desc;
			}
		}

		public string InfoDescription2
		{
			get
			{
				var desc = $"mAddr={MotorAddress} pType={ProfileType}({ProfileVersion}) dType={DriverType} "
				         + $"mName={MotorName}";
				if (Network.IsDorvaNia && Network.DorvaNiaAxisTypeSupported)
					desc += $" aType={AxisType}";

				// Aux, LED and input states appear only in DorvaNia mode and only when the driver
				// type's name starts with "IPOS".
				if (Network.IsDorvaNia && DriverType.ToString().StartsWith("IPOS"))
					desc += $" aux={IPosAuxState} led={IPosLedState} auxIn={IPosAuxInputStatus}";
				return desc;
			}
		}

		public string MaxValuesDescription
		{
			get
			{
				return $"maxSetup={MaxMaxSetupSpeed:F0} maxMove={MaxMaxMoveSpeed:F0} maxAccel={MaxMaxAcceleration:F0}";
			}
		}

		public string NoteDescription1
		{
			get
			{
                var desc = $"mAddr={MotorAddress} " + (OnlineStatus ? "Online" : "Offline");
				if (!Network.IsDorvaNia)
					desc += $" mType={ProfileType}";
				return desc;
			}
		}

		public string NoteDescription2
		{
			get
			{
				// Same text as InfoDescription2.
				return InfoDescription2;
			}
		}

	}
}
