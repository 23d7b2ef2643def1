/*
 * A plain record describing one reported error.
 */
using System;

namespace daldaDex
{
	internal class ErrorEntry
	{
		public DateTime TimeStamp;
		public byte ErrorType;
		public byte ErrorCode;
		public string ErrorText;
		public byte MotorAddress;
	}
}
