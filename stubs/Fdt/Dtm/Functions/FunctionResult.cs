// Stand-in for Fdt.Dtm.Functions.FunctionResult of the FDT 2 standard: the result of an executed DTM
// function, as a list of numbered result values.
using System.Runtime.Serialization;

namespace Fdt.Dtm.Functions
{
    [DataContract]
    public class FunctionResult
    {
        [DataMember]
        public FdtList<FunctionArgument> ResultParameters { get; set; }
    }
}
