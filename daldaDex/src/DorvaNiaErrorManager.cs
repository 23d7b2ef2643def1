/*
 * Gathers device error reports into an in-memory list, saves that list to a CSV file in the app
 * data folder and loads it back, and exports a readable history plus error tallies to the desktop.
 * The static constructor subscribes to "DeviceErrorReceived" notifications, so entries start
 * arriving once the class is first used. WriteErrorList and ReadErrorList use the same five-field
 * CSV layout, and ReadErrorList clears the list first, so anything gathered before it is
 * discarded. ExportErrorList writes two timestamped text files; the second comes from
 * GetErrorCount, which recounts every entry by error class and by axis of the current move.
 */
using System;
using System.Collections.Generic;
using System.IO;
using daldaDex.Shared;

namespace daldaDex
{
	static class DorvaNiaErrorManager
	{
		/// <summary>
		/// Entries are kept in arrival order and are removed only by ClearErrorList or
		/// ReadErrorList.
		/// </summary>
		static readonly List<ErrorEntry> errorList = new List<ErrorEntry>();

		static DorvaNiaErrorManager()
		{
			// The handler casts notification.Message to DeviceError. The timestamp is taken on
			// receipt with DateTime.Now, not supplied by the device.
			NotificationCenterManager.Instance.AddObserver((NotificationCenterManager.NotificationDelegate)(notification =>
			{
				var deviceError = (DeviceError)notification.Message;
				AddMessage(deviceError.ErrorClass, deviceError.ErrorCode, DateTime.Now, deviceError.Detail, deviceError.MotorAddr);
			}), "DeviceErrorReceived");
		}

		/// <summary>
		/// This is looked up on every access, so it always follows whichever move is current at
		/// that moment.
		/// </summary>
		static AxisList axisList
		{
			get { return MoveManager.CurrentMove.AxisList; }
		}

		/// <summary>
		/// Entries are appended with no duplicate check, so an error reported twice is stored twice
		/// and counted twice.
		/// </summary>
		static void AddMessage(byte errorType, byte errorCode, DateTime timeStamp, string msgText, byte motorAddress)
		{
			var newErrorEntry = new ErrorEntry
			{
				TimeStamp = timeStamp,
				ErrorText = msgText,
				ErrorType = errorType,
				ErrorCode = errorCode,
				MotorAddress = motorAddress
			};

			errorList.Add(newErrorEntry);
		}

		public static void WriteErrorList()
		{
			try
			{
				var lineList = new List<string>();
				foreach (var item in errorList)
				{
					// The error text goes last so that any commas inside it survive: ReadErrorList
					// splits each line into at most five fields. The timestamp uses the default
					// culture-dependent format and is read back with Convert.ToDateTime.
					lineList.Add(string.Format("{0},{1},{2},{3},{4}", item.TimeStamp,	item.ErrorType,	item.ErrorCode,	item.MotorAddress, item.ErrorText));
				}
				File.WriteAllLines(Path.Combine(Platform.AppDataPath, "ErrorList.csv"), lineList.ToArray());
			}
			catch (Exception ex)
			{
				// The exception is logged and not rethrown, so callers get no sign that the save
				// failed.
				LogHelper.SendException("WriteErrorList", ex);
			}
		}

		public static void ClearErrorList()
		{
			errorList.Clear();
		}
	
		static List<string> GetErrorList()
		{
			var historicalErrorList = new List<string>();
			foreach (var item in errorList)
			{
				historicalErrorList.Add(string.Format("{0} Code={1} Addr={2} {3}", item.TimeStamp,
					item.ErrorCode, item.MotorAddress, item.ErrorText));
			}

			return historicalErrorList;
		}

		/// <summary>
		/// GetErrorCount zeroes these totals and rebuilds them from errorList on every call;
		/// between calls they only hold the last result.
		/// </summary>
		static int runawayErrorFound;
		static int motorsNotInPVTMode;
		static int pvtQuickStop;
		static int pvtIntegrityCountError;
		static int canBusRxErrorStatusFlag;
		static int canBusTxErrorStatusFlag;
		static int canBusBitStuffError;
		static int canBusMessageError;
		static int canBusCRCError;
		static int canBusAckError;
		static int canBusBitZeroError;
		static int canBusBitOneError;
		static int tsCommCANBusOffError;
		static int tsCommCANTxOverrunError;
		static int tsCommCANRxOverrunError;

