/*
 * Runs an active-mode FTP session over TcpClient. A control connection on port 21 is read one byte
 * at a time, and each transfer opens a local listener that the server connects back to.
 * ProcessCommand parses replies by their leading code. It advances the login chain (220 sends
 * USER, 230 sends TYPE I, 200 Type raises OnConnect) and reports results for the operation
 * recorded in currentCommand and localFileName. Each public command overwrites those two fields,
 * so only one operation can be pending at a time. Callbacks run on socket threads and reach the
 * caller through SyncInvoke, which must be assigned before any non-null delegate fires.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace daldaDex.Shared
{
    class DorvaNiaFTPClient : IDisposable
    {
        private readonly TcpClient ftpClient;
        private TcpListener tcpListener;
        private TcpClient ftpDataClient;
        /// <summary>
        /// Holds the control reply being assembled. Bytes land one at a time at receiveIndex, and
        /// the array is zeroed after each complete line.
        /// </summary>
        private readonly byte[] receiveBuffer;
        private byte[] dataSendBuffer;
        private byte[] dataReceiveBuffer;
        private int receiveIndex;
        private int dataSendIndex;
        private int dataReceiveIndex;
        private string localFileName;
        private readonly string localIPAddress;
        private string currentCommand;
        /// <summary>
        /// Static, so every instance shares and advances one counter. PutFile and GetFile add one
        /// before use, so the first transfer announces 52503.
        /// </summary>
        private static int dataPort = 52502;
        /// <summary>
        /// Shared by all instances: Close on any client sets it and Connect on any client clears
        /// it. While it is set, HandleException drops disposal, socket and invalid-operation
        /// errors.
        /// </summary>
        private static bool isClosing;

        /// <summary>
        /// Callbacks are plain delegate fields; InvokeDelegate skips any that are null.
        /// </summary>
        public FTPDelegate OnConnect;
        public FTPDelegate OnDataConnectionClosed;
        public FTPProgressDelegate OnProgress;
        public FTPStringDelegate OnFTPError;
        public FTPExceptionDelegate OnException;
        public FTPStringDelegate OnChangeDirectoryCompleted;
        public FTPStringDelegate OnChangeDirectoryFailed;
        public FTPStringDelegate OnMakeDirectoryCompleted;
        public FTPStringDelegate OnPutFileCompleted;
        public FTPFileFailedDelegate OnPutFileFailed;
        private FTPGetCompletedDelegate OnGetFileCompleted;
        private FTPFileFailedDelegate OnGetFileFailed;
        private FTPStringDelegate OnDeleteFileCompleted;
        private FTPFileFailedDelegate OnDeleteFileFailed;
        public ISynchronizeInvoke SyncInvoke;

        public DorvaNiaFTPClient(string localIPAddr)
        {
            this.localIPAddress = localIPAddr;
            this.receiveBuffer = new byte[64000];
            this.receiveIndex = 0;
            // Only the control client is created up front; the listener and data client are
            // created per transfer.
            this.ftpClient = new TcpClient { ReceiveTimeout = 15000 };
        }

        /// <summary>
        /// Each InvokeDelegate overload runs the delegate through SyncInvoke.Invoke when called off
        /// the owning thread, which waits until the delegate returns; otherwise it calls the
        /// delegate directly.
        /// </summary>
        private void InvokeDelegate(FTPDelegate aDelegate)
        {
            if (aDelegate == null)
                return;

            if (SyncInvoke.InvokeRequired)
                SyncInvoke.Invoke(aDelegate, new object[] { this });
            else
                aDelegate(this);
        }

        private void InvokeDelegate(FTPStringDelegate aDelegate, string dirName)
        {
            if (aDelegate == null)
                return;

            if (SyncInvoke.InvokeRequired)
                SyncInvoke.Invoke(aDelegate, new object[] {this, dirName });
            else
                aDelegate(this, dirName);
        }

        private void InvokeDelegate(FTPExceptionDelegate aDelegate, Exception ex)
        {
            if (aDelegate == null)
                return;

            if (SyncInvoke.InvokeRequired)
                SyncInvoke.Invoke(aDelegate, new object[] { this, ex });
            else
                aDelegate(this, ex);
        }

        private void InvokeDelegate(FTPProgressDelegate aDelegate, float progress)
        {
            if (aDelegate == null)
                return;

            if (SyncInvoke.InvokeRequired)
                SyncInvoke.Invoke(aDelegate, new object[] { this, progress });
            else
                aDelegate(this, progress);
        }

        private void InvokeDelegate(FTPFileFailedDelegate aDelegate, string fileName, string response)
        {
            if (aDelegate == null)
                return;

            if (SyncInvoke.InvokeRequired)
                SyncInvoke.Invoke(aDelegate, new object[] { this, fileName, response });
            else
                aDelegate(this, fileName, response);
        }

        private void InvokeDelegate(FTPGetCompletedDelegate aDelegate, byte[] response)
        {
            if (aDelegate == null)
                return;

            if (SyncInvoke.InvokeRequired)
                SyncInvoke.Invoke(aDelegate, new object[] { this, response });
            else
                aDelegate(this, response);
        }

        private void HandleException(string context, Exception ex)
        {
            // While closing, errors that teardown typically raises are not logged or reported. Any
            // other exception is both logged and passed to OnException.
            if (isClosing && (ex is ObjectDisposedException || ex is SocketException || ex is InvalidOperationException))
                return;

            LogHelper.SendException(string.Format("{0} {1}", context, ex), ex);
            InvokeDelegate(OnException, ex);
        }

        public void Connect(string remoteIPAddr)
        {
            try
            {
                DorvaNiaFTPClient.isClosing = false;
                LogHelper.SendMsg("FTP connecting...");
                // The port is fixed at 21. Completion continues in ConnectCallback, and anything
                // BeginConnect throws synchronously lands in the catch.
                ftpClient.BeginConnect(remoteIPAddr, 21, new AsyncCallback(ConnectCallback), ftpClient);
            }
            catch (Exception ex)
            {
                HandleException("FTP Connect", ex);
            }
        }

        private void ConnectCallback(IAsyncResult ar)
        {
            try
            {
                ftpClient.EndConnect(ar);
                // Asks for a single byte at receiveIndex, so each reply line is assembled byte by
                // byte.
                ftpClient.GetStream().BeginRead(receiveBuffer, receiveIndex, 1, new AsyncCallback(ReadCallback), ftpClient);
                LogHelper.SendMsg("FTP connection opened");
            }
            catch (Exception ex)
            {
                HandleException("FTP ConnectCallback", ex);
            }
        }

        private void ReadCallback(IAsyncResult ar)
        {
            try 
            {
                var numBytes = ftpClient.GetStream().EndRead(ar);
                // Zero bytes means the server closed the control connection; returning without
                // BeginRead ends the read loop.
                if (numBytes == 0)
                    return;

                // The whole buffer is decoded, and Trim removes the zero padding left by
                // Array.Clear, so str holds everything received since the last complete line.
                var str = Encoding.UTF8.GetString(receiveBuffer).Trim('\0');
                receiveIndex++;

                // A line counts as complete once it ends in LF; the CR before it stays in str and
                // is passed to ProcessCommand.
                if (str.EndsWith("\n"))
                {
                    LogHelper.SendVerbose("FTP Receive: " + str);
                    ProcessCommand(str);
                    // Clearing is needed because the decode above reads the full array; leftover
                    // bytes would otherwise be joined to the next reply.
                    Array.Clear(receiveBuffer, 0, receiveBuffer.Length);
                    receiveIndex = 0;
                }
                ftpClient.GetStream().BeginRead(receiveBuffer, receiveIndex, 1, new AsyncCallback(ReadCallback), ftpClient);
            }
            catch (Exception ex)
            {
                HandleException("FTP ReadCallback", ex);
            }
        }

        private void SendCommand(string s)
        {
            LogHelper.SendVerbose("FTP Send: " + s);
            var bytes = Encoding.UTF8.GetBytes(s + "\r\n");
            // A fixed 20 ms pause precedes every command. The write itself is synchronous and runs
            // on the caller's thread.
            Thread.Sleep(20);
            ftpClient.GetStream().Write(bytes, 0, bytes.Length);
        }

        private void ProcessCommand(string s)
        {
            // msg is the text after the three-digit code and its separator, plus the trailing
            // CRLF; for example, "426 Connection closed" gives "Connection closed".
            var msg = s.Substring(4);

            // Matching is by prefix, so the word after the code tells "200 Type" from "200 Port";
            // replies not listed here are ignored.
            if (s.StartsWith("150 Opening"))
            {
                // Ignore
            }
            else if (s.StartsWith("200 Type"))
            {
                InvokeDelegate(OnConnect);
            }
            else if (s.StartsWith("200 Port"))
            {
                // The transfer command is sent only after the server accepts PORT, and only the
                // file name part is sent, so the remote side uses its current directory.
                // Listens on the same local address and port that the preceding PORT announced;
                // both come from localIPAddress and dataPort.
                tcpListener = new TcpListener(IPAddress.Parse(localIPAddress), DorvaNiaFTPClient.dataPort);
                // Started and accepting before the transfer command goes out, so the server's
                // connect-back finds a listener.
                tcpListener.Start();
                tcpListener.BeginAcceptTcpClient(AcceptCallback, tcpListener);
                SendCommand(string.Format("{0} {1}", currentCommand, Path.GetFileName(localFileName)));
            }
            else if (s.StartsWith("220"))
            {
                SendCommand("USER user");
            }
            else if (s.StartsWith("226 File"))
            {
                // Progress is forced to 100 from the control reply, whatever point the data
                // callbacks last reported.
                InvokeDelegate(OnProgress, 100.0F);
                if (currentCommand == "STOR")
                    InvokeDelegate(OnPutFileCompleted, localFileName);
                else if (currentCommand == "RETR")
                    InvokeDelegate(OnGetFileCompleted, dataReceiveBuffer);
            }
            else if (s.StartsWith("230"))
            {
                SendCommand("TYPE I");
            }
            else if (s.StartsWith("257"))
            {
                // A 257 reply counts as success for whichever of CWD, MKD or DELE is pending;
                // localFileName holds the path or name that was passed in.
                if (currentCommand == "CWD")
                    InvokeDelegate(OnChangeDirectoryCompleted, localFileName);
                else if (currentCommand == "MKD")
                    InvokeDelegate(OnMakeDirectoryCompleted, localFileName);
                else if (currentCommand == "DELE")
                    InvokeDelegate(OnDeleteFileCompleted, localFileName);
            }
            else if (s.StartsWith("425"))
            {
                LogHelper.SendError("FTP data connection refused");
                InvokeDelegate(OnFTPError, "FTP data connection refused");
            }
            else if (s.StartsWith("426"))
            {
                LogHelper.SendError("FTP error: " + msg);
                InvokeDelegate(OnFTPError, s);
            }
            else if (s.StartsWith("521"))
            {
                // A 521 reply is reported only for CWD and DELE; for any other pending command it
                // is ignored.
                if (currentCommand == "CWD")
                {
                    LogHelper.SendError("FTP directory change failed");
                    InvokeDelegate(OnChangeDirectoryFailed, localFileName);
                }
                else if (currentCommand == "DELE")
                {
                    LogHelper.SendError("FTP delete file failed");
                    InvokeDelegate(OnDeleteFileFailed, localFileName, s.Substring(4));
                }
            }
            else if (s.StartsWith("550"))
            {
                if (currentCommand == "MKD")
                {
                    // A 550 reply to MKD goes to OnMakeDirectoryCompleted, the same delegate used
                    // for success.
                    InvokeDelegate(OnMakeDirectoryCompleted, localFileName);
                }
                else if (currentCommand == "RETR")
                {
                    LogHelper.SendError("FTP GET file failed");
                    InvokeDelegate(OnGetFileFailed, localFileName, s.Substring(4));
                }
                else if (currentCommand == "STOR")
                {
                    LogHelper.SendError("FTP PUT file failed");
                    InvokeDelegate(OnPutFileFailed, localFileName, s.Substring(4));
                }
            }
        }

        private void AcceptCallback(IAsyncResult ar)
        {
            try
            {
                // Only one data connection is accepted per transfer; the listener is stopped at
                // the end of this method whichever command is pending.
                ftpDataClient = tcpListener.EndAcceptTcpClient(ar);
                LogHelper.SendMsg("FTP data connection accepted");
                if (currentCommand == "STOR")
                {
                    dataSendIndex = 0;
                    // The whole local file is loaded into memory before sending; a missing file
                    // throws here and goes to HandleException.
                    dataSendBuffer = File.ReadAllBytes(localFileName);
                    LogHelper.SendMsg(string.Format("Sending {0} Length = {1}", Path.GetFileName(localFileName), dataSendBuffer.Length));
                    InvokeDelegate(OnProgress, 0.0F);
                    // The first chunk is at most 512 bytes. An empty file gives a zero-length
                    // write, after which DataWriteCallback closes because 512 ≥ 0.
                    ftpDataClient.GetStream().BeginWrite(dataSendBuffer, dataSendIndex, Math.Min(512, dataSendBuffer.Length), new AsyncCallback(DataWriteCallback), ftpDataClient);
                }
                else if (currentCommand == "RETR")
                {
                    dataReceiveIndex = 0;
                    // Incoming data goes into a fresh 64000-byte array, and each read asks for up
                    // to 512 bytes.
                    dataReceiveBuffer = new byte[64000];
                    LogHelper.SendMsg(string.Format("Receiving {0}", Path.GetFileName(localFileName)));
                    InvokeDelegate(OnProgress, 0.0F);
                    ftpDataClient.GetStream().BeginRead(dataReceiveBuffer, dataReceiveIndex, 512, new AsyncCallback(DataReadCallback), ftpDataClient);
                }
                tcpListener.Stop();
            }
            catch (Exception ex)
            {
                HandleException("FTP AcceptCallback", ex);
            }
        }

        private void DataReadCallback(IAsyncResult ar)
        {
            try
            {
                var numBytes = ftpDataClient.GetStream().EndRead(ar);
                // dataReceiveIndex is both the count of bytes received so far and the offset for
                // the next read.
                dataReceiveIndex += numBytes;
                // A read of zero bytes is taken as the end of the file, and then the data
                // connection is closed.
                if (numBytes == 0)
                {
                    LogHelper.SendMsg("FTP closing data connection");
                    ftpDataClient.Close();
                    InvokeDelegate(OnDataConnectionClosed);
                }
                else
                    ftpDataClient.GetStream().BeginRead(dataReceiveBuffer, dataReceiveIndex, Math.Min(512, dataReceiveBuffer.Length - dataReceiveIndex), new AsyncCallback(DataReadCallback), ftpDataClient);
            }
            catch (Exception ex)
            {
                HandleException("FTP DataReadCallback", ex);
            }
        }

        private void DataWriteCallback(IAsyncResult ar)
        {
            try
            {
                ftpDataClient.GetStream().EndWrite(ar);
                // Example for a 1200-byte file: after the first chunk the index is 512 and
                // progress reads 42.7%; after the second it is 1024 (85.3%) and the last chunk is
                // 176 bytes; then 1536 ≥ 1200 closes the connection.
                dataSendIndex += 512;
                if (dataSendIndex >= dataSendBuffer.Length) {
                    LogHelper.SendMsg("FTP closing data connection");
                    ftpDataClient.Close();
                    InvokeDelegate(OnDataConnectionClosed);
                }
                else {
                    InvokeDelegate(OnProgress, ((float)dataSendIndex / (float)dataSendBuffer.Length) * 100.0F);
                    var numBytes = Math.Min(512, dataSendBuffer.Length - dataSendIndex);
                    // A 20 ms pause sits between chunks, on the thread that runs this callback.
                    Thread.Sleep(20);
                    ftpDataClient.GetStream().BeginWrite(dataSendBuffer, dataSendIndex, numBytes, new AsyncCallback(DataWriteCallback), ftpDataClient);
                }
            }
            catch (Exception ex)
            {
                HandleException("FTP DataWriteCallback", ex);
            }
        }

        public void ChangeDirectory(string path)
        {
            // Command and path are recorded before sending so that ProcessCommand can match the
            // 257 or 521 reply to this request.
            this.currentCommand = "CWD";
            this.localFileName = path;
            SendCommand("CWD " + path);
        }

        public void MakeDirectory(string path)
        {
            this.currentCommand = "MKD";
            this.localFileName = path;
            SendCommand("MKD " + path);
        }

        public void PutFile(string fileName)
        {
            this.currentCommand = "STOR";
            this.localFileName = fileName;
            // Example: dataPort goes from 52502 to 52503, so p1 = 205 and p2 = 23, because 205 ×
            // 256 + 23 = 52503.
            dataPort++;
            var p1 = (byte)(dataPort / 256);
            var p2 = (byte)(dataPort % 256);
            // PORT carries the four address numbers, comma-separated, then the high and low port
            // bytes; localIPAddress must be dotted IPv4 for the Replace to produce four numbers.
            SendCommand(string.Format("PORT {0},{1},{2}", localIPAddress.Replace('.', ','), p1, p2));
        }

        public void GetFile(string fileName)
        {
            // Same PORT setup as PutFile; only currentCommand differs, and it later selects the
            // read path in AcceptCallback.
            this.currentCommand = "RETR";
            this.localFileName = fileName;
            dataPort++;
            var p1 = (byte)(dataPort / 256);
            var p2 = (byte)(dataPort % 256);
            SendCommand(string.Format("PORT {0},{1},{2}", localIPAddress.Replace('.', ','), p1, p2));
        }

        public void DeleteFile(string fileName)
        {
            this.currentCommand = "DELE";
            this.localFileName = fileName;
            // DELE needs no data connection; the result arrives as a 257 or 521 reply on the
            // control connection.
            SendCommand("DELE " + fileName);
        }

        public void Close()
        {
            // Set first so that errors raised by pending callbacks, as their sockets close, are
            // dropped by HandleException.
            DorvaNiaFTPClient.isClosing = true;

            if (ftpClient?.Client != null && ftpClient.Connected)
            {
                LogHelper.SendMsg("FTP closing client socket");
                ftpClient.Close();
            }

            if (ftpDataClient?.Client != null && ftpDataClient.Connected)
            {
                LogHelper.SendMsg("FTP closing data socket");
                ftpDataClient.Close();
            }

            // Stop is called whenever a listener was ever created, even if AcceptCallback has
            // already stopped it.
            if (tcpListener != null)
            {
                LogHelper.SendMsg("FTP closing listening socket");
                tcpListener.Stop();
            }
        }

        public void Dispose()
        {
            // Dispose does nothing beyond Close, so both have the same effect on the shared
            // isClosing flag.
            Close();
        }
    }
}
