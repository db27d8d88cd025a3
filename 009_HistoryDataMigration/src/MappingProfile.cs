/*
 * Sets up AutoMapper to copy rows from the SqlModels table classes into the PgsqlModels classes of
 * the same name, one map per table pair. Most maps use AutoMapper's naming convention: a
 * destination member is filled from the source member with the matching name, and AutoMapper
 * applies its built-in conversions where the types differ. The Fdt2 table maps also override
 * chosen members. Those members are turned into uppercase text with ToString().ToUpperInvariant(),
 * and one nullable value is guarded so that a missing value maps to null. The profile only holds
 * configuration: no row is converted until a mapper built from a configuration that includes it is
 * asked to map a source instance.
 */
using AutoMapper;
using System.Linq.Expressions;

using TblArea = HistoryDataMigration.SqlModels.TblArea;
using TblAuditTrail = HistoryDataMigration.SqlModels.TblAuditTrail;
using TblAuditTrailAcknowledgement = HistoryDataMigration.SqlModels.TblAuditTrailAcknowledgement;
using TblAuditTrailCategory = HistoryDataMigration.SqlModels.TblAuditTrailCategory;
using TblDataSetFormat = HistoryDataMigration.SqlModels.TblDataSetFormat;
using TblDefaultDtm = HistoryDataMigration.SqlModels.TblDefaultDtm;
using TblDeletedDtmrecordDatum = HistoryDataMigration.SqlModels.TblDeletedDtmrecordDatum;
using TblDeviceAreaMap = HistoryDataMigration.SqlModels.TblDeviceAreaMap;
using TblDeviceClassification = HistoryDataMigration.SqlModels.TblDeviceClassification;
using TblDeviceConfiguration = HistoryDataMigration.SqlModels.TblDeviceConfiguration;
using TblDeviceIdentification = HistoryDataMigration.SqlModels.TblDeviceIdentification;
using TblDeviceType = HistoryDataMigration.SqlModels.TblDeviceType;
using TblDeviceTypeReassignment = HistoryDataMigration.SqlModels.TblDeviceTypeReassignment;
using TblDeviceVendor = HistoryDataMigration.SqlModels.TblDeviceVendor;
using TblDtmcatalog = HistoryDataMigration.SqlModels.TblDtmcatalog;
using TblDtminfo = HistoryDataMigration.SqlModels.TblDtminfo;
using TblDtmmodificationFlag = HistoryDataMigration.SqlModels.TblDtmmodificationFlag;
using TblDtmprotocol = HistoryDataMigration.SqlModels.TblDtmprotocol;
using TblDtmrecordDatum = HistoryDataMigration.SqlModels.TblDtmrecordDatum;
using TblDtmtype = HistoryDataMigration.SqlModels.TblDtmtype;
using TblDtmvendor = HistoryDataMigration.SqlModels.TblDtmvendor;
using TblFdt2BinaryDatum = HistoryDataMigration.SqlModels.TblFdt2BinaryDatum;
using TblFdt2DeviceAvailable = HistoryDataMigration.SqlModels.TblFdt2DeviceAvailable;
using TblFdt2Dtmcatalog = HistoryDataMigration.SqlModels.TblFdt2Dtmcatalog;
using TblFdt2DtminstanceDataTable = HistoryDataMigration.SqlModels.TblFdt2DtminstanceDataTable;
using TblFdt2Dtmtable = HistoryDataMigration.SqlModels.TblFdt2Dtmtable;
using TblFdt2ProjectTable = HistoryDataMigration.SqlModels.TblFdt2ProjectTable;
using TblFdt2TopologyTable = HistoryDataMigration.SqlModels.TblFdt2TopologyTable;
using TblFdt2XmlDatum = HistoryDataMigration.SqlModels.TblFdt2XmlDatum;
using TblLanguage = HistoryDataMigration.SqlModels.TblLanguage;
using TblLicensedDeviceType = HistoryDataMigration.SqlModels.TblLicensedDeviceType;
using TblNetworkType = HistoryDataMigration.SqlModels.TblNetworkType;
using TblNetworkTypeDeviceTypeAssoc = HistoryDataMigration.SqlModels.TblNetworkTypeDeviceTypeAssoc;
using TblOvdDatum = HistoryDataMigration.SqlModels.TblOvdDatum;
using TblPositionerConfiguration = HistoryDataMigration.SqlModels.TblPositionerConfiguration;
using TblPositionerValveAssoc = HistoryDataMigration.SqlModels.TblPositionerValveAssoc;
using TblProjectRecordDatum = HistoryDataMigration.SqlModels.TblProjectRecordDatum;
using TblProjectXmlDatum = HistoryDataMigration.SqlModels.TblProjectXmlDatum;
using TblProtocol = HistoryDataMigration.SqlModels.TblProtocol;
using TblRequiredProtocol = HistoryDataMigration.SqlModels.TblRequiredProtocol;
using TblSequencer = HistoryDataMigration.SqlModels.TblSequencer;
using TblSequencerExecution = HistoryDataMigration.SqlModels.TblSequencerExecution;
using TblSequencerTaskExecution = HistoryDataMigration.SqlModels.TblSequencerTaskExecution;
using TblSequencerTaskOverride = HistoryDataMigration.SqlModels.TblSequencerTaskOverride;
using TblSetting = HistoryDataMigration.SqlModels.TblSetting;
using TblSignatureDatum = HistoryDataMigration.SqlModels.TblSignatureDatum;
using TblSupportedDataSetFormat = HistoryDataMigration.SqlModels.TblSupportedDataSetFormat;
using TblSupportedProtocol = HistoryDataMigration.SqlModels.TblSupportedProtocol;
using TblTestAutoTune = HistoryDataMigration.SqlModels.TblTestAutoTune;
using TblTestDtmsoftware = HistoryDataMigration.SqlModels.TblTestDtmsoftware;
using TblTestFindStop = HistoryDataMigration.SqlModels.TblTestFindStop;
using TblTestFloatDatum = HistoryDataMigration.SqlModels.TblTestFloatDatum;
using TblTestGroup = HistoryDataMigration.SqlModels.TblTestGroup;
using TblTestOperation = HistoryDataMigration.SqlModels.TblTestOperation;
using TblTestPcsoftware = HistoryDataMigration.SqlModels.TblTestPcsoftware;
using TblTestRampGroup = HistoryDataMigration.SqlModels.TblTestRampGroup;
using TblTestRampIndividual = HistoryDataMigration.SqlModels.TblTestRampIndividual;
using TblTestSignatureGroup = HistoryDataMigration.SqlModels.TblTestSignatureGroup;
using TblTestSignatureIndividual = HistoryDataMigration.SqlModels.TblTestSignatureIndividual;
using TblTestStepGroup = HistoryDataMigration.SqlModels.TblTestStepGroup;
using TblTestStepIndividual = HistoryDataMigration.SqlModels.TblTestStepIndividual;
using TblTestUser = HistoryDataMigration.SqlModels.TblTestUser;
using TblTopologyRecordDatum = HistoryDataMigration.SqlModels.TblTopologyRecordDatum;
using TblUserAccount = HistoryDataMigration.SqlModels.TblUserAccount;
using TblUserGroup = HistoryDataMigration.SqlModels.TblUserGroup;
using TblUserLockOut = HistoryDataMigration.SqlModels.TblUserLockOut;
using TblUserPrivilege = HistoryDataMigration.SqlModels.TblUserPrivilege;
using TblUserPrivilegeAssignment = HistoryDataMigration.SqlModels.TblUserPrivilegeAssignment;
using TblUserRole = HistoryDataMigration.SqlModels.TblUserRole;
using TblValveActuation = HistoryDataMigration.SqlModels.TblValveActuation;
using TblValveAreaMap = HistoryDataMigration.SqlModels.TblValveAreaMap;
using TblValveBodySamaterial = HistoryDataMigration.SqlModels.TblValveBodySamaterial;
using TblValveBoltingMaterial = HistoryDataMigration.SqlModels.TblValveBoltingMaterial;
using TblValveBooster = HistoryDataMigration.SqlModels.TblValveBooster;
using TblValveDetail = HistoryDataMigration.SqlModels.TblValveDetail;
using TblValveIdentity = HistoryDataMigration.SqlModels.TblValveIdentity;
using TblValveInformation = HistoryDataMigration.SqlModels.TblValveInformation;
using TblValveNote = HistoryDataMigration.SqlModels.TblValveNote;
using TblValvePackingMaterial = HistoryDataMigration.SqlModels.TblValvePackingMaterial;
using TblValvePositioner = HistoryDataMigration.SqlModels.TblValvePositioner;
using TblValveReducer = HistoryDataMigration.SqlModels.TblValveReducer;
using TblValveSa = HistoryDataMigration.SqlModels.TblValveSa;
using TblValveService = HistoryDataMigration.SqlModels.TblValveService;
using TblValveServiceData12 = HistoryDataMigration.SqlModels.TblValveServiceData12;
using TblValveServiceData34 = HistoryDataMigration.SqlModels.TblValveServiceData34;
using TblValveServiceData56 = HistoryDataMigration.SqlModels.TblValveServiceData56;
using TblValveServiceData78 = HistoryDataMigration.SqlModels.TblValveServiceData78;
using TblValveServiceHeader = HistoryDataMigration.SqlModels.TblValveServiceHeader;
using TblValveSolenoid = HistoryDataMigration.SqlModels.TblValveSolenoid;
using TblValveSwitch = HistoryDataMigration.SqlModels.TblValveSwitch;
using TblValveTransducer = HistoryDataMigration.SqlModels.TblValveTransducer;
using TblValveTransferLockup = HistoryDataMigration.SqlModels.TblValveTransferLockup;
using TblValveTrimMaterial = HistoryDataMigration.SqlModels.TblValveTrimMaterial;
using TblValveTubingAirset = HistoryDataMigration.SqlModels.TblValveTubingAirset;
using TblValVueVersion = HistoryDataMigration.SqlModels.TblValVueVersion;

