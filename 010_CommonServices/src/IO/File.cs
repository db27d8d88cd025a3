using System;
using System.Runtime.InteropServices;

namespace CommonServices.IO
{
	/// <summary>
	/// Summary description for File.
	/// </summary>
	public abstract class File
	{
		[DllImport("user32.dll")]
		private static extern bool DestroyIcon(IntPtr hIcon);

		public static System.Drawing.Icon GetSmalIcon(string filename)
		{
			IntPtr hImgSmall; //the handle to the system image list

			//CommonServices.InteropServices.ShellExtension.SHFILEINFO to receive the file type info
			CommonServices.InteropServices.ShellExtension.SHFILEINFO shfi = new CommonServices.InteropServices.ShellExtension.SHFILEINFO();

			//use this flag to retrieve the small icon
			int SHGFI_SMALLICON = 0x1;

			//use this flag to retrieve the icon handle
			int SHGFI_ICON = 0x100;

			//additional flags - use small icon
			int flags = SHGFI_SMALLICON | SHGFI_ICON; 

			//get the file type info
			hImgSmall = CommonServices.InteropServices.ShellExtension.Win32.SHGetFileInfo(filename, 0, ref shfi, (uint)Marshal.SizeOf(shfi), (uint)flags);

			// The icon comes from shfi.hIcon. The value returned by SHGetFileInfo is the system
			// image list handle and is not used here.
			System.Drawing.Icon shellIcon = System.Drawing.Icon.FromHandle(shfi.hIcon);
			System.Drawing.Icon icon = (System.Drawing.Icon)shellIcon.Clone();
			shellIcon.Dispose();
			DestroyIcon(shfi.hIcon);

			return icon;
			
		}

	}
}
