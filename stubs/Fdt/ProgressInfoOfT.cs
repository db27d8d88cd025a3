// Stand-in for Fdt.ProgressInfo<T> of the FDT 2 standard: the progress of an asynchronous FDT call
// with the partial result gathered so far.
using System;
using System.Runtime.Serialization;

namespace Fdt
{
    [DataContract]
    public class ProgressInfo<T> : ProgressInfo
    {
        public ProgressInfo(Int32 percentComplete)
            : base(percentComplete)
        {
        }

        public ProgressInfo(Int32 percentComplete, T partialResult)
            : base(percentComplete)
        {
            PartialResult = partialResult;
        }

        [DataMember]
        public T PartialResult { get; private set; }
    }
}
