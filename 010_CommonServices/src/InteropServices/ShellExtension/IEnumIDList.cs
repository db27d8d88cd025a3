using System;
using System.Runtime.InteropServices;

namespace CommonServices.InteropServices.ShellExtension
{
	/// <summary>
	/// Shell enumerator of item identifier lists, handed out by IShellFolder.EnumObjects.
	/// </summary>
	[ComImport, Guid("000214F2-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEnumIDList
	{
	}
}
