using System.Runtime.InteropServices;

namespace Fdt.NI.BoardUtils
{
	/// <summary>
	/// Object dictionary indices the interface device reads while scanning a device: the object
	/// description of the object dictionary itself, and the identity parameters of the resource
	/// block, by their relative index in the block (FF resource block parameter list).
	/// </summary>
	[ComVisible(false)]
	public enum Indecies : uint
	{
		vfdInformationIndex = 0,
		MANUFAC_ID = 10,
		DEV_TYPE = 11,
		DEV_REV = 12,
		DD_REV = 13
	}
}
