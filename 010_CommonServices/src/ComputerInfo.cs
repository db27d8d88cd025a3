/*
 * Calls Windows APIs through P/Invoke to list the workstations and servers seen on the network and
 * to read the local computer name. EnumLocalNetwork asks NetServerEnum for level-100 entries,
 * walks the unmanaged array it returns one SERVER_INFO_100 at a time, copies each name and frees
 * the buffer. GetComputerName fills a co-task buffer through GetComputerNameW. Both methods are
 * static, and instances hold no state.
 */
using System;
using System.Runtime.InteropServices;
namespace CommonServices
{
    public class ComputerInfo
    {
        #region Member Variables
        private const uint LEVEL_SERVER_INFO_100 = 100;
        private const uint LEVEL_SERVER_INFO_101 = 101;
        private const int MAX_COMPUTERNAME_LENGTH = 31;
        private const int MAX_PREFERRED_LENGTH = -1;
        private const uint SV_TYPE_SERVER = 0x00000002;
        private const uint SV_TYPE_WORKSTATION = 0x00000001;
        #endregion
        #region Constructors
        public ComputerInfo()
        {
        }
        #endregion
        #region Methods
        #region Static
        #region Public
        static public string[] EnumLocalNetwork()
        {
            IntPtr pBuff = IntPtr.Zero;
            int dwEntriesRead;
            int dwTotalEntries;
            // A null server name targets the local computer, and a preferred length of -1 lets the
            // API allocate enough for every entry in one call.
            int res = NetServerEnum(IntPtr.Zero,
                                    LEVEL_SERVER_INFO_100, //level
                                    out pBuff,
                                    MAX_PREFERRED_LENGTH,
                                    out dwEntriesRead,
                                    out dwTotalEntries,
                                    SV_TYPE_WORKSTATION | SV_TYPE_SERVER, //Type
                                    IntPtr.Zero, //domain
                                    IntPtr.Zero); //resume handle
            // Any nonzero status is thrown with its hex value, e.g. 5 gives "NetApi Error = 0x5".
            if (res != 0)
                throw new ApplicationException("NetApi Error = " + String.Format("0x{0,0:X}", res));
            // The array is sized by entries read, which can be fewer than the total reported.
            string[] strArrComputers = new string[dwEntriesRead];
            IntPtr pTmpBuf = pBuff;
            for (int i = 0; i < dwEntriesRead; i++)
            {
                // The LPWStr field is copied into a managed string here, so the names stay valid
                // after the buffer is freed.
                SERVER_INFO_100 si = (SERVER_INFO_100)Marshal.PtrToStructure(pTmpBuf, typeof(SERVER_INFO_100));
                strArrComputers[i] = si.sv100_name;
                // Entries are contiguous, so entry i sits at pBuff plus i times the struct size;
                // ToInt64 keeps this arithmetic correct for 64-bit pointers.
                pTmpBuf = new IntPtr(pTmpBuf.ToInt64() + Marshal.SizeOf(typeof(SERVER_INFO_100)));
            }
            //release the buffer
            NetApiBufferFree(pBuff);
            return strArrComputers;
        }

        static public string GetComputerName()
        {
            string computer = null;
            // The buffer holds 31 characters plus a terminator, which is 32 UTF-16 characters or
            // 64 bytes.
            int wrote = MAX_COMPUTERNAME_LENGTH + 1;
            IntPtr pWrote = Marshal.AllocCoTaskMem(wrote * 2);
            if (GetComputerNameW(pWrote, ref wrote) != 0)
            {
                // On success the API has reset wrote to the characters copied without the
                // terminator, so only the name is read; on failure null is returned.
                computer = Marshal.PtrToStringUni(pWrote, wrote);
            }
            Marshal.FreeCoTaskMem(pWrote);
            return computer;
        }
        #endregion
        #endregion
        #endregion
        #region WinApi Declarations
        /// <summary>
        /// The layout must match each unmanaged entry: a platform id followed by a pointer to a
        /// wide-character name.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        struct SERVER_INFO_100
        {
            public UInt32 sv100_platform_id;
            [MarshalAs(UnmanagedType.LPWStr)]
            public String sv100_name;
        }
        [DllImport("Netapi32.dll", ExactSpelling = true, SetLastError = true,
             CharSet = CharSet.Ansi)]
        static extern int NetServerEnum(
             IntPtr servername,
             uint level,
             out IntPtr bufptr,
             int prefmaxlen,
             out int entriesread,
             out int totalentries,
             uint servertype,
             IntPtr domain,
             IntPtr resume_handle);

        [DllImport("Netapi32.dll", ExactSpelling = true, SetLastError = true,
          CharSet = CharSet.Ansi)]
        static extern int NetApiBufferFree(
             IntPtr buffer);

       
       [DllImport("Kernel32.dll", ExactSpelling = true, SetLastError = true,
          CharSet = CharSet.Ansi)]
        static extern int GetComputerNameW(
            IntPtr lpBuffer,
            ref int lpnSize);

        #endregion
    }
}