		static List<string> GetErrorCount()
		{
			var errorCountList = new List<string>();

			// Reset error counts
			runawayErrorFound = 0;
			motorsNotInPVTMode = 0;
			pvtQuickStop = 0;
			pvtIntegrityCountError = 0;
			canBusRxErrorStatusFlag = 0;
			canBusTxErrorStatusFlag = 0;
			canBusBitStuffError = 0;
			canBusMessageError = 0;
			canBusCRCError = 0;
			canBusAckError = 0;
			canBusBitZeroError = 0;
			canBusBitOneError = 0;
			tsCommCANBusOffError = 0;
			tsCommCANTxOverrunError = 0;
			tsCommCANRxOverrunError = 0;

			// Clear all axis error counts
			axisList.ClearAllBrainErrors();

			// Count existing errors
			foreach (var item in errorList)
			{
				// This is null when no axis in the current move has this address; in that case
				// only the global totals grow.
				var axisTemp = axisList.AxisWithMotorAddress(item.MotorAddress);
				// Types 0 and 2 raise both a global and a per-axis counter, while type 1 raises
				// only a global one; any other type or code is ignored. For example, type 2, code
				// 5, address 3 adds one to tsCommCANTxOverrunError and one to axis 3's
				// ErrorCANTxOverrun.
				if (item.ErrorType == 0)
				{
					switch (item.ErrorCode)
					{
						case 10:
							runawayErrorFound++;
							if (axisTemp != null) axisTemp.ErrorRunaway++;
							break;
						case 11:
							motorsNotInPVTMode++;
							if (axisTemp != null) axisTemp.ErrorMotorNotInPVTMode++;
							break;
						case 12:
							pvtQuickStop++;
							if (axisTemp != null) axisTemp.ErrorPVTQuickStop++;
							break;
						case 13:
							pvtIntegrityCountError++;
							if (axisTemp != null) axisTemp.ErrorPVTIntegrityCount++;
							break;
					}
				}
				else if (item.ErrorType == 1)
				{
					switch (item.ErrorCode)
					{
						case 8:
							canBusRxErrorStatusFlag++;
							break;
						case 9:
							canBusTxErrorStatusFlag++;
							break;
						case 10:
							canBusBitStuffError++;
							break;
						case 11:
							canBusMessageError++;
							break;
						case 12:
							canBusCRCError++;
							break;
						case 13:
							canBusAckError++;
							break;
						case 14:
							canBusBitZeroError++;
							break;
						case 15:
							canBusBitOneError++;
							break;
					}
				}
				else if (item.ErrorType == 2)
				{
					switch (item.ErrorCode)
					{
						case 4:
							tsCommCANBusOffError++;
							if (axisTemp != null) axisTemp.ErrorCANBusOff++;
							break;
						case 5:
							tsCommCANTxOverrunError++;
							if (axisTemp != null) axisTemp.ErrorCANTxOverrun++;
							break;
						case 6:
							tsCommCANRxOverrunError++;
							if (axisTemp != null) axisTemp.ErrorCANRxOverrun++;
							break;
					}
				}
			}

			// The output is a time header, a blank line, then fifteen totals in a fixed order.
			errorCountList.Add(string.Format("Current Time = {0}", DateTime.Now));
			errorCountList.Add("");
			errorCountList.Add(string.Format("RunawayErrorFound = {0}", runawayErrorFound));
			errorCountList.Add(string.Format("MotorsNotInPVTMode = {0}", motorsNotInPVTMode));
			errorCountList.Add(string.Format("PVTQuickStop = {0}", pvtQuickStop));
			errorCountList.Add(string.Format("PVTIntegrityCountError = {0}", pvtIntegrityCountError));
			errorCountList.Add(string.Format("CAN bus:RxErrorStatusFlag = {0}", canBusRxErrorStatusFlag));
			errorCountList.Add(string.Format("CAN bus:TxErrorStatusFlag = {0}", canBusTxErrorStatusFlag));
			errorCountList.Add(string.Format("CAN bus:BitStuffError = {0}", canBusBitStuffError));
			errorCountList.Add(string.Format("CAN bus:MsgFormatError = {0}", canBusMessageError));
			errorCountList.Add(string.Format("CAN bus:CRCError = {0}", canBusCRCError));
			errorCountList.Add(string.Format("CAN bus:ACKError = {0}", canBusAckError));
			errorCountList.Add(string.Format("CAN bus:BitZeroError = {0}", canBusBitZeroError));
			errorCountList.Add(string.Format("CAN bus:BitOneError = {0}", canBusBitOneError));
			errorCountList.Add(string.Format("TS comm: CANBusOffError = {0}", tsCommCANBusOffError));
			errorCountList.Add(string.Format("TS comm: CANTxOverrunError = {0}", tsCommCANTxOverrunError));
			errorCountList.Add(string.Format("TS comm: CANRxOverrunError = {0}", tsCommCANRxOverrunError));

			// Axis errors
			for (var i = 0; i < axisList.Count; i++)
			{
				var axisTemp = axisList.AxisAtIndex(i);
				// Only online axes are listed, although entries for offline axes were still
				// counted in the totals above.
				if (axisTemp.Online)
				{
					errorCountList.Add("");
					errorCountList.Add(string.Format("Address={0} RunawayErrorFound = {1}", axisTemp.MotorAddr, axisTemp.ErrorRunaway));
					errorCountList.Add(string.Format("Address={0} MotorsNotInPVTMode = {1}", axisTemp.MotorAddr, axisTemp.ErrorMotorNotInPVTMode));
					errorCountList.Add(string.Format("Address={0} PVTQuickStop = {1}", axisTemp.MotorAddr, axisTemp.ErrorPVTQuickStop));
					errorCountList.Add(string.Format("Address={0} PVTIntegrityCountError = {1}", axisTemp.MotorAddr, axisTemp.ErrorPVTIntegrityCount));
					errorCountList.Add(string.Format("Address={0} TS comm: CANBusOffError = {1}", axisTemp.MotorAddr, axisTemp.ErrorCANBusOff));
					errorCountList.Add(string.Format("Address={0} TS comm: CANTxOverrun = {1}", axisTemp.MotorAddr, axisTemp.ErrorCANTxOverrun));
					errorCountList.Add(string.Format("Address={0} TS comm: CANRxOverrun = {1}", axisTemp.MotorAddr, axisTemp.ErrorCANRxOverrun));
				}
			}

			return errorCountList;
		}

