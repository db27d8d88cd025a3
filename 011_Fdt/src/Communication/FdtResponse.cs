/*
 * FdtResponse is a COM-hidden Response that passes its invoke id and response data straight to the
 * base constructor.
 */
using CommonServices;
using CommonServices.Communication;
using CommonServices.Xml;
using Jigfdt.Fdt100;
using System.Runtime.InteropServices;

namespace Fdt.Communication
{
    [ComVisible(false)]
	public class FdtResponse : Response
    {
        public FdtResponse(string invokeId, object responseData)
            : base(invokeId, responseData)
        {
        }
    }
}
