// Stand-in for SydaRio.DtmManager.Security.ISafeKnownTypes of the outside DTM framework: the types
// that may be read back when stored DTM data is deserialized.
using System;
using System.Collections.Generic;

namespace SydaRio.DtmManager.Security
{
    public interface ISafeKnownTypes
    {
        IEnumerable<Type> KnownTypes { get; }
    }
}
