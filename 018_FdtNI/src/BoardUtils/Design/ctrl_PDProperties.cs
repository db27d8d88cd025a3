using System.Runtime.InteropServices;

namespace Fdt.NI.BoardUtils.Design
{
	/// <summary>
	/// Property viewer of a physical device.
	/// </summary>
	[ComVisible(false)]
	public class ctrl_PDProperties : ctrl_ComponentProperties
	{
	}
}
