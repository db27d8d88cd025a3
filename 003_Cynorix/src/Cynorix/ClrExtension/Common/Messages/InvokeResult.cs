using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Cynorix.ClrExtension.Common.Messages
{
    /// <summary>
    /// Outcome of a remote call: the return value, the out/ref values in declaration order, or
    /// the exception the call threw.
    /// </summary>
    [DataContract]
    internal class InvokeResult
    {
        public InvokeResult()
        {
        }

        public InvokeResult(ExceptionInfo exception)
        {
            Exception = exception;
        }

        public InvokeResult(ParameterCarrier returnValue, List<ParameterCarrier> outParameters)
        {
            ReturnValue = returnValue;
            OutParameters = outParameters;
        }

        [DataMember]
        public ParameterCarrier ReturnValue { get; private set; }

        [DataMember]
        public List<ParameterCarrier> OutParameters { get; private set; }

        [DataMember]
        public ExceptionInfo Exception { get; private set; }
    }
}
