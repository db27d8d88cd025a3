/*
 * Opens a file through the Windows shell when its extension's registry check passes. Otherwise it
 * opens the file's containing folder instead, so the user can still reach the file.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace NextGenReportLibrary
{
    public class OpenFileHelper
    {
        public static void OpenFilePath(
            String filePath,
            String softwareKey)
        {
            bool detectKey = InstallDetector.IsKeyInstalled(softwareKey);

            String command = String.Empty;
            if (detectKey)
            {
                command = filePath;
            }
            else
            {
                command = System.IO.Path.GetDirectoryName(filePath);
            }
            // The returned Process can be null when the shell hands off to an existing process. A
            // using block accepts null, and the empty body only disposes the handle.
            using (Process fileopener = Process.Start(command))
            {                            
            }
        }
    }


}
