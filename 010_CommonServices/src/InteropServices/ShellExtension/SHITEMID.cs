/*
 * Lays out a shell item ID as cb size, two-byte cookie and a zero terminator entry.
 */
namespace CommonServices.InteropServices.ShellExtension
{
	/// <summary>
	/// SHITEMID
	/// </summary>
	
	#region [ SHITEMID ]
	
	[System.Runtime.InteropServices.StructLayout(
     System.Runtime.InteropServices.LayoutKind.Sequential, 
	 CharSet  =System.Runtime.InteropServices.CharSet.Unicode)]
    public struct SHITEMID
    {
	    public ushort cb;
	    public short cookie;
	    public ushort terminator;
		
		public SHITEMID(short val)
		{
			// Zero gives cb 0, an empty item; otherwise cb 4 spans cb and cookie.
			if (val == 0)
				cb = 0;
			else
				cb = 4;
			
			cookie = (short)val;
			
			terminator = 0;
		}
	
    }

    #endregion [ SHITEMID ]
}
