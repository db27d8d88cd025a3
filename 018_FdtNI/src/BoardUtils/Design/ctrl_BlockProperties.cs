using System.Runtime.InteropServices;

namespace Fdt.NI.BoardUtils.Design
{
	/// <summary>
	/// Property viewer of a function block.
	/// </summary>
	[ComVisible(false)]
	public class ctrl_BlockProperties : ctrl_ComponentProperties
	{
	}
}
