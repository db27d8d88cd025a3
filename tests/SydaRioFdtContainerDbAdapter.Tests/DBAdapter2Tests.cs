/*
 * Exercises the FDT 2 project database adapter end to end. Each test creates a project record in a
 * temporary project file and stores engineering data, custom attributes, DTM records, instance
 * data and topology nodes, then reopens the record and compares. xUnit builds a new class instance
 * per test, so the schema is created before every test, and each test gets its own project file
 * and project name. Each test deletes the project it created so later runs do not meet it.
 */
using System;
using System.IO;
using System.Linq;
using OEMFDTContainer.Runtime;
using OEMFDTContainer.Runtime.Callbacks;
using SydaRio.FdtContainer.DbAdapter;
using SydaRio.FdtContainer.DbAdapter.Exceptions;
using Xunit;

namespace SydaRioFdtContainerDbAdapter.Tests
{
    /// <summary>
    /// The FDT 2 project database on the PostgreSQL server named by VALVUEDB_CONNECTION.
    /// </summary>
    public class DBAdapter2Tests : IDisposable
    {
        private readonly string _projectFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sdf");
        /// <summary>
        /// The GUID in the name keeps projects from different runs apart on the shared server.
        /// </summary>
        private readonly string _projectName = "Project " + Guid.NewGuid();

        public DBAdapter2Tests()
        {
            // Every test needs the FDT 2 tables to exist before its adapter opens.
            Fdt2Schema.Create();
        }

        public void Dispose()
        {
            // Only the local project file is removed here; database records are deleted inside the
            // tests.
            File.Delete(_projectFile);
        }

        [Fact]
        public void ProjectIsCreatedSavedLoadedAndDeleted()
        {
            string dtmId = Guid.NewGuid().ToString();
            string nodeId = Guid.NewGuid().ToString().ToUpperInvariant();
            Guid formatId = Guid.NewGuid();
            using (var adapter = new DBAdapter2("catalog"))
            {
                adapter.Open(_projectFile, DataAccessModeEnum.ReadWrite);
                IProjectRecord2 project = adapter.CreateProjectRecord(_projectName);
                project.SaveEngineeringData(new byte[] { 1, 2, 3 });
                project.SaveCustomAttributes("<CustomItems/>");
                IDTMRecord2 dtm = project.DTMTable.Add(dtmId);
                dtm.SaveEngineeringData(new byte[] { 4, 5 });
                dtm.InstanceData.FormatId = formatId;
                dtm.InstanceData.Add("parameters", "Device parameters").WriteData(new byte[] { 9, 8, 7 });
                project.TopologyTable.Add(nodeId).SaveCustomAttributes("<Node/>");
                // The project is flushed before the first adapter is disposed. The second adapter
                // then reads everything back from storage.
                adapter.FlushProject(_projectName);
            }

            using (var adapter = new DBAdapter2("catalog"))
            {
                adapter.Open(_projectFile, DataAccessModeEnum.ReadWrite);
                IProjectRecord2 project = adapter.OpenProjectRecord(_projectName, DataAccessModeEnum.ReadWrite);
                Assert.Equal(new byte[] { 1, 2, 3 }, project.LoadEngineeringData());
                Assert.Equal("<CustomItems/>", project.LoadCustomAttributes());
                IDTMRecord2 dtm = project.DTMTable[dtmId];
                Assert.Equal(new byte[] { 4, 5 }, dtm.LoadEngineeringData());
                Assert.Equal(formatId, dtm.InstanceData.FormatId);
                Assert.Equal("Device parameters", dtm.InstanceData["parameters"].Descriptor);
                Assert.Equal(new byte[] { 9, 8, 7 }, dtm.InstanceData["parameters"].ReadData());
                Assert.Equal("<Node/>", project.TopologyTable[nodeId].LoadCustomAttributes());

                // Deleting a project that is still open is refused; after CloseProjectRecord the
                // same delete succeeds.
                Assert.Throws<DeleteProjectRecordException>(() => adapter.DeleteProjectRecord(_projectName));
                adapter.CloseProjectRecord(project);
                adapter.DeleteProjectRecord(_projectName);
                Assert.DoesNotContain(adapter.Projects, p => p.Name == _projectName);
            }
        }

        [Fact]
        public void DtmRemovedFromTheTableIsRemovedFromTheDatabaseOnSave()
        {
            string keptId = Guid.NewGuid().ToString();
            string removedId = Guid.NewGuid().ToString();
            using (var adapter = new DBAdapter2("catalog"))
            {
                adapter.Open(_projectFile, DataAccessModeEnum.ReadWrite);
                IProjectRecord2 project = adapter.CreateProjectRecord(_projectName);
                project.DTMTable.Add(keptId);
                project.DTMTable.Add(removedId).SaveEngineeringData(new byte[] { 1 });
                adapter.SaveProjectRecord(project);
                // Removing the DTM from the table is not enough on its own. The second save
                // carries the removal to the database, as the reopen below shows.
                project.DTMTable.Remove(removedId);
                adapter.SaveProjectRecord(project);
                adapter.CloseProjectRecord(project);

                project = adapter.OpenProjectRecord(_projectName, DataAccessModeEnum.ReadWrite);
                Assert.Equal(new[] { keptId }, project.DTMTable.Select(d => d.DTMID).ToArray());
                adapter.CloseProjectRecord(project);
                adapter.DeleteProjectRecord(_projectName);
            }
        }

        [Fact]
        public void SecondProjectUnderTheSameNameIsRefused()
        {
            using (var adapter = new DBAdapter2("catalog"))
            {
                adapter.Open(_projectFile, DataAccessModeEnum.ReadWrite);
                // The first record is closed straight away, so the refusal below comes from the
                // duplicate name and not from an open record.
                adapter.CloseProjectRecord(adapter.CreateProjectRecord(_projectName));

                Assert.Throws<CreateProjectRecordException>(() => adapter.CreateProjectRecord(_projectName));
                adapter.DeleteProjectRecord(_projectName);
            }
        }

        [Fact]
        public void MissingProjectFileIsNotCreatedForReadOnly()
        {
            using (var adapter = new DBAdapter2("catalog"))
            {
                // Read-only access needs an existing file: the open throws and leaves no empty
                // file behind.
                Assert.Throws<ProjectFileNotFoundException>(() => adapter.Open(_projectFile, DataAccessModeEnum.ReadOnly));
                Assert.False(File.Exists(_projectFile));
            }
        }
    }
}
