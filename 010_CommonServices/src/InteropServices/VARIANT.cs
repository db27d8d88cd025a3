using System;
using System.Runtime.InteropServices;

namespace CommonServices.InteropServices
{
	/// <summary>
	/// OLE automation calls on native VARIANT values.
	/// </summary>
	public sealed class VARIANT
	{
		private VARIANT()
		{
		}

		/// <summary>
		/// Frees what the VARIANT at pvarg holds and sets it to VT_EMPTY.
		/// </summary>
		[DllImport("oleaut32.dll")]
		public static extern int VariantClear(IntPtr pvarg);
	}
}
