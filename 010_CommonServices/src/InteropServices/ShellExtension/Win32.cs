/*
 * Declares Win32 structures, message constants and P/Invoke entry points for painting, tree view
 * messages, shell file icons and OLE ProgID/CLSID lookup. Only ProgIDFromCLSID(Guid) has managed
 * logic: it wraps the native call and turns its out pointer into a string.
 */
namespace CommonServices.InteropServices.ShellExtension
{
    using System;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;

    public class Win32
    {
        /// <summary>
        /// Field order must stay left, top, right, bottom, because structs lay out sequentially and
        /// GetUpdateRect and GetWindowRect fill them by position.
        /// </summary>
        public struct RECT
        {
            public int left;          
            public int top;      
            public int right; 
            public int bottom; 
        }

        /// <summary>
        /// The eight Reserved ints fill the native structure's 32 reserved bytes, so BeginPaint and
        /// EndPaint see a buffer of full size.
        /// </summary>
        public struct PAINTSTRUCT
        {
            public IntPtr hdc;        
            public int fErase; 
            public RECT rcPaint;
            public int fRestore; 
            public int fIncUpdate; 
            public int Reserved1; 
            public int Reserved2; 
            public int Reserved3; 
            public int Reserved4; 
            public int Reserved5; 
            public int Reserved6; 
            public int Reserved7; 
            public int Reserved8; 
        };

        public const int WM_PAINT = 0x000F;
        public const int WM_PRINTCLIENT = 0x0318;
        public const int WM_ERASEBKGND = 0x0014;

        [DllImport("User32.dll")] public static extern int GetUpdateRect( IntPtr hwnd, ref RECT rect, bool erase ); 
        [DllImport("User32.dll",SetLastError=true)] public static extern bool GetWindowRect( System.IntPtr handle, ref RECT rect );

        [DllImport("User32.dll")] public static extern IntPtr BeginPaint( IntPtr hWnd, ref PAINTSTRUCT paintStruct );
        [DllImport("User32.dll")] public static extern bool EndPaint( IntPtr hWnd, ref PAINTSTRUCT paintStruct );

        #region Tree View

        public const uint TV_FIRST  = 0x1100;
        public const uint TVSIL_NORMAL = 0;
        public const uint TVSIL_STATE = 2;

        /// <summary>
        /// Worked values: TVM_SETIMAGELIST is 0x1100 + 9 = 0x1109, TVM_GETNEXTITEM is 0x110A and
        /// TVM_SETITEM is 0x110D.
        /// </summary>
        public const uint TVM_SETIMAGELIST = (TV_FIRST + 9);
        [DllImport("user32.dll")] public static extern uint SendMessage(IntPtr hWnd, uint Msg, uint wParam, uint lParam);

        public const uint TVM_GETNEXTITEM = (TV_FIRST + 10);
        public const uint TVGN_ROOT = 0;

        public const uint TVIF_HANDLE = 0x0010;
        public const uint TVIF_STATE = 0x0008;
        /// <summary>
        /// The state image index lives in bits 12 to 15 of the item state, which this mask selects.
        /// </summary>
        public const uint TVIS_STATEIMAGEMASK = 0xF000;

        public const uint TVM_SETITEM = (TV_FIRST + 13);

        /// <summary>
        /// Field order matches the native TVITEM layout that TVM_SETITEM reads, so fields must not
        /// be reordered or removed.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto, Pack = 8)]
        public struct TVITEM 
        {
            public uint mask;
            public IntPtr hItem;
            public uint state;
            public uint stateMask;
            public IntPtr pszText;
            public int cchTextMax;
            public int iImage;
            public int iSelectedImage;
            public int cChildren;
            public IntPtr lParam;
        };


        /// <summary>
        /// This overload passes a TVITEM by reference, while the uint overload above suits messages
        /// whose parameters are plain numbers, such as TVM_SETIMAGELIST.
        /// </summary>
        [DllImport("User32", CharSet=CharSet.Auto)] 
            public static extern IntPtr SendMessage( IntPtr hWnd, uint msg, uint wParam, ref TVITEM lParam);

        #endregion

        #region Shell Management
        /// <summary>
        /// Constants that are used in the dwAttributes and ulAttribs fields in SHGetFileInfo.
        /// </summary>
        public const uint SHGFI_ICON     = 0x000000100;     // get icon
        /// <summary>
        /// Large icon is zero, so it is the default unless SHGFI_SMALLICON is combined in, e.g.
        /// SHGFI_ICON | SHGFI_SMALLICON = 0x101.
        /// </summary>
        public const uint SHGFI_LARGEICON    = 0x000000000;     // get large icon
        public const uint SHGFI_SMALLICON    = 0x000000001;     // get small icon

        [DllImport("shell32.dll", ExactSpelling=true, CharSet=CharSet.Ansi, SetLastError=true)]
        public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, 
            ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);
        #endregion

        #region OLE32Imports
        /// <summary>
        /// The ProgID is marshaled as a BSTR, and the CLSID is written into ClsId; the uint result
        /// is an HRESULT.
        /// </summary>
        [DllImport("OLE32.DLL", CallingConvention=CallingConvention.StdCall)] 
        public static extern uint CLSIDFromProgID( 
            [ MarshalAs(UnmanagedType.BStr) ] string ProgId ,
            ref Guid ClsId
            );

        [DllImport("OLE32.DLL", CallingConvention=CallingConvention.StdCall)] 
        public static extern uint ProgIDFromCLSID(ref Guid ClsId, ref IntPtr ProgId);

        /// <summary>
        /// Returns the ProgID for a CLSID, or an empty string when the lookup fails.
        /// </summary>
        public static string ProgIDFromCLSID( Guid ClsId )
        {
            IntPtr pProgId = IntPtr.Zero;

            // A zero HRESULT means success; any other value falls through to the empty string.
            if( ProgIDFromCLSID( ref ClsId, ref pProgId ) == 0 )
            {
                string ProgId = Marshal.PtrToStringAuto(pProgId);
                return (ProgId);                
            }

            // No luck.
            return(string.Empty);
        }
        #endregion
    }
}
