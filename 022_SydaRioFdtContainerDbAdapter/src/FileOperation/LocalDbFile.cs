/*
 * Serves a project database file on disk through IDbFile and leaves the database work to an
 * InnerDbFile that CreateNew or OpenFile creates. One of those two must run before DbConnection,
 * and neither may run a second time, because _innerDbFile is checked and then set. A read-only
 * open copies the project to a temporary file and opens that copy, so the original file is not
 * written. Dispose releases the InnerDbFile and then deletes the temporary file, clearing its
 * read-only flag first so the delete can succeed.
 */
using System;
using System.IO;
using SydaRio.FdtContainer.DbAdapter.Database;
using OEMFDTContainer.Runtime;

namespace SydaRio.FdtContainer.DbAdapter.FileOperation
{
    internal class LocalDbFile : IDbFile
    {
        private readonly string _filePath;
        private readonly string _tempPath;
        private InnerDbFile _innerDbFile;

        public LocalDbFile(string filePath)
        {
            _filePath = filePath;
            // Path.GetTempFileName creates an empty file at once, so this path exists on disk even
            // if OpenFile is never called, and Dispose deletes it.
            _tempPath = Path.GetTempFileName();
        }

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
            _innerDbFile = new InnerDbFile(_filePath);
            _innerDbFile.CreateNew();
        }

        public bool OpenFile(DataAccessModeEnum dataAccessMode)
        {
            if (_innerDbFile != null)
            {
                throw new InvalidOperationException("The DbFile was already openned.");
            }
            if (dataAccessMode == DataAccessModeEnum.ReadOnly)
            {
                //use a copy of the file as the input base.
                File.Copy(_filePath, _tempPath, true);
                _innerDbFile = new InnerDbFile(_tempPath);
            }
            else
            { 
                _innerDbFile = new InnerDbFile(_filePath);
            }
            return _innerDbFile.OpenFile(dataAccessMode);
        }

        public void SaveFile()
        {
            _innerDbFile.SaveFile();
        }

        public ProjectFileState GetProjectFileState()
        {
            // Opens a separate InnerDbFile on the original path only to read its state and
            // disposes it right away, leaving any open _innerDbFile alone.
            using(var stateFileTester = new InnerDbFile(_filePath))
            {
                return stateFileTester.GetProjectFileState();
            }
        }


        /// <summary>
        /// Dispose and close the file and connection.
        /// </summary>
        public void Dispose()
        {
            if (_innerDbFile != null)
            {
                _innerDbFile.Dispose();
                _innerDbFile = null;
            }
            if (File.Exists(_tempPath))
            {
                var fileInfo = new FileInfo(_tempPath);
                if (fileInfo.IsReadOnly)
                {
                    File.SetAttributes(_tempPath, FileAttributes.Normal);
                }
                fileInfo.Delete();
            }
        }
    }
}
