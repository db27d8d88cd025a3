/*
 * Mirrors Win32 shell structures and the IShellFolder, IShellView and IShellBrowser COM interfaces
 * so managed code can host or drive a shell folder view. The structs use sequential layout so
 * their fields map one-for-one onto native memory, and the interfaces are IUnknown-based with
 * ComImport, so their member order is the vtable order. A view comes from
 * IShellFolder.CreateViewObject and is handed an IShellBrowser in CreateViewWindow, through which
 * it calls back to its host.
 */
using System;
using System.Runtime.InteropServices;

namespace CommonServices.InteropServices.ShellExtension
{
    #region structures
    [StructLayout(LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    public struct FOLDERSETTINGS
    {
        public uint ViewMode;	// View mode (FOLDERVIEWMODE values)
        public uint fFlags;	// View options (FOLDERFLAGS bits)
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct STRRET
    {
        /// <summary>
        /// pOleStr and cStrRest span the native 260-byte union: pOleStr is the wide string only when
        /// uType is STRRET_WSTR; otherwise the same bytes hold the offset or the ANSI characters.
        /// </summary>
        public UInt32 uType;	// from the STRRET_TYPE enumeration
        public IntPtr pOleStr;
        /// <summary>
        /// SizeConst keeps the 256 bytes inline in the struct rather than behind a pointer, which
        /// the union layout depends on.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] cStrRest;
    }

    /// <summary>
    /// Field order left, top, right, bottom matches the native rectangle, so bounds passed to
    /// CreateViewWindow keep their meaning.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    /// <summary>
    /// Matches the record a WH_CALLWNDPROCRET hook receives through lParam, with the result first;
    /// CWPSTRUCT below is the same without lResult, as a WH_CALLWNDPROC hook receives it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct CWPRETSTRUCT
    {
        internal IntPtr lResult;
        internal IntPtr lParam;
        internal IntPtr wParam;
        internal uint message;
        internal IntPtr hwnd;
    }
    [StructLayout(LayoutKind.Sequential)]
    internal struct CWPSTRUCT
    {
        internal IntPtr lParam;
        internal IntPtr wParam;
        internal uint message;
        internal IntPtr hwnd;
    }
    [StructLayout(LayoutKind.Sequential)]
    internal struct NMHDR
    {
        /// <summary>
        /// The window handle and id are pointer-sized and the code 32 bits: 12 bytes in a 32-bit
        /// process, 24 in a 64-bit one.
        /// </summary>
        internal IntPtr hwndFrom;
        internal UIntPtr idFrom;
        internal uint code;
    }
    #endregion

    #region interfaces
    /// <summary>
    /// COM Wrapper for IShellFolder
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("000214E6-0000-0000-C000-000000000046")]
    public interface IShellFolder
    {
        void ParseDisplayName(IntPtr hwnd, IntPtr pbc,
          [MarshalAs(UnmanagedType.LPWStr)] String pszDisplayName,
          out UInt32 pchEaten, out IntPtr ppidl, ref UInt32 pdwAttributes);
        void EnumObjects(int hwnd, int grfFlags, ref IEnumIDList ppenumIDList);
        void BindToObject(IntPtr pidl, IntPtr pbc, ref Guid riid, ref IntPtr ppv);
        void BindToStorage(IntPtr pidl, IntPtr pbc, ref Guid riid, ref IntPtr ppv);
        void CompareIDs(int lParam, IntPtr pidl1, IntPtr pidl2);
        /// <summary>
        /// PreserveSig returns the HRESULT as Int32 instead of throwing, so the caller must test
        /// it; ppv is meaningful only when it reports success.
        /// </summary>
        [PreserveSig]
        Int32 CreateViewObject(IntPtr hwndOwner, ref Guid riid, [Out] out IntPtr ppv);

        /// <summary>
        /// rgfInOut goes in with the attribute bits to query and comes back with those that hold
        /// for every item in apidl.
        /// </summary>
        [PreserveSig]
        Int32 GetAttributesOf(UInt32 cidl, IntPtr apidl, ref Int32 rgfInOut);
        void GetUIObjectOf(IntPtr hwndOwner, UInt32 cidl, IntPtr apidl, ref Guid riid, ref UInt32 rgfReserved, ref IntPtr ppv);
        /// <summary>
        /// pName comes back as a STRRET whose uType tells which reading of the union holds the
        /// name.
        /// </summary>
        void GetDisplayNameOf(IntPtr pidl, UInt32 uFlags, out STRRET pName);
        void SetNameOf(IntPtr hwnd, IntPtr pidl, IntPtr pszName, UInt32 uFlags, out IntPtr ppidlOut);
     
    }

    /// <summary>
    /// COM Wrapper for IShellView
    /// </summary>
    [ComImport, Guid("000214E3-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IShellView
    {
        /// <summary>
        /// GetWindow and ContextSensitiveHelp lead both IShellView and IShellBrowser because those
        /// interfaces extend IOleWindow, whose slots come first in the vtable.
        /// </summary>
        void GetWindow(out IntPtr phwnd);
        void ContextSensitiveHelp(bool fEnterMode);
        
        /// <summary>
        /// Returns the HRESULT raw: S_OK means the view handled the message and the host must not
        /// dispatch it again.
        /// </summary>
        [PreserveSig]
        Int32 TranslateAcceleratorA(IntPtr pmsg);
        void EnableModeless(bool fEnable);
        void UIActivate(UInt32 uState);
        void Refresh();
        void CreateViewWindow(IntPtr psvPrevious, ref FOLDERSETTINGS pfs, IShellBrowser psb, ref RECT prcView, ref IntPtr phWnd);
        void DestroyViewWindow();
        void GetCurrentInfo(ref FOLDERSETTINGS pfs);
        void AddPropertySheetPages(UInt32 dwReserved, IntPtr pfnPtr, IntPtr lparam);
        void SaveViewState();
        void SelectItem(IntPtr pidlItem, UInt32 uFlags);
        [PreserveSig]
        Int32 GetItemObject(UInt32 uItem, ref Guid riid, ref IntPtr ppv);
    }
    /// <summary>
    /// COM Wrapper for IShellBrowser
    /// </summary>
    [ComImport, Guid("000214E2-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IShellBrowser
    {
        void GetWindow(out IntPtr phwnd);
        void ContextSensitiveHelp(bool fEnterMode);
        void InsertMenusSB(IntPtr hmenuShared, ref IntPtr lpMenuWidths);
        void SetMenuSB(IntPtr hmenuShared, IntPtr holemenuRes, IntPtr hwndActiveObject);
        void RemoveMenusSB(IntPtr hmenuShared);
        void SetStatusTextSB(String pszStatusText);
        void EnableModelessSB(bool fEnable);
        void TranslateAcceleratorSB(IntPtr pmsg, Int16 wID);
        void BrowseObject(IntPtr pidl, UInt32 wFlags);
        void GetViewStateStream(UInt32 grfMode, ref System.Runtime.InteropServices.UCOMIStream ppStrm);
        void GetControlWindow(UInt32 id, ref IntPtr phwnd);
        void SendControlMsg(UInt32 id, UInt32 uMsg, Int16 wParam, IntPtr lParam, ref Int64 pret);
        void QueryActiveShellView(ref IShellView ppshv);
        void OnViewWindowActive(IShellView pshv);
        void SetToolbarItems(IntPtr lpButtons, UInt32 nButtons, UInt32 uFlags);
    }

    #endregion
}
