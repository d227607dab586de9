using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using FluentFTP;
using FluentFTP.Exceptions;

namespace FTP_Transfer
{
    /// <summary>FluentFTP's client, keeping the server's greeting.</summary>
    public class FtpConnection : FtpClient
    {
        public string Greeting = "";

        public FtpConnection(string host, int port, string user, string pass) : base(host, user, pass, port)
        {
        }

        protected override void Handshake()
        {
            base.Handshake();
            Greeting = LastReply.Message;
        }

        /// <summary>
        /// Changes to a folder and keeps the server's full name of it: FluentFTP resolves "./" against
        /// the folder's name as it was given.
        /// </summary>
        public void ChangeFolder(string path)
        {
            SetWorkingDirectory(path);
            SetWorkingDirectory(ParseWorkingDirectory(ReadCurrentWorkingDirectory()));
        }
    }

    /// <summary>
    /// The project's transfer to and from its web space (ftp.xml): files over FTP, through FluentFTP,
    /// and the answers of the server's scripts over HTTP. The form's timers read the progress while a
    /// transfer runs.
    /// </summary>
    public class CheckServer
    {
        Pages.FTPproperties _data = new Pages.FTPproperties();
        Action<FtpProgress> _progress, _batchProgress;
        long _bytes = 0, _fileBytes = 0;
        int _batch = 0, _cursor = -1;

        /// <summary>The connection that Connect opened.</summary>
        public FtpConnection _ftp;

        /// <summary>The server's greeting.</summary>
        public string Hello = "";

        /// <summary>Raised when a batch transfer moves on to another file.</summary>
        public event EventHandler CursorChanged;

        public void InitFtpData(Dictionary<string, Pages.FTPproperties> data)
        {
            _data = data["data"];
        }

        /// <summary>
        /// Connects to the server: 0 when it answered, 1 when it can't be reached. FluentFTP logs in as
        /// it connects; a refused login shows in Login.
        /// </summary>
        public int Connect()
        {
            _ftp = new FtpConnection(_data.FtpHost, int.Parse(_data.Port), _data.FtpUser, _data.FtpPass);
            try
            {
                _ftp.Connect();
            }
            catch (FtpAuthenticationException)
            {
            }
            catch (Exception)
            {
                return 1;
            }
            Hello = _ftp.Greeting;
            return 0;
        }

        public bool Login()
        {
            return _ftp.IsAuthenticated;
        }

        public void DisConnect()
        {
            _ftp.Dispose();
        }

        public bool CheckRemoteFolder()
        {
            return _ftp.DirectoryExists(_data.RemoteDir);
        }

        public void SetRemoteFolder()
        {
            _ftp.ChangeFolder(_data.RemoteDir);
        }

        public void SetFolder(string path)
        {
            _ftp.ChangeFolder(path);
        }

        /// <summary>
        /// Runs one of the server's scripts (in RemoteDir, at HttpUrl) and saves its answer to the
        /// local file; false when the server gives none.
        /// </summary>
        public bool DownloadRecover(string script, string localFile)
        {
            try
            {
                using (WebClient web = new WebClient())
                {
                    web.DownloadFile(_data.HttpUrl.TrimEnd('/') + "/" + script, localFile);
                }
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        /// <summary>The size of a file on the server; a missing one counts 0.</summary>
        public long ReadFileSize(string file)
        {
            return Math.Max(0, _ftp.GetFileSize(file));
        }

        /// <summary>Counts the bytes of the following DownloadFile calls for GetTranferBytes.</summary>
        public void InitTransfer()
        {
            _bytes = 0;
            _progress = Progress;
        }

        public void DisposeTransfer()
        {
            _progress = null;
        }

        public void DownloadFile(string source, string dest)
        {
            _fileBytes = 0;
            _ftp.DownloadFile(dest, source, FtpLocalExists.Overwrite, FtpVerify.None, _progress);
        }

        /// <summary>The bytes downloaded since the last call.</summary>
        public long GetTranferBytes()
        {
            long bytes = _bytes;
            _bytes = 0;
            return bytes;
        }

        /// <summary>Follows the next DownloadFileRecursive for GetBatchProcess and CursorChanged.</summary>
        public void InitBatchTransfer()
        {
            _batch = 0;
            _cursor = -1;
            _batchProgress = BatchProgress;
        }

        public void DisposeBatchTransfer()
        {
            _batchProgress = null;
        }

        /// <summary>Downloads a folder on the server (relative to the current one) with its sub-folders.</summary>
        public void DownloadFileRecursive(string remote, string local)
        {
            if (!remote.StartsWith("/"))
            {
                remote = _ftp.GetWorkingDirectory().TrimEnd('/') + "/" + (remote.StartsWith("./") ? remote.Substring(2) : remote);
            }
            _ftp.DownloadDirectory(local, remote, FtpFolderSyncMode.Update, FtpLocalExists.Overwrite, FtpVerify.None, null, _batchProgress);
        }

        /// <summary>How far the batch transfer is, 0..100.</summary>
        public int GetBatchProcess()
        {
            return _batch;
        }

        void Progress(FtpProgress p)
        {
            _bytes += p.TransferredBytes - _fileBytes;
            _fileBytes = p.TransferredBytes;
            Application.DoEvents();
        }

        void BatchProgress(FtpProgress p)
        {
            _batch = (int)((p.FileIndex * 100 + Math.Max(0, p.Progress)) / p.FileCount);
            if (p.FileIndex != _cursor)
            {
                _cursor = p.FileIndex;
                CursorChanged?.Invoke(this, EventArgs.Empty);
            }
            Application.DoEvents();
        }
    }
}
