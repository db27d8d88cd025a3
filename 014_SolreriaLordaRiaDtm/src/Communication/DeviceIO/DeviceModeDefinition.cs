using System.Collections.Generic;
using System.Xml;

namespace Solreria.LordaRia.Dtm.Communication.DeviceIO
{
    public class BlockModeDefinition
    {
        /// <summary>
        /// The HART command number of the device information.
        /// </summary>
        public int? CommandNumber { get; set; }

        public string DisplayName { get; set; }

        public string FunctionBlock { get; set; }

        public int? FunctionBlockIndex { get; set; }

        public string Parameter { get; private set; }

        public int? ParameterIndex { get; private set; }

        public int? SubIndex { get; private set; }

        public IList<ParameterDefinition> Parameters { get; set; }

        public IDictionary<string, string> DeviceModeEnumValues { get; set; }

        public string FailureMode { get; set; }

        #region Constructors

        public BlockModeDefinition(XmlNode node)
        {
            ParseXml(node);
        }

        #endregion

        #region Private Methods

        private void ParseXml(XmlNode node)
        {
            // The node must not be null, since Attributes is read directly.
            XmlAttribute attr = node.Attributes["CommandNumber"];
            int value;
            if (attr != null && int.TryParse(attr.Value, out value))
            {
                this.CommandNumber = value;
            }

            attr = node.Attributes["DisplayName"];
            if (attr != null)
            {
                this.DisplayName = attr.Value;
            }

            attr = node.Attributes["FunctionBlock"];
            if (attr != null)
            {
                this.FunctionBlock = attr.Value;
            }
            attr = node.Attributes["Parameter"];
            if (attr != null)
            {
                this.Parameter = attr.Value;
            }
            attr = node.Attributes["FunctionBlockIndex"];
            if (attr != null && int.TryParse(attr.Value, out value))
            {
                this.FunctionBlockIndex = value;
            }
            attr = node.Attributes["ParameterIndex"];
            if (attr != null && int.TryParse(attr.Value, out value))
            {
                this.ParameterIndex = value;
            }
            attr = node.Attributes["SubIndex"];
            if (attr != null && int.TryParse(attr.Value, out value))
            {
                this.SubIndex = value;
            }

            // device mode enum values
            this.DeviceModeEnumValues = new Dictionary<string, string>();
            foreach ( XmlNode deviceModeValueNode in node.SelectNodes( "DeviceModeEnumValues/DeviceModeEnumValue" ))
            {
                string displayName = null;
                XmlAttribute dispAttr = deviceModeValueNode.Attributes[ "Value" ];
                if ( dispAttr != null )
                {
                    displayName = dispAttr.Value;
                }

                // The key joins Key0, Key1, ... with "_" until the first missing index: Key0="0"
                // Key1="4" gives "0_4". A gap such as Key0 and Key2 stops at Key0.
                string key;
                System.Text.StringBuilder keyValue = new System.Text.StringBuilder();
                int keyIndex = 0;
                while (true)
                {
                    key = "Key" + keyIndex;
                    XmlAttribute keyAttr = deviceModeValueNode.Attributes[ key ];
                    if ( keyAttr == null )
                    {
                        break;
                    }
                    if ( keyIndex != 0)
                    {
                        keyValue.Append( "_" );
                    }
                    keyValue.Append( keyAttr.Value );
                    keyIndex ++;
                }

                // Two entries with the same composed key throw ArgumentException from
                // Dictionary.Add.
                this.DeviceModeEnumValues.Add( keyValue.ToString(), displayName );
            }

            XmlNode failureModeNode = node.SelectSingleNode("FailureMode");
            if (failureModeNode != null)
            {
                attr = failureModeNode.Attributes["Value"];
                if (attr != null)
                {
                    this.FailureMode = attr.Value.ToString();
                }
            }
            // parameter definition
            XmlNodeList parametersNodes = node.SelectNodes("Params/Param");
            this.Parameters = new List<ParameterDefinition>();
            foreach (XmlNode paramNode in parametersNodes)
            {
                ParameterDefinition parameter = new ParameterDefinition(paramNode);
                this.Parameters.Add(parameter);
            }
        }

        #endregion
    }

    /// <summary>
    /// Describes the HART device mode information for health condition.
    /// Example define:
    ///     <DeviceModes>
    ///      <DeviceMode CommandNumber="128" FunctionBlock="Cmd 128 Write NE-107 Device Mode" FunctionBlockIndex="1" Parameter="Device Mode" ParameterIndex="1" SubIndex="0">
    ///        <DeviceModeEnumValues>
    ///          <DeviceModeEnumValue Value="Failure" Key0="0" Key1="2" />
    ///          <DeviceModeEnumValue Value="Check" Key0="0" Key1="4" />
    ///          <DeviceModeEnumValue Value="Maintenance" Key0="0" Key1="8" />
    ///          <DeviceModeEnumValue Value="Maintenance-function" Key0="0" Key1="9" />
    ///          <DeviceModeEnumValue Value="Normal" Key0="0" Key1="0" />
    ///          <DeviceModeEnumValue Value="Out of spec" Key0="0" Key1="5" />
    ///        </DeviceModeEnumValues>
    ///        <Params>
    ///          <Param Name="Device Mode" FunctionBlock="Cmd 128 Write NE-107 Device Mode" FunctionBlockIndex="1" Parameter="Device Mode" ParameterIndex="1" SubIndex="0"
    ///             DataType="UChar" Printf="" Description="Device Mode">
    ///            <EnumValues>
    ///              <EnumValue Key="0" Value="Normal" />
    ///              <EnumValue Key="2" Value="Failure" />
    ///              <EnumValue Key="4" Value="Under Check" />
    ///              <EnumValue Key="5" Value="Out of Spec Operation" />
    ///              <EnumValue Key="8" Value="Maintenance" />
    ///              <EnumValue Key="9" Value="standby" />
    ///            </EnumValues>
    ///          </Param>
    ///          <Param Name="Alert State" FunctionBlock="Cmd 128 Write NE-107 Device Mode" FunctionBlockIndex="1" Parameter="Alert State" ParameterIndex="1" SubIndex="0"
    ///             DataType="UChar" Printf="" Description="Alert State">
    ///            <EnumValues>
    ///              <EnumValue Key="0" Value="Activate" />
    ///              <EnumValue Key="1" Value="Deactivate" />
    ///            </EnumValues>
    ///          </Param>
    ///        </Params>
    ///      </DeviceMode>
    ///    </DeviceModes>
    /// </summary>
    public class DeviceModeDefinition
    {
        public IList<BlockModeDefinition> BlockModes { get; set; }

        #region Constructors

        /// <summary>
        /// Constructs instance of <see cref="DeviceModeDefinition"/>.
        /// </summary>
        /// <param name="doc">The xml definition document.</param>
        public DeviceModeDefinition(XmlDocument doc)
        {
            ParseXml(doc);
        }

        #endregion
        #region Private Methods

        private void ParseXml(XmlDocument doc)
        {
            XmlNodeList deviceModeNodes = doc.SelectNodes("/Variables/DeviceModes/DeviceMode");
            this.BlockModes = new List<BlockModeDefinition>();
            foreach (XmlNode item in deviceModeNodes)
            {
                BlockModeDefinition blockMode = new BlockModeDefinition(item);
                this.BlockModes.Add(blockMode);
                
            }
        }

        #endregion
    }
}
