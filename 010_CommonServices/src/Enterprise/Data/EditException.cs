using System;
namespace CommonServices.Enterprise.Data
{
	/// <summary>
	/// Excepción que recibirá el evento de finalización de edición
	/// </summary>
	public class EditException : Exception
	{
		private Type m_DataType;
		private string m_DataIdentification;

		/// <summary>
		/// Carries the type and identification of the data whose edit failed, so a handler can
		/// report which record failed.
		/// </summary>
		public EditException(string message, Type datatype, string dataidentification) : base(message)
		{
			m_DataType = datatype;
			m_DataIdentification = dataidentification;
		}

		public Type DataType
		{
			get { return m_DataType; }
		}

		public string DataIdentification
		{
			get { return this.m_DataIdentification; }
		}
	}
}
