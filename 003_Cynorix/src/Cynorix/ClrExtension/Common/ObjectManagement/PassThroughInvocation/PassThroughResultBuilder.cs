using System.Collections.Generic;
using Cynorix.ClrExtension.Common.Messages;
using Cynorix.ClrExtension.Common.Messages.PassThroughInvocation;

namespace Cynorix.ClrExtension.Common.ObjectManagement.PassThroughInvocation
{
    /// <summary>
    /// Runs in the table that forwarded a call: every object reference in the result gets its
    /// proxy in this table, which the result carries back to the calling table.
    /// </summary>
    internal class PassThroughResultBuilder
    {
        private readonly ManagedObjectTable _managedObjectTable;

        public PassThroughResultBuilder(ManagedObjectTable managedObjectTable)
        {
            _managedObjectTable = managedObjectTable;
        }

        public PassThroughResult Build(InvokeResult invokeResult)
        {
            var result = new PassThroughResult(invokeResult);
            AddReferencedObject(result, invokeResult.ReturnValue);
            if (invokeResult.OutParameters != null)
            {
                foreach (var carrier in invokeResult.OutParameters)
                {
                    AddReferencedObject(result, carrier);
                }
            }

            return result;
        }

        private void AddReferencedObject(PassThroughResult result, ParameterCarrier carrier)
        {
            if (carrier == null || !carrier.IsObjectReference)
            {
                return;
            }

            var reference = carrier.ResolveObjectReference();
            var proxy = _managedObjectTable.GetOrAddRemoteObject(reference);
            result.ReferencedObjects.Add(new KeyValuePair<ObjectReference, object>(reference, proxy));
        }
    }
}
