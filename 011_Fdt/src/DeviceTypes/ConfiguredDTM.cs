/*
 * Wraps one configured DTM handle and presents its name, classification, tag and bus address as
 * bindable, browsable properties. The constructor reads the DTM's information XML and, when the
 * handle supports it, its parameter XML, deserializing each into its schema tree. The properties
 * then navigate those trees. Getters fall back to a default value instead of throwing when data is
 * missing. Tag and Adress look first at the device's own fields and then at the first FF H1 VFD of
 * a user-defined bus, and their setters write into the parameter tree in place.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using CommonServices.Xml;

using Fdt.Xml.DTMParameterSchema;
using Fdt.Xml.FDTDataTypesSchema;
using Fdt.Xml.DTMInformationSchema;
using Fdt.Xml.FdtFFH1ManagementSchema;


using System.Runtime.InteropServices;
using System.Diagnostics;
using Fdt.Communication;


namespace Fdt.DeviceTypes
{
    [ComVisible(false)]
    public class ConfiguredDTM : LinkedTM
    {
        /// <summary>
        /// Both trees stay null when built by the default constructor or when reading or
        /// deserializing fails in the handle constructor.
        /// </summary>
        private Fdt.Xml.DTMInformationSchema.FDT  m_DTMInfo;
        private Fdt.Xml.DTMParameterSchema.FDT    m_DTMParameters;

        /// <summary>
        /// Entity type handed to LinkedTM by both constructors.
        /// </summary>
        public class   DTMEntity : LinkedTM.Entity
        {
            public DTMEntity()
            {
            }

            /// <summary>
            /// Narrows the base clone to DTMEntity; this relies on the base Clone returning an
            /// instance of this type.
            /// </summary>
            public override object Clone()
            {
                return ( DTMEntity )base.Clone();
            }
        }

        /// <summary>
        /// Without a handle no XML is read, so Name yields an exception message, Tag and Adress
        /// yield null, and ClassificationId yields master until Parameters is assigned.
        /// </summary>
        public ConfiguredDTM()
            : base( new DTMEntity() )
        {
        }

        public ConfiguredDTM( string systemTag, object handle, bool isUnManagedContainer )
                    : base( systemTag, handle, new DTMEntity(), isUnManagedContainer )
        {
            try
            {
                // The cast to IDtmInformation is not checked; an InvalidCastException is caught
                // and traced like a parse error, leaving m_DTMInfo null.
                string sInfo = ( ( Jigfdt.Fdt100.IDtmInformation )handle ).GetInformation();
                m_DTMInfo = ( Fdt.Xml.DTMInformationSchema.FDT )CommonServices.Xml.XmlSettingsBase.CreateObject( sInfo, typeof( Fdt.Xml.DTMInformationSchema.FDT ), null );
            }
            catch ( Exception exp )
            {
                Trace.WriteLine( exp );
            }

            try
            {
                // Parameters are optional: a handle without IDtmParameter leaves m_DTMParameters
                // null, and the lookup asks for the "FDT" parameter set.
                if ( handle is Jigfdt.Fdt100.IDtmParameter )
                {
                    string sParams = ( ( Jigfdt.Fdt100.IDtmParameter )handle ).GetParameters( "FDT" );
                    m_DTMParameters = ( Fdt.Xml.DTMParameterSchema.FDT )CommonServices.Xml.XmlSettingsBase.CreateObject( sParams, typeof( Fdt.Xml.DTMParameterSchema.FDT ), null );
                }
                else
                {
                    // If the information read failed, Name here returns an exception message
                    // rather than a DTM name.
                    Trace.WriteLine( string.Format( "The DTM:'{0}' does not implement IDtmParameter!", this.Name ) );
                }
            }
            catch ( Exception exp )
            {
                Trace.WriteLine( exp );
            }
        }

        [ListBindable(false)]
        [Category( "General" )]
        [Browsable( true )]
        [Bindable(  true )]
        public override string Name
        {
            get 
            {
                // Any failure along the path, such as a null information tree, returns the
                // exception's message as the name instead of throwing.
                try
                {
                    return m_DTMInfo.DtmInfo.VersionInformation.name;
                }
                catch ( Exception exp )
                {
                    return exp.Message;
                }
            }
        }

        [Browsable( true )]
        [ListBindable( false )]
        [Bindable(  true )]
        [Category( "General" )]
        public DtmDeviceType.classificationIdEnum ClassificationId
        {
            get
            {
                try
                {
                    DtmDeviceType deviceType = null;
                    // Only the first device type of the first DtmDeviceTypes entry is considered;
                    // any further entries are ignored.
                    if ( m_DTMInfo.DtmInfo.DtmDeviceTypes.Count > 0 )
                    {
                        DtmDeviceTypes dev = ( DtmDeviceTypes )m_DTMInfo.DtmInfo.DtmDeviceTypes[ 0 ];
                        if ( dev.DtmDeviceType.Count > 0 )
                        {
                            deviceType = ( DtmDeviceType )dev.DtmDeviceType[ 0 ];
                        }
                    }
                    if ( deviceType == null )
                    {
                        // master is the default both when no device type is listed and when
                        // navigation throws.
                        return DtmDeviceType.classificationIdEnum.master;
                    }
                    return deviceType.classificationId;
                }
                catch ( Exception )
                {
                    return DtmDeviceType.classificationIdEnum.master;
                }
            }
        }

        [Category( "General" )]
        [Bindable(  true )]
        [ListBindable(false)]
        [Browsable( true )]
        public string Tag
        {
            get
            {
                // Lookup order: the device's own tag, then the PD tag of the first VFD; anything
                // missing or throwing yields null.
                try
                {
                    // it can be HART Dtm has a tag , but the device is from other protocol such as Wireless HART that has not a filed tag
                    if ( m_DTMParameters.DtmDevice.tag != null )
                    {
                        return m_DTMParameters.DtmDevice.tag;
                    }

                    if ( m_DTMParameters.DtmDevice.BusInformation.UserDefinedBus != null && m_DTMParameters.DtmDevice.BusInformation.UserDefinedBus.ListOfVfds != null )
                    {
                        H1NmaVfd wirelesssHartVFD = ( H1NmaVfd )m_DTMParameters.DtmDevice.BusInformation.UserDefinedBus.ListOfVfds.H1NmaVfd[ 0 ];
                        return wirelesssHartVFD.SMIB.AddressAssignment.PdTag.tag;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch ( Exception )
                {
                    return null;
                }
            }
            set 
            {
                // it can be HART Dtm has a tag , but the device is from other protocol such as Wireless HART that has not a filed tag
                if ( m_DTMParameters.DtmDevice.tag != null )
                {
                    // An existing tag is overwritten, but a null tag is never created; this step
                    // is outside the try, so a null parameter tree throws to the caller.
                    m_DTMParameters.DtmDevice.tag = value;
                }

                // Not an else branch: when both a device tag and a VFD list exist, both receive
                // the value, and a failure in the VFD assignment is silently ignored.
                if ( m_DTMParameters.DtmDevice.BusInformation.UserDefinedBus != null && m_DTMParameters.DtmDevice.BusInformation.UserDefinedBus.ListOfVfds != null )
                {
                    try
                    {
                        H1NmaVfd wirelesssHartVFD = ( H1NmaVfd )m_DTMParameters.DtmDevice.BusInformation.UserDefinedBus.ListOfVfds.H1NmaVfd[ 0 ];
                        wirelesssHartVFD.SMIB.AddressAssignment.PdTag.tag = value;
                    }
                    catch ( Exception )
                    {
                    }
                }
            }
        }

        [Browsable( true )]
        [ListBindable( false )]
        [Category( "General" )]
        [Bindable(  true )]
        public string Adress
        {
            get
            {
                // A slave address takes priority; otherwise the node address of the first VFD is
                // used, and missing data or any exception gives null.
                try
                {
                    if ( m_DTMParameters.DtmDevice.BusInformation.SlaveAddress != null )
                    {
                        return m_DTMParameters.DtmDevice.BusInformation.SlaveAddress.slaveAddress.ToString();
                    }
                    else
                    {
                        if ( m_DTMParameters.DtmDevice.BusInformation.UserDefinedBus != null && m_DTMParameters.DtmDevice.BusInformation.UserDefinedBus.ListOfVfds != null )
                        {
                            H1NmaVfd wirelesssHartVFD = ( H1NmaVfd )m_DTMParameters.DtmDevice.BusInformation.UserDefinedBus.ListOfVfds.H1NmaVfd[ 0 ];
                            return wirelesssHartVFD.NMIB.DlmeBasic.DlmeBasicInfo.ThisNode.thisNode.ToString();
                        }
                        return null;
                    }
                }
                catch ( Exception )
                {
                    return null;
                }
            }
            set
            {
                // Both targets can be written, and any exception ends the setter silently; for
                // example "70000" parses as uint and updates the slave address, then overflows
                // ushort, so the VFD node keeps its old value.
                try
                {
                    if ( m_DTMParameters.DtmDevice.BusInformation.SlaveAddress != null )
                    {
                        m_DTMParameters.DtmDevice.BusInformation.SlaveAddress.slaveAddress = uint.Parse( value );
                    }
                    if ( m_DTMParameters.DtmDevice.BusInformation.UserDefinedBus != null && m_DTMParameters.DtmDevice.BusInformation.UserDefinedBus.ListOfVfds != null )
                    {
                        H1NmaVfd wirelesssHartVFD = ( H1NmaVfd )m_DTMParameters.DtmDevice.BusInformation.UserDefinedBus.ListOfVfds.H1NmaVfd[ 0 ];
                        wirelesssHartVFD.NMIB.DlmeBasic.DlmeBasicInfo.ThisNode.thisNode = ushort.Parse( value );
                    }
                }
                catch ( Exception )
                {
                }
            }
        }

        [Browsable( false )]
        [ListBindable( false )]
        [Bindable(  false )]
        public Fdt.Xml.DTMInformationSchema.FDT DTMInfo
        {
            get { return m_DTMInfo; }
        }

        [Bindable(  false)]
        [Browsable( false )]
        [ListBindable( false )]
        public Fdt.Xml.DTMParameterSchema.FDT Parameters
        {
            get { return m_DTMParameters; }
            // Replacing the tree changes what Tag and Adress read and write from then on.
            set { m_DTMParameters = value; }
        }
    }
}
