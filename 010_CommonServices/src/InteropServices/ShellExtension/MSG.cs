using System;
using System.Runtime.InteropServices;

namespace CommonServices.InteropServices.ShellExtension
{
	/// <summary>
	/// Sequential layout makes the fields marshal in declared order, so reordering or resizing a
	/// field changes what native code reads.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	struct MSG
	{
		// handle to window
		internal IntPtr hwnd;
		// message identifier
		internal uint message;
		// first message parameter
		internal IntPtr wParam;
		// second message parameter
		internal IntPtr lParam;
		// time message was posted
		internal uint time;
		// x-coordinate of cursor when message was posted
		internal int x;
		// y-coordinate of cursor when message was posted
		internal int y;
		internal MSG(IntPtr hwnd,uint message,IntPtr wParam, IntPtr lParam, uint time, int x, int y)
		{
			this.hwnd = hwnd;
			this.message = message;
			this.wParam = wParam;
			this.lParam = lParam;
			this.time = time;
			this.x = x;
			this.y = y;
		}
	}
}
