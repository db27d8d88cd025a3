using System;
using System.Collections.Generic;
using System.Xml;

namespace Solreria.LordaRia.Dtm.Communication.DeviceIO
{
    /// <summary>
    /// Describes the device health information given by the device. 
    /// Currently supports the device health information given in the command 48.
    /// <DeviceHealthy CommandNumber="48">
    ///    <Params>
    ///      <Param Name="SupportedDeviceHealthBit0" FunctionBlock="Cmd 48 Device Health Response" FunctionBlockIndex="1" Parameter="Supported Device Health Indications Bit0" ParameterIndex="1" DataType="UChar" SubIndex="0" >
    ///        <EnumValue Key="0" Value="Not supported"/>
    ///        <EnumValue Key="1" Value="Supported"/>
    ///      </Param>
    ///      <Param Name="SupportedDeviceHealthBit16" FunctionBlock="Cmd 48 Device Health Response" FunctionBlockIndex="1" Parameter="Supported Device Health Indications Bit16" ParameterIndex="1" DataType="UChar" SubIndex="0" >
    ///        <EnumValue Key="0" Value="Not supported"/>
    ///        <EnumValue Key="1" Value="Supported"/>
    ///      </Param>
    ///    </Params>
    ///    <State>
    ///      <Params>
    ///        <Param Name="Health 0 State" FunctionBlock="Cmd 48 Device Health Response" FunctionBlockIndex="1" Parameter="Device Health Indications Bit 0" ParameterIndex="1" DataType="UChar" SubIndex="0" >
    ///          <EnumValue Key="0" Value="Not active"/>
    ///          <EnumValue Key="1" Value="Active"/>
    ///        </Param>
    ///        <Param Name="Health 16 Action" FunctionBlock="Cmd 48 Device Health Response" FunctionBlockIndex="1" Parameter="Device Health Indications Bit 16" ParameterIndex="1" DataType="UChar" SubIndex="0" >
    ///          <EnumValue Key="0" Value="Not active"/>
    ///          <EnumValue Key="1" Value="Active"/>
    ///        </Param>
    ///      </Params>
    ///    </State>
    ///    <Action>
    ///      <Params>
    ///        <Param Name="Health 0 Action" FunctionBlock="Cmd 48 Device Health Response" FunctionBlockIndex="1" Parameter="Device Health Action for Indication 0" ParameterIndex="1" DataType="UChar" >
    ///          <EnumValue Key="2" Value="NAMUR/ABB-NE-107&#xA;(Device Health is good)" />
    ///          <EnumValue Key="4" Value="NAMUR/ABB-NE-107&#xA;(Device Health Check-function)" />
    ///          <EnumValue Key="8" Value="NAMUR/ABB-NE-107&#xA;(Out of Specification)" />
    ///          <EnumValue Key="16" Value="NAMUR/ABB-NE-107&#xA;(Maintenance Required)" />
    ///          <EnumValue Key="32" Value="NAMUR/ABB-NE-107&#xA;(Failure Mode)" />
    ///        </Param>
    ///        <Param Name="Health 16 Action" FunctionBlock="Cmd 48 Device Health Response" FunctionBlockIndex="1" Parameter="Device Health Action for Indication 16" ParameterIndex="1" DataType="UChar" >
    ///          <EnumValue Key="2" Value="NAMUR/ABB-NE-107&#xA;(Device Health is good)" />
    ///          <EnumValue Key="4" Value="NAMUR/ABB-NE-107&#xA;(Device Health Check-function)" />
    ///          <EnumValue Key="8" Value="NAMUR/ABB-NE-107&#xA;(Out of Specification)" />
    ///          <EnumValue Key="16" Value="NAMUR/ABB-NE-107&#xA;(Maintenance Required)" />
    ///          <EnumValue Key="32" Value="NAMUR/ABB-NE-107&#xA;(Failure Mode)" />
    ///        </Param>
    ///      </Params>
    ///    </Action>
    ///  </DeviceHealthy>
    /// </summary>  
    public class DeviceHealthyDefinition
    {
        public bool Defined { get; private set; }

        /// <summary>
        /// The HART command number the healthy information given by. It supports 38, 40, and 48.
        /// </summary>
        public int? CommandNumber { get; set; }

        /// <summary>
        /// Specify how to get the device health information.
        /// </summary>
        public HealthyTypeEnum HealthyType { get; set; }

        /// <summary>
        /// Healthy information is described by the AlertState which defines the related parameters used to check wether the alert is happened from the device.
        /// </summary>
        public AlertStateDefinition AlertStateDefinition { get; set; }

        /// <summary>
        /// Health information's action is described by the AlertAction which gets the  happened alert value and display the related action to the user.
        /// </summary>
        public AlertActionDefinition AlertActionDefinition { get; set; }

        public IList<ParameterDefinition> Parameters { get; set; }

        #region Constructors

        /// <summary>
        /// Constructs instance of <see cref="DeviceHealthyDefinition"/>.
        /// </summary>
        /// <param name="doc">The xml definition document.</param>
        public DeviceHealthyDefinition( XmlDocument doc)
        {
            ParseXml( doc );
        }

        #endregion

        #region Private Methods

        private void ParseXml(XmlDocument doc)
        {
            // Defined is false only when no DeviceHealthy element exists; any element, even with
            // no attributes, marks it defined.
            XmlNode parentNode = doc.SelectSingleNode( "/Variables/DeviceHealthy");
            if ( parentNode == null )
            {
                Defined = false;
                return;
            }

            XmlAttribute attr = parentNode.Attributes[ "CommandNumber" ];
            int cmdNumber;
            // Params are read only when CommandNumber parses, so without it Parameters stays null
            // rather than empty.
            if ( attr != null && int.TryParse( attr.Value, out cmdNumber) )
            {
                this.CommandNumber = cmdNumber;
                // parameter definition
                XmlNodeList parametersNodes = doc.SelectNodes("/Variables/DeviceHealthy/Params/Param");
                this.Parameters = new List<ParameterDefinition>();
                foreach (XmlNode paramNode in parametersNodes)
                {
                    ParameterDefinition parameter = new ParameterDefinition(paramNode);
                    this.Parameters.Add(parameter);
                }
            }

            attr = parentNode.Attributes[ "HealthyType" ];
            if ( attr != null)
            {
                // Any HealthyType value other than "AlertState" maps to None, and then no state or
                // action is parsed.
                this.HealthyType = ConvertToHealthyType( attr.Value);

                if ( this.HealthyType == HealthyTypeEnum.AlertState )
                {
                    XmlNode alertStateNode = doc.SelectSingleNode( "/Variables/DeviceHealthy/State" );
                    this.AlertStateDefinition = new AlertStateDefinition( alertStateNode );

                    XmlNode alertActionNode = doc.SelectSingleNode( "/Variables/DeviceHealthy/Action" );
                    this.AlertActionDefinition = new AlertActionDefinition( alertActionNode );
                }
            }

            this.Defined = true;
        }

        private HealthyTypeEnum ConvertToHealthyType( string healthyType )
        {
            if ( healthyType == "AlertState" )
            {
                return HealthyTypeEnum.AlertState;
            }

            return HealthyTypeEnum.None;
        }
        #endregion

        #region Property Types
        public enum HealthyTypeEnum
        {
            None,
            /// <summary>
            /// Healthy information is given by AlertState.
            /// AlertState: presents information described whether there is an alert with the device. The collection of alert information gives the overall device health information. This is the main interface through which HART devices report health information.
            /// </summary>
            AlertState,
        }
        #endregion
    }
}
