/*
 * Immutable record of one device error: class and code bytes, the motor address involved and a
 * detail text, all set by the constructor.
 */
namespace daldaDex.Shared
{
    struct DeviceError
    {
	    public readonly byte ErrorClass;
	    public readonly byte ErrorCode;
	    public readonly byte MotorAddr;
	    public readonly string Detail;

		public DeviceError(byte errorClass, byte errorCode, byte motorAddr, string detail)
		{
			ErrorClass = errorClass;
			ErrorCode = errorCode;
			MotorAddr = motorAddr;
			Detail = detail;
		}
	}
}
