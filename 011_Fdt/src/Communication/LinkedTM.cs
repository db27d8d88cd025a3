/*
 * Keeps per-link statistics on FDT transactions: a cloneable Entity holds six counters, and
 * LinkedTM wraps it as its data entity and exposes each counter as a read-only bindable property.
 * The task start and finish handlers update the counters only for tasks whose TaskInfo is an
 * FdtTransaction, and they bracket each update with BeginEdit/EndEdit. The link also carries a
 * system tag and a handle object. ReleaseHandle drops the handle, and releases it as a COM object
 * only when the link was created as an unmanaged container.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using CommonServices;
using CommonServices.Communication;
using CommonServices.Enterprise.Data;

namespace Fdt.Communication
{
	/// <summary>
	/// Fdt TM Linked Object to drive Statistics
	/// </summary>
	[ComVisible(false)]
	public class LinkedTM : DataComponent
	{

		#region --- Internal Class ---

		/// <summary>
		/// Counter record whose fields are public so the handlers can pass them by ref to
		/// Interlocked.Increment.
		/// </summary>
		public class Entity : ICloneable 
		{
			public int Started;
            public int TimedOut;
            public int Failed;
            public int Succeed;
            public int ResponseFailed;
            public int ResponseTimedOut;
				
			#region --- Constructor ---

			public Entity()
			{}

			#endregion 
	
			#region --- ICloneable ---

			/// <summary>
			/// Creates the copy through Activator.CreateInstance(GetType()), so a subclass is
			/// cloned as its own type and needs a public parameterless constructor. Only these six
			/// counters are copied, so fields added by a subclass keep their defaults.
			/// </summary>
			public virtual object Clone()
			{
				var entity = (Entity)Activator.CreateInstance(GetType());
                entity.Started = Started;
                entity.TimedOut = TimedOut;
                entity.Failed = Failed;
                entity.Succeed = Succeed;
                entity.ResponseFailed = ResponseFailed;
                entity.ResponseTimedOut = ResponseTimedOut;
                return entity;
			}

			#endregion 
		}

		#endregion

		#region --- Attributes ---

            /// <summary>
            /// Set only by the four-argument constructor; it decides whether ReleaseHandle may call
            /// Marshal.ReleaseComObject on the handle.
            /// </summary>
            private bool m_isUnManagedContainer;
		    private readonly string m_SystemTag;
			private object m_Handle;
			#endregion data

			#region --- Constructors ---

		/// <summary>
		/// Starts with a fresh Entity whose counters are all zero, while the tag and handle stay
		/// null.
		/// </summary>
		public LinkedTM()
            : base(new Entity())
		{}

		public LinkedTM(Entity entity)
            : base(entity)
		{}

		public LinkedTM(string systemTag, object handle, Entity entity, bool isUnManagedContainer)
            : base(entity)
		{
            m_isUnManagedContainer = isUnManagedContainer;
			m_SystemTag = systemTag;
			m_Handle = handle;		
		}

		#endregion

		#region --- Properties ---

        [Browsable(true)]
        [Bindable(true)]
        [ListBindable(true)]
        [Category("General")]
        public override string Name
        {
            // The name comes from the component's Site rather than from a field.
            get { return Site.Name; }
        }

        [Browsable(true)]
        [Bindable(true)]
        [ListBindable(true)]
        [Category("General")]
        public string SystemTag
        {
            get { return m_SystemTag; }
        }

        [Browsable(false)]
        [Bindable(false)]
        [ListBindable(false)]
        public object Handle
		{
			get {return m_Handle;}
		}

        [Browsable(true)]
        [Bindable(true)]
        [Category("Statistic")]
        public int Started
        {
            // Each statistic getter casts the base entity to Entity, so the entity given to the
            // base constructor must be an Entity or a subclass of it.
            get { return ((Entity)m_entity).Started; }
        }

        [Browsable(true)]
        [Bindable(true)]
        [Category("Statistic")]
        public int TimedOut
        {
            get { return ((Entity)m_entity).TimedOut; }
        }

        [Browsable(true)]
        [Bindable(true)]
        [Category("Statistic")]
        public int Failed
        {
            get { return ((Entity)m_entity).Failed; }
        }

        [Browsable(true)]
        [Bindable(true)]
        [Category("Statistic")]
        public int Succeed
        {
            get { return ((Entity)m_entity).Succeed; }
        }

        [Browsable(true)]
        [Bindable(true)]
        [Category("Statistic")]
        public int ResponseFailed
        {
            get { return ((Entity)m_entity).ResponseFailed; }
        }

        [Browsable(true)]
        [Bindable(true)]
        [Category("Statistic")]
        public int ResponseTimedOut
        {
            get { return ((Entity)m_entity).ResponseTimedOut; }
        }
		#endregion

		#region --- Events Handler ---

        public void OnTaskStarting(ITask task)
        {
            // Tasks that carry any other kind of TaskInfo are ignored and leave the counters
            // unchanged.
            var tmRequest = task.TaskInfo as FdtTransaction;
            if(tmRequest == null) {return;}

            try
            {
                BeginEdit();
                // Interlocked keeps concurrent task starts from losing increments on the shared
                // counter.
                System.Threading.Interlocked.Increment(ref ((Entity)m_entity).Started);
                EndEdit();

            }
            catch (Exception ex)
            {
                // Errors are only traced, so a statistics failure does not reach the caller.
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        public void OnTaskFinished(ITask task)
        {
            var request = task.TaskInfo as FdtTransaction;
            if (request == null) { return; }

            try
            {
                BeginEdit();

                // The two switches are independent. A transaction with RequestState Succeed and
                // ResponseState TimedOut adds one to Succeed and one to ResponseTimedOut, and
                // states not listed add nothing.
                switch (request.RequestState)
                {
                    case  RequestStateEnum.Failed:
                        System.Threading.Interlocked.Increment(ref ((Entity)m_entity).Failed);
                        break;
                    case RequestStateEnum.Succeed:
                        System.Threading.Interlocked.Increment(ref ((Entity)m_entity).Succeed);
                        break;
                    case RequestStateEnum.TimedOut:
                        System.Threading.Interlocked.Increment(ref ((Entity)m_entity).TimedOut);
                        break;
                }

                // A successful response has no counter; only failed and timed-out responses are
                // counted.
                switch (request.ResponseState)
                {
                    case RequestStateEnum.Failed:
                        System.Threading.Interlocked.Increment(ref ((Entity)m_entity).ResponseFailed);
                        break;
                    case RequestStateEnum.TimedOut:
                        System.Threading.Interlocked.Increment(ref ((Entity)m_entity).ResponseTimedOut);
                        break;
                }

                EndEdit();

            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        #endregion

        public void ReleaseHandle()
        {
            // Because of the short-circuit, IsComObject is checked only for unmanaged containers,
            // and other handles are simply dropped.
            if(m_isUnManagedContainer && Marshal.IsComObject(m_Handle))
            {
                Marshal.ReleaseComObject(m_Handle);
            }

            // Cleared in every case, so Handle returns null afterwards.
            m_Handle = null;
        }
	}
}
