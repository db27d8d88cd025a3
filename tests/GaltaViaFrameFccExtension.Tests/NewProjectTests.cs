/*
 * This base fixture is shared by the add-in tests. Its constructor registers the services the
 * add-in looks up in a ContainerService, starts the runtime and creates a project under a unique
 * name. Dispose releases the project and deletes its record. xUnit builds one instance per test,
 * so each test gets its own project, records and exception manager.
 */
using System;
using System.IO;
using Fdt.Dtm;
using GaltaVia.FrameFccExtension;
using GaltaVia.FrameFccExtension.Impl;
using GaltaVia.FrameInterface;
using GaltaVia.FrameShellApplication;
using OEMFDTContainer.Runtime;
using SydaRio.FdtContainer.DbAdapter;
using SydaRioFdtContainerDbAdapter.Tests;

namespace GaltaViaFrameFccExtension.Tests
{
    /// <summary>
    /// The add-in started on the runtime stand-in with a new project in the PostgreSQL project
    /// database named by VALVUEDB_CONNECTION; the export tool's tests (007) compile this file too.
    /// </summary>
    public abstract class NewProjectTests : IDisposable
    {
        /// <summary>
        /// The Guid keeps this project's name apart from projects of other tests or earlier runs.
        /// </summary>
        protected readonly string _projectName = "Project " + Guid.NewGuid();
        protected readonly ExceptionManager _exceptionManager = new ExceptionManager();
        protected readonly FDTService _fdtService = new FDTService();
        protected readonly RecordDataService _records = new RecordDataService();

        protected NewProjectTests()
        {
            // Relative paths then resolve against the test output folder.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Fdt2Schema.Create();
            var container = new ContainerService();
            container.Register<IResourceService>(new ResourceService());
            // The registered instances are the same fields the tests read, so reports land in
            // _exceptionManager.Reported.
            container.Register<IExceptionManager>(_exceptionManager);
            container.Register<ISecurityService>(new SecurityService(new SecurityUser { UserName = "engineer" }, new SecurityRole { RoleEnum = 3, RoleName = "Planning" }));
            container.Register<IAuditTrailService>(new AuditTrailService());
            // One RecordDataService serves the project, DTM and topology record interfaces.
            container.Register<IProjectRecordDataService>(_records);
            container.Register<IDTMRecordDataService>(_records);
            container.Register<ITopologyRecordDataService>(_records);
            _fdtService.Initialize(container);
            _fdtService.StartRuntime();
            _fdtService.CreateProject(_projectName);
        }

        public void Dispose()
        {
            // The database adapter is taken before the project is released; the record is deleted
            // after the release, and the adapter is disposed last.
            var database = (DBAdapter2)_fdtService.Environment.Database;
            _fdtService.ProjectService.DisposeRequest(true);
            database.DeleteProjectRecord(_projectName);
            database.Dispose();
        }

        protected IDTMItem AddDtm(string name, DtmCategory category)
        {
            // This builds minimal FDT 1.2 type info whose ProgId is the name plus .DTM and whose
            // device type XML is an empty DtmDeviceType element.
            var typeInfo = new Fdt12xTypeInfoProvider { Name = name, DTMType = category, DtmProgId = name + ".DTM", XmlDeviceTypeInfo = "<DtmDeviceType />" };
            return ((DTMListService)_fdtService.ProjectService.DTMListService).AddDTM(typeInfo);
        }
    }
}
