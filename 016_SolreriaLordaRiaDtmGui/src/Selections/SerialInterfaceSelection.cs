using Solreria.LordaRia.Dtm.Shared.Models;

namespace Solreria.LordaRia.Dtm.Gui
{
    /// <summary>
    /// A serial port of the comm server as a combo box entry: the port's name is shown and its
    /// value (the port number as text) is stored.
    /// </summary>
    public class SerialInterfaceSelection : ComboBoxSelection
    {
        public SerialInterfaceSelection(ComPortInfo portInfo)
            : base(portInfo.Name, portInfo.Value)
        {
            PortInfo = portInfo;
        }

        public ComPortInfo PortInfo { get; private set; }
    }
}
