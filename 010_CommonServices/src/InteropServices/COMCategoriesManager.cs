/*
 * Declares a COM-imported class for the component categories manager, identified by the CLSID in
 * its Guid attribute. Creating it with new makes the runtime create the COM object, and each
 * extern method is supplied by the runtime as a call into that object through ICatRegister. No
 * class interface is generated, so only the ICatRegister methods are exposed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CommonServices.InteropServices
{
	/// <summary>
	/// The system component categories manager (COM class StdComponentCategoriesMgr), through which
	/// classes register the categories they implement or require.
	/// </summary>
	[ComImport, Guid("0002E005-0000-0000-C000-000000000046"), ClassInterface(ClassInterfaceType.None)]
	public class COMCategoriesManager : ICatRegister
	{
		/// <summary>
		/// Takes a count and a raw pointer to unmanaged category records, so the caller lays out
		/// and frees that memory.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void RegisterCategories(int cCategories, IntPtr rgCategoryInfo);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void UnRegisterCategories(int cCategories, IntPtr rgcatid);

		/// <summary>
		/// The Guid array is marshalled as a C-style array; cCategories tells the native side how
		/// many entries of rgcatid to read.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void RegisterClassImplCategories([In] ref Guid rclsid, int cCategories, [MarshalAs(UnmanagedType.LPArray), In] Guid[] rgcatid);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void UnRegisterClassImplCategories([In] ref Guid rclsid, int cCategories, [MarshalAs(UnmanagedType.LPArray), In] Guid[] rgcatid);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void RegisterClassReqCategories([In] ref Guid rclsid, int cCategories, [MarshalAs(UnmanagedType.LPArray), In] Guid[] rgcatid);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void UnRegisterClassReqCategories([In] ref Guid rclsid, int cCategories, [MarshalAs(UnmanagedType.LPArray), In] Guid[] rgcatid);
	}
}
