using System.Collections.Generic;
using System.IO;
using Raize.CodeSiteLogging;

namespace daldaDex
{
	/// <summary>
	/// A class used to track errors reported by the motors.
	/// Full characterization of the given error should be found in this class.
	/// </summary>
	static class ErrorManager
	{
		#region Fields (from ErrorList.cs in older project)

		/// <summary>
		/// error list
		/// </summary>
		private static readonly List<ErrorEntry> errorList = new List<ErrorEntry>();

		// runaway error found
		private static int runawayErrorFound;
		// motors not in PVT mode
		private static int motorsNotInPVTMode;
		// PVT quickstop
		private static int pvtQuickStop;
		// PVT integrity count error
		private static int pvtIntegrityCountError;

		// CAN bus:RxErrorStatusFlag
		private static int canBusRxErrorStatusFlag;
		// CAN bus:TxErrorStatusFlag
		private static int canBusTxErrorStatusFlag;
		// CAN bus:BitStuffError
		private static int canBusBitStuffError;
		// CAN bus:Msg format error
		private static int canBusMessageError;
		// CAN bus:CRC error
		private static int canBusCRCError;
		// CAN bus:ACK error
		private static int canBusAckError;
		// CAN bus:Bit zero error
		private static int canBusBitZeroError;
		// CAN bus:Bit one error
		private static int canBusBitOneError;

		// TS comm: CANBusOffError
		private static int tsCommCANBusOffError;
		// TS comm: CANTxOverrunError
		private static int tsCommCANTxOverrunError;
		// TS comm: CANRxOverrunError
		private static int tsCommCANRxOverrunError;

		#endregion

		/// <summary>
		/// Add a new error entry to list
		/// </summary>
		/// <param name="errorType">Error type</param>
		/// <param name="errorCode">Error code</param>
		/// <param name="timeStamp">Timestamp</param>
		/// <param name="msgText">Error text to add to list</param>
		/// <param name="motorAddress">Motor address</param>
		public static void AddMessage(byte errorType, byte errorCode, System.DateTime timeStamp, string msgText, byte motorAddress)
		{
			// Entries are appended in arrival order, and WriteErrorList and both exports keep that
			// order. Nothing here removes duplicates.
			ErrorEntry newEntry = new ErrorEntry
			{
				TimeStamp = timeStamp,
				ErrorText = msgText,
				ErrorType = errorType,
				ErrorCode = errorCode,
				MotorAddress = motorAddress
			};

			errorList.Add(newEntry);
		}

		/// <summary>
		/// Write the error list to a file
		/// </summary>
		public static void WriteErrorList()
		{
			try
			{
				// convert errors into list of single strings so we can write to the file
				List<string> errorListTemp = new List<string>();
				foreach (ErrorEntry error in errorList)
				{
					// The field order is timestamp, type, code, address, text. ReadErrorList
					// parses columns 0 to 4 in exactly this order, so both sides must change
					// together.
					errorListTemp.Add($"{error.TimeStamp},{error.ErrorType},{error.ErrorCode},{error.MotorAddress},{error.ErrorText}");
				}

				// write to file
				File.WriteAllLines(Path.Combine(Global.AppDataPath, "ErrorList.csv"), errorListTemp.ToArray());
			}
			catch (System.Exception ex)
			{
				LogHelper.SendException(nameof(WriteErrorList), ex);
			}
		}

		/// <summary>
		/// Delete the current list of errors
		/// </summary>
		public static void ClearErrorList()
		{
			errorList.Clear();
		}

		/// <summary>
		/// Get a list of errors as a list of strings
		/// </summary>
		/// <returns>List of errors as a list of strings</returns>
		private static List<string> GetErrorList()
		{
			List<string> errorListTemp = new List<string>();
			foreach (ErrorEntry error in errorList)
			{
				// This is the readable export line. Unlike the CSV form it leaves out ErrorType.
				errorListTemp.Add($"{error.TimeStamp} Code={error.ErrorCode} Addr={error.MotorAddress} {error.ErrorText}");
			}

			return errorListTemp;
		}

