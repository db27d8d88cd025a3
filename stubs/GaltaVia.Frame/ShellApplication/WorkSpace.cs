// Stand-in for GaltaVia.FrameShellApplication.WorkSpace of the frame shell.
using System;
using System.Threading;
using GaltaVia.FrameData;
using GaltaVia.FrameInterface;
using GaltaVia.FrameUtil;
namespace GaltaVia.FrameShellApplication
{
    /// <summary>The shell: it works in its program folder, creates its services, loads the FDT add-in
    /// named by the app setting "FDTServiceAddIn" (an assembly-qualified type name) and opens the
    /// project named by the app setting "ProjectName".</summary>
    public class WorkSpace
    {
        private static readonly WorkSpace Instance = new WorkSpace();
        private readonly ContainerService _container = new ContainerService();

        private WorkSpace()
        {
        }

        public static WorkSpace GetInstance()
        {
            return Instance;
        }

        public IContainerService Container
        {
            get { return _container; }
        }

        /// <summary>
        /// Registers the shell's own services.
        /// </summary>
        public void PreStartUp()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            OptionManager options = OptionManager.GetInstance();
            int role;
            int.TryParse(options.GetAppSettings("UserRole"), out role);
            _container.UIExecutionContext = SynchronizationContext.Current;
            _container.Register<IResourceService>(new ResourceService());
            _container.Register<IExceptionManager>(new ExceptionManager());
            _container.Register<ISecurityService>(new SecurityService(new SecurityUser { UserName = Environment.UserName }, new SecurityRole { RoleEnum = role, RoleName = options.GetAppSettings("UserRoleName") }));
            _container.Register<IRegistrationService>(new RegistrationService());
            _container.Register<ILogManager>(new LogManager());
            _container.Register<IAuditTrailService>(new AuditTrailService());
            _container.Register<IProjectXmlDataService>(new ProjectXmlDataService());
            _container.Register<IValveDataService>(new ValveDataService());
            _container.Register<IVLMDataService>(new VLMDataService());
            _container.Register<ISequencerExecutionService>(new SequencerExecutionService());
            _container.Register<IDeviceIdentifyService>(new DeviceIdentifyService());
            var records = new RecordDataService();
            _container.Register<IProjectRecordDataService>(records);
            _container.Register<IDTMRecordDataService>(records);
            _container.Register<ITopologyRecordDataService>(records);
        }

        /// <summary>
        /// Loads the FDT add-in, registers it as the FDT service and initializes it; with a project
        /// named, starts the runtime and opens that project (a new one when it is not stored yet).
        /// </summary>
        public void StartUp()
        {
            string addInType = OptionManager.GetInstance().GetAppSettings("FDTServiceAddIn");
            if (string.IsNullOrEmpty(addInType))
            {
                throw new ConfigurationNotFountException("The app setting FDTServiceAddIn names no FDT add-in.");
            }
            var fdtService = (IFDTService)Activator.CreateInstance(Type.GetType(addInType, true));
            _container.Register<IFDTService>(fdtService);
            fdtService.Initialize(_container);
            string projectName = OptionManager.GetInstance().GetAppSettings("ProjectName");
            if (!string.IsNullOrEmpty(projectName))
            {
                fdtService.StartRuntime();
                fdtService.OpenProject(projectName);
            }
        }
    }
}
