namespace Fdt.Communication
{
using System.Runtime.InteropServices;
	using Jigfdt.Fdt100;
	using CommonServices;
	using CommonServices.Diagnostics;
	using Xml.FdtFFH1CommunicationSchema;
using CommonServices.Communication;
using Xml.FDTDataTypesSchema;

    /// <summary>
    /// Base class for all interface communication sessions
    /// to a host that is utilizing the interface.
    /// </summary>
    [ComVisible(false)]
    public abstract class FdtSession : Session
    {
        /// <summary>
	/// Constructor
	/// </summary>
		public FdtSession(IFdtCommunicationEvents recipient, bool hasChilds)
			: base(recipient, hasChilds)
        {
				
		}

	}
}