		/// <summary>
		/// Add up all the errors by type and return the list as a list of strings
		/// </summary>
		/// <returns>List of errors (with total) as a list of strings</returns>
		private static List<string> GetErrorCount()
		{
			List<string> errorCountTemp = new List<string>();

			// clear all errors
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

			// All global and per-axis counters are zeroed before recounting, so repeated exports
			// recount the whole list instead of adding to earlier totals.
			AxisList.ClearAllBrainErrors();

			foreach (ErrorEntry error in errorList)
			{
				// This is null when no axis has this address. The error then still counts globally
				// but under no axis.
				Axis errorAxis = AxisList.AxisWithMotorAddress(error.MotorAddress);

				// for each error we:
				// * increment a list counter
				// * increment the axis if the address is correct
				switch (error.ErrorType)
				{
					// Type 0 holds motor errors with codes 10 to 13. Any other code, or any type
					// other than 0 to 2, is silently ignored.
					case 0:
						// Motor Error
						switch (error.ErrorCode)
						{
							case 10:
								runawayErrorFound++;
								if (errorAxis != null) errorAxis.ErrorRunaway++;
								break;
							case 11:
								motorsNotInPVTMode++;
								if (errorAxis != null) errorAxis.ErrorMotorNotInPVTMode++;
								break;
							case 12:
								pvtQuickStop++;
								if (errorAxis != null) errorAxis.ErrorPVTQuickStop++;
								break;
							case 13:
								pvtIntegrityCountError++;
								if (errorAxis != null) errorAxis.ErrorPVTIntegrityCount++;
								break;
						}

						break;
					// CAN bus errors are counted only globally, because Axis has no counters for
					// them.
					case 1:
						// CAN Error
						switch (error.ErrorCode)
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

						break;
					// Type 2 codes 4 to 6 are counted both globally and on the matching axis.
					case 2:
						// TS comm error
						switch (error.ErrorCode)
						{
							case 4:
								tsCommCANBusOffError++;
								if (errorAxis != null) errorAxis.ErrorCANBusOff++;
								break;
							case 5:
								tsCommCANTxOverrunError++;
								if (errorAxis != null) errorAxis.ErrorCANTxOverrun++;
								break;
							case 6:
								tsCommCANRxOverrunError++;
								if (errorAxis != null) errorAxis.ErrorCANRxOverrun++;
								break;
						}

						break;
				}
			}

			// convert error counts into strings
			errorCountTemp.Add($"Current Time = {System.DateTime.Now}");
			// The blank line separates the header from the global totals.
			errorCountTemp.Add($"");

			errorCountTemp.Add($"RunawayErrorFound = {runawayErrorFound}");
			errorCountTemp.Add($"MotorsNotInPVTMode = {motorsNotInPVTMode}");

			errorCountTemp.Add($"PVTQuickStop = {pvtQuickStop}");
			errorCountTemp.Add($"PVTIntegrityCountError = {pvtIntegrityCountError}");

			errorCountTemp.Add($"CAN bus:RxErrorStatusFlag = {canBusRxErrorStatusFlag}");
			errorCountTemp.Add($"CAN bus:TxErrorStatusFlag = {canBusTxErrorStatusFlag}");
			errorCountTemp.Add($"CAN bus:BitStuffError = {canBusBitStuffError}");
			errorCountTemp.Add($"CAN bus:MsgFormatError = {canBusMessageError}");
			errorCountTemp.Add($"CAN bus:CRCError = {canBusCRCError}");
			errorCountTemp.Add($"CAN bus:ACKError = {canBusAckError}");
			errorCountTemp.Add($"CAN bus:BitZeroError = {canBusBitZeroError}");
			errorCountTemp.Add($"CAN bus:BitOneError = {canBusBitOneError}");

			errorCountTemp.Add($"TS comm: CANBusOffError = {tsCommCANBusOffError}");
			errorCountTemp.Add($"TS comm: CANTxOverrunError = {tsCommCANTxOverrunError}");
			errorCountTemp.Add($"TS comm: CANRxOverrunError = {tsCommCANRxOverrunError}");

			// Only online axes get a per-axis section. Counts gathered for offline axes are left
			// out of the export.
			for (int i = 0; i < AxisList.Count; i++)
			{
				// is this axis online?
				Axis axis = AxisList.AxisAtIndex(i);
				if (!axis.Online) continue;

				errorCountTemp.Add($"");

				errorCountTemp.Add($"Address={axis.MotorAddress} RunawayErrorFound = {axis.ErrorRunaway}");
				errorCountTemp.Add($"Address={axis.MotorAddress} MotorsNotInPVTMode = {axis.ErrorMotorNotInPVTMode}");

				errorCountTemp.Add($"Address={axis.MotorAddress} PVTQuickStop = {axis.ErrorPVTQuickStop}");
				errorCountTemp.Add($"Address={axis.MotorAddress} PVTIntegrityCountError = {axis.ErrorPVTIntegrityCount}");

				errorCountTemp.Add($"Address={axis.MotorAddress} TS comm: CANBusOffError = {axis.ErrorCANBusOff}");
				errorCountTemp.Add($"Address={axis.MotorAddress} TS comm: CANTxOverrun = {axis.ErrorCANTxOverrun}");
				errorCountTemp.Add($"Address={axis.MotorAddress} TS comm: CANRxOverrun = {axis.ErrorCANRxOverrun}");
			}

			return errorCountTemp;
		}

