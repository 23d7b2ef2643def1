/*
 * Has no access modifier, so it is internal; upload steps are coded 0 to 6, None being zero.
 */
namespace daldaDex.Shared
{
    enum FileUploaderState
    {
        None = 0x00,
        Connecting = 0x01,
        Sending = 0x02,
        Completed = 0x03,
        Received = 0x04,
        WaitingFTP = 0x05,
        PostUploadTasks = 0x06
    }
}
