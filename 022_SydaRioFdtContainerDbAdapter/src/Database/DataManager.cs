/*
 * Stores FDT project records in a PostgreSQL database through an Entity Framework context and one
 * repository per table, and can also copy an embedded database file to disk as an empty project.
 * OpenConnection must succeed first: it checks that the server is reachable, then builds the
 * context and the repositories that almost every other member uses. Saving walks a project
 * record's own data, its DTMs with their instance data, and its topology nodes, and inserts,
 * updates or deletes rows so the database matches the record. Loading fills the record tables back
 * from those rows. Binary and XML payloads live in separate tables, keyed by an owner id and
 * ordered by an index, and during a load both tables are read once into caches that are dropped
 * when the load ends. Most members take the same lock object, which a thread may re-enter, so
 * helpers that lock again inside a locked caller do not block it.
 */
using System;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reflection;
using GaltaVia.FrameUtil;
using SydaRio.FdtContainer.DbAdapter.Database.DataCache;
using SydaRio.FdtContainer.DbAdapter.Domain.Interfaces;
using SydaRio.FdtContainer.DbAdapter.Exceptions;
using SydaRio.FdtContainer.DbAdapter.Infrastructure.Context;
using SydaRio.FdtContainer.DbAdapter.Infrastructure.Repository;
using Npgsql;
using OEMFDTContainer.Runtime;
using OEMFDTContainer.Runtime.Callbacks;
using OEMFDTContainer.Runtime.Callbacks.Exceptions;

namespace SydaRio.FdtContainer.DbAdapter.Database
{
    [SuppressMessage("Microsoft.Usage", "CA1812:AvoidUninstantiatedInternalClasses", Justification = @"Instantiated by reflection")]
    internal class DataManager : IDataManager
    {
        #region Constructors and Finalizer

        /// <summary>
        /// Only stores the file name and access mode; no database work happens until
        /// OpenConnection.
        /// </summary>
        public DataManager(string projectFileName, DataAccessModeEnum accessMode)
        {
            ProjectFileName = projectFileName;
            AccessMode = accessMode;
            // One lock object guards the context and repositories for the whole instance. Monitor
            // locks are re-entrant, so nested private helpers that lock again do not deadlock
            // their callers.
            _dbLock = new object();
        }

