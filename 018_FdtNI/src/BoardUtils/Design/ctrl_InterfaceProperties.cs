using System.Runtime.InteropServices;

namespace Fdt.NI.BoardUtils.Design
{
	/// <summary>
	/// Property viewer of an interface board.
	/// </summary>
	[ComVisible(false)]
	public class ctrl_InterfaceProperties : ctrl_ComponentProperties
	{
	}
}
