using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;

namespace Solreria.LordaRia.Dtm.Configuration
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Drawing;
    using System.Reflection;

    using Fdt;
    using Fdt.Dtm;
    using Fdt.Dtm.CommonComponent.Contract;
    using Fdt.Dtm.CommonComponent.Contract.Configuration;

    /// <summary>
    /// This interface is the DTM configuration component related part of the
    /// DTM Common Component. All necessary configuration information will
    /// be readout at runtime from an implementation of this interface.
    /// </summary>
    [DtmConfiguration("Solreria", "LordaRia")]
    public class DtmConfiguration : IDtmConfiguration, IDtmResources
    {
        /// <summary>
        /// CLR supported versions
        /// </summary>
        public const string SupportedClrVersions = "4.0";

        private List<TypeConfiguration> _typeConfigurations;
        private IdentityInfo _dtmIdentityInfo;
        private Dictionary<Guid, List<FdtIconInfo>> _fdtIconInfos;
        private Dictionary<Guid, List<FdtBitmapInfo>> _fdtBitmapInfos;
        private List<CompatibleDatasetFormat> _compatibleDatasetFormats;

        /// <summary>
        /// Initializes a new instance of the Solreria.LordaRia.Dtm.Configuration.DtmConfiguration class.
        /// </summary>
        public DtmConfiguration()
        {
            InitializeConfiguration();
        }

        #region Implementation of IDtmConfiguration

        /// <summary>
        /// Perform initializations during creation.
        /// </summary>
        /// <param name="dtmRootPath">
        /// Root path to the location where DTM related ressources are located
        /// </param>
        /// <param name="customSettings">Additional values for initialization required to e.g. by CommonServices.</param>
        /// <param name="dtmLogger">
        /// Instance of DtmLogger to allow operations spanning a FDT session to log in the
        /// same log file.
        /// </param>
        public void Initialize(string dtmRootPath, IDtmCustomSettings customSettings, IDtmLogger dtmLogger)
        {
        }

        /// <summary>
        /// Supplies all <see cref="Fdt.Dtm.CommonComponent.Contract.Configuration.TypeConfiguration"/>
        /// from the supported device types.
        /// </summary>
        /// <param name="progressCallback">
        /// Callback delegate for reporting on operation progress and
        /// for supporting cancelling of the operation
        /// </param>
        /// <returns>List of type configurations.</returns>
        public IEnumerable<TypeConfiguration> GetDeviceTypes(ProgressCallback progressCallback)
        {
            // Hands out the internal list itself, so a caller that casts it back could alter the
            // configuration.
            return _typeConfigurations;
        }

        /// <summary>
        /// Supplies the <see cref="Fdt.Dtm.CommonComponent.Contract.Configuration.TypeConfiguration"/> for given device type guid.
        /// </summary>
        /// <param name="identifier">Device type id</param>
        /// <returns>Type configuration object or null if unsupported.</returns>
        public TypeConfiguration GetDeviceType(Guid identifier)
        {
            // Returns null for any id other than the one configured device type, as the contract
            // requires for unsupported types.
            return _typeConfigurations.FirstOrDefault(tc => tc.Identity.Id == identifier);
        }

        /// <summary>
        /// Gets the identity of the DTM that is represented by the <see cref="Fdt.Dtm.CommonComponent.Contract.Configuration.IdentityInfo"/> object.
        /// </summary>
        public IdentityInfo DtmIdentity
        {
            get { return _dtmIdentityInfo; }
        }

        /// <summary>
        /// Gets a collection of <see cref="Fdt.Dtm.CommonComponent.Contract.Configuration.CompatibleDatasetFormat"/> interfaces that allow access to the
        /// data set format ids (<see cref="Fdt.Dtm.CommonComponent.Contract.Configuration.DatasetFormatId"/>) that are supported by the iDevice Type Manager (iDTM).
        /// It is used to export only the data of a single iDevice Type Manager (iDTM) instance for diagnosis purposes.
        /// </summary>
        public IEnumerable<CompatibleDatasetFormat> CompatibleDatasetFormats
        {
            get
            {
                // Null is passed through unchanged, and InitializeConfiguration always leaves this
                // null, so no dataset formats are advertised.
                if (_compatibleDatasetFormats == null)
                {
                    return null;
                }

                return new ReadOnlyCollection<CompatibleDatasetFormat>(_compatibleDatasetFormats);
            }
        }

        #endregion

        #region Implementation of IDtmResources

        /// <summary>
        /// Gets bitmaps that shall be provided from this dtm.
        /// </summary>
        /// <param name="deviceTypeId">The device type id.</param>
        /// <returns>List of bitmaps</returns>
        public IEnumerable<FdtBitmapInfo> GetFdtBitmaps(Guid deviceTypeId)
        {
            // Only device types registered with a non-null bitmap list have an entry. The single
            // type here passes null, so this always returns null for it.
            if (!_fdtBitmapInfos.ContainsKey(deviceTypeId))
            {
                return null;
            }
            return new ReadOnlyCollection<FdtBitmapInfo>(_fdtBitmapInfos[deviceTypeId]);
        }

        /// <summary>
        /// Gets icons that shall be provided from this dtm.
        /// </summary>
        /// <param name="deviceTypeId">The device type id.</param>
        /// <returns>list of icons</returns>
        public IEnumerable<FdtIconInfo> GetFdtIcons(Guid deviceTypeId)
        {
            // The ReadOnlyCollection wraps the stored list rather than copying it, so callers
            // cannot change the registered icons through it.
            if (!_fdtIconInfos.ContainsKey(deviceTypeId))
            {
                return null;
            }
            return new ReadOnlyCollection<FdtIconInfo>(_fdtIconInfos[deviceTypeId]);
        }
        #endregion

        /// <summary>
        /// Gets the icon with the given id.
        /// </summary>
        /// <param name="iconId">The icon id.</param>
        /// <returns>The icon.</returns>
        public Icon GetIcon(string iconId)
        {
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            string completeName = GetType().Namespace + ".Resources." + iconId;

            // The first lookup uses this type's namespace, which is spelled "LordaRia", while
            // the Resources class lives under "LordaRia". Because manifest names are matched
            // exactly, this lookup can miss, and the scan below then finds the resource by its
            // suffix.
            Stream iconStream = executingAssembly.GetManifestResourceStream(completeName);
            if (iconStream == null)
            {
                string casedInsensitiveName = ".Resources." + iconId;
                // The first name ending in ".Resources." + id wins, so two embedded resources
                // sharing that suffix resolve by enumeration order. EndsWith here uses the current
                // culture and stays case-sensitive.
                foreach (string name in executingAssembly.GetManifestResourceNames())
                {
                    if (name.EndsWith(casedInsensitiveName))
                    {
                        iconStream = executingAssembly.GetManifestResourceStream(name);
                        break;
                    }
                }

                // Throwing keeps a null stream from reaching the Icon constructor; callers get
                // MissingManifestResourceException for an unknown id.
                if (iconStream == null)
                {
                    throw new MissingManifestResourceException(string.Format(CultureInfo.InvariantCulture, "Can not get icon {0}.", iconId));
                }
            }

            // The stream is handed to the Icon and not disposed here.
            return new Icon(iconStream);
        }

        /// <summary>
        /// Gets the bitmap with the given Id.
        /// </summary>
        /// <param name="bitmapId">The bitmap id.</param>
        /// <returns>The bitmap.</returns>
        public Bitmap GetBitmap(string bitmapId)
        {
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            string completeName = GetType().Namespace + ".Resources." + bitmapId;

            // Same two-step lookup as GetIcon: exact name under this type's namespace first, then
            // a suffix scan over all manifest names.
            Stream iconStream = executingAssembly.GetManifestResourceStream(completeName);
            if (iconStream == null)
            {
                string casedInsensitiveName = ".Resources." + bitmapId;
                foreach (string name in executingAssembly.GetManifestResourceNames())
                {
                    if (name.EndsWith(casedInsensitiveName))
                    {
                        iconStream = executingAssembly.GetManifestResourceStream(name);
                        break;
                    }
                }

                // The message says "icon" for bitmaps as well, so it cannot tell the two lookups
                // apart.
                if (iconStream == null)
                {
                    throw new MissingManifestResourceException(string.Format(CultureInfo.InvariantCulture, "Can not get icon {0}.", bitmapId));
                }
            }
            
            // The stream is not disposed here, since a Bitmap built from a stream needs that
            // stream to stay open for the Bitmap's lifetime.
            return new Bitmap(iconStream);
        }

        /// <summary>
        /// Builds the whole configuration once from the constructor. Both resource dictionaries
        /// must exist before CreateDeviceTypeConfig runs, because that method adds to them.
        /// </summary>
        private void InitializeConfiguration()
        {
            _fdtIconInfos = new Dictionary<Guid, List<FdtIconInfo>>();
            _fdtBitmapInfos = new Dictionary<Guid, List<FdtBitmapInfo>>();

            _dtmIdentityInfo = new IdentityInfo(
                "{68e9c3e4-dd08-4048-a130-7f9ea56bf7dd}",
                "LordaRia",
                "Solreria",
                "1.1.0.0");

            _typeConfigurations = new List<TypeConfiguration>();

            List<FdtIconInfo> fdtIconInfos = new List<FdtIconInfo>();
            // This name is resolved later by GetIcon through the embedded ".Resources." lookup, so
            // it has to match the embedded file name.
            fdtIconInfos.Add(new FdtIconInfo("CommDeviceIcon.ico") { SemanticInfo = new SemanticInfo("FDT", "conceptualImage") });

            List<FdtBitmapInfo> fdtBitmapInfos = null;

            // The device type id string is parsed as a Guid when it is registered, so it must be a
            // valid Guid literal, or registration throws FormatException.
            DeviceTypeConfiguration deviceTypeConfig = CreateDeviceTypeConfig(
                "{33725d86-d1be-4801-a479-c9fbdb73c5e0}", 
                "LordaRia", 
                "Solreria", 
                "1.1.0.0",
                new DeviceClassification(DeviceClassification.ClassificationId.Communicator),
                DeviceTypeCategory.Device,
                "{555b76f7-e393-42ea-b879-2347190d54a1}",
                new BusCategory(new Guid("036d1498-387b-11d4-86e1-00e0987270b9"), "HART", BusCategory.CategoryType.Physical),
                fdtIconInfos,
                fdtBitmapInfos);
            // Descriptor is set to an empty string after construction rather than passed to the
            // constructor.
            deviceTypeConfig.Descriptor = "";
            _typeConfigurations.Add(deviceTypeConfig);

            // DataSetFormats
            _compatibleDatasetFormats = null;
        }

        private DeviceTypeConfiguration CreateDeviceTypeConfig(string deviceTypeId, string deviceTypeName,
                                                                                string deviceTypeVendor, string deviceTypeVersion, 
                                                                                DeviceClassification deviceClassification, 
                                                                                DeviceTypeCategory deviceTypeCategory, 
                                                                                string dataSetFormat, 
                                                                                BusCategory supportedBus,
                                                                                List<FdtIconInfo> iconInfos, 
                                                                                List<FdtBitmapInfo> bitmapInfos)
        {
            IdentityInfo identity = new IdentityInfo(deviceTypeId, deviceTypeName, deviceTypeVendor, deviceTypeVersion);
            if(iconInfos != null)
            {
                // Dictionary.Add throws on a duplicate key, so each device type id may be
                // registered only once per instance.
                _fdtIconInfos.Add(new Guid(deviceTypeId), iconInfos);
            }
            if(bitmapInfos != null)
            {
                _fdtBitmapInfos.Add(new Guid(deviceTypeId), bitmapInfos);
            }

            // NoBuildInCommunication declares that the device type has no built-in communication.
            return new DeviceTypeConfiguration(deviceTypeCategory, identity, new DatasetFormatId(dataSetFormat),
                            supportedBus, CommunicationCapability.NoBuildInCommunication, deviceClassification);
        }
    }
}
