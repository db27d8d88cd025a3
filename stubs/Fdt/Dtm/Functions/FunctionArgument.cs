// Stand-in for Fdt.Dtm.Functions.FunctionArgument of the FDT 2 standard: one numbered argument or
// result value of a DTM function, as text.
using System;
using System.Runtime.Serialization;

namespace Fdt.Dtm.Functions
{
    [DataContract]
    public class FunctionArgument
    {
        public FunctionArgument(int id, String value)
        {
            this.Id = id;
            this.Value = value;
        }

        [DataMember(IsRequired = true)]
        public int Id { get; set; }

        [DataMember]
        public String Value { get; set; }
    }
}