using PgsqlTblArea = HistoryDataMigration.PgsqlModels.TblArea;
using PgsqlTblAuditTrail = HistoryDataMigration.PgsqlModels.TblAuditTrail;
using PgsqlTblAuditTrailAcknowledgement = HistoryDataMigration.PgsqlModels.TblAuditTrailAcknowledgement;
using PgsqlTblAuditTrailCategory = HistoryDataMigration.PgsqlModels.TblAuditTrailCategory;
using PgsqlTblDataSetFormat = HistoryDataMigration.PgsqlModels.TblDataSetFormat;
using PgsqlTblDefaultDtm = HistoryDataMigration.PgsqlModels.TblDefaultDtm;
using PgsqlTblDeletedDtmrecordDatum = HistoryDataMigration.PgsqlModels.TblDeletedDtmrecordDatum;
using PgsqlTblDeviceAreaMap = HistoryDataMigration.PgsqlModels.TblDeviceAreaMap;
using PgsqlTblDeviceClassification = HistoryDataMigration.PgsqlModels.TblDeviceClassification;
using PgsqlTblDeviceConfiguration = HistoryDataMigration.PgsqlModels.TblDeviceConfiguration;
using PgsqlTblDeviceIdentification = HistoryDataMigration.PgsqlModels.TblDeviceIdentification;
using PgsqlTblDeviceType = HistoryDataMigration.PgsqlModels.TblDeviceType;
using PgsqlTblDeviceTypeReassignment = HistoryDataMigration.PgsqlModels.TblDeviceTypeReassignment;
using PgsqlTblDeviceVendor = HistoryDataMigration.PgsqlModels.TblDeviceVendor;
using PgsqlTblDtmcatalog = HistoryDataMigration.PgsqlModels.TblDtmcatalog;
using PgsqlTblDtminfo = HistoryDataMigration.PgsqlModels.TblDtminfo;
using PgsqlTblDtmmodificationFlag = HistoryDataMigration.PgsqlModels.TblDtmmodificationFlag;
using PgsqlTblDtmprotocol = HistoryDataMigration.PgsqlModels.TblDtmprotocol;
using PgsqlTblDtmrecordDatum = HistoryDataMigration.PgsqlModels.TblDtmrecordDatum;
using PgsqlTblDtmtype = HistoryDataMigration.PgsqlModels.TblDtmtype;
using PgsqlTblDtmvendor = HistoryDataMigration.PgsqlModels.TblDtmvendor;
using PgsqlTblFdt2BinaryDatum = HistoryDataMigration.PgsqlModels.TblFdt2BinaryDatum;
using PgsqlTblFdt2DeviceAvailable = HistoryDataMigration.PgsqlModels.TblFdt2DeviceAvailable;
using PgsqlTblFdt2Dtmcatalog = HistoryDataMigration.PgsqlModels.TblFdt2Dtmcatalog;
using PgsqlTblFdt2DtminstanceDataTable = HistoryDataMigration.PgsqlModels.TblFdt2DtminstanceDataTable;
using PgsqlTblFdt2Dtmtable = HistoryDataMigration.PgsqlModels.TblFdt2Dtmtable;
using PgsqlTblFdt2ProjectTable = HistoryDataMigration.PgsqlModels.TblFdt2ProjectTable;
using PgsqlTblFdt2TopologyTable = HistoryDataMigration.PgsqlModels.TblFdt2TopologyTable;
using PgsqlTblFdt2XmlDatum = HistoryDataMigration.PgsqlModels.TblFdt2XmlDatum;
using PgsqlTblLanguage = HistoryDataMigration.PgsqlModels.TblLanguage;
using PgsqlTblLicensedDeviceType = HistoryDataMigration.PgsqlModels.TblLicensedDeviceType;
using PgsqlTblNetworkType = HistoryDataMigration.PgsqlModels.TblNetworkType;
using PgsqlTblNetworkTypeDeviceTypeAssoc = HistoryDataMigration.PgsqlModels.TblNetworkTypeDeviceTypeAssoc;
using PgsqlTblOvdDatum = HistoryDataMigration.PgsqlModels.TblOvdDatum;
using PgsqlTblPositionerConfiguration = HistoryDataMigration.PgsqlModels.TblPositionerConfiguration;
using PgsqlTblPositionerValveAssoc = HistoryDataMigration.PgsqlModels.TblPositionerValveAssoc;
using PgsqlTblProjectRecordDatum = HistoryDataMigration.PgsqlModels.TblProjectRecordDatum;
using PgsqlTblProjectXmlDatum = HistoryDataMigration.PgsqlModels.TblProjectXmlDatum;
using PgsqlTblProtocol = HistoryDataMigration.PgsqlModels.TblProtocol;
using PgsqlTblRequiredProtocol = HistoryDataMigration.PgsqlModels.TblRequiredProtocol;
using PgsqlTblSequencer = HistoryDataMigration.PgsqlModels.TblSequencer;
using PgsqlTblSequencerExecution = HistoryDataMigration.PgsqlModels.TblSequencerExecution;
using PgsqlTblSequencerTaskExecution = HistoryDataMigration.PgsqlModels.TblSequencerTaskExecution;
using PgsqlTblSequencerTaskOverride = HistoryDataMigration.PgsqlModels.TblSequencerTaskOverride;
using PgsqlTblSetting = HistoryDataMigration.PgsqlModels.TblSetting;
using PgsqlTblSignatureDatum = HistoryDataMigration.PgsqlModels.TblSignatureDatum;
using PgsqlTblSupportedDataSetFormat = HistoryDataMigration.PgsqlModels.TblSupportedDataSetFormat;
using PgsqlTblSupportedProtocol = HistoryDataMigration.PgsqlModels.TblSupportedProtocol;
using PgsqlTblTestAutoTune = HistoryDataMigration.PgsqlModels.TblTestAutoTune;
using PgsqlTblTestDtmsoftware = HistoryDataMigration.PgsqlModels.TblTestDtmsoftware;
using PgsqlTblTestFindStop = HistoryDataMigration.PgsqlModels.TblTestFindStop;
using PgsqlTblTestFloatDatum = HistoryDataMigration.PgsqlModels.TblTestFloatDatum;
using PgsqlTblTestGroup = HistoryDataMigration.PgsqlModels.TblTestGroup;
using PgsqlTblTestOperation = HistoryDataMigration.PgsqlModels.TblTestOperation;
using PgsqlTblTestPcsoftware = HistoryDataMigration.PgsqlModels.TblTestPcsoftware;
using PgsqlTblTestRampGroup = HistoryDataMigration.PgsqlModels.TblTestRampGroup;
using PgsqlTblTestRampIndividual = HistoryDataMigration.PgsqlModels.TblTestRampIndividual;
using PgsqlTblTestSignatureGroup = HistoryDataMigration.PgsqlModels.TblTestSignatureGroup;
using PgsqlTblTestSignatureIndividual = HistoryDataMigration.PgsqlModels.TblTestSignatureIndividual;
using PgsqlTblTestStepGroup = HistoryDataMigration.PgsqlModels.TblTestStepGroup;
using PgsqlTblTestStepIndividual = HistoryDataMigration.PgsqlModels.TblTestStepIndividual;
using PgsqlTblTestUser = HistoryDataMigration.PgsqlModels.TblTestUser;
using PgsqlTblTopologyRecordDatum = HistoryDataMigration.PgsqlModels.TblTopologyRecordDatum;
using PgsqlTblUserAccount = HistoryDataMigration.PgsqlModels.TblUserAccount;
using PgsqlTblUserGroup = HistoryDataMigration.PgsqlModels.TblUserGroup;
using PgsqlTblUserLockOut = HistoryDataMigration.PgsqlModels.TblUserLockOut;
using PgsqlTblUserPrivilege = HistoryDataMigration.PgsqlModels.TblUserPrivilege;
using PgsqlTblUserPrivilegeAssignment = HistoryDataMigration.PgsqlModels.TblUserPrivilegeAssignment;
using PgsqlTblUserRole = HistoryDataMigration.PgsqlModels.TblUserRole;
using PgsqlTblValveActuation = HistoryDataMigration.PgsqlModels.TblValveActuation;
using PgsqlTblValveAreaMap = HistoryDataMigration.PgsqlModels.TblValveAreaMap;
using PgsqlTblValveBodySamaterial = HistoryDataMigration.PgsqlModels.TblValveBodySamaterial;
using PgsqlTblValveBoltingMaterial = HistoryDataMigration.PgsqlModels.TblValveBoltingMaterial;
using PgsqlTblValveBooster = HistoryDataMigration.PgsqlModels.TblValveBooster;
using PgsqlTblValveDetail = HistoryDataMigration.PgsqlModels.TblValveDetail;
using PgsqlTblValveIdentity = HistoryDataMigration.PgsqlModels.TblValveIdentity;
using PgsqlTblValveInformation = HistoryDataMigration.PgsqlModels.TblValveInformation;
using PgsqlTblValveNote = HistoryDataMigration.PgsqlModels.TblValveNote;
using PgsqlTblValvePackingMaterial = HistoryDataMigration.PgsqlModels.TblValvePackingMaterial;
using PgsqlTblValvePositioner = HistoryDataMigration.PgsqlModels.TblValvePositioner;
using PgsqlTblValveReducer = HistoryDataMigration.PgsqlModels.TblValveReducer;
using PgsqlTblValveSa = HistoryDataMigration.PgsqlModels.TblValveSa;
using PgsqlTblValveService = HistoryDataMigration.PgsqlModels.TblValveService;
using PgsqlTblValveServiceData12 = HistoryDataMigration.PgsqlModels.TblValveServiceData12;
using PgsqlTblValveServiceData34 = HistoryDataMigration.PgsqlModels.TblValveServiceData34;
using PgsqlTblValveServiceData56 = HistoryDataMigration.PgsqlModels.TblValveServiceData56;
using PgsqlTblValveServiceData78 = HistoryDataMigration.PgsqlModels.TblValveServiceData78;
using PgsqlTblValveServiceHeader = HistoryDataMigration.PgsqlModels.TblValveServiceHeader;
using PgsqlTblValveSolenoid = HistoryDataMigration.PgsqlModels.TblValveSolenoid;
using PgsqlTblValveSwitch = HistoryDataMigration.PgsqlModels.TblValveSwitch;
using PgsqlTblValveTransducer = HistoryDataMigration.PgsqlModels.TblValveTransducer;
using PgsqlTblValveTransferLockup = HistoryDataMigration.PgsqlModels.TblValveTransferLockup;
using PgsqlTblValveTrimMaterial = HistoryDataMigration.PgsqlModels.TblValveTrimMaterial;
using PgsqlTblValveTubingAirset = HistoryDataMigration.PgsqlModels.TblValveTubingAirset;
using PgsqlTblValVueVersion = HistoryDataMigration.PgsqlModels.TblValVueVersion;

