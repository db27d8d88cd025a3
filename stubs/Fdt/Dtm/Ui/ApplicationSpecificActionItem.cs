// Stand-in for Fdt.Dtm.Ui.ApplicationSpecificActionItem of the FDT 2 standard.
using System.Runtime.Serialization;
namespace Fdt.Dtm.Ui
{
    /// <summary>One action a DTM user interface defines itself, with its button label.</summary>
    [DataContract]
    public class ApplicationSpecificActionItem
    {
        [DataMember]
        public int ActionId { get; set; }

        [DataMember]
        public string Label { get; set; }

        [DataMember]
        public bool Enabled { get; set; }
    }
}
