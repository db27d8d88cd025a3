/*
 * Carries a remote call to the receiving side: a reference to an object in that side's table, the
 * member to call and its arguments as carriers. The constructor copies the argument sequence into
 * a list, so it is enumerated once.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Cynorix.ClrExtension.Common.Messages
{
    /// <summary>
    /// Asks the other end to call a member of an object of its table.
    /// </summary>
    [DataContract]
    internal class InvokeMethodRequest : TransporterRequest
    {
        public InvokeMethodRequest(ObjectReference target, MethodReference method, IEnumerable<ParameterCarrier> parameterCarriers)
        {
            Target = target;
            Method = method;
            // A null sequence stays null rather than becoming an empty list.
            ParameterCarriers = parameterCarriers == null ? null : parameterCarriers.ToList();
        }

        [DataMember]
        public ObjectReference Target { get; private set; }

        [DataMember]
        public MethodReference Method { get; private set; }

        [DataMember]
        public List<ParameterCarrier> ParameterCarriers { get; private set; }
    }
}
