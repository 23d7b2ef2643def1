/*
 * Move states coded 0 to 3; Stopped is zero and so the default.
 */
namespace daldaDex.Shared
{
    public enum MoveState 
    {
        Stopped = 0x00,
        Loaded = 0x01,
        Running = 0x02,
        Idle = 0x03,
    }
}
