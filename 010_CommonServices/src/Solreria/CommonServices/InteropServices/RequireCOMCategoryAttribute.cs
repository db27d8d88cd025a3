using System;

namespace CommonServices.InteropServices
{
	/// <summary>
	/// The attribute associates a class with certain COM categories.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class RequireCOMCategoryAttribute : COMCategoryAttribute
	{
		/// <summary>
		/// The GUID string is passed through unchanged to the base attribute; this type adds only
		/// the class-only usage.
		/// </summary>
		public RequireCOMCategoryAttribute(string CategoryGuid) : base(CategoryGuid)
		{
		}
	}
}
