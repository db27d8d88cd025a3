/*
 * Scans every running process, skipping the names in a fixed set, and flags any whose name
 * contains "valvue3" or "valvue4" or that has a loaded module whose path contains "dtm.dll".
 * Module paths come from GetProcessModules, which opens the process, enumerates its modules
 * through psapi and reads each module's file name. If anything is flagged, Main lists the flagged
 * process names in a Retry/Cancel message box and runs the whole scan again on Retry. The exit
 * code is 1 when nothing is flagged and 0 when the user stops retrying.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Diagnostics;

using System.Windows.Forms;

namespace ProcessChecking
{
    class Program
    {

        /// <summary>
        /// Managed layout of the record VirtualQueryEx fills; it is marshalled by position, so
        /// field order and widths must match the native structure.
        /// </summary>
        public struct MEMORY_BASIC_INFORMATION
        {
            public IntPtr BaseAddress;
            public IntPtr AllocationBase;
            public uint AllocationProtect;
            public IntPtr RegionSize;
            public uint State;
            public uint Protect;
            public uint Type;
        }

        /// <summary>
        /// Access rights requested together in OpenProcess; module enumeration and reading module
        /// file names need both.
        /// </summary>
        const uint PROCESS_QUERY_INFORMATION = 0x0400;
        const uint PROCESS_VM_READ = 0x0010;
        const uint MEM_COMMIT = 0x1000;
        const uint MEM_MAPPED = 0x40000;

        /// <summary>
        /// Filter for EnumProcessModulesEx that asks for both 32-bit and 64-bit modules.
        /// </summary>
        const uint LIST_MODULES_ALL = 0x03;

        [DllImport("Kernel32.dll", SetLastError = true)]
        public static extern bool VirtualQueryEx(IntPtr hProcess, IntPtr lpAddress,
            out MEMORY_BASIC_INFORMATION lpBuffer, uint dwLength);

        [DllImport("Kernel32.dll", SetLastError = true)]
        public static extern IntPtr OpenProcess(UInt32 dwDesiredAccess, bool bInheritHandle, UInt32 dwProcessId);

        [DllImport("Kernel32.dll", SetLastError = true)]
        public static extern bool CloseHandle(IntPtr hObject);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool ReadProcessMemory(
             IntPtr hProcess,
             IntPtr lpBaseAddress,
             [Out]byte[] lpBuffer,
             int size,
             out int lpNumberOfBytesRead
         );


        [DllImport("psapi.dll", SetLastError = true)]
        public static extern bool EnumProcessModulesEx(IntPtr hProcess,
            IntPtr[] lphModule, int cb, out int lpcbNeeded, uint dwFilterFlag);


        [DllImport("psapi.dll", CharSet = CharSet.Auto)]
        private static extern int GetModuleFileNameEx(IntPtr hProcess, IntPtr hModule, [Out] char[] lpFilename, int nSize);


        /// <summary>
        /// Returns the full paths of the modules loaded in the given process, or an empty list when
        /// the process cannot be opened.
        /// </summary>
        public static List<string> GetProcessModules(int processId)
        {
            List<string> filesPath = new List<string>();

            IntPtr processHandle = OpenProcess(PROCESS_QUERY_INFORMATION | PROCESS_VM_READ, false, (uint)processId);


            // A process that has exited or refuses access yields no modules, so the caller finds
            // no module match for it.
            if (processHandle == IntPtr.Zero)
            {
                return filesPath;
            }

            const int arrSize = 1024;
            IntPtr[] moduleHandleArr = new IntPtr[arrSize];

            int bytesNeeded;
            // The buffer holds 1024 handles; bytesNeeded reports the size needed for all modules,
            // which can exceed the buffer when a process has more than that. The list is then read
            // again into a buffer of that size.
            if (EnumProcessModulesEx(processHandle, moduleHandleArr, IntPtr.Size * moduleHandleArr.Length, out bytesNeeded, LIST_MODULES_ALL))
            {
                if (bytesNeeded > IntPtr.Size * moduleHandleArr.Length)
                {
                    moduleHandleArr = new IntPtr[bytesNeeded / IntPtr.Size];
                    EnumProcessModulesEx(processHandle, moduleHandleArr, IntPtr.Size * moduleHandleArr.Length, out bytesNeeded, LIST_MODULES_ALL);
                }
                // Min caps the count at the array length in case the module list grew between the
                // two calls. For example, on 64-bit the first buffer holds 8192 bytes; bytesNeeded
                // 8200 resizes the array to 1025 handles.
                int numModules = Math.Min(bytesNeeded / IntPtr.Size, moduleHandleArr.Length);

                for (int i = 0; i < numModules; i++)
                {         
                    // A 260-character buffer is used; longer paths are truncated by the call. A
                    // failed call leaves only nulls, which trim to an empty string that is
                    // skipped.
                    char[] fullName = new char[260];
                    GetModuleFileNameEx(processHandle, moduleHandleArr[i], fullName, fullName.Length);
                    string name = new string(fullName).TrimEnd('\0');
                    if (!string.IsNullOrEmpty(name))
                    {
                        filesPath.Add(name);
                    }
                }
            }

            // Runs whether or not enumeration succeeded, so the handle is released on both paths.
            CloseHandle(processHandle);             
            return filesPath;
        }


        static int Main()
        {

            string msgBox;
            do
            {


                // Rebuilt on each pass. Names are compared exactly and case-sensitively against
                // ProcessName, which has no ".exe" suffix.
                HashSet<string> safeProcesses = new HashSet<string>
                {
                    "System",
                    "svchost",
                    "wininit", "winlogon", "services", "lsass", "taskhostw",
                    "ctfmon",          "fontdrvhost", "smss", "RuntimeBroker",
                    "explorer", "ShellExperienceHost", "SearchApp", "SearchProtocolHost",
                    "TextInputHost", "UserOOBEBroker", "mstsc",
                    "rdpclip",   "conhost", "termsvcs", "IMEPad", "Microsoft IME",
                      "msedge", "chrome", "firefox", "opera",
                    "OneDrive", "cloud", "drive", "MSBuild", "devenv", "VsHub", "ScriptedSandbox64",
                    "msvsmon", "SecurityHealthSystray", "Sppsvc", "WMIPrvSE", "dtmINSPECTOR", "dtmINSPECTOR.TestEngine"
                };


                bool isUnsafe = false;
                // One line is appended for each flagged process, so the message lists every
                // process to close.
                msgBox = "The installer is ready. The following applications must be closed before proceeding:";

                msgBox += "\r\n \r\n ";

                Process[] processesAll = Process.GetProcesses();
                foreach (Process process in processesAll)
                {
                    if (safeProcesses.Contains(process.ProcessName)) continue;

                    // A name match flags the process without opening it, so its modules are not
                    // read.
                    if (process.ProcessName.ToLower().Contains("valvue3") ||
                        process.ProcessName.ToLower().Contains("valvue4"))
                    {
                        Console.WriteLine(string.Format("Warning: {0} loading unsafe module！", process.ProcessName));
                        isUnsafe = true;
                        msgBox += process.ProcessName + "\r\n";
                        continue;
                    }

                    List<string> modules = GetProcessModules(process.Id);
                    foreach (var module in modules)
                    {
                        // This is a substring test on the lowercased full path, so any file name
                        // ending in "dtm.dll" also matches. The break keeps each process to a
                        // single line in the message.
                        if (module.ToLower().Contains("dtm.dll"))
                        {
                            Console.WriteLine(string.Format("Warning: {0} loading unsafe module！", process.ProcessName));
                            isUnsafe = true;
                            msgBox += process.ProcessName + "\r\n";
                            break;
                        }
                    }              
                }

                // Return 1 only after a full pass that flags nothing.
                if (!isUnsafe)
                {
                    // system has no unsafe process
                    return 1;
                }
                
                // Retry rescans from scratch; any other result from the dialog ends the loop.
                msgBox += "\r\nPlease close the applications and press Retry to continue. \r\n";
            
            } while (MessageBox.Show(msgBox, "", MessageBoxButtons.RetryCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Retry);

            // Reached only when the user stops retrying while processes are still flagged.
            return 0;
        }


    }
}
