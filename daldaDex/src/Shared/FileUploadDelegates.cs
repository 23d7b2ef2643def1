/*
 * Callback signatures for a DorvaNiaFTPClient, all internal and returning void, that differ only
 * in the data passed after the client argument.
 */
namespace daldaDex.Shared
{
    #region FTPDelegate
    /// <summary>
    /// Each delegate takes the client first, so one handler can serve several DorvaNiaFTPClient
    /// instances.
    /// </summary>
    internal delegate void FTPDelegate(DorvaNiaFTPClient client);
    #endregion // FTPDelegate

    #region FTPExceptionDelegate
    /// <summary>
    /// Hands the handler an exception object along with the client it belongs to.
    /// </summary>
    internal delegate void FTPExceptionDelegate(DorvaNiaFTPClient client, System.Exception ex);
    #endregion // FTPExceptionDelegate

    #region FTPFileFailedDelegate
    /// <summary>
    /// Gives the file name and the response text as two separate strings, in that order.
    /// </summary>
    internal delegate void FTPFileFailedDelegate(DorvaNiaFTPClient client, string fileName, string response);
    #endregion // FTPFileFailedDelegate

    #region FTPGetCompletedDelegate
    /// <summary>
    /// Passes the received bytes as one array, so the handler gets the whole buffer in one call.
    /// </summary>
    internal delegate void FTPGetCompletedDelegate(DorvaNiaFTPClient client, byte[] receiveBuffer);
    #endregion // FTPGetCompletedDelegate

    #region FTPProgressDelegate
    /// <summary>
    /// Progress is a float; this signature sets no range for it.
    /// </summary>
    internal delegate void FTPProgressDelegate(DorvaNiaFTPClient client, float progress);
    #endregion // FTPProgressDelegate

    #region FTPStringDelegate
    internal delegate void FTPStringDelegate(DorvaNiaFTPClient client, string str);
    #endregion // FTPStringDelegate
}
