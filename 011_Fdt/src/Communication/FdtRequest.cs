using System.Runtime.InteropServices;
using CommonServices.Communication;
using Fdt.NI.Security;

namespace Fdt.Communication
{
    /// <summary>
    /// Basic Representation of an FDT Request using COM Marshalling
    /// </summary>
    [ComVisible(false)]
    public class FdtRequest : Request
    {
        /// <summary>
        /// Adds nothing to Request; it exists to mark requests as FDT ones.
        /// </summary>
        public FdtRequest(string invokeId, object requestData)
            : base(invokeId, requestData)
        {

        }
    }
}
