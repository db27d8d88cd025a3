/*
 * Wraps an invoke id and a response payload as a DataComponent whose backing object is an Entity,
 * or whatever object a subclass passes. The id set at construction is returned by Name, InvokeId
 * and ResponseName.
 */
using System;
using CommonServices.Enterprise.Data;
namespace CommonServices.Communication
{
	public class Response : DataComponent,IResponse
	{
		#region Class Members
		private readonly string m_strInvokeId;
		protected object m_ResponseData;
		#endregion Class Members
		#region Class Constructors
		/// <summary>
		/// The parameterless constructor leaves the invoke id and the payload null.
		/// </summary>
		public Response() : base( new Entity() ) {}
		protected Response( object entity ) : base( entity ){}
		public Response( string invokeId, object responsedata ) : this( new Entity(), invokeId, responsedata ){}
		/// <summary>
		/// Chaining to this(entity) hands the entity to the base before the id and payload are
		/// stored.
		/// </summary>
		protected Response( object entity, string invokeId, object responsedata ) : this( entity )
		{
			m_strInvokeId = invokeId;
			m_ResponseData = responsedata;
		} 
		#endregion Public Class Constructors
		#region Class Properties
		public override string Name
		{ 
			get { return m_strInvokeId; } 
			// The setter discards the value, so Name keeps returning the constructor's invoke id.
			set {} 
		}
		public string InvokeId
		{
			get { return m_strInvokeId; }
		}
		public virtual string ResponseName
		{ 
			get{ return m_strInvokeId; }
		}
		public object ResponseData
		{
			get{ return m_ResponseData; }
		}
		public virtual string CommunicationSessionRef
		{ 
			get { return string.Empty; } 
		}
		#endregion Class Properties
		#region Inner Classes
		public class Entity : ICloneable
		{
			public Entity() : base() {}
			#region ICloneable members
			public virtual Object Clone() 
			{
				// Clone builds a fresh instance of the runtime type through its public
				// parameterless constructor and copies no state, so derived Entity types need such
				// a constructor.
				Entity target = (Entity)System.Activator.CreateInstance(this.GetType());
				return target;
			}
			#endregion ICloneable members
		} // Entity
		#endregion Inner Classes
	}
}
