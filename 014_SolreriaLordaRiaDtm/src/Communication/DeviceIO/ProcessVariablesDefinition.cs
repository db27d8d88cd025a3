using System;
using System.Collections.Generic;
using System.Xml;

namespace Solreria.LordaRia.Dtm.Communication.DeviceIO
{
    /// <summary>
    /// Describes the device process information contains a collection of parameter display information. 
    /// The example xml define of the DeviceParameters
    /// <ProcessVariable CommandNumber="9"> 
    ///    <Params>
    ///      <Param Name="%C" FunctionBlock="Cmd 9 Device Variable Response" FunctionBlockIndex="1" Parameter="Capsule Temperature Unit" ParameterIndex="1" SubIndex="0"
    ///             Type="UChar" Printf="" Description="%C Binary representation of temperature unit code for capsule temperature">
    ///        <EnumValues>
    ///          <EnumValue Key="9" Value="°C" />
    ///          <EnumValue Key="10" Value="°F" />
    ///          <EnumValue Key="11" Value="K" />
    ///        </EnumValues>
    ///      </Param>
    ///      <Param Name="%D" FunctionBlock="Cmd 9 Device Variable Response" FunctionBlockIndex="1" Parameter="Full Scale Capsule Temperature" ParameterIndex="2" SubIndex="0"
    ///             Type="Float" Printf="" Description="%D Capsule temperature corresponding to full scale capsule voltage" />
    ///    </Params>
    ///    <DisplayParams>      
    ///    </DisplayParams> 
    ///    <ProcessVariable>
    /// </summary>    
    public class ProcessVariablesDefinition
    {
        /// <summary>
        /// The HART command number of the process variable. 
        /// </summary>
        public int? CommandNumber { get; set; }

        /// <summary>
        /// The collection of the process variable's related parameters.
        /// </summary>
        public IList<ParameterDefinition> Parameters { get; set; }

        /// <summary>
        /// The collection of the parameter information to be displayed in the user interface.
        /// </summary>
        public IList<DisplayParameterDefinition> DisplayParameters { get; set; }

        #region Constructors

        /// <summary>
        /// Constructs instance of <see cref="ProcessVariablesDefinition"/>.
        /// </summary>
        /// <param name="doc">The xml definition document.</param>
        public ProcessVariablesDefinition( XmlDocument doc)
        {
            ParseXml( doc );
        }

        #endregion

        #region Private Methods

        private void ParseXml( XmlDocument doc)
        {
            XmlNode parentNode = doc.SelectSingleNode( "/Variables/ProcessVariable");
            // Without a ProcessVariable element, Parameters and DisplayParameters stay null.
            if ( parentNode == null )
            {                
                return;
            }

            XmlAttribute attr = parentNode.Attributes[ "CommandNumber" ];
            int cmdNumber;
            if ( attr != null && int.TryParse( attr.Value, out cmdNumber) )
            {
                this.CommandNumber = cmdNumber;
            }

            // parameter definition
            XmlNodeList parametersNodes = doc.SelectNodes( "/Variables/ProcessVariable/Params/Param" );
            this.Parameters = new List<ParameterDefinition>();
            foreach ( XmlNode paramNode in parametersNodes )
            {
                ParameterDefinition parameter = new ParameterDefinition( paramNode );
                this.Parameters.Add( parameter );
            }

            // display parameter definition
            XmlNodeList disParametersNodes = doc.SelectNodes( "/Variables/ProcessVariable/DisplayParams/DisplayParams" );
            this.DisplayParameters = new List<DisplayParameterDefinition>();
            foreach ( XmlNode disParamNode in disParametersNodes )
            {
                DisplayParameterDefinition parameter = new DisplayParameterDefinition( disParamNode );
                this.DisplayParameters.Add( parameter );
            }
        }
        #endregion
    }
}
