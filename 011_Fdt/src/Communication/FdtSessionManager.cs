/*
 * Extends the shared session manager with an FdtTypeManager that is set once in either constructor
 * and exposed read-only through TypeManager.
 */
namespace Fdt.Communication
{
    using Fdt.Xml.FdtFFH1CommunicationSchema;
    using CommonServices;
    using CommonServices.Xml;
    using CommonServices.Communication;

	public class FdtSessionManager : SessionManager
	{
        private readonly FdtTypeManager m_TypeManager;
       
        /// <summary>
        /// Private, so only this class can build a manager from a running-request limit and
        /// automatic task-pool flag instead of a TaskPool.
        /// </summary>
        private FdtSessionManager(FdtTypeManager typeManager, int MaxRunningRequests, bool TaskPoolAutomatic) :
            base(MaxRunningRequests, TaskPoolAutomatic)
        {
            m_TypeManager = typeManager;
        }
		public FdtSessionManager(FdtTypeManager typeManager, TaskPool RequestTaskPool)
            :base(RequestTaskPool)
		{
            m_TypeManager = typeManager;
		}
        #region Properties

        public FdtTypeManager TypeManager
        {
            get { return m_TypeManager; }
        }
        #endregion
    }
}
