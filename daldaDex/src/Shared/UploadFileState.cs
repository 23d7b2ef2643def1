/*
 * Upload steps coded 0 to 2; Request aliases Start, both zero and so the default.
 */
namespace daldaDex.Shared
{
    public enum UploadFileState
    {
        Start   = 0x00,
        Abort   = 0x01,
        Completed = 0x02,
        Request = Start,
    }
}
