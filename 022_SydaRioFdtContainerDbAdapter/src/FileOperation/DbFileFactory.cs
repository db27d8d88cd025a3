/*
 * Turns a project path into an IDbFile. CreateDbFileOperation throws ArgumentNullException for
 * null and ArgumentException for an empty string, and wraps any other path in a LocalDbFile.
 * IsInLocalDrive sorts a path by parsing it as a Uri: UNC paths and paths that fail to parse count
 * as not local, and for the rest DriveMatch compares the path root with each fixed drive.
 */
using System;
using System.IO;
using System.Linq;

namespace SydaRio.FdtContainer.DbAdapter.FileOperation
{
    /// <summary>
    /// The file adapter provide interface to project file, it will support multiple database store file.
    /// </summary>
    internal static class DbFileFactory
    {
        public static IDbFile CreateDbFileOperation(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                if (path == null)
                {
                    throw new ArgumentNullException("path");
                }
                throw new ArgumentException("path");
            }
            return new LocalDbFile(path);
        }

        private static bool IsInLocalDrive(string path)
        {
            // 如果路径是格式 \\Server\Folder\subfolder 返回 false.
            try
            {
                // Uri 类能解析 UNC names，\\Server\Folder\File.ext
                Uri uri = new Uri(path);
                if (uri.IsUnc)
                {
                    return false;
                }
            }
            catch (Exception)
            {
                // A relative path makes the Uri constructor throw UriFormatException, so such a
                // path returns false here.
                return false;
            }

            //如果路径是格式 C:Folder\subfolder 返回 false.
            //获取驱动器名称
            string driveName = Path.GetPathRoot(path);
            if (string.IsNullOrEmpty(driveName))
            {
                return false;
            }

            //检查驱动器当地
            return DriveInfo.GetDrives().Any(d => DriveMatch(d, driveName));
        }

        private static bool DriveMatch(DriveInfo info, string name)
        {
            // The name comparison ignores case, so a root of "c:\" matches a drive named "C:\".
            // Removable and network drives never match because of the Fixed check.
            return info.DriveType == DriveType.Fixed
            && string.Compare(name, info.Name, StringComparison.CurrentCultureIgnoreCase) == 0;
        }
    }
}
