// Stand-in for the OEM FDT container runtime's implementation of IRuntimeFrame: it keeps the
// runtime configuration, creates and opens projects in the environment's database and opens the
// DTM catalogue named by the configuration.
using System;
using System.IO;
using System.Xml;
using OEMFDTContainer.Runtime.Callbacks;
using OEMFDTContainer.Runtime.Exceptions;

namespace OEMFDTContainer.Runtime.Impl
{
    internal class RuntimeFrame : IRuntimeFrame
    {
        private readonly XmlDocument _configuration = new XmlDocument { XmlResolver = null };
        private readonly RuntimeFrameEvents _events = new RuntimeFrameEvents();
        private UserInformation _userInformation;
        private bool _started;

        public RuntimeFrame(string configurationXml)
        {
            _configuration.LoadXml(configurationXml);
        }

        public RuntimeFrameEvents Events
        {
            get { return _events; }
        }

        public void Start(IEnvironment environment, UserInformation userInformation, ILogEventListener logEventListener)
        {
            if (environment == null)
            {
                throw new ArgumentNullException("environment");
            }
            _userInformation = userInformation;
            _started = true;
        }

        public FDTValidator CreateFdtValidator(string schemaPath, bool validateAlways)
        {
            return new FDTValidator(schemaPath, validateAlways);
        }

        /// <summary>
        /// The catalogue file DTMCatalog.xml lies in the configuration's "DTMCatalogPath" folder.
        /// </summary>
        public IDTMCatalog GetDTMCatalog(DataAccessModeEnum dataAccessMode, ILogEventListener logEventListener)
        {
            RequireStarted();
            return new DTMCatalog(Path.Combine(GetDirectoryPath("DTMCatalogPath"), "DTMCatalog.xml"), dataAccessMode);
        }

        public IFrameProject CreateProject(string projectName, IEnvironment environment, ILogEventListener logEventListener)
        {
            RequireStarted();
            IProjectRecord2 record = environment.Database.CreateProjectRecord(projectName);
            return new FrameProject(environment.Database, record, _userInformation, DataAccessModeEnum.ReadWrite, new Lazy<IDTMCatalog>(() => GetDTMCatalog(DataAccessModeEnum.Read, logEventListener)));
        }

        public IFrameProject OpenProject(string projectName, IEnvironment environment, DataAccessModeEnum dataAccessMode, UserInformation userInformation, out UserInformation[] competitiveUsers, ILogEventListener logEventListener)
        {
            RequireStarted();
            competitiveUsers = new UserInformation[0];
            IProjectRecord2 record = environment.Database.OpenProjectRecord(projectName, dataAccessMode);
            var project = new FrameProject(environment.Database, record, userInformation, dataAccessMode, new Lazy<IDTMCatalog>(() => GetDTMCatalog(DataAccessModeEnum.Read, logEventListener)));
            project.Load();
            return project;
        }

        private void RequireStarted()
        {
            if (!_started)
            {
                throw new RuntimeFrameException("The runtime frame is not started.");
            }
        }

        private string GetDirectoryPath(string key)
        {
            XmlElement node = _configuration.SelectSingleNode("/configuration/appSettings/directorypaths/add[@key='" + key + "']") as XmlElement;
            if (node == null)
            {
                throw new RuntimeFrameException("The runtime configuration names no '" + key + "'.");
            }
            return node.GetAttribute("value");
        }
    }
}
