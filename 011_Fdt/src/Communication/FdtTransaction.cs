/*
 * Carries per-transaction state for FDT requests: the base context keeps server, request, response
 * and receiver, and this subclass adds a communication error slot.
 */
namespace Fdt.Communication
{
	using System.Runtime.InteropServices;
    using CommonServices.Communication;
    using Xml.FDTDataTypesSchema;

	/// <summary>
    /// This class contains transaction specific data.
	/// </summary>
    [ComVisible(false)]
    public class FdtTransaction : TransactionContext
    {
        /// <summary>
        /// Internal, so code in this assembly can set it directly without going through the virtual
        /// property.
        /// </summary>
        internal CommunicationError m_CommunicationError;
       
		/// <summary>
		/// Constructor of class 
		/// </summary>
        public FdtTransaction(IServer server, FdtRequest request, FdtResponse response, Jigfdt.Fdt100.IFdtCommunicationEvents reciever)
			: base(server, request, response, reciever)
		{
            // Every FdtTransaction is created with SessionRequired set to true.
            SessionRequired = true;
		}


        public virtual CommunicationError CommunicationError
        {
            get { return m_CommunicationError; }
            set { m_CommunicationError = value; }
        }
	}
}
