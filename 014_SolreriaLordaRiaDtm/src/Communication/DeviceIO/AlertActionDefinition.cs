using System.Xml;

namespace Solreria.LordaRia.Dtm.Communication.DeviceIO
{
    /// <summary>
    /// A single AlertAction.
    /// The example xml define of the AlertAction
    ///     <AlertAction>
    ///        <Param Name="amount" FunctionBlockIndex="1" FunctionBlock="Final_Assembly_Number" ParameterIndex="1" Parameter="value" DataType="UChar" />
    ///    </AlertAction>
    /// </summary>
    public class AlertActionDefinition
    {
        public ParameterDefinition Parameter { get; set; }

        public AlertActionDefinition( XmlNode node)
        {
            ParseXml(node);
        }

        /// <summary>
        /// A missing node leaves Parameter null. When Param is absent the ParameterDefinition
        /// constructor receives null and throws.
        /// </summary>
        private void ParseXml( XmlNode node)
        {
            if ( node == null )
            {
                return;
            }

            XmlNode paramNode = node.SelectSingleNode( "Param");
            this.Parameter = new ParameterDefinition( paramNode );
        }
    }
}
