using System;
using System.IO;
using SydaRio.FdtContainer.DbAdapter.Database;
using OEMFDTContainer.Runtime;

namespace SydaRio.FdtContainer.DbAdapter.FileOperation
{
    /// <summary>
    /// The remote file provide interface to store project on network file system.
    /// Please note the file will lock the remote file when the file is openned, server will share the file unless some server is saving the project.
    /// The whole process of file operation will be
    /// 1. Load the file stream from the remote file to mem stream.
    /// 2. Fill the data into the file on memory.
    /// 3. Store the updated data into remote file stream.
    /// CLOSE the remote file stream.
    /// </summary>
    internal class RemoteDbFile:IDbFile
    {
        /// <summary>
        /// This class works on a local temp copy. It keeps a FileStream on the remote file open for
        /// as long as the project is open, which holds a share lock on it.
        /// </summary>
        private readonly string _remoteFile;
        private readonly string _tempPath;
        private FileStream _remoteStream;
        private InnerDbFile _innerDbFile;

        public RemoteDbFile(string remoteFile)
        {
            _remoteFile = remoteFile;
            // Path.GetTempFileName creates the local working file right away. Dispose deletes it.
            _tempPath = Path.GetTempFileName();
        }

        /// <summary>
        /// Valid only after CreateNew or OpenFile has succeeded and before Dispose.
        /// </summary>
        public IDataManager DbConnection
        {
            get { 
                if (_innerDbFile == null)
                {
                    throw new InvalidOperationException("No existing connection, please create or open a project first.");
                }
                return _innerDbFile.DbConnection;
            }
        }

        public void CreateNew()
        {
            if (_innerDbFile != null)
            {
                throw new InvalidOperationException("The DbFile was already openned.");
            }
            // Creates or truncates the remote file and keeps it open. FileShare.Read lets others
            // read it but not write to it until Dispose.
            _remoteStream = new FileStream(_remoteFile, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
            // The new database is built in the local temp file. The remote file stays empty until
            // SaveFile writes to it.
            _innerDbFile = new InnerDbFile(_tempPath);
            _innerDbFile.CreateNew();
        }

        public bool OpenFile(DataAccessModeEnum dataAccessMode)
        {
            if (_innerDbFile != null)
            {
                throw new InvalidOperationException("The DbFile was already openned.");
            }
            // Read-only mode shares ReadWrite so others can still write. Write mode shares only
            // Read, so no other writer can open the file.
            _remoteStream = dataAccessMode == DataAccessModeEnum.ReadOnly
                ? new FileStream(_remoteFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite) 
                : new FileStream(_remoteFile, FileMode.Open, FileAccess.ReadWrite, FileShare.Read);
            // The copy must happen after the stream is opened. It reads through the held stream,
            // so no second handle on the remote file is needed.
            LoadRemoteFileToLocal();
            _innerDbFile = new InnerDbFile(_tempPath);
            return _innerDbFile.OpenFile(dataAccessMode);
        }

        public void SaveFile()
        {
            if (_innerDbFile == null)
            {
                throw new InvalidOperationException("Not DbFile openned.");
            }

            // Saves the local database first and then pushes the local file to the remote file, so
            // the remote file gets the saved state.
            _innerDbFile.SaveFile();
            StoreLocalFileToRemote();
        }

        public ProjectFileState GetProjectFileState()
        {
            // Reads the state from the remote path directly, not from the local copy.
            using (var stateFileTester = new InnerDbFile(_remoteFile))
            {
                return stateFileTester.GetProjectFileState();
            }
        }


        /// <summary>
        /// Dispose and close the file and connection.
        /// </summary>
        public void Dispose()
        {
            // Closes the database before releasing the remote stream and deleting the temp file,
            // so no handle is left open on either file.
            if (_innerDbFile != null)
            {
                _innerDbFile.Dispose();
                _innerDbFile = null;
            }
            if (_remoteStream != null)
            {
                _remoteStream.Dispose();
                _remoteStream = null;
            }

            if (File.Exists(_tempPath))
            {
                // Only the ReadOnly flag is cleared, because File.Delete fails on a read-only
                // file.
                File.SetAttributes(_tempPath,File.GetAttributes(_tempPath) & ~FileAttributes.ReadOnly);
                File.Delete(_tempPath);
            }
        }

        private void LoadRemoteFileToLocal()
        {
            // Overwrites the temp file that GetTempFileName created.
            _remoteStream.Seek(0, SeekOrigin.Begin);
            using (var localStream = new FileStream(_tempPath, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                _remoteStream.CopyTo(localStream);
            }
        }

        private void StoreLocalFileToRemote()
        {
            using (var localStream = new FileStream(_tempPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // Convert.ToInt32 throws OverflowException for a file of 2 GB or more, so larger
                // projects cannot be stored.
                var len = Convert.ToInt32(localStream.Length);
                var buff = new byte[len];
                localStream.Read(buff,0,len);
                // Sets the length first so a smaller file does not leave old bytes at the end of
                // the remote file. For example, 1000 bytes written over 1500 ends at length 1000.
                _remoteStream.SetLength(len);
                _remoteStream.Seek(0, SeekOrigin.Begin);
                _remoteStream.Write(buff,0,len);
                _remoteStream.Flush();
            }
        }
    }
}
