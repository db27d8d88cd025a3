/*
 * Declares managed views of the Windows component-categories COM interfaces: ICatInformation reads
 * category descriptions and which classes implement or require which categories, ICatRegister
 * writes those registrations, and the two enumerator interfaces walk the results. Each interface
 * is IUnknown-based with ComImport, so members are called through the native vtable in declaration
 * order, and that order must not change. Methods without PreserveSig turn a failing HRESULT into
 * an exception and hand back their last out value as the return.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#region interfaces
namespace CommonServices.InteropServices
{
    /// <summary>
    /// COM Wrapper for IEnumCATEGORYINFO
    /// </summary>
    [ComImport, Guid("0002E011-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumCATEGORYINFO
    {
        /// <summary>
        /// The uint return is the native count of items fetched; rgelt holds one element, so with
        /// celt of 1 it is 1 per item and 0 once the list is exhausted, a success code that does
        /// not throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        uint Next([In] uint celt, out CATEGORYINFO rgelt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] uint celt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IEnumCATEGORYINFO Clone();
    }

    /// <summary>
    /// COM interface wrapper for IEnumGUID
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("0002E000-0000-0000-C000-000000000046")]
    public interface IEnumGUID
    {
        /// <summary>
        /// Same count convention as IEnumCATEGORYINFO.Next, here yielding one category or class
        /// GUID per call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        uint Next([In] uint celt, [ComAliasName("ComCat.GUID")] out Guid rgelt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Skip([In] uint celt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IEnumGUID Clone();
    }

    /// <summary>
    /// COM Wrapper for ICatInformation
    /// </summary>
    [ComImport, Guid("0002E013-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICatInformation
    {
        /// <summary>
        /// lcid selects the locale of the category descriptions returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        IEnumCATEGORYINFO EnumCategories([In] uint lcid);
        [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.LPWStr)]
        string GetCategoryDesc([In, ComAliasName("ComCat.GUID")] ref Guid rcatid,[In] uint lcid);
        /// <summary>
        /// Each count is the number of GUIDs in the array that follows it; LPArray passes the array
        /// as a pointer to its first element, so a count must not exceed that array's length.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        IEnumGUID RemoteEnumClassesOfCategories([In] uint cImplemented,[In, MarshalAs(UnmanagedType.LPArray), 
            ComAliasName("ComCat.GUID")] Guid[] rgcatidImpl,[In] uint cRequired,
            [In, MarshalAs(UnmanagedType.LPArray), ComAliasName("ComCat.GUID")] Guid[] rgcatidReq);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoteIsClassOfCategories([In, ComAliasName("ComCat.GUID")] 
            ref Guid rclsid,[In] uint cImplemented,
          [In, MarshalAs(UnmanagedType.LPArray),
          ComAliasName("ComCat.GUID")] Guid[] rgcatidImpl, [In]uint cRequired,
          [In, MarshalAs(UnmanagedType.LPArray),
          ComAliasName("ComCat.GUID")] Guid[] rgcatidReq);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IEnumGUID EnumImplCategoriesOfClass([In, ComAliasName("ComCat.GUID")] 
                ref Guid rclsid);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IEnumGUID EnumReqCategoriesOfClass([In, ComAliasName("ComCat.GUID")] 
                    ref Guid rclsid);
    }

    /// <summary>
    /// COM Wrapper for ICatRegister
    /// </summary>
    [ComImport, Guid("0002E012-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface  ICatRegister
    {
        /// <summary>
        /// rgCategoryInfo points to an unmanaged block of cCategories category records that the
        /// caller lays out and frees itself; UnRegisterCategories likewise takes a raw pointer, to
        /// cCategories GUIDs.
        /// </summary>
        void RegisterCategories(int cCategories, System.IntPtr rgCategoryInfo);
        void UnRegisterCategories(int cCategories, System.IntPtr rgcatid);
        /// <summary>
        /// These four act on the class rclsid and take a managed GUID array marshalled as a
        /// pointer, with cCategories giving its length.
        /// </summary>
        void RegisterClassImplCategories([In] ref System.Guid rclsid, int cCategories, [MarshalAs(UnmanagedType.LPArray), In] System.Guid[] rgcatid);
        void UnRegisterClassImplCategories([In] ref System.Guid rclsid,int cCategories, [MarshalAs(UnmanagedType.LPArray), In] System.Guid[] rgcatid);
        void RegisterClassReqCategories([In] ref System.Guid rclsid, int cCategories,[MarshalAs(UnmanagedType.LPArray), In] System.Guid[] rgcatid);
        void UnRegisterClassReqCategories([In] ref System.Guid rclsid,int cCategories, [MarshalAs(UnmanagedType.LPArray), In] System.Guid[] rgcatid);

    }
}
#endregion