		/// <summary>
		/// Read error list from file
		/// </summary>
		public static void ReadErrorList()
		{
			// clear error list
			errorList.Clear();

			// does the file exist?
			string logFilename = Path.Combine(Global.AppDataPath, "ErrorList.csv");
			// With no file the list stays empty, since it was cleared above.
			if (!File.Exists(logFilename)) return;

			// read error list from file
			try
			{
				foreach (string line in File.ReadAllLines(logFilename))
				{
					// is it an empty line?
					if (line.Trim().Length == 0)
					{
						continue;
					}

					// convert the line to individual error items
					string[] statusWords = line.Split(new[] { ',' }, 5);
					// A malformed line throws here and ends the whole read. Entries parsed before
					// it stay in the list.
					System.DateTime timestamp = System.Convert.ToDateTime(statusWords[0]);
					byte errorType = System.Convert.ToByte(statusWords[1]);
					byte errorCode = System.Convert.ToByte(statusWords[2]);
					byte motorAddress = System.Convert.ToByte(statusWords[3]);
					string errorText = statusWords[4];
					AddMessage(errorType, errorCode, timestamp, errorText, motorAddress);
				}
			}
			catch (System.Exception ex)
			{
				LogHelper.SendException(nameof(ReadErrorList), ex);
			}
		}

		/// <summary>
		/// Export the list of errors to files
		/// </summary>
		public static void ExportErrorList()
		{
			// save error list
			string[] errorListTemp = GetErrorList().ToArray();
			// The name is stamped yyMMddHHmmss, e.g. ErrorList240315093005.txt, so exports don't
			// overwrite each other.
			string fileName = "ErrorList" + System.DateTime.Now.ToString("yyMMddHHmmss") + ".txt";
			fileName = Path.Combine(Global.DesktopFolder, fileName);
			File.WriteAllLines(fileName, errorListTemp);

			// save error count
			string[] errorCountTemp = GetErrorCount().ToArray();
			// DateTime.Now is read again here, so this name can differ by a second from the
			// ErrorList file's.
			fileName = "ErrorCount" + System.DateTime.Now.ToString("yyMMddHHmmss") + ".txt";
			fileName = Path.Combine(Global.DesktopFolder, fileName);
			File.WriteAllLines(fileName, errorCountTemp);
		}
	}
}
