/*
 * Internal request kinds coded 0 to 5 without gaps; requestGetStatus is zero and so the default.
 */
namespace daldaDex
{
    internal enum WSrequestTypes
    {
        requestGetStatus = 0x00,
        requestGetCameraConfig = 0x01,
        requestGetEngineConfig = 0x02,
        requestSetConfig = 0x03,
        requestSimulationOverview = 0x04,
        requestTriggerEvent = 0x05,
    }
}
