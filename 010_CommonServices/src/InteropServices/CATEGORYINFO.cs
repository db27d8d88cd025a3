/*
 * Sequential, 4-byte-packed struct holding a category Guid, a locale id and a fixed 128-element
 * ushort description.
 */
namespace CommonServices.InteropServices
{
	using System;
	using System.Runtime.InteropServices;

	/* Structure definitions for the IEnumCATID interface */
	[StructLayout(LayoutKind.Sequential, Pack=4)]
		public struct CATEGORYINFO 
	{
		public Guid				catid;
		public uint				lcid;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=128)]
		public ushort[]			szDescription;
	}
}
