namespace Fdt.NI.Security
{
	/// <summary>
	/// Enumeration of the possible targets to be checked during validation
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public enum ActionTargetEnum
	{
		/// <summary>
		/// The member order gives the numeric values, so reordering changes any stored values.
		/// </summary>
		FFAction,
		Screen,
		ScreenAction,
		Method
	}
}
