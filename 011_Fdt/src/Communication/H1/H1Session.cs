namespace Fdt.Communication.H1
{
	using System.Runtime.InteropServices;
	using Fdt.Communication;
	using Jigfdt.Fdt100;
	using CommonServices;
	using CommonServices.Diagnostics;
    using Xml.FdtFFH1CommunicationSchema;
    using CommonServices.Communication;

	/// <summary>
    /// This class implements the fdt communication session for a device for H1.
	/// </summary>
    [ComVisible(false)]
    public class H1Session : FdtSession
    {
        /// <summary>
	    /// Constructor
	    /// </summary>
		public H1Session(IFdtCommunicationEvents recipient)
			: base(recipient, true)
        {
				
		}
    }
}
