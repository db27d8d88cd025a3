// Stand-in for Fdt.Dtm.Ui.StandardActionItem of the FDT 2 standard.
using System.Runtime.Serialization;
namespace Fdt.Dtm.Ui
{
    /// <summary>One standard action a DTM user interface offers, and whether it is enabled.</summary>
    [DataContract]
    public class StandardActionItem
    {
        [DataMember]
        public StandardActionId ActionId { get; set; }

        [DataMember]
        public bool Enabled { get; set; }
    }
}
