using System;
using System.IO;

namespace DataAnalysisModule
{
    /// <summary>
    /// Where imported signature files are kept, and the time stamp put into their names.
    /// </summary>
    public static class Setting
    {
        public static string ImportExportFolder()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "DataAnalysisModule", "ImportExport");
        }

        public static string ImportExportTimeFormat()
        {
            return "_yyyyMMddHHmmss";
        }
    }
}