namespace HistoryDataMigration
{
    /// <summary>
    /// Deriving from Profile lets these maps be added to a MapperConfiguration as one unit, for
    /// example through AddProfile or assembly scanning. The aliases above differ only in namespace,
    /// so each CreateMap call pairs a source table class with its destination class. Adding a table
    /// to the migration means adding both aliases and one CreateMap line here; without a map,
    /// asking the mapper for that pair fails when the row is mapped.
    /// </summary>
    public class MappingProfile : Profile
    {
        /// <summary>
        /// The maps are registered in the constructor because AutoMapper reads a profile's maps
        /// when the profile is added to a configuration. The calls are independent of one another,
        /// so their order has no effect on the result. A destination member that has no source
        /// member of the same name and no ForMember rule is left unmapped. If the configuration is
        /// validated with AssertConfigurationIsValid, such a member is reported as an error before
        /// any data is moved.
        /// </summary>
        public MappingProfile()
        {
            // This map and the others without ForMember rely on AutoMapper's conventions alone.
            // Each destination property takes the value of the source property with the same name,
            // and AutoMapper converts the value where the two types differ and it has a built-in
            // conversion. Renaming a property on only one side silently stops that column from
            // being copied, unless the configuration is validated.
            CreateMap<TblArea, PgsqlTblArea>();
            CreateMap<TblAuditTrail, PgsqlTblAuditTrail>();
            CreateMap<TblAuditTrailAcknowledgement, PgsqlTblAuditTrailAcknowledgement>();
            CreateMap<TblAuditTrailCategory, PgsqlTblAuditTrailCategory>();
            CreateMap<TblDataSetFormat, PgsqlTblDataSetFormat>();
            CreateMap<TblDefaultDtm, PgsqlTblDefaultDtm>();
            CreateMap<TblDeletedDtmrecordDatum, PgsqlTblDeletedDtmrecordDatum>();
            CreateMap<TblDeviceAreaMap, PgsqlTblDeviceAreaMap>();
            CreateMap<TblDeviceClassification, PgsqlTblDeviceClassification>();
            CreateMap<TblDeviceConfiguration, PgsqlTblDeviceConfiguration>();
            CreateMap<TblDeviceIdentification, PgsqlTblDeviceIdentification>();
            CreateMap<TblDeviceType, PgsqlTblDeviceType>();
            CreateMap<TblDeviceTypeReassignment, PgsqlTblDeviceTypeReassignment>();
            CreateMap<TblDeviceVendor, PgsqlTblDeviceVendor>();
            CreateMap<TblDtmcatalog, PgsqlTblDtmcatalog>();
            CreateMap<TblDtminfo, PgsqlTblDtminfo>();
            CreateMap<TblDtmmodificationFlag, PgsqlTblDtmmodificationFlag>();
            CreateMap<TblDtmprotocol, PgsqlTblDtmprotocol>();
            CreateMap<TblDtmrecordDatum, PgsqlTblDtmrecordDatum>();
            CreateMap<TblDtmtype, PgsqlTblDtmtype>();
            CreateMap<TblDtmvendor, PgsqlTblDtmvendor>();
            // Here PrimaryKey and Id are written as text rather than copied as they are.
            // ToString() turns each value into its default text form, and ToUpperInvariant()
            // upper-cases that text with invariant-culture rules, so the result does not depend on
            // the culture of the machine running the migration. For example, a value whose text is
            // "ab-12" is stored as "AB-12". All other members of this pair still follow the naming
            // convention.
            CreateMap<TblFdt2BinaryDatum, PgsqlTblFdt2BinaryDatum>()
                .ForMember(dest => dest.PrimaryKey, opt => opt.MapFrom(src => src.PrimaryKey.ToString().ToUpperInvariant()))
                .ForMember(dest => dest.Id, opt => opt.MapFrom(src => src.Id.ToString().ToUpperInvariant()));
            // No ForMember rules appear here, so every member of this Fdt2 table is copied by
            // name. Unlike the neighbouring Fdt2 maps, none of its values is upper-cased.
            CreateMap<TblFdt2DeviceAvailable, PgsqlTblFdt2DeviceAvailable>();
            // This table is also mapped purely by convention, so its key values reach the
            // destination in whatever form AutoMapper's default copy or conversion gives them,
            // without the upper-casing used just above and below.
            CreateMap<TblFdt2Dtmcatalog, PgsqlTblFdt2Dtmcatalog>();
            // Id and DataIndex get the same uppercase text conversion as the binary data map.
            // DataIndex is also converted this way in the topology map below. Because both maps
            // use the same expression, the same source value produces identical text in both
            // destination tables. Text written by different conversions would not match in a
            // case-sensitive comparison.
            CreateMap<TblFdt2DtminstanceDataTable, PgsqlTblFdt2DtminstanceDataTable>()
                .ForMember(dest => dest.Id, opt => opt.MapFrom(src => src.Id.ToString().ToUpperInvariant()))
                .ForMember(dest => dest.DataIndex, opt => opt.MapFrom(src => src.DataIndex.ToString().ToUpperInvariant()));
            // Dtmid and FormatId become uppercase text. Any change to this expression should be
            // mirrored in the other Fdt2 maps that convert keys. Otherwise one source value could
            // produce differently cased strings in different destination tables.
            CreateMap<TblFdt2Dtmtable, PgsqlTblFdt2Dtmtable>()
                .ForMember(dest => dest.Dtmid, opt => opt.MapFrom(src => src.Dtmid.ToString().ToUpperInvariant()))
                .ForMember(dest => dest.FormatId, opt => opt.MapFrom(src => src.FormatId.ToString().ToUpperInvariant()));
            // ProjectId is a nullable value, so the ternary checks HasValue before reading Value.
            // Reading Value on an empty nullable throws InvalidOperationException, and the check
            // avoids that. When a value is present, it gets the same uppercase text conversion as
            // the other Fdt2 keys. When it is absent, the destination gets null rather than an
            // empty string, so the destination ProjectId must accept null.
            CreateMap<TblFdt2ProjectTable, PgsqlTblFdt2ProjectTable>()
                .ForMember(dest => dest.ProjectId, opt => opt.MapFrom(src => src.ProjectId.HasValue ? src.ProjectId.Value.ToString().ToUpperInvariant() : null));
            // NodeId and DataIndex are converted to uppercase text. DataIndex here uses exactly
            // the same expression as in the instance data map above, so a row in each table that
            // shares a source DataIndex ends up with the same string.
            CreateMap<TblFdt2TopologyTable, PgsqlTblFdt2TopologyTable>()
                .ForMember(dest => dest.NodeId, opt => opt.MapFrom(src => src.NodeId.ToString().ToUpperInvariant()))
                .ForMember(dest => dest.DataIndex, opt => opt.MapFrom(src => src.DataIndex.ToString().ToUpperInvariant()));
            // Id and PrimaryKey get the same conversion as in the binary data map, listed in the
            // opposite order. The order of ForMember calls does not change the result, because
            // each rule targets its own destination member.
            CreateMap<TblFdt2XmlDatum, PgsqlTblFdt2XmlDatum>()
                .ForMember(dest => dest.Id, opt => opt.MapFrom(src => src.Id.ToString().ToUpperInvariant()))
                .ForMember(dest => dest.PrimaryKey, opt => opt.MapFrom(src => src.PrimaryKey.ToString().ToUpperInvariant()));
            // From here to the end, every map is convention-only. Each destination member is
            // filled from the source member of the same name, and no value is reformatted. If one
            // of these destination tables later needs a member changed, as the Fdt2 keys are, a
            // ForMember rule has to be added to that map in the same way.
            CreateMap<TblLanguage, PgsqlTblLanguage>();
            CreateMap<TblLicensedDeviceType, PgsqlTblLicensedDeviceType>();
            CreateMap<TblNetworkType, PgsqlTblNetworkType>();
            CreateMap<TblNetworkTypeDeviceTypeAssoc, PgsqlTblNetworkTypeDeviceTypeAssoc>();
            CreateMap<TblOvdDatum, PgsqlTblOvdDatum>();
            CreateMap<TblPositionerConfiguration, PgsqlTblPositionerConfiguration>();
            CreateMap<TblPositionerValveAssoc, PgsqlTblPositionerValveAssoc>();
            // The project record and project XML maps copy their members by name. They do not
            // apply the uppercase text form used for ProjectId in the Fdt2 project table map, so
            // any value these tables share with that table reaches the destination unconverted.
            CreateMap<TblProjectRecordDatum, PgsqlTblProjectRecordDatum>();
            CreateMap<TblProjectXmlDatum, PgsqlTblProjectXmlDatum>();
            CreateMap<TblProtocol, PgsqlTblProtocol>();
            CreateMap<TblRequiredProtocol, PgsqlTblRequiredProtocol>();
            // The four sequencer maps are independent. AutoMapper does not infer links between
            // them, so each table's rows are mapped on their own, and any related rows must be
            // mapped by separate calls.
            CreateMap<TblSequencer, PgsqlTblSequencer>();
            CreateMap<TblSequencerExecution, PgsqlTblSequencerExecution>();
            CreateMap<TblSequencerTaskExecution, PgsqlTblSequencerTaskExecution>();
            CreateMap<TblSequencerTaskOverride, PgsqlTblSequencerTaskOverride>();
            CreateMap<TblSetting, PgsqlTblSetting>();
            CreateMap<TblSignatureDatum, PgsqlTblSignatureDatum>();
            CreateMap<TblSupportedDataSetFormat, PgsqlTblSupportedDataSetFormat>();
            CreateMap<TblSupportedProtocol, PgsqlTblSupportedProtocol>();
            // Each test table gets its own map, group and individual variants included. AutoMapper
            // treats them as unrelated type pairs, and mapping one never maps another.
            CreateMap<TblTestAutoTune, PgsqlTblTestAutoTune>();
            CreateMap<TblTestDtmsoftware, PgsqlTblTestDtmsoftware>();
            CreateMap<TblTestFindStop, PgsqlTblTestFindStop>();
            CreateMap<TblTestFloatDatum, PgsqlTblTestFloatDatum>();
            CreateMap<TblTestGroup, PgsqlTblTestGroup>();
            CreateMap<TblTestOperation, PgsqlTblTestOperation>();
            CreateMap<TblTestPcsoftware, PgsqlTblTestPcsoftware>();
            CreateMap<TblTestRampGroup, PgsqlTblTestRampGroup>();
            CreateMap<TblTestRampIndividual, PgsqlTblTestRampIndividual>();
            CreateMap<TblTestSignatureGroup, PgsqlTblTestSignatureGroup>();
            CreateMap<TblTestSignatureIndividual, PgsqlTblTestSignatureIndividual>();
            CreateMap<TblTestStepGroup, PgsqlTblTestStepGroup>();
            CreateMap<TblTestStepIndividual, PgsqlTblTestStepIndividual>();
            CreateMap<TblTestUser, PgsqlTblTestUser>();
            CreateMap<TblTopologyRecordDatum, PgsqlTblTopologyRecordDatum>();
            // The user account, group, lockout, privilege and role tables are copied by name like
            // the rest. Their values reach the destination exactly as AutoMapper's default copy
            // produces them.
            CreateMap<TblUserAccount, PgsqlTblUserAccount>();
            CreateMap<TblUserGroup, PgsqlTblUserGroup>();
            CreateMap<TblUserLockOut, PgsqlTblUserLockOut>();
            CreateMap<TblUserPrivilege, PgsqlTblUserPrivilege>();
            CreateMap<TblUserPrivilegeAssignment, PgsqlTblUserPrivilegeAssignment>();
            CreateMap<TblUserRole, PgsqlTblUserRole>();
            // The valve tables use one map each. A source property with no same-named destination
            // property is ignored, while a destination property with no source counterpart stays
            // unset.
            CreateMap<TblValveActuation, PgsqlTblValveActuation>();
            CreateMap<TblValveAreaMap, PgsqlTblValveAreaMap>();
            CreateMap<TblValveBodySamaterial, PgsqlTblValveBodySamaterial>();
            CreateMap<TblValveBoltingMaterial, PgsqlTblValveBoltingMaterial>();
            CreateMap<TblValveBooster, PgsqlTblValveBooster>();
            CreateMap<TblValveDetail, PgsqlTblValveDetail>();
            CreateMap<TblValveIdentity, PgsqlTblValveIdentity>();
            CreateMap<TblValveInformation, PgsqlTblValveInformation>();
            CreateMap<TblValveNote, PgsqlTblValveNote>();
            CreateMap<TblValvePackingMaterial, PgsqlTblValvePackingMaterial>();
            CreateMap<TblValvePositioner, PgsqlTblValvePositioner>();
            CreateMap<TblValveReducer, PgsqlTblValveReducer>();
            CreateMap<TblValveSa, PgsqlTblValveSa>();
            CreateMap<TblValveService, PgsqlTblValveService>();
            // Each of the four service data tables is a separate source and destination pair with
            // its own map. Mapping a row of one never fills the others, and adding a fifth would
            // need its own aliases and CreateMap line.
            CreateMap<TblValveServiceData12, PgsqlTblValveServiceData12>();
            CreateMap<TblValveServiceData34, PgsqlTblValveServiceData34>();
            CreateMap<TblValveServiceData56, PgsqlTblValveServiceData56>();
            CreateMap<TblValveServiceData78, PgsqlTblValveServiceData78>();
            CreateMap<TblValveServiceHeader, PgsqlTblValveServiceHeader>();
            CreateMap<TblValveSolenoid, PgsqlTblValveSolenoid>();
            CreateMap<TblValveSwitch, PgsqlTblValveSwitch>();
            CreateMap<TblValveTransducer, PgsqlTblValveTransducer>();
            CreateMap<TblValveTransferLockup, PgsqlTblValveTransferLockup>();
            CreateMap<TblValveTrimMaterial, PgsqlTblValveTrimMaterial>();
            CreateMap<TblValveTubingAirset, PgsqlTblValveTubingAirset>();
            // The last pair follows the same convention-only rule as the maps above it. Any table
            // added after it needs both a source and a destination alias at the top and its own
            // CreateMap call here.
            CreateMap<TblValVueVersion, PgsqlTblValVueVersion>();
        }
    }
}
