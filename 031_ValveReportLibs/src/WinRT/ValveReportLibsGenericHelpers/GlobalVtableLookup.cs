/*
 * Registers two lookups with WinRT ComWrappers support when the module loads: one gives the COM
 * interface entries for a type, and the other gives its runtime class name. Both match on the
 * type's name string, and the same three types map to one IDisposable entry and the
 * "Windows.Foundation.IClosable" name. Any other type gets null.
 */
using System;
using System.Runtime.CompilerServices;
using static System.Runtime.InteropServices.ComWrappers;

namespace WinRT.ValveReportLibsGenericHelpers;

internal static class GlobalVtableLookup
{
    /// <summary>
    /// A module initializer runs before other code in this module is used, so both lookups are
    /// registered before any wrapper needs them.
    /// </summary>
    [ModuleInitializer]
    internal static void InitializeGlobalVtableLookup()
    {
        ComWrappersSupport.RegisterTypeComInterfaceEntriesLookup(
            new Func<Type, ComInterfaceEntry[]>(LookupVtableEntries)
        );

        ComWrappersSupport.RegisterTypeRuntimeClassNameLookup(
            new Func<Type, string>(LookupRuntimeClassName)
        );
    }

    private static ComInterfaceEntry[] LookupVtableEntries(Type type)
    {
        // Matching is on ToString, which gives the namespace-qualified name for these non-generic
        // types.
        switch (type.ToString())
        {
            case "NPOI.XSSF.UserModel.XSSFWorkbook":
            case "System.ComponentModel.Container":
            case "Microsoft.Extensions.Caching.Memory.MemoryCache":
                return new ComInterfaceEntry[]
                {
                        new ComInterfaceEntry
                        {
                            // The entry pairs the IDisposable interface ID with the vtable pointer
                            // that implements it on the ABI side.
                            IID = ABI.System.IDisposableMethods.IID,
                            Vtable = ABI.System.IDisposableMethods.AbiToProjectionVftablePtr
                        }
                };
            default:
                return null;
        }
    }

    private static string LookupRuntimeClassName(Type type)
    {
        switch (type.ToString())
        {
            case "NPOI.XSSF.UserModel.XSSFWorkbook":
            case "System.ComponentModel.Container":
            case "Microsoft.Extensions.Caching.Memory.MemoryCache":
                return "Windows.Foundation.IClosable";
            default:
                return null;
        }
    }
}
