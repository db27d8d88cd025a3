/*
 * Declares the managed entry points into the native nifb.dll library and a few helpers that turn
 * its native results into managed strings. The calls chain through opaque uint descriptors:
 * nifOpenSession yields a session id, nifOpenLink takes it and yields a link id, and
 * nifGetDeviceList and nifOpenPhysicalDevice take that link id, while nifOpenVfd and nifOpenBlock
 * each take a descriptor and return another through an out parameter. The list calls fill
 * caller-supplied arrays of the structs from FF.FMS.NIFBUSDefinitions and report a count through a
 * ref parameter. Every native call returns an int status, and the nifGetObjectName helper treats
 * zero as success, the value nifErrorEnum names E_OK.
 */
using System;
using System.Runtime.InteropServices;

using FF;
using FF.FMS.NIFBUSDefinitions;

namespace FF.FMS.Services
{
    /// <summary>
    /// Being abstract, the class cannot be instantiated, and all of its members are static, so
    /// callers reach them through the class name.
    /// </summary>
    public abstract class NIFBUSFMSServices
    {
        //******************************************************************    
        [DllImport("nifb.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true, CharSet=CharSet.Ansi)]
        public static extern int nifClose(UInt32 descriptor);

        //******************************************************************    
        [DllImport("nifb.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true, CharSet=CharSet.Ansi)]
        public static extern int nifOpenSession([MarshalAs(UnmanagedType.AsAny)] object reserved, out System.UInt32 session_id);

        //******************************************************************    
        [DllImport("nifb.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true, CharSet=CharSet.Ansi)]
        public static extern int nifOpenLink(UInt32 session_id, byte intfOrDevID, string name, ushort linkID, out System.UInt32 link_Id);

        //******************************************************************    
        [DllImport("nifb.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern int nifGetInterfaceList(uint session_id, ref Int16 numIntf, [Out, In, MarshalAs(UnmanagedType.LPArray)] nifInterfaceInfo[] info);

        //******************************************************************    
        [DllImport("nifb.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern int nifGetDeviceList(uint linkId, [Out, In, MarshalAs(UnmanagedType.LPArray)] nifDeviceInfo[] devInfo, ref ushort numDevices, ref ushort revision);

        //******************************************************************    
        [DllImport("nifb.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern int nifGetVFDList(uint DeviceId, [Out, In, MarshalAs(UnmanagedType.LPArray)] nifVFDInfo[] vfdInfos, ref ushort numVfds);

        //******************************************************************    
        [DllImport("nifb.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern int nifGetBlockList(uint VfdId, byte whichTypes, [Out, In, MarshalAs(UnmanagedType.LPArray)] nifBlockInfo[] blockInfos, ref ushort numBlocks);

        //******************************************************************    
        [DllImport("nifb.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern int nifOpenPhysicalDevice(uint linkId, byte tagOrDevID, string name, out System.UInt32 outDesc);

        //******************************************************************    
        [DllImport("nifb.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true, CharSet=CharSet.Ansi)]
        public static extern int nifOpenVfd(uint desc, string name, out System.UInt32 outDesc);

        //******************************************************************    
        [DllImport("nifb.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true, CharSet=CharSet.Ansi)]
        public static extern int nifOpenBlock(uint desc, string name, out System.UInt32 outDesc);

        //******************************************************************    
        [DllImport("nifb.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true, CharSet=CharSet.Ansi)]
        public static extern int nifDownloadDomain(uint VfdId, ushort index, string fileName);

        //******************************************************************    
        [DllImport("nifb.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true, CharSet=CharSet.Ansi)]
        public static extern int nifFreeObjectAttributes(System.IntPtr ptrAttributes);

        //******************************************************************    
        [DllImport("nifb.dll", CallingConvention=CallingConvention.Cdecl, SetLastError=true, CharSet=CharSet.Ansi)]
        public static extern int nifGetObjectAttributes(uint nifDesc, string strName, out System.IntPtr ptrAttributes);

        //******************************************************************    
        [DllImport("nifb.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern int nifFreeObjectType(System.IntPtr ptrObjectTypeList);

        //******************************************************************    
        [DllImport("nifb.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern int nifGetObjectType(uint nifDesc, string strName, out System.IntPtr ptrObjectTypeList);

        //******************************************************************    
        [DllImport("nifb.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern int nifGetObjectName(uint nifDesc, string strName, out System.IntPtr ptrObjectName);

        //******************************************************************    
        [DllImport("nifb.dll", EntryPoint = "nifGetObjectName", CallingConvention = CallingConvention.Cdecl, SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern int nifGetObjectNameEx(uint nifDesc, string strName, System.IntPtr ptrObjectName);

        //******************************************************************    
        [DllImport("nifb.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern int nifGetObjectSize(uint nifDesc, string strName, out Int16 intSizeInBytes);

        //******************************************************************    
        [DllImport("nifb.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern int nifReadObject(uint nifDesc, string strName, [Out, In, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1)] byte[] buffer, ref byte lenght);

        //******************************************************************    
        [DllImport("nifb.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern int nifWriteObject(uint nifDesc, string strName, [In, MarshalAs(UnmanagedType.LPArray)] byte[] buffer, byte lenght);

        //******************************************************************
        [DllImport("nifb.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern int nifReadObjectList(uint nifDesc, string[] strNameList, ushort intNumNames, [Out, In, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1)] byte[] buffer, ref ushort intNumRead, [Out, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4)] Int32[] errList);

        //******************************************************************
        [DllImport("nifb.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern int nifStartupCM(uint windowStyle, uint timeout);

        //******************************************************************
        [DllImport("nifb.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern int nifSetTag(uint ud, string strTag);

        //******************************************************************    
        [DllImport("nifb.dll", EntryPoint = "makeIndex", CallingConvention=CallingConvention.Cdecl, SetLastError=true, CharSet=CharSet.Ansi)]
        public static extern IntPtr makeIndexPtr(uint indx);

        //******************************************************************    
        [DllImport("nifb.dll", EntryPoint = "makeIndexSubindex", CallingConvention=CallingConvention.Cdecl, SetLastError=true, CharSet=CharSet.Ansi)]
        public static extern IntPtr makeIndexSubindexPtr(uint indx, uint subindx);

        //******************************************************************    
        [DllImport("nifb.dll", EntryPoint = "makeBlockIndex", CallingConvention=CallingConvention.Cdecl, SetLastError=true, CharSet=CharSet.Ansi)]
        public static extern IntPtr makeBlockIndexPtr(string blockTag, uint indx);

        /// <summary>
        /// Wraps the native makeIndex entry point, which returns a pointer to ANSI text that the
        /// native library builds from the index.
        /// </summary>
        public static string makeIndex(uint indx)
        {
            // PtrToStringAnsi copies the native characters up to the terminating null into a new
            // managed string, and returns null if the native call returns IntPtr.Zero; the native
            // pointer itself is neither kept nor released here.
            return Marshal.PtrToStringAnsi(makeIndexPtr(indx));
        }

        /// <summary>
        /// Same pattern as makeIndex, but the native makeIndexSubindex entry point builds its text
        /// from both an index and a subindex.
        /// </summary>
        public static string makeIndexSubindex(uint indx, uint subindx)
        {
            // The native text is copied into a managed string at once, so the returned value does
            // not depend on the native pointer remaining valid afterwards.
            return Marshal.PtrToStringAnsi(makeIndexSubindexPtr(indx, subindx));
        }

        /// <summary>
        /// Same pattern again, with the native makeBlockIndex entry point combining a block tag,
        /// marshalled as ANSI, with an index.
        /// </summary>
        public static string makeBlockIndex(string blockTag, uint indx)
        {
            // As in the two helpers above, a null native pointer produces a null string, and any
            // other pointer is read as null-terminated ANSI text.
            return Marshal.PtrToStringAnsi(makeBlockIndexPtr(blockTag, indx));
        }

        //******************************************************************
        [DllImport("nifb.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern int nifClear(uint nifDesc, byte clear);

        //******************************************************************
        [DllImport("nifb.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern int nifSetAddress(uint nifDesc, ushort addr);

        #region Nif Function Hidden to Helper Functions

        //******************************************************************    
        /// <remarks>
        /// Provides simple access to the object's name.
        /// </remarks>
        public static int nifGetObjectName(uint nifDesc, string strName, out string strObjectName)
        {
            // Assigned before the try block so that the out parameter is definitely set on every
            // path, including when an exception is caught and discarded; the caller then receives
            // an empty string.
            strObjectName = String.Empty;
            // Starting at IntPtr.Zero lets the finally block call FreeCoTaskMem even if the
            // allocation throws, because FreeCoTaskMem ignores a zero pointer.
            IntPtr ptr = IntPtr.Zero;
            // Stays 0 if an exception occurs before the native call assigns it, so on that path
            // the method returns 0 together with an empty name.
            int ret = 0;
            // Any exception from the allocation, the native call or the string copy is caught and
            // dropped, and the caller sees only the returned status and strObjectName.
            try
            {
                // Allocates a 64-byte buffer from the COM task allocator for the native code to
                // write the name into; this method owns the buffer and releases it in the finally
                // block.
                ptr = Marshal.AllocCoTaskMem(64);
                // nifGetObjectNameEx binds the same native nifGetObjectName export, but passes
                // this buffer by value instead of receiving a pointer through an out parameter, so
                // the name is written into memory this method allocated.
                ret = nifGetObjectNameEx(nifDesc, strName, ptr);
                // The buffer is read only when the native status is zero; for any other status
                // strObjectName keeps its empty value.
                if (ret == 0)
                {
                    // Copies the text up to the first null byte into a managed string, which is
                    // why the buffer can be freed right after this line without affecting the
                    // result.
                    strObjectName = Marshal.PtrToStringAnsi(ptr);
                };
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs on success, on a nonzero status and after a caught exception, so the buffer
                // is released on every path once it has been allocated.
                Marshal.FreeCoTaskMem(ptr);
            }
            // Returns the native status unchanged rather than translating it into nifErrorEnum; a
            // zero here means strObjectName holds the copied name.
            return ret;
        }
        #endregion Nif Function Hidden to Helper Functions

        //******************************************************************
        [DllImport("nifb.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern int nifGetObjectDescription(uint nifDesc, string strName, [Out, In, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1)] byte[] buffer, ref byte lenght, bool longForm);
    }
}
