/*
 * Upload status coded 0 to 2; Ready is the zero default.
 */
namespace daldaDex.Shared
{
    public enum UploadFileStatus
    {
        Ready = 0x00,
        Abort = 0x01,
        Received = 0x02
    }
}
