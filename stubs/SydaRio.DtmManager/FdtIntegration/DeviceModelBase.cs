// Stand-in for SydaRio.DtmManager.FdtIntegration.DeviceModelBase of the outside DTM framework: the
// business object of a DTM instance that the DTM Common Component creates. A derived device model
// creates the DTM's own components and hands them over through the protected setters; the base
// gives them the component services, the proxies, the offline dataset and its persistence.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Fdt.Dtm.Functions;
using SydaRio.DtmManager.Communication;
using SydaRio.DtmManager.Globalization;
using SydaRio.DtmManager.Gui;
using SydaRio.DtmManager.Parameter;
using SydaRio.DtmManager.Parameter.Groups;
using SydaRio.DtmManager.Parameter.Interfaces;
using SydaRio.DtmManager.ParameterExposure;
using SydaRio.DtmManager.ParameterExposure.Reporting;

namespace SydaRio.DtmManager.FdtIntegration
{
    public abstract class DeviceModelBase
    {
        protected DeviceModelBase(DtmComponent dtmComponent)
        {
            if (dtmComponent == null)
            {
                throw new ArgumentNullException("dtmComponent");
            }

            DtmComponent = dtmComponent;
            dtmComponent.DeviceModel = this;
            DtmProxies = new DtmProxyManager(dtmComponent);
            ResourceProvider = new ResourceProvider();
            CurrentCulture = CultureInfo.CurrentUICulture;
        }

        public DtmComponent DtmComponent { get; private set; }

        public DtmProxyManager DtmProxies { get; private set; }

        public ResourceProvider ResourceProvider { get; private set; }

        public CultureInfo CurrentCulture { get; set; }

        public Guid DtmSystemTag
        {
            get { return DtmComponent.RuntimeInformation.DtmSystemTag; }
        }

        public OfflineParameterModel OfflineDataset { get; protected set; }

        public CommunicationHandlerBase CommunicationHandler { get; protected set; }

        public ChildCommunicationChannel ChildCommunicationChannel { get; protected set; }

        public UserInterfaceConnectorBase UserInterfaceConnector { get; protected set; }

        public ReportingBase Reporting { get; protected set; }

        public InstanceDataBase InstanceData { get; protected set; }

        public PortsBase Ports { get; protected set; }

        public HardwareInformationBase HardwareInformation { get; protected set; }

        public NetworkDataBase NetworkData { get; protected set; }

        public NetworkInfoValidationBase NetworkInfoValidation { get; protected set; }

        public ProcessImageBase ProcessImage { get; protected set; }

        public CommandFunctionBase CommandFunctions { get; protected set; }

        /// <summary>
        /// Asks the frame to read the DTM's function list again; no frame reads it in this build.
        /// </summary>
        public void RefreshFunctions()
        {
        }

        /// <summary>
        /// The DTM's executable function with the id, as the frame lists it, or null for an id the
        /// DTM does not have.
        /// </summary>
        public ExecutableFunction GetExecutableFunction(int functionId)
        {
            string id = functionId.ToString(CultureInfo.InvariantCulture);
            return GetExecutableFunctions().FirstOrDefault(function => function.FunctionId == id);
        }

        /// <summary>
        /// The DTM's user interface functions as the frame lists them: one for each constant marked
        /// ExecutableFunctionId in the classes marked ExecutableFunctionIdConstants of the device
        /// model's assembly and the assemblies it references that build on this framework.
        /// </summary>
        public IEnumerable<ExecutableFunction> GetExecutableFunctions()
        {
            Assembly own = GetType().Assembly;
            string framework = typeof(ExecutableFunctionIdAttribute).Assembly.GetName().Name;
            var assemblies = new List<Assembly> { own };
            foreach (AssemblyName reference in own.GetReferencedAssemblies())
            {
                try
                {
                    Assembly assembly = Assembly.Load(reference);
                    if (assembly.GetReferencedAssemblies().Any(name => name.Name == framework))
                    {
                        assemblies.Add(assembly);
                    }
                }
                catch (Exception)
                {
                    // An assembly the runtime cannot load holds no function ids of the DTM.
                }
            }

            return assemblies.SelectMany(LoadableTypes)
                             .Where(type => type.IsDefined(typeof(ExecutableFunctionIdConstantsAttribute), false))
                             .SelectMany(type => type.GetFields(BindingFlags.Public | BindingFlags.Static))
                             .Where(field => field.IsLiteral && field.IsDefined(typeof(ExecutableFunctionIdAttribute), false))
                             .Select(field => (ExecutableFunction)new UiFunction { FunctionId = Convert.ToString(field.GetRawConstantValue(), CultureInfo.InvariantCulture) })
                             .ToList();
        }

        private static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(type => type != null);
            }
        }

        public IParameterGroup GetOfflineParameterGroup(string groupId)
        {
            return OfflineDataset.GroupAccess.GetGroup(groupId);
        }

        /// <summary>
        /// Reads the values the frame stores for the group's parameters into the offline dataset;
        /// parameters with no stored value keep theirs.
        /// </summary>
        public void LoadAllParametersInGroup(string groupId)
        {
            IParameterGroup group = GetOfflineParameterGroup(groupId);
            if (group == null)
            {
                throw new ArgumentException("Unknown parameter group: " + groupId, "groupId");
            }

            foreach (IParameter parameter in group.Parameters)
            {
                object value;
                if (DtmComponent.StoredData.TryGetValue(parameter.Id, out value))
                {
                    parameter.ValueObject = value;
                }
            }
        }

        /// <summary>Hands the values of the group's parameters to the frame to store.</summary>
        public void SaveAllParametersInGroup(IParameterGroup group, OpenTransaction openTransaction)
        {
            if (group == null)
            {
                throw new ArgumentNullException("group");
            }

            foreach (IParameter parameter in group.Parameters.ToList())
            {
                DtmComponent.StoredData[parameter.Id] = parameter.ValueObject;
            }
        }
    }
}
