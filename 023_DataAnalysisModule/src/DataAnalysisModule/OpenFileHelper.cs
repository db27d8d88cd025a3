/*
 * Opens the file itself when InstallDetector reports the given key as installed, and otherwise
 * opens the folder that contains it.
 */
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;//注册表的头文件
using NextGenReportLibrary;
namespace DataAnalysisModule
{
    public class OpenFileHelper
    {

        public static void OpenFilePath(string filePath,string softwareKey)
        {
            bool isDiagInstalled = InstallDetector.IsKeyInstalled(softwareKey);
            string selectItem = string.Empty;
            if (isDiagInstalled)
            {
                selectItem = filePath;
            }
            else
            {
                selectItem = Path.GetDirectoryName(filePath);
            }
            // Disposing the Process only releases its handle; the started program keeps running.
            using (Process p = Process.Start(selectItem))
            {                
            }
        }


    }


}
