/*
 * Mirrors the ANSI SHFILEINFO structure field for field in sequential order, holding the display
 * name and type name in fixed inline buffers of 260 and 80 characters.
 */
using System;
using System.Runtime.InteropServices;

namespace CommonServices.InteropServices.ShellExtension
{
	/// <summary>
	/// File information filled by SHGetFileInfo (ANSI layout).
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct SHFILEINFO
	{
		public IntPtr hIcon;
		public int iIcon;
		public uint dwAttributes;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
		public string szDisplayName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string szTypeName;
	}
}
