using System.Xml;

namespace Solreria.LordaRia.Dtm.Communication.DeviceIO
{
    /// <summary>
    /// A single AlertState.
    /// The example xml define of the AlertState
    ///    <AlertState>
    ///        <Param Name="Amount" FunctionBlockIndex="1" FunctionBlock="Final_Assembly_Number" ParameterIndex="1" Parameter="value" DataType="UChar" />
    ///    </AlertState>
    /// </summary>
    public class AlertStateDefinition
    {
        public ParameterDefinition Parameter { get; set; }

        public AlertStateDefinition( XmlNode node)
        {
            ParseXml( node );
        }

        /// <summary>
        /// A missing State node leaves Parameter null. When State exists but Param does not, this
        /// throws.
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
