// Stand-in for GaltaVia.FrameUtil.OpenFileHelper of the frame shell.
using System;
using System.IO;
namespace GaltaVia.FrameUtil
{
    /// <summary>Paths of the program's shared data.</summary>
    public static class OpenFileHelper
    {
        /// <summary>
        /// A rooted path is kept; a relative one is taken below the common application data folder.
        /// </summary>
        public static string GetCommAppDataFolder(string path)
        {
            string root = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            if (string.IsNullOrEmpty(path))
            {
                return root;
            }
            return Path.IsPathRooted(path) ? path : Path.Combine(root, path);
        }
    }
}
