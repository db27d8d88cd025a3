/*
 * Wraps an IPDSession as a data component. Name, SessionID, VFDevice, ActualDevice and State are
 * read straight through to the wrapped session. The Statistic properties read counters held in a
 * cloneable Entity, and nothing shown here changes those counters.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using CommonServices;
using CommonServices.Enterprise.Data;

namespace Fdt.NI.BoardUtils
{
	[ComVisible( false )]
	public class PDSession : DataComponent
	{

		private IPDSession m_PDSession;

		/// <summary>
		/// The parameterless constructor leaves m_PDSession null, so the properties that delegate
		/// to it throw NullReferenceException on this instance.
		/// </summary>
		public PDSession() : base( new PDSession.Entity() )
		{ }

		public PDSession( IPDSession pdSession ): this()
		{
			m_PDSession = pdSession;
		}

		/// <summary>
		/// A derived class may pass its own entity, but that entity must be a PDSession.Entity or
		/// subtype, because every statistic getter casts m_entity to it.
		/// </summary>
		protected PDSession( IPDSession pdSession, object entity ): base( entity )
		{
			m_PDSession = pdSession;
		}

		#region API

		[Bindable( false )]
		[Browsable( false )]
		public override string Name
		{
			get
			{
				// Unlike SessionID, this returns the wrapped value as is, including null.
				return m_PDSession.SessionId;
			}
		}
			
		#endregion

		#region Properties

		[Category( "Fms Session" )]
		[Browsable( false )]
		[Bindable( false )]
		public string SessionID
		{
			get
			{
				// A null session id is reported as an empty string.
				string result = m_PDSession.SessionId;
				if ( result != null )
				{
					return result;
				}
				return "";
			}
		}

		[Bindable( false )]
		[Browsable( false )]
		public IPDSession OriginalSession
		{
			get
			{
				return m_PDSession;
			}
		}


		[Bindable( false )]
		[Browsable( false )]
		[Category( "Fms Session" )]
		public VFDevice VFDevice
		{
			get
			{
				return m_PDSession.VFDevice;
			}
		}

		[Category( "Fms Session" )]
		[Bindable( false )]
		[Browsable( false )]
		public PhysicalDevice ActualDevice
		{
			get
			{
				return m_PDSession.PDevice;
			}
		}

		[Bindable( false )]
		[Category( "Fms Session" )]
		[Browsable( false )]
		public SessionStatesEnum State
		{
			get
			{
				return m_PDSession.State;
			}
		}

		[Bindable( true )]
		[Category( "Statistic" )]
		[Browsable( true )]
		public Int32 Started
		{
			get
			{
				return ( (PDSession.Entity)m_entity ).Started;
			}
		}

		[Bindable( true )]
		[Category( "Statistic" )]
		[Browsable( true )]
		public Int32 TimedOut
		{
			get
			{
				return ( (PDSession.Entity)m_entity ).TimedOut;
			}
		}

		[Bindable( true )]
		[Category( "Statistic" )]
		[Browsable( true )]
		public Int32 Failed
		{
			get
			{
				return ( (PDSession.Entity)m_entity ).Failed;
			}
		}

		[Bindable( true )]
		[Category( "Statistic" )]
		[Browsable( true )]
		public Int32 Succeed
		{
			get
			{
				return ( (PDSession.Entity)m_entity ).Succeed;
			}
		}

		[Bindable( true )]
		[Category( "Statistic" )]
		[Browsable( true )]
		public Int32 ResponseFailed
		{
			get
			{
				return ( (PDSession.Entity)m_entity ).ResponseFailed;
			}
		}

		[Bindable( true )]
		[Category( "Statistic" )]
		[Browsable( true )]
		public Int32 ResponseTimedOut
		{
			get
			{
				return ( (PDSession.Entity)m_entity ).ResponseTimedOut;
			}
		}

		#endregion

		[ComVisible( false )]
		public class Entity : ICloneable
		{
			public int Started;
			public int TimedOut;
			public int Failed;
			public int Succeed;
			public int ResponseFailed;
			public int ResponseTimedOut;

			public Entity()
			{
			}

			#region ICloneable Members

			/// <summary>
			/// Builds a fresh Entity and copies all six counters, since this class has no base
			/// clone to call.
			/// </summary>
			public object Clone()
			{
				PDSession.Entity clone = new PDSession.Entity();
				clone.Started = Started;
				clone.TimedOut = TimedOut;
				clone.Failed = Failed;
				clone.Succeed = Succeed;
				clone.ResponseFailed = ResponseFailed;
				clone.ResponseTimedOut = ResponseTimedOut;
				return clone;
			}

			#endregion
		}
	}
}
