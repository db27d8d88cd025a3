using System;
using System.Collections.Generic;

namespace Cynorix.ClrExtension.Common.Messages.PassThroughInvocation
{
    /// <summary>
    /// Result of a call forwarded through a second object table: the call's result plus the
    /// proxies that table made for the object references in it, so the forwarding table can
    /// expose them under the same references.
    /// </summary>
    internal class PassThroughResult
    {
        public PassThroughResult(InvokeResult result)
        {
            Result = result;
            ReferencedObjects = new List<KeyValuePair<ObjectReference, Object>>();
        }

        public InvokeResult Result { get; private set; }

        public List<KeyValuePair<ObjectReference, Object>> ReferencedObjects { get; private set; }
    }
}
