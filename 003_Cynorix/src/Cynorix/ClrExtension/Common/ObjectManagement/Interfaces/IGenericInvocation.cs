using System;
using System.Collections.Generic;
using Cynorix.ClrExtension.Common.Messages;

namespace Cynorix.ClrExtension.Common.ObjectManagement.Interfaces
{
    /// <summary>
    /// Calls addressed to an object by its reference: implemented by an object table for its
    /// own objects and by a channel for the objects of the other end.
    /// </summary>
    internal interface IGenericInvocation
    {
        void InvokeDispose(ObjectReference target);

        void Release(ObjectReference target, Int32 referenceCount);

        InvokeResult InvokeMethod(ObjectReference target, MethodReference method, IEnumerable<ParameterCarrier> parameterCarriers);
    }
}
