using CommonServices.Xml;
using System.Xml.Serialization;

namespace CommonServices
{
	/// <summary>
	/// State restoration class
	/// </summary>
	public class State : XmlSettingsBase
	{
		/// <summary>
		/// Serialized as the Name attribute in the state machine schema namespace; null leaves the
		/// attribute out.
		/// </summary>
		string m_Name;

		#region Constructor
		public State()
		{

		}
		#endregion
		#region Public Properties
		/// <summary>
		/// This state's Name
		/// </summary>
		[XmlAttribute("Name", Namespace = @"x-schema:StateMachineSchema.xml")]
		public string Name
		{
			get
			{
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}
		#endregion
	}
}
