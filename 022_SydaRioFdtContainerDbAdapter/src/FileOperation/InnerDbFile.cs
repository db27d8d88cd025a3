using System;
using System.IO;
using SydaRio.FdtContainer.DbAdapter.Database;
using SydaRio.FdtContainer.DbAdapter.Exceptions;
using OEMFDTContainer.Runtime;

namespace SydaRio.FdtContainer.DbAdapter.FileOperation
{
    /// <summary>
    /// One project file on disk and the data manager behind it. The file marks the project
    /// database; the data itself is kept in the program's PostgreSQL database.
    /// </summary>
    internal class InnerDbFile : IDisposable
    {
        private readonly string _filePath;
        private IDataManager _dataManager;

        public InnerDbFile(string filePath)
        {
            _filePath = filePath;
        }

        public IDataManager DbConnection
        {
            get { return _dataManager; }
        }

        public void CreateNew()
        {
            _dataManager = CreateDataManager(DataAccessModeEnum.ReadWrite);
            _dataManager.CreateNewProjectFile();
            if (!_dataManager.OpenConnection())
            {
                throw new ProjectFileNotOpenedException(DbAdapterResource.ProjectFileNotOpened);
            }
        }

        public bool OpenFile(DataAccessModeEnum dataAccessMode)
        {
            if (!File.Exists(_filePath))
            {
                throw new ProjectFileNotFoundException(DbAdapterResource.ProjectFileNotFound);
            }
            _dataManager = CreateDataManager(dataAccessMode);
            return _dataManager.OpenConnection();
        }

        /// <summary>
        /// The data manager writes each save to the database at once, so saving the file only
        /// stamps it with the time of the save.
        /// </summary>
        public void SaveFile()
        {
            File.SetLastWriteTimeUtc(_filePath, DateTime.UtcNow);
        }

        public ProjectFileState GetProjectFileState()
        {
            if (!File.Exists(_filePath))
            {
                return ProjectFileState.Invalid;
            }
            return (File.GetAttributes(_filePath) & FileAttributes.ReadOnly) != 0 ? ProjectFileState.ReadOnly : ProjectFileState.Valid;
        }

        public void Dispose()
        {
            if (_dataManager != null)
            {
                _dataManager.CloseConnection();
                _dataManager.Dispose();
                _dataManager = null;
            }
        }

        private IDataManager CreateDataManager(DataAccessModeEnum dataAccessMode)
        {
            return new DataManager(_filePath, dataAccessMode);
        }
    }
}
