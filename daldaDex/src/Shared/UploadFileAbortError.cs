namespace daldaDex.Shared
{
    /// <summary>
    /// AccessMode is zero, so an unset abort error reads as AccessMode.
    /// </summary>
    public enum UploadFileAbortError
    {
        AccessMode = 0x00,
        FileWrite = 0x01,
        FileRead  = 0x02,
        FileSize  = 0x03,  // only Win phone app, filesize too big for brain
        AccessModeError = AccessMode
    }
}
