/*
 * A sample data component whose state lives in a nested Entity object passed to the base class.
 * Each property casts m_entity back to Entity and reads or writes the matching field.
 */
using System;

namespace CommonServices.Enterprise.Data
{
	public class Employee : DataComponent
	{
		public class Entity : ICloneable
		{
			public string Name = String.Empty;
			public int Age;
			public bool Live;

			/// <summary>
			/// Creates the clone through the runtime type so that subclasses clone as their own
			/// type, then copies the three fields.
			/// </summary>
			public virtual object Clone()
			{
			    var myClone = (Entity) Activator.CreateInstance(GetType());
			    myClone.Name = this.Name;
			    myClone.Age = this.Age;
			    myClone.Live = this.Live;
			    return myClone;
			}		

		}

		public Employee()
			: base(new Entity())
		{

		}

		public Employee(string name)
			: base(new Entity())
		{
			((Entity)m_entity).Name = name;
		}
		
	    [System.ComponentModel.Bindable(true)]
		public string EName
		{
			get
			{
				return ((Entity)m_entity).Name;
			}
			set
			{
				((Entity)m_entity).Name = value;
			}
		}

	    [System.ComponentModel.Bindable(true)]
		public int Age
		{
			get
			{
				return ((Entity)m_entity).Age;
			}
			set
			{
				((Entity)m_entity).Age = value;
			}
		}

		/// <summary>
		/// Has no Bindable attribute, unlike EName and Age.
		/// </summary>
		public bool Live
		{
			get
			{
				return ((Entity)m_entity).Live;
			}
			set
			{
				((Entity) m_entity).Live = value;
			}
		}		
	}
}
