// Stand-in for OEMFDTContainer.Runtime.Callbacks.IDTMInstanceData of the outside OEM FDT container
// runtime: the keyed data sets a DTM keeps, with the format they are written in.
using System;
using System.Collections.Generic;

namespace OEMFDTContainer.Runtime.Callbacks
{
    public interface IDTMInstanceData : IEnumerable<IDTMInstanceDataRecord>
    {
        Guid FormatId { get; set; }

        IDTMInstanceDataRecord this[int index] { get; }

        IDTMInstanceDataRecord this[string key] { get; }

        IDTMInstanceDataRecord Add(string key, string descriptor);

        void Remove(string key);
    }
}
