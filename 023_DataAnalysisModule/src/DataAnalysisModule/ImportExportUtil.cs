/*
 * Copies an imported or exported signature file into the configured folder under a time-stamped
 * name, and turns text into something usable as a folder name.
 */
using System;
using System.IO;
using SytaNix;
namespace DataAnalysisModule
{
    public class ImportExportUtil
    {
        private const string ImportFilePath = @"Signature\Import\";
        private const string ExportFilePath = @"Signature\Export\";
        /// <summary>
        /// The copy is skipped without error when the folder path or the full target path is longer
        /// than these limits.
        /// </summary>
        private const int max_folder_name_length = 247;
        private const int max_path_length = 259;
        public static void CopyImportExportFile(string sourceFilePath, DateTime createTime, string serialNumber, bool isImport)
        {
            // The creation time, formatted by the configured pattern, goes in before the
            // extension: report.xml with time text T becomes reportT.xml.
            string fileName = Path.GetFileNameWithoutExtension(sourceFilePath) + createTime.ToString(Setting.ImportExportTimeFormat()) + Path.GetExtension(sourceFilePath);
            string targetFolderPath = Setting.ImportExportFolder();
            if (targetFolderPath.Length > max_folder_name_length)
            {
                return;
            }
            string targetPath = Path.Combine(targetFolderPath, fileName);
            if (targetPath.Length > max_path_length)
            {
                return;
            }
            if (!Directory.Exists(targetFolderPath))
            {
                Directory.CreateDirectory(targetFolderPath);
            }
            // An existing file of that name is kept and not overwritten.
            if (!File.Exists(targetPath))
            {
                File.Copy(sourceFilePath, targetPath);
            }
        }
        /// <summary>
        /// Each of the nine characters becomes a hyphen, so A/B:C becomes A-B-C.
        /// </summary>
        public static string ReplaceIllegalFolderCharacters(string folderName)
        {
            string targetStr = folderName;
            char[] chars = { '\\', '/', ':', '*', '?', '<', '>', '|', '\"' };
            foreach (char ch in chars)
            {
                targetStr = targetStr.Replace(ch, '-');
            }
            return targetStr;
        }
    }
}
