using System.Runtime.InteropServices;

namespace Fdt.NI.Communication
{
	/// <summary>
	/// Kinds of communication unit, given to the unit's constructor as its number of asynchronous
	/// tasks: a type-one unit runs one task at a time.
	/// </summary>
	[ComVisible(false)]
	public abstract class CommunicationUnitType
	{
		public const int CommunnicationTypeOne = 1;
	}
}
