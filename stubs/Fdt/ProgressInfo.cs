// Stand-in for Fdt.ProgressInfo of the FDT 2 standard: the progress of an asynchronous FDT call
// in percent.
using System;
using System.Runtime.Serialization;

namespace Fdt
{
    [DataContract]
    public class ProgressInfo
    {
        public ProgressInfo(Int32 percentComplete)
        {
            PercentComplete = percentComplete;
        }

        [DataMember]
        public Int32 PercentComplete { get; private set; }
    }
}
