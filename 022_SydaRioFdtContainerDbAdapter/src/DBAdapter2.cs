/*
 * Keeps one FDT 2 project file open through an IDbFile and runs the container's project operations
 * on that file's data manager. Open must succeed first: until then, and after Dispose, every call
 * that needs Connection throws ProjectFileNotOpenedException. Records opened or created are
 * tracked in _openProjects, so a second open of the same name returns the same record and an open
 * project cannot be deleted. A record leaves the list through the OnProjectRecordDisposing
 * callback it was built with. Saving writes each record to the data manager and then writes the
 * file with SaveFile.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OEMFDTContainer.Runtime;
using OEMFDTContainer.Runtime.Callbacks;
using SydaRio.FdtContainer.DbAdapter.Exceptions;
using SydaRio.FdtContainer.DbAdapter.FileOperation;

namespace SydaRio.FdtContainer.DbAdapter
{
    /// <summary>
    /// The FDT 2 project database the environment hands to the container runtime. A project file
    /// is opened (or created) first; projects are then created, opened, saved and deleted in it.
    /// </summary>
    public class DBAdapter2 : IDBAdapter2, IDisposable
    {
        /// <summary>
        /// Each record is built with OnProjectRecordDisposing, which removes it from this list when
        /// it is invoked.
        /// </summary>
        private readonly List<ProjectRecord2> _openProjects = new List<ProjectRecord2>();
        private IDbFile _dbFile;

        public DBAdapter2(string dtmCatalogPath)
        {
            DTMCatalogPath = dtmCatalogPath;
        }

        public string DTMCatalogPath { get; private set; }

        public IEnumerable<ProjectIdentity> Projects
        {
            // Copied into a list, so callers get a snapshot that later creates or deletes do not
            // change.
            get { return Connection.Projects.ToList(); }
        }

        /// <summary>
        /// Opens the project file; a missing file is created unless it is opened read-only.
        /// </summary>
        public void Open(string projectFile, DataAccessModeEnum dataAccessMode)
        {
            // Any file already open, and every project open in it, is closed before the new file
            // is opened.
            Close();
            IDbFile dbFile = DbFileFactory.CreateDbFileOperation(projectFile);
            try
            {
                if (File.Exists(projectFile))
                {
                    if (!dbFile.OpenFile(dataAccessMode))
                    {
                        throw new ProjectFileNotOpenedException(DbAdapterResource.ProjectFileNotOpened);
                    }
                }
                else if (dataAccessMode == DataAccessModeEnum.ReadOnly)
                {
                    // A missing file cannot be created in read-only mode, so that case fails
                    // instead of creating it.
                    throw new ProjectFileNotFoundException(DbAdapterResource.ProjectFileNotFound);
                }
                else
                {
                    dbFile.CreateNew();
                }
            }
            catch (Exception)
            {
                // On any failure the new file object is disposed and rethrown; _dbFile stays null
                // because Close already cleared it.
                dbFile.Dispose();
                throw;
            }
            _dbFile = dbFile;
        }

        public IProjectRecord2 CreateProjectRecord(string projectName)
        {
            // The new project gets a fresh uppercase GUID string as its Id, and the check below
            // looks for that Id.
            var projectIdentity = new ProjectIdentity { Name = projectName, Id = Guid.NewGuid().ToString().ToUpperInvariant() };
            Connection.CreateProject(projectIdentity);
            // CreateProject refuses a duplicate name without a word, so the result is looked up.
            if (!Projects.Any(p => p.Id == projectIdentity.Id))
            {
                throw new CreateProjectRecordException(DbAdapterResource.CreateProjectRecordExceptionProjectNotCreated);
            }
            // The record is added to the open list only after the project is confirmed to exist in
            // the data manager.
            return AddOpenProject(new ProjectRecord2(projectIdentity, OnProjectRecordDisposing));
        }

        public IProjectRecord2 OpenProjectRecord(string projectName, DataAccessModeEnum dataAccessMode)
        {
            ProjectRecord2 record = FindOpenProject(projectName);
            if (record != null)
            {
                // An already open project returns its existing record, so every caller shares one
                // instance per name.
                return record;
            }
            // FindProject throws KeyNotFoundException for an unknown name before any record is
            // created or loaded.
            record = new ProjectRecord2(FindProject(projectName), OnProjectRecordDisposing);
            Connection.LoadProject(record, false);
            return AddOpenProject(record);
        }

        public void SaveProjectRecord(IProjectRecord2 projectRecord)
        {
            // The record must be a ProjectRecord2 made by this adapter, because the cast below
            // clears its dirty state after the save.
            Connection.SaveProject(projectRecord, false);
            ((ProjectRecord2)projectRecord).InternalClearDirty();
        }

        public void CloseProjectRecord(IProjectRecord2 projectRecord)
        {
            // Disposing the record lets its disposing callback take it off the open list.
            projectRecord.Dispose();
        }

        public void DeleteProjectRecord(string projectName)
        {
            if (FindOpenProject(projectName) != null)
            {
                // An open project cannot be deleted; it must be closed first.
                throw new DeleteProjectRecordException(DbAdapterResource.ProjectIsOpen);
            }
            Connection.DeleteProject(FindProject(projectName));
        }

        /// <summary>
        /// Writes one open project to the project file; a project that is not open has nothing to
        /// write.
        /// </summary>
        public void FlushProject(string projectName)
        {
            ProjectRecord2 record = FindOpenProject(projectName);
            if (record != null)
            {
                SaveProjectRecord(record);
                // The file is written only after the record has gone through Connection, which
                // already checked that a file is open.
                _dbFile.SaveFile();
            }
        }

        /// <summary>
        /// Writes every open project to the project file.
        /// </summary>
        public void Save()
        {
            if (_dbFile == null)
            {
                throw new ProjectFileNotOpenedException(DbAdapterResource.ProjectFileNotOpened);
            }
            // All open records are written to the data manager first, and then the file is saved
            // once.
            _openProjects.ForEach(SaveProjectRecord);
            _dbFile.SaveFile();
        }

        public void Dispose()
        {
            Close();
        }

        private IDataManager Connection
        {
            get
            {
                if (_dbFile == null)
                {
                    throw new ProjectFileNotOpenedException(DbAdapterResource.ProjectFileNotOpened);
                }
                // Every data operation goes through here, so none can run while no project file is
                // open.
                return _dbFile.DbConnection;
            }
        }

        private void Close()
        {
            // The loop runs over a copy because disposing a record can remove it from
            // _openProjects through the callback.
            _openProjects.ToList().ForEach(p => p.Dispose());
            if (_dbFile != null)
            {
                _dbFile.Dispose();
                _dbFile = null;
            }
        }

        private ProjectIdentity FindProject(string projectName)
        {
            // Names are compared with ==, which is ordinal and case-sensitive; the first project
            // with that name is used.
            ProjectIdentity projectIdentity = Projects.FirstOrDefault(p => p.Name == projectName);
            if (projectIdentity == null)
            {
                throw new Exceptions.KeyNotFoundException(DbAdapterResource.ProjectNotFound);
            }
            return projectIdentity;
        }

        private ProjectRecord2 FindOpenProject(string projectName)
        {
            return _openProjects.Find(p => p.ProjectName == projectName);
        }

        private ProjectRecord2 AddOpenProject(ProjectRecord2 record)
        {
            _openProjects.Add(record);
            return record;
        }

        private void OnProjectRecordDisposing(ProjectRecord2 record)
        {
            _openProjects.Remove(record);
        }
    }
}
