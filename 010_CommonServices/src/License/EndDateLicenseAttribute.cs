using System;

namespace CommonServices.License
{
	/// <summary>
	/// Last day on which DeathEndLicenseProvider grants a licence to the class carrying it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public class EndDateLicenseAttribute : Attribute
	{
		private readonly DateTime m_EndDate;

		public EndDateLicenseAttribute(int year, int month, int day)
		{
			m_EndDate = new DateTime(year, month, day);
		}

		public DateTime EndDate
		{
			get { return m_EndDate; }
		}
	}
}
