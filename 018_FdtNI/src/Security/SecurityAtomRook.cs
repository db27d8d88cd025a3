/*
 * Adapts a SecurityAtom for data binding by forwarding each property to the wrapped atom. Setters
 * write straight through, so edits change that atom itself. Operator, Maintenance and Planning are
 * hidden from property browsing, while Observer stays browsable and uses an enumerator editor.
 */
using System;
using CommonServices.Enterprise.Data;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;

namespace Fdt.NI.Security
{
	[ComVisible(false)]
	public class SecurityAtomRook : DataComponent
	{
		private SecurityAtom m_Atom;
		/// <summary>
		/// Leaves m_Atom null, so any property read before an atom is supplied throws
		/// NullReferenceException.
		/// </summary>
		public SecurityAtomRook():base(new Entity())
		{}
		public SecurityAtomRook(SecurityAtom atom):this()
		{
			m_Atom=atom;
		}
		#region Properties
		
		[Bindable(true), ListBindable(false), Browsable(false)]
		public string Action{get{return m_Atom.Action;}}
		
		[Editor(typeof(EnumeratorEditor), typeof(UITypeEditor))]
		public ActionAvailabilityEnum Observer
		{
			get{return m_Atom.Observer;}
			set{m_Atom.Observer=value;}
		}
		
		[Bindable(true), ListBindable(false), Browsable(false)]
		public ActionAvailabilityEnum Operator
		{
			get{return m_Atom.Operator;}
			set{m_Atom.Operator=value;}
		}
		
		[Bindable(true), ListBindable(false), Browsable(false)]
		public ActionAvailabilityEnum Maintenance
		{
			get{return m_Atom.Maintenance;}
			set{m_Atom.Maintenance=value;}
		}
		
		[Bindable(true), ListBindable(false), Browsable(false)]
		public ActionAvailabilityEnum Planning
		{
			get{return m_Atom.Planning;}
			set{m_Atom.Planning=value;}
		}
		
		[Bindable(false), ListBindable(false), Browsable(false)]
		public ActionTargetEnum Target{get{return m_Atom.Target;}}
		
		#endregion

		[ComVisible(false)]
		public new class Entity: ICloneable
		{
			public Entity()
			{}
			public virtual object Clone()
			{
				// Creates a fresh instance of the runtime type through its parameterless
				// constructor; nothing is copied, so a subclass that adds state must override
				// this.
				Entity entity = (Entity)(System.Activator.CreateInstance(this.GetType()));
				return entity;
			}
		}
		
	}
}
