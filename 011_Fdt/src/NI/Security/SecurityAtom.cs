/*
 * Holds one security action name, its target and an availability value for each of four roles:
 * observer, operator, maintenance and planning. The properties read and write their fields
 * directly, with no validation. As a MarshalByRefObject, it can be used by reference across
 * application domain boundaries.
 */
using System;
using System.Runtime.InteropServices;

namespace Fdt.NI.Security
{
    [ComVisible(false)]
	public class SecurityAtom : MarshalByRefObject
	{
		private
			string m_Action;

		private
			ActionTargetEnum m_Target;

		private
			ActionAvailabilityEnum m_Observer;

		private
			ActionAvailabilityEnum m_Operator;

		private
			ActionAvailabilityEnum m_Maintenance;

		private
			ActionAvailabilityEnum m_Planning;

		/// <summary>
		/// All four roles start as Enable; Action stays null and Target keeps the enum's default
		/// until they are set.
		/// </summary>
		public
			SecurityAtom()
		{
			m_Observer = ActionAvailabilityEnum.Enable;
			m_Operator = ActionAvailabilityEnum.Enable;
			m_Maintenance = ActionAvailabilityEnum.Enable;
			m_Planning = ActionAvailabilityEnum.Enable;
		}

		public
			string Action
		{
			get
			{
				return m_Action;
			}
			set
			{
				m_Action = value;
			}
		}

		public
			ActionTargetEnum Target
		{
			get
			{
				return m_Target;
			}
			set
			{
				m_Target = value;
			}
		}


		public
			ActionAvailabilityEnum Observer
		{
			get
			{
				return m_Observer;
			}
			set
			{
				m_Observer = value;
			}
		}

		public
			ActionAvailabilityEnum Operator
		{
			get
			{
				return m_Operator;
			}
			set
			{
				m_Operator = value;
			}
		}

		public
			ActionAvailabilityEnum Maintenance
		{
			get
			{
				return m_Maintenance;
			}
			set
			{
				m_Maintenance = value;
			}
		}

		public
			ActionAvailabilityEnum Planning
		{
			get
			{
				return m_Planning;
			}
			set
			{
				m_Planning = value;
			}
		}
	} // End class SecurityAtom
}