		public static void ReadErrorList()
		{
			// Retrieve any existing error list
			errorList.Clear();

			var fileName = Path.Combine(Platform.AppDataPath, "ErrorList.csv");
			if (!File.Exists(fileName)) return;

			try
			{
				var lineList = File.ReadAllLines(fileName);
				foreach (var item in lineList)
				{
					if (item.Trim().Length == 0) continue;		// skip empty lines
					// With the limit of 5, extra commas stay in the text field. A line with fewer
					// than four commas makes arrayStr[4] throw, and so does a bad date or number;
					// either one ends the loop in the catch, and the entries already read are
					// kept.
					var arrayStr = item.Split(new[] { ',' }, 5);
					var timeStamp = Convert.ToDateTime(arrayStr[0]);
					// Convert.ToByte throws for values outside 0 to 255.
					var errorType = Convert.ToByte(arrayStr[1]);
					var errorCode = Convert.ToByte(arrayStr[2]);
					var motorAddress = Convert.ToByte(arrayStr[3]);
					var errorText = arrayStr[4];
					AddMessage(errorType, errorCode, timeStamp, errorText, motorAddress);
				}
			}
			catch (Exception ex)
			{
				LogHelper.SendException("ReadErrorList", ex);
			}
		}

		public static void ExportErrorList()
		{
			// output the error list
			var errorListLines = GetErrorList().ToArray();
			// The name is precise only to the second, so two exports in the same second overwrite
			// each other's files.
			var errorListFileName = "ErrorList" + DateTime.Now.ToString("yyMMddHHmmss") + ".txt";
			errorListFileName = Path.Combine(Platform.DesktopFolder, errorListFileName);
			// Nothing here catches exceptions, so I/O errors reach the caller, unlike in
			// WriteErrorList and ReadErrorList.
			File.WriteAllLines(errorListFileName, errorListLines);

			// output the error counts
			var errorCountLines = GetErrorCount().ToArray();
			var errorCountFileName = "ErrorCount" + DateTime.Now.ToString("yyMMddHHmmss") + ".txt";
			errorCountFileName = Path.Combine(Platform.DesktopFolder, errorCountFileName);
			File.WriteAllLines(errorCountFileName, errorCountLines);
		}
	}
}
