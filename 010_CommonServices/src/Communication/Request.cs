/*
 * Request carries an invoke id and an opaque payload, both fixed at construction and read back
 * through properties, while a nested Entity object is handed to the DataComponent base.
 * RequestName and Name both return the invoke id, and the Name setter discards whatever is
 * assigned.
 */
using System;

namespace CommonServices.Communication
{
	#region Request
	public class Request : Enterprise.Data.DataComponent, IRequest
	{
		#region Entity
		public class Entity : ICloneable
		{
			#region Constructor
			public Entity ()
			{
			}
			#endregion

			#region ICloneable Members
			public virtual object Clone ()
			{
				// Activator.CreateInstance builds a new object of the runtime type through its
				// public parameterless constructor, so a subclass clone keeps its own type, but no
				// field values are copied.
				Request.Entity clone = (Request.Entity)Activator.CreateInstance(this.GetType());
				return clone;
			}
			#endregion
		}
		#endregion

		#region Data fields
		private readonly string m_strInvokeId; 
		private readonly object m_objRequestData;
		#endregion

		#region Properties
		public string InvokeId
		{
			get{return m_strInvokeId;}
		}

		public virtual string RequestName
		{
			get{return m_strInvokeId;}
		}

		public object RequestData
		{
			get{return m_objRequestData;}
		}

		public virtual string CommunicationSessionRef
		{
			get{return string.Empty;}
		}

		/// <summary>
		/// Make it read only in subclasses
		/// </summary>
		public override string Name
		{
			get{return m_strInvokeId;}
			set{}
		}
		#endregion

		#region Constructors

		/// <summary>
		/// The invoke id and request data stay null with this constructor.
		/// </summary>
		public Request() : base(new Request.Entity())
		{
		}

		protected Request(object entity) : base(entity)
		{
		}

		public Request(string invokeId , object requestdata) : this(new Request.Entity() , invokeId , requestdata)
		{
		}

		/// <summary>
		/// Chains to the entity-only constructor so the base receives the entity before the
		/// readonly fields are assigned.
		/// </summary>
		protected Request(object entity , string invokeId , object requestdata) : this(entity)
		{
			m_strInvokeId = invokeId;
			m_objRequestData = requestdata;
		}
		#endregion
	}
	#endregion
}
