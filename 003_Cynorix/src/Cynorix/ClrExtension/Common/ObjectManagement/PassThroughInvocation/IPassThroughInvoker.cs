using System.Collections.Generic;
using Cynorix.ClrExtension.Common.Messages;
using Cynorix.ClrExtension.Common.Messages.PassThroughInvocation;
using Cynorix.ClrExtension.Common.ObjectManagement.Interfaces;

namespace Cynorix.ClrExtension.Common.ObjectManagement.PassThroughInvocation
{
    /// <summary>
    /// A table that forwards calls on its remote objects for another table, so a proxy handed on
    /// to a third party is not wrapped a second time.
    /// </summary>
    internal interface IPassThroughInvoker
    {
        PassThroughResult PassThroughInvoke(ObjectReference objectReference, MethodReference method, IEnumerable<ParameterCarrier> parameterCarriers, IGenericInvocation callbackInvocation);

        void PassThroughDispose(ObjectReference objectReference);
    }
}
