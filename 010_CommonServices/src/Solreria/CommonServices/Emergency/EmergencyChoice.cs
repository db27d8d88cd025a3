/*
 * Holds one emergency choice: a required caption plus an optional description, image and handler,
 * exposed through read-only properties. Every shorter constructor forwards to the four-argument
 * one, passing null for what it omits. The caption check there therefore covers all of them, and
 * the values cannot change after construction.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;


namespace CommonServices.Emergency
{
	/// <summary>
	/// Internal implementation of IEmergencyChoice.
	/// </summary>
	[ComVisible(false)]
	public class EmergencyChoice : IEmergencyChoice
	{
		#region Private Members
		private string m_Caption = null;
		private string m_Description = null;
		private Image m_Image = null;
		private EmergencyChoiceHandler m_Handler = null;
		#endregion

		#region Constructors
		public EmergencyChoice(string caption)
			: this(caption, null, null, null)
		{
		}

		public EmergencyChoice(string caption, string description)
			: this(caption, description, null, null)
		{
		}

		public EmergencyChoice(string caption, string description, Image image)
			: this(caption, description, image, null)
		{
		}

		/// <summary>
		/// Only caption is checked. Description, image and handler may be null, as the shorter
		/// constructors pass them.
		/// </summary>
		public EmergencyChoice(string caption, string description, Image image, EmergencyChoiceHandler handler)
		{
			if (caption == null)
				throw new ArgumentNullException("caption");

			m_Caption = caption;
			m_Description = description;
			m_Image = image;
			m_Handler = handler;
		}
		#endregion

		#region Public Properties
		public string Caption { get { return this.m_Caption; } }
		public string Description { get { return this.m_Description; } }
		public Image Image { get { return this.m_Image; } }
		public EmergencyChoiceHandler ChoiceHandler { get { return this.m_Handler; } }
		#endregion
	}
}
