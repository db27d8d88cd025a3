// Stand-in for Fdt.Dtm.Functions.ExecutableFunction of the FDT 2 standard.
using System;
using System.Runtime.Serialization;
namespace Fdt.Dtm.Functions
{
    /// <summary>A function of a DTM that can be run, e.g. a user interface; its id is the DTM's
    /// function id as text.</summary>
    [DataContract]
    public class ExecutableFunction : FunctionItem
    {
        [DataMember]
        public String FunctionId { get; set; }

        [DataMember]
        public Guid? ApplicationId { get; set; }
    }
}