        /// <summary>
        /// Runs only when Dispose was not called, because Dispose suppresses finalization; it
        /// releases the context and the connection the same way.
        /// </summary>
        ~DataManager()
        {
            DisposeResource();
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Opened to prove the server is reachable; the context is given the connection string
        /// rather than this object, and this connection is kept until disposal.
        /// </summary>
        private NpgsqlConnection _connection;

        /// <summary>
        /// Null until OpenConnection succeeds, and null again after CloseConnection or disposal.
        /// Members other than Projects dereference it without a check, so they require an open
        /// connection.
        /// </summary>
        private FDTContext _projectDatabase;

        private readonly object _dbLock;

        /// <summary>
        /// Non-null only for the span of LoadProject or LoadAllProjectData; outside it
        /// LoadBinaryData falls back to querying the database.
        /// </summary>
        private BinaryDataCache _binaryDataCache;

        private XmlDataCache _xmlDataCache;

        /// <summary>
        /// All six repositories wrap the same context and are replaced together in OpenConnection.
        /// </summary>
        private IBinaryDataRepository _binaryDataRepository;

        private IDTMInstanceDataRepository _dTMInstanceDataRepository;

        private IDTMRepository _dTMRepository;

        private IProjectRepository _projectRepository;

        private ITopologyRepository _topologyRepository;

        private IXmlDataRepository _xmlDataRepository;

        #endregion

        #region Public Properties

        public DataAccessModeEnum AccessMode { get; private set; }

        public string ProjectFileName { get; private set; }

        /// <summary>
        /// Read from the option singleton on every access, so a changed option takes effect at the
        /// next OpenConnection.
        /// </summary>
        public string ConnectionString
        {
            get { return OptionManager.GetInstance().ConnectionString; }
        }

        /// <summary>
        /// Yields null before a connection is open.
        /// </summary>
        public IEnumerable<ProjectIdentity> Projects
        {
            get
            {
                if (_projectDatabase == null)
                {
                    return null;
                }

                lock (_dbLock)
                {
                    // The projection is a deferred query: it executes when the caller enumerates
                    // it, after the lock has been released.
                    return _projectDatabase.Projects.Select(p => new ProjectIdentity { Name = p.ProjectName, Id = p.ProjectId });
                }
            }
        }

        #endregion

        /// <summary>
        /// Create a new empty project file. If there is an existing file in the file system, it will be overwritten.
        /// </summary>
        /// <exception cref="CreateProjectRecordException" />
        public void CreateNewProjectFile()
        {
            // Directory.Create makes the target folder and any missing parents, and does nothing
            // if it already exists.
            FileInfo fileInfo = new FileInfo(ProjectFileName);
            fileInfo.Directory.Create();

            // The template database is embedded in this assembly under a fixed resource name; a
            // null stream means the resource is absent.
            Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("SydaRio.FdtContainer.DbAdapter.Database.Database.sdf");
            if (stream == null)
            {
                throw new CreateProjectRecordException(DbAdapterResource.CreateProjectRecordExceptionCannotLoadDatabaseFileFromAssembly);
            }

            // The whole resource is read with a single Read call; if that call returns fewer bytes
            // than the stream length, creation stops rather than writing a partial file.
            var buffer = new Byte[stream.Length];
            int actuallyRead = stream.Read(buffer, 0, (int)stream.Length);
            if (actuallyRead != (int)stream.Length)
            {
                throw new CreateProjectRecordException(DbAdapterResource.CreateProjectRecordExceptionLoadedDataLengthDoesNotMatchActualValue);
            }

            // File.Create truncates an existing file, and any failure while creating or writing
            // surfaces as CreateProjectRecordException without the inner exception.
            try
            {
                using (var outputStream = System.IO.File.Create(ProjectFileName))
                {
                    outputStream.Write(buffer, 0, actuallyRead);
                }
            }
            catch (Exception)
            {
                throw new CreateProjectRecordException(DbAdapterResource.CreateProjectRecordExceptionCreateNewProjectFileFailed);
            }
        }

        /// <summary>
        /// Returns false and leaves the context and repositories unchanged when the server cannot
        /// be opened; on success the context and all repositories are rebuilt under the lock.
        /// </summary>
        public bool OpenConnection()
        {
            _connection = new NpgsqlConnection(ConnectionString);
            try
            {
                _connection.Open();
            }
            catch (NpgsqlException)
            {
                // The failed connection is released at once, so a later call starts from a fresh
                // object.
                _connection.Dispose();
                _connection = null;
                return false;
            }
            lock (_dbLock)
            {
                // Every repository below is given this one context instance.
                _projectDatabase = new FDTContext(ConnectionString);

                _binaryDataRepository = new BinaryDataRepository(_projectDatabase);
                _dTMInstanceDataRepository = new DTMInstanceDataRepository(_projectDatabase);
                _dTMRepository = new DTMRepository(_projectDatabase);
                _projectRepository = new ProjectRepository(_projectDatabase);
                _topologyRepository = new TopologyRepository(_projectDatabase);
                _xmlDataRepository = new XmlDataRepository(_projectDatabase);
            }

            return true;
        }

        /// <summary>
        /// Adds a project row unless a stored row already has the same name or the same id. The
        /// exception from the duplicate check and any save failure are both caught below, so the
        /// caller receives no error in either case.
        /// </summary>
        public void CreateProject(ProjectIdentity projectIdentity)
        {
            lock (_dbLock)
            {
                try
                {
                    if (_projectDatabase.Projects.Any(p => p.ProjectName == projectIdentity.Name || p.ProjectId == projectIdentity.Id))
                    {
                        throw new ArgumentException(DbAdapterResource.ProjectIdNotExist, "projectIdentity");
                    }

                    var project = new Project { ProjectId = projectIdentity.Id, ProjectName = projectIdentity.Name };
                    _projectRepository.Add(project);
                    _projectRepository.SaveChanges();
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Builds both caches from every binary and XML row in the database, not just this
        /// project's, so the many per-record lookups that follow read memory instead of issuing one
        /// query each.
        /// </summary>
        public void LoadProject(IProjectRecord2 projectRecord2, bool loadForSaveAs)
        {
            try
            {
                lock (_dbLock)
                {
                    _binaryDataCache = new BinaryDataCache(_projectDatabase.BinaryDatas.ToArray());
                    _xmlDataCache = new XmlDataCache(_projectDatabase.XmlDatas.ToArray());

                    // GetProjectByProjectId throws if no row matches, which ends the load before
                    // any record is filled.
                    Project project = GetProjectByProjectId(projectRecord2.ProjectID);
                    LoadProjectData(projectRecord2 as ProjectRecord2);
                    // With loadForSaveAs, each DTM instance record receives its bytes now instead
                    // of only through a deferred reader.
                    LoadDtms(project.Id, projectRecord2.DTMTable, loadForSaveAs);
                    LoadTopologyNodes(project.Id, projectRecord2.TopologyTable);
                }
            }
            finally
            {
                // Cleared in finally, so readers created during the load, which run later, query
                // the database rather than this snapshot.
                _binaryDataCache = null;
                _xmlDataCache = null;
            }
        }

        /// <summary>
        /// Loads instance data for every DTM in the record table that is stored for this project,
        /// using the same temporary caches as LoadProject.
        /// </summary>
        public void LoadAllProjectData(IProjectRecord2 projectRecord2)
        {
            try
            {
                lock (_dbLock)
                {
                    _binaryDataCache = new BinaryDataCache(_projectDatabase.BinaryDatas.ToArray());
                    _xmlDataCache = new XmlDataCache(_projectDatabase.XmlDatas.ToArray());

                    Project project = GetProjectByProjectId(projectRecord2.ProjectID);
                    LoadAllDtmData(project.Id, projectRecord2.DTMTable);
                }
            }
            finally
            {
                _binaryDataCache = null;
                _xmlDataCache = null;
            }
        }

        /// <summary>
        /// Writes the project's own data first, then its DTMs, then its topology nodes, all under
        /// one hold of the lock. With saveAs, every step inserts fresh rows without reading the
        /// existing ones.
        /// </summary>
        public void SaveProject(IProjectRecord2 projectRecord2, bool saveAs)
        {
            lock (_dbLock)
            {
                Project project = GetProjectByProjectId(projectRecord2.ProjectID);

                SaveProjectData(project.Id, projectRecord2, saveAs);

                SaveDtms(project.Id, projectRecord2.DTMTable, saveAs);

                SaveTopologyNodes(project.Id, projectRecord2.TopologyTable, saveAs);
            }
        }

        /// <summary>
        /// Children go first: DTMs with their instance data, then topology nodes, then the
        /// project's own payload rows, and the project row last. The id is upper-cased before
        /// lookup, so it only matches a stored ProjectId that is upper-case.
        /// </summary>
        public void DeleteProject(ProjectIdentity projectIdentity)
        {
            lock (_dbLock)
            {
                Project project = GetProjectByProjectId(projectIdentity.Id.ToString().ToUpperInvariant());

                RemoveDtms(project);

                RemoveTopologyNodes(project);

                RemoveProjectData(project);

                _projectRepository.Remove(project);
                _projectRepository.SaveChanges();
            }
        }

        /// <summary>
        /// Disposes only the context; the probe connection stays until Dispose, and OpenConnection
        /// must run again before further database calls.
        /// </summary>
        public void CloseConnection()
        {
            lock (_dbLock)
            {
                if (_projectDatabase != null)
                {
                    _projectDatabase.Dispose();
                    _projectDatabase = null;
                }
            }
        }



        #region Implementations of Dispose and GC

        public void Dispose()
        {
            DisposeResource();

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Each field is nulled after it is disposed, so a second call, such as the finalizer after
        /// CloseConnection, skips what is already released; any exception is swallowed.
        /// </summary>
        protected void DisposeResource()
        {
            try
            {
                if (_projectDatabase != null)
                {
                    _projectDatabase.Dispose();
                    _projectDatabase = null;
                }

                if (_connection != null)
                {
                    _connection.Dispose();
                    _connection = null;
                }
            }
            catch (Exception)
            {
                // There is no meaning to generating exceptions here.
            }
        }

        #endregion

        #region Tool Functions

        /// <summary>
        /// Copies everything from indexInSourceArray to the end as one segment and returns the
        /// array length, so a single call consumes the rest. For a 10-byte array and index 4,
        /// newData holds bytes 4 to 9 and 10 is returned; at or past the end, newData is null and
        /// the index comes back unchanged.
        /// </summary>
        private static int GetBinaryDataSegment(byte[] data, int indexInSourceArray, out byte[] newData)
        {
            int remainingLength = data.Length - indexInSourceArray;
            if (remainingLength <= 0)
            {
                newData = null;
                return indexInSourceArray;
            }

            newData = new byte[remainingLength];
            Array.Copy(data, indexInSourceArray, newData, 0, remainingLength);

            indexInSourceArray += remainingLength;

            return indexInSourceArray;
        }

        /// <summary>
        /// String counterpart of GetBinaryDataSegment: for a 12-character string and index 0 it
        /// returns the whole string and 12; at or past the end it gives null and the unchanged
        /// index.
        /// </summary>
        private static int GetStringDataSegment(string data, int indexInSource, out string newData)
        {
            int remainingLength = data.Length - indexInSource;
            if (remainingLength <= 0)
            {
                newData = null;
                return indexInSource;
            }

            newData = data.Substring(indexInSource, remainingLength);
            indexInSource += remainingLength;

            return indexInSource;
        }

        /// <summary>
        /// Strips one leading ./ or .\ (two characters) or one leading slash or backslash, then
        /// places the rest under a fixed first folder and applicationName, creating the directory
        /// if it is missing.
        /// </summary>
        private static string GetAbsolutePath(string applicationName, string path)
        {
            if (path.StartsWith(".\\", StringComparison.OrdinalIgnoreCase) || path.StartsWith("./", StringComparison.OrdinalIgnoreCase))
            {
                path = path.Substring(2);
            }
            else if (path.StartsWith("\\", StringComparison.OrdinalIgnoreCase) || path.StartsWith("/", StringComparison.OrdinalIgnoreCase))
            {
                path = path.Substring(1);
            }

            string absolutePath = Path.Combine("SydaRio", applicationName);
            // Path.Combine returns applicationName itself when that is rooted, so only a relative
            // result gets a base folder.
            if (!Path.IsPathRooted(absolutePath))
            {
                string root = null;
                // On major version 6 or later, the base is Users\Public on the drive holding the
                // local application data folder; older systems, or a null drive root, use the
                // common application data folder. For applicationName App and path ./logs with
                // local data on drive C, the result is C:\Users\Public, then the fixed folder,
                // then App\logs.
                if (Environment.OSVersion.Version.Major >= 6)
                {
                    var systemRoot = Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
                    if (systemRoot != null)
                    {
                        root = Path.Combine(systemRoot, Path.Combine("Users", "Public"));
                    }
                }

                if (root == null)
                {
                    root = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                }

                absolutePath = Path.Combine(root, absolutePath);
            }

            var fullPath = Path.Combine(absolutePath, path);
            if (!Directory.Exists(fullPath))
            {
                Directory.CreateDirectory(fullPath);
            }

            return fullPath;
        }

        /// <summary>
        /// Uses First, so a missing project throws InvalidOperationException instead of returning
        /// null; the comparison is exact, so the case must match the stored id.
        /// </summary>
        private Project GetProjectByProjectId(string projectId)
        {
            lock (_dbLock)
            {
                return _projectDatabase.Projects.First(p => p.ProjectId == projectId);
            }
        }

        private void SaveDtms(int projectId, IDTMTable2 dtmTable2, bool saveAs)
        {
            // Remove deleted DTMs.
            var existingDtms = CloneDtmListInProject(projectId);
            // Deletion runs before saving: every stored DTM of the project whose lower-cased id is
            // absent from the record table is removed with its instance and payload rows. The list
            // is a copied snapshot, so removing rows does not disturb this loop.
            existingDtms.ForEach(
                dtm =>
                {
                    if (!((DTMTable2)dtmTable2).DoesDtmIdExist(dtm.DTMId.ToString().ToLowerInvariant()))
                    {
                        RemoveSingleDtm(dtm);
                    }
                });

            // Each record in the table is then inserted or updated in table order.
            for (int i = 0; i < dtmTable2.Count(); i++)
            {
                IDTMRecord2 dtm = dtmTable2[i];

                SaveSingleDtm(projectId, dtm, saveAs);
            }
        }

        /// <summary>
        /// Keeps one DTM row in step with its record. It inserts or updates the row, rewrites
        /// engineering data and custom attributes when the record is dirty or on saveAs, drops
        /// instance rows whose key the record no longer has, and then saves the current instance
        /// data.
        /// </summary>
        private void SaveSingleDtm(int projectId, IDTMRecord2 dtm, bool saveAs)
        {
            lock (_dbLock)
            {
                // DTM ids are stored upper-case, while the record table is checked with the
                // lower-case form.
                string dtmId = dtm.DTMID.ToString().ToUpperInvariant();

                var dbSet = _projectDatabase.DTMs;
                // With saveAs the lookup is skipped, and the empty list forces an insert.
                List<DTM> dtms = saveAs ? new List<DTM>(0) : dbSet.Where(d => d.DTMId == dtmId).Where(d => d.ProjectId == projectId).ToList();
                if (dtms.Count == 0)
                {
                    try
                    {
                        var record = new DTM
                        {
                            DTMId = dtmId,
                            FormatId = dtm.InstanceData.FormatId.ToString().ToUpperInvariant(),
                            ProjectId = projectId
                        };
                        _dTMRepository.Add(record);
                        _dTMRepository.SaveChanges();
                    }
                    catch (Exception)
                    {

                    }
                }
                else
                {
                    // Only the format id changes on an existing row; if several rows match, the
                    // first one is updated.
                    dtms[0].FormatId = dtm.InstanceData.FormatId.ToString().ToUpperInvariant();
                    try
                    {
                        _dTMRepository.Update(dtms[0]);
                        _dTMRepository.SaveChanges();
                    }
                    catch (Exception)
                    {

                    }
                }

                var record2 = (DTMRecord2)dtm;
                // Both payloads are stored under the DTM id itself; a null payload deletes that
                // id's rows.
                if (saveAs || record2.IsDirty())
                {
                    byte[] data = record2.GetEnigneeringDataForSave();
                    SaveBinaryData(dtmId, data, saveAs);

                    var xmlString = record2.GetCustomAttributesForSave();
                    SaveXmlData(dtmId, xmlString, saveAs);
                }

                // Delete missing instance data in the database.
                var dbInstanceDataSet = _projectDatabase.DTMInstanceDatas;
                // Instance rows are matched by DTM id alone, not by project.
                var existingInstanceDatas = dbInstanceDataSet.Where(data => data.Id == dtmId).ToList();
                foreach (DTMInstanceData existingInstanceData in existingInstanceDatas)
                {
                    // A stored key missing from the record means that instance entry was deleted,
                    // so its payload rows, keyed by DataIndex, are removed before the row itself.
                    if (!((SydaRio.FdtContainer.DbAdapter.DTMInstanceData)dtm.InstanceData).DoesInstanceDataExist(existingInstanceData.Key))
                    {
                        // Remove the data in dtmData table and dtmXmlData.
                        RemoveBinaryDataAndXmlData(existingInstanceData.DataIndex);
                        try
                        {
                            _dTMInstanceDataRepository.Remove(existingInstanceData);
                            _dTMInstanceDataRepository.SaveChanges();
                        }
                        catch (Exception)
                        {

                        }
                    }
                }

                // Save DTM instance datas
                SaveDtmInstanceData(dtm, saveAs);
            }
        }

        /// <summary>
        /// Each instance record maps to one row keyed by DTM id and Key. Its payload lives in the
        /// binary table under the row's DataIndex, which is a new upper-case Guid on insert and the
        /// stored value on update.
        /// </summary>
        private void SaveDtmInstanceData(IDTMRecord2 dtm, bool saveAs)
        {
            lock (_dbLock)
            {
                string dtmId = dtm.DTMID.ToString().ToUpperInvariant();
                IDTMInstanceData instanceData = dtm.InstanceData;

                DbSet<DTMInstanceData> dbInstanceDataSet = _projectDatabase.DTMInstanceDatas;
                for (int index = 0; index < instanceData.Count(); index++)
                {
                    IDTMInstanceDataRecord dataRecord = instanceData[index];

                    List<DTMInstanceData> instanceDataList = saveAs ? new List<DTMInstanceData>(0) : dbInstanceDataSet.Where(r => r.Id == dtmId).Where(r => r.Key == dataRecord.Key).ToList();

                    string instanceDataId;

                    if (instanceDataList.Count == 0)
                    {
                        instanceDataId = Guid.NewGuid().ToString().ToUpperInvariant();
                        try
                        {
                            var record = new DTMInstanceData
                            {
                                Id = dtmId,
                                Key = dataRecord.Key,
                                Descriptor = dataRecord.Descriptor,
                                DataIndex = instanceDataId
                            };
                            _dTMInstanceDataRepository.Add(record);
                            _dTMInstanceDataRepository.SaveChanges();
                        }
                        catch (Exception)
                        {

                        }
                    }
                    else
                    {
                        instanceDataList[0].Descriptor = dataRecord.Descriptor;

                        instanceDataId = instanceDataList[0].DataIndex;

                        try
                        {
                            _dTMInstanceDataRepository.Update(instanceDataList[0]);
                            _dTMInstanceDataRepository.SaveChanges();
                        }
                        catch (Exception)
                        {

                        }
                    }

                    // Payload bytes are written only on saveAs or when the record is dirty;
                    // otherwise the stored rows are kept. Afterwards each record gets a reader
                    // that fetches its bytes from the database on demand by DTM id and key.
                    if (saveAs || ((DTMInstanceDataRecord)dataRecord).IsDirty())
                    {
                        byte[] data = ((DTMInstanceDataRecord)dataRecord).InternalReadDataToSave();
                        SaveBinaryData(instanceDataId, data, saveAs);
                    }

                    ((DTMInstanceDataRecord)dataRecord).InternalSetDataReader(new DtmInstanceDataReader(() => LoadDtmInstanceData(dtmId, dataRecord.Key)));
                }
            }
        }

        /// <summary>
        /// Throws InvalidOperationException when no project row has this key, and ArgumentException
        /// when the stored unique id differs from the record's, ignoring case. Otherwise it updates
        /// the name, and on saveAs or a dirty record it writes the project's payloads under the
        /// record's ProjectID exactly as given.
        /// </summary>
        private void SaveProjectData(int projectId, IProjectRecord2 projectRecord2, bool saveAs)
        {
            lock (_dbLock)
            {
                List<Project> projectList = _projectDatabase.Projects.Where(p => p.Id == projectId).ToList();
                if (projectList.Count == 0)
                {
                    throw new InvalidOperationException(@"Must create the project first.");
                }

                Project project = projectList[0];
                if (project.ProjectId.ToString().ToUpperInvariant() != projectRecord2.ProjectID.ToUpperInvariant())
                {
                    throw new ArgumentException(@"The project unique id changed.");
                }

                project.ProjectName = projectRecord2.ProjectName;
                try
                {
                    _projectRepository.Update(project);
                    _projectRepository.SaveChanges();
                }
                catch (Exception)
                {

                }

                if (saveAs || ((ProjectRecord2)projectRecord2).IsDirty())
                {
                    string uniqueId = projectRecord2.ProjectID;

                    var data = projectRecord2.LoadEngineeringData();
                    SaveBinaryData(uniqueId, data, saveAs);

                    var xmlString = projectRecord2.LoadCustomAttributes();
                    SaveXmlData(uniqueId, xmlString, saveAs);
                }
            }
        }

        /// <summary>
        /// Does for topology what SaveDtms does for DTMs. It first removes stored nodes whose
        /// upper-case id is absent from the table, together with their payload rows, then inserts
        /// or reuses a row for each record. With saveAs no stored rows are read, so nothing is
        /// removed and every node is inserted.
        /// </summary>
        private void SaveTopologyNodes(int projectId, ITopologyTable2 topologyTable2, bool saveAs)
        {
            lock (_dbLock)
            {
                // Remove all deleted topology nodes.
                DbSet<Topology> topologySet = _projectDatabase.Topologys;
                List<Topology> topologyList = saveAs ? new List<Topology>(0) : topologySet.Where(t => t.ProjectId == projectId).ToList();
                foreach (Topology existingTopology in topologyList)
                {
                    if (!((TopologyTable2)topologyTable2).DoesNodeIdExist(existingTopology.NodeId.ToString().ToUpperInvariant()))
                    {
                        RemoveBinaryDataAndXmlData(existingTopology.DataIndex);

                        try
                        {
                            _topologyRepository.Remove(existingTopology);
                            _topologyRepository.SaveChanges();
                        }
                        catch (Exception)
                        {

                        }
                    }
                }

                for (int index = 0; index < topologyTable2.Count(); index++)
                {
                    var topologyRecord = topologyTable2[index];

                    string topologyNodeId = topologyRecord.NodeID.ToString().ToUpperInvariant();
                    // Nodes are matched by id and project, so the same node id in two projects
                    // gives separate rows.
                    Topology topologyNode = saveAs ? null : topologySet.Where(t => t.NodeId == topologyNodeId).Where(t => t.ProjectId == projectId).FirstOrDefault();
                    Topology newExistingTopology;
                    if (topologyNode == null)
                    {
                        // A new node gets a fresh upper-case Guid as DataIndex, which becomes the
                        // key for its binary and XML payloads.
                        newExistingTopology = new Topology
                        {
                            NodeId = topologyNodeId,
                            DataIndex = Guid.NewGuid().ToString().ToUpperInvariant(),
                            ProjectId = projectId
                        };

                        // Unlike most writes here, this insert has no catch, so a failure
                        // propagates and ends the save.
                        _topologyRepository.Add(newExistingTopology);
                        _topologyRepository.SaveChanges();
                    }
                    else
                    {
                        newExistingTopology = topologyNode;
                    }

                    if (saveAs || ((TopologyRecord2)topologyRecord).IsDirty())
                    {
                        byte[] data = topologyRecord.LoadEngineeringData();
                        SaveBinaryData(newExistingTopology.DataIndex, data, saveAs);

                        var xmlString = topologyRecord.LoadCustomAttributes();
                        SaveXmlData(newExistingTopology.DataIndex, xmlString, saveAs);
                    }
                }
            }
        }

        /// <summary>
        /// Stores a payload as ordered rows for id, reusing stored rows first. GetBinaryDataSegment
        /// takes all remaining bytes, so the first row receives the whole array and every later row
        /// is deleted. Example: 10 bytes with stored rows at index 0 and 1 leave row 0 holding 10
        /// bytes and delete row 1; with no stored rows, one row at index 0 is added.
        /// </summary>
        private void SaveBinaryData(string id, byte[] data, bool saveAs)
        {
            var dbSet = _projectDatabase.BinaryDatas;
            var binDataInDb = saveAs
                ? new List<BinaryData>(0)
                : dbSet.Where(binData => binData.Id == id).OrderBy(binData => binData.Index).ToList();

            // A null payload removes every stored row for id and writes nothing.
            if (data == null)
            {
                // Delete this binary data.
                try
                {
                    _binaryDataRepository.RemoveRange(binDataInDb);
                    _binaryDataRepository.SaveChanges();
                }
                catch (Exception)
                {

                }

                return;
            }

            int maxIndex = 0;

            int indexInSourceArray = 0;
            foreach (BinaryData binarayData in binDataInDb)
            {
                // A zero-length array reaches this branch for every stored row, so all of them are
                // deleted and none are added; a later load then yields null.
                if (data.Length - indexInSourceArray <= 0)
                {
                    // There is no data to write. Delete this binary data.
                    try
                    {
                        _binaryDataRepository.Remove(binarayData);
                        _binaryDataRepository.SaveChanges();
                    }
                    catch (Exception)
                    {

                    }

                    continue;
                }

                byte[] dataSegment;
                indexInSourceArray = GetBinaryDataSegment(data, indexInSourceArray, out dataSegment);
                binarayData.Data = dataSegment;

                // New rows continue after the highest index that was reused.
                maxIndex = binarayData.Index + 1;

                try
                {
                    _binaryDataRepository.Update(binarayData);
                    _binaryDataRepository.SaveChanges();
                }
                catch (Exception)
                {
                    
                }
            }

            // Runs only when no stored row took the data, as with saveAs or a first save.
            while (data.Length - indexInSourceArray > 0)
            {
                byte[] dataSegment;
                indexInSourceArray = GetBinaryDataSegment(data, indexInSourceArray, out dataSegment);

                try
                {
                    var newBinaryData = new BinaryData
                    {
                        Id = id,
                        Index = maxIndex,
                        Data = dataSegment,
                        PrimaryKey = Guid.NewGuid().ToString().ToUpperInvariant()
                    };

                    _binaryDataRepository.Add(newBinaryData);
                    _binaryDataRepository.SaveChanges();
                }
                catch (Exception)
                {
                    // Insert failures are rethrown, while update and delete failures above are
                    // ignored.
                    throw;
                }

                maxIndex++;
            }
        }

        /// <summary>
        /// Uses the same scheme as SaveBinaryData for strings: the first stored row takes the whole
        /// string, later rows are deleted, a null string deletes all rows, and inserted rows get an
        /// upper-cased id.
        /// </summary>
        private void SaveXmlData(string id, string data, bool saveAs)
        {
            var dbSet = _projectDatabase.XmlDatas;

            var xmlDataInDb = saveAs ? new List<XmlData>(0) : dbSet.Where(d => d.Id == id).OrderBy(d => d.Index).ToList();
            if (data == null)
            {
                // Delete this XML data.
                try
                {
                    if (xmlDataInDb.Count > 0)
                    {
                        _xmlDataRepository.RemoveRange(xmlDataInDb);
                        _xmlDataRepository.SaveChanges();
                    }
                }
                catch (Exception)
                {

                }

                return;
            }

            int maxIndex = 0;

            int indexInSource = 0;
            foreach (XmlData xmlData in xmlDataInDb)
            {
                if (data.Length - indexInSource <= 0)
                {
                    // There is no data to write. Delete this XML data.
                    try
                    {
                        _xmlDataRepository.Remove(xmlData);
                        _xmlDataRepository.SaveChanges();
                    }
                    catch (Exception)
                    {

                    }

                    continue;
                }

                string segmentData;
                indexInSource = GetStringDataSegment(data, indexInSource, out segmentData);
                xmlData.Data = segmentData;

                maxIndex = xmlData.Index + 1;

                try
                {
                    _xmlDataRepository.Update(xmlData);
                    _xmlDataRepository.SaveChanges();
                }
                catch (Exception)
                {
                    
                }
            }

            while (data.Length - indexInSource > 0)
            {
                string segmentData;
                indexInSource = GetStringDataSegment(data, indexInSource, out segmentData);
                try
                {
                    var newXmlData = new XmlData
                    {
                        Id = id.ToString().ToUpperInvariant(),
                        Index = maxIndex,
                        Data = segmentData,
                        PrimaryKey = Guid.NewGuid().ToString().ToUpperInvariant()
                    };

                    _xmlDataRepository.Add(newXmlData);
                    _xmlDataRepository.SaveChanges();
                }
                catch (Exception)
                {

                }

                maxIndex++;
            }
        }

        /// <summary>
        /// Reads the project's payloads under its ProjectID as given. It depends on the load caches
        /// because LoadXmlData indexes the XML cache directly.
        /// </summary>
        private void LoadProjectData(ProjectRecord2 projectRecord2)
        {
            lock (_dbLock)
            {
                string uniqueId = projectRecord2.ProjectID;

                byte[] data = LoadBinaryData(uniqueId);
                projectRecord2.InternalSetEnigneeringData(data);

                string xmlString = LoadXmlData(uniqueId);
                projectRecord2.InternalSetCustomAttributes(xmlString);
            }
        }

        /// <summary>
        /// Recreates one record per stored DTM of the project, keyed by the lower-cased id, and
        /// fills its payloads, its format id and its instance records.
        /// </summary>
        private void LoadDtms(int projectId, IDTMTable2 dtmTable2, bool loadForSaveAs)
        {
            lock (_dbLock)
            {
                foreach (DTM dTM in _projectDatabase.DTMs.Where(dtm => dtm.ProjectId == projectId).ToList())
                {
                    string dtmId = dTM.DTMId;

                    IDTMRecord2 record = dtmTable2.Add(dtmId.ToString().ToLowerInvariant());

                    byte[] data = LoadBinaryData(dtmId);
                    var dtmRecord2 = (DTMRecord2)record;
                    dtmRecord2.SetEnigneeringDataOnLoad(data);

                    string xmlString = LoadXmlData(dtmId);
                    dtmRecord2.SetCustomAttributesOnLoad(xmlString);

                    var innerInstanceData = (SydaRio.FdtContainer.DbAdapter.DTMInstanceData)record.InstanceData;
                    innerInstanceData.InternalSetFormatId(dTM.FormatId);

                    foreach (DTMInstanceData dtmInstanceData in _projectDatabase.DTMInstanceDatas.Where(data1 => data1.Id == dtmId).ToList())
                    {
                        var instanceDataRecord = (DTMInstanceDataRecord)innerInstanceData.InternalAddRecord(dtmInstanceData.Key);
                        instanceDataRecord.InternalSetDescriptor(dtmInstanceData.Descriptor);
                        // The reader captures dtmId and the record, so the bytes are fetched from
                        // the database when first requested, after the load caches are gone.
                        instanceDataRecord.InternalSetDataReader(new DtmInstanceDataReader(() => LoadDtmInstanceData(dtmId, instanceDataRecord.Key)));

                        // For a save-as load, the bytes are read at once and written into the
                        // record, so the record holds its data itself.
                        if (loadForSaveAs)
                        {
                            var dataArray = LoadDtmInstanceData(dtmId, instanceDataRecord.Key);
                            instanceDataRecord.WriteData(dataArray);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Forces every instance record of the DTMs stored for the project to load its data. The
        /// DTMID is upper-cased to match the stored ids.
        /// </summary>
        private void LoadAllDtmData(int projectId, IDTMTable2 dtmTable2)
        {
            lock (_dbLock)
            {
                var dtmList = _projectDatabase.DTMs.Where(dtm => dtm.ProjectId == projectId).Select(dtm => dtm.DTMId).ToList();

                for (int i = 0; i < dtmTable2.Count(); i++)
                {
                    var dtmRecord = dtmTable2[i];
                    var dtmId = dtmRecord.DTMID.ToString().ToUpperInvariant();
                    // Table entries with no stored DTM in this project are skipped.
                    if (!dtmList.Contains(dtmId))
                    {
                        continue;
                    }

                    for (int j = 0; j < dtmRecord.InstanceData.Count(); j++)
                    {
                        ((DTMInstanceDataRecord)dtmRecord.InstanceData[j]).InternalLoadDataForSaveAs();
                    }
                }
            }
        }

        /// <summary>
        /// Adds one record per stored node, keyed by the upper-cased node id, and reads its
        /// payloads by DataIndex.
        /// </summary>
        private void LoadTopologyNodes(int projectId, ITopologyTable2 topologyTable2)
        {
            lock (_dbLock)
            {
                foreach (Topology topology in _projectDatabase.Topologys.Where(t => t.ProjectId == projectId).ToList())
                {
                    var topologyRecord2 = (TopologyRecord2)topologyTable2.Add(topology.NodeId.ToString().ToUpperInvariant());

                    byte[] data = LoadBinaryData(topology.DataIndex);
                    topologyRecord2.InternalSetEnigneeringData(data);

                    string xmlString = LoadXmlData(topology.DataIndex);
                    topologyRecord2.InternalSetCustomAttributes(xmlString);
                }
            }
        }

        /// <summary>
        /// Uses the load cache when one exists; otherwise it queries the rows for id directly.
        /// </summary>
        private byte[] LoadBinaryData(string id)
        {
            if (_binaryDataCache == null)
            {
                return LoadBinaryDataFromDb(id);
            }

            return _binaryDataCache[id];
        }

        /// <summary>
        /// Concatenates the stored segments in Index order. Segments of 3 and 2 bytes give a 5-byte
        /// array; no rows, or only empty ones, give null.
        /// </summary>
        private byte[] LoadBinaryDataFromDb(string id)
        {
            var binaryDataList = _projectDatabase.BinaryDatas.Where(d => d.Id == id).OrderBy(d => d.Index).ToList();

            int length = 0;
            foreach (BinaryData binaryData in binaryDataList)
            {
                length += binaryData.Data.Length;
            }

            if (length == 0)
            {
                return null;
            }

            var data = new byte[length];

            int indexInDest = 0;
            foreach (BinaryData binaryData in binaryDataList)
            {
                binaryData.Data.CopyTo(data, indexInDest);
                indexInDest += binaryData.Data.Length;
            }

            return data;
        }

        /// <summary>
        /// Indexes the XML cache with no fallback, so it works only while a load holds the caches.
        /// </summary>
        private string LoadXmlData(string id)
        {
            return _xmlDataCache[id];
        }

        /// <summary>
        /// Finds the instance row by DTM id and key and loads the payload stored under its
        /// DataIndex; throws DbAdapter2Exception when no row matches. Deferred readers call it, so
        /// it takes the lock itself.
        /// </summary>
        private byte[] LoadDtmInstanceData(string dtmId, string key)
        {
            lock (_dbLock)
            {
                var dataInDb =
                _projectDatabase.DTMInstanceDatas.Where(r => r.Id == dtmId).Where(r => r.Key == key).ToList();
                if (dataInDb.Count == 0)
                {
                    throw new DbAdapter2Exception("DTM instance data not found.");
                }

                string instanceDataId = dataInDb[0].DataIndex;
                return LoadBinaryData(instanceDataId);
            }
        }

        /// <summary>
        /// Project payloads are keyed by the project's string ProjectId, not its numeric Id.
        /// </summary>
        private void RemoveProjectData(Project project)
        {
            lock (_dbLock)
            {
                RemoveBinaryDataAndXmlData(project.ProjectId);
            }
        }

        /// <summary>
        /// The list is materialized before removal, so deleting rows does not change what is being
        /// iterated.
        /// </summary>
        private void RemoveDtms(Project project)
        {
            List<DTM> dtmList = CloneDtmListInProject(project.Id);
            dtmList.ForEach(RemoveSingleDtm);
        }

        private List<DTM> CloneDtmListInProject(int projectId)
        {
            lock (_dbLock)
            {
                return _projectDatabase.DTMs.Where(dtm => dtm.ProjectId == projectId).ToList();
            }
        }

        /// <summary>
        /// Removes the instance rows together with their payloads in one SaveChanges, then the
        /// DTM's own payload rows, then the DTM row. Each step catches its own failure, so later
        /// steps still run.
        /// </summary>
        private void RemoveSingleDtm(DTM dtm)
        {
            lock (_dbLock)
            {
                string dtmId = dtm.DTMId;

                // Find all instance data.
                List<DTMInstanceData> instanceDataList = _projectDatabase.DTMInstanceDatas.Where(r => r.Id == dtmId).ToList();

                try
                {
                    foreach (DTMInstanceData instanceData in instanceDataList)
                    {
                        RemoveBinaryDataAndXmlData(instanceData.DataIndex);

                        _dTMInstanceDataRepository.Remove(instanceData);
                    }

                    _dTMInstanceDataRepository.SaveChanges();
                }
                catch (Exception)
                {

                }

                RemoveBinaryDataAndXmlData(dtmId);

                try
                {
                    _dTMRepository.Remove(dtm);
                    _dTMRepository.SaveChanges();
                }
                catch (Exception)
                {

                }

                // Do not send removed events.
            }
        }

        /// <summary>
        /// Each node's payload rows are deleted before its row is queued for removal, and all
        /// queued rows are saved in one call.
        /// </summary>
        private void RemoveTopologyNodes(Project project)
        {
            lock (_dbLock)
            {
                var topologyNodes = _projectDatabase.Topologys.Where(t => t.ProjectId == project.Id).ToList();

                try
                {
                    foreach (Topology topologyNode in topologyNodes)
                    {
                        RemoveBinaryDataAndXmlData(topologyNode.DataIndex);
                        _topologyRepository.Remove(topologyNode);
                    }
                    _topologyRepository.SaveChanges();
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Deletes every binary row and then every XML row stored under id. Each delete has its own
        /// catch, so a failure on the binary rows does not prevent removing the XML rows.
        /// </summary>
        private void RemoveBinaryDataAndXmlData(string id)
        {
            var binaryDatas = _projectDatabase.BinaryDatas.Where(r => r.Id == id).ToList();

            try
            {
                _binaryDataRepository.RemoveRange(binaryDatas);
                _binaryDataRepository.SaveChanges();
            }
            catch (Exception)
            {

            }

            var xmlDatas = _projectDatabase.XmlDatas.Where(r => r.Id == id).ToList();

            try
            {
                _xmlDataRepository.RemoveRange(xmlDatas);
                _xmlDataRepository.SaveChanges();
            }
            catch (Exception)
            {

            }
        }

        #endregion
    }
}
