/*
 * Treats a file extension as having an application registered when HKEY_CLASSES_ROOT has a key for
 * it with a ShellEx subkey. A missing key or subkey returns false.
 */
using Microsoft.Win32;
namespace NextGenReportLibrary
{
    public class InstallDetector
    {
        public static bool IsPdfInstalled()
        {
            return IsKeyInstalled(".pdf");
        }

        public static bool IsExcelInstalled()
        {
            return IsKeyInstalled(".xls");
        }

        public static bool IsKeyInstalled(string softwareKey)
        {
            RegistryKey SKey = Registry.ClassesRoot.OpenSubKey(softwareKey);
            if (SKey == null)
            {
                return false;
            }
            // A bare extension key isn't enough; the ShellEx subkey must also exist.
            if (SKey.OpenSubKey("ShellEx") == null)
            {
                return false;
            }
            return true;
        }
    }
}
