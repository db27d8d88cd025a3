/*
 * Class-only attribute derived from COMInteropAttribute with no members of its own.
 */
namespace CommonServices.InteropServices
{
	using System;

	/// <summary>
	/// COMControlAttribute
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class COMControlAttribute : COMInteropAttribute
	{
		public COMControlAttribute()
		{
		}
	}
}
