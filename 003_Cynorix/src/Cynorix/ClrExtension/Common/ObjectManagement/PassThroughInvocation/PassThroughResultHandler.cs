using Cynorix.ClrExtension.Common.Messages.PassThroughInvocation;

namespace Cynorix.ClrExtension.Common.ObjectManagement.PassThroughInvocation
{
    /// <summary>
    /// Runs in the table that called through: the proxies of the forwarding table become local
    /// objects here under the references the result names, so calls on them from this table's
    /// peer find their target.
    /// </summary>
    internal class PassThroughResultHandler
    {
        private readonly ManagedObjectTable _managedObjectTable;

        public PassThroughResultHandler(ManagedObjectTable managedObjectTable)
        {
            _managedObjectTable = managedObjectTable;
        }

        public void Hanlde(PassThroughResult passThroughResult)
        {
            foreach (var referencedObject in passThroughResult.ReferencedObjects)
            {
                _managedObjectTable.AddLocalObject(referencedObject.Value, referencedObject.Key);
            }
        }
    }
}
