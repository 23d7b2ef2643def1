/*
 * Profile kinds; M32P and Faulhaber are 0 and 1 here but 2 and 3 in BrainFileType.
 */
namespace daldaDex.Shared
{
    public enum MotorProfileType
    {
        M32P = 0x00,
        Faulhaber = 0x01,
    }
}
