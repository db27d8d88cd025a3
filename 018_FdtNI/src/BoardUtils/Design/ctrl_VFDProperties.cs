using System.Runtime.InteropServices;

namespace Fdt.NI.BoardUtils.Design
{
	/// <summary>
	/// Property viewer of a virtual field device.
	/// </summary>
	[ComVisible(false)]
	public class ctrl_VFDProperties : ctrl_ComponentProperties
	{
	}
}
