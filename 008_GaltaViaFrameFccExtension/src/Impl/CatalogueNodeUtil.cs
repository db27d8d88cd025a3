/*
 * Resolves the on-disk path of a DTM component from a catalogue entry and reports a file's last
 * write date. Entries without a ProgId are resolved from the AssemblyName in a
 * DtmConfiguration.manifest under the common program files FDT folder. Entries with a ProgId are
 * resolved through their COM registration in HKEY_CLASSES_ROOT.
 */
using Microsoft.Win32;
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;

namespace GaltaVia.FrameFccExtension.Impl
{
    public class CatalogueNodeUtil
    {
        #region Helper Methods
        /// <summary>
        /// 根据Catalogue中的数据获取节点组件文件的绝对路径
        /// </summary>
        public static string ComponentPath(OEMFDTContainer.Runtime.DTMCatalogData.DtmInfoEntry catnod)
        {
            // Stays empty if the manifest is missing or has no AssemblyName element, or if loading
            // fails, because the catch below swallows every exception.
            string compPath = "";
            if (string.IsNullOrEmpty(catnod.ProgId))
            {
                string imageFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), "FDT\\\\DTMs\\\\" + catnod.DtmRootPath);
                string manifestPath = Path.Combine(imageFilePath, "DtmConfiguration.manifest");
                if (File.Exists(manifestPath))
                {
                    try
                    {
                        XmlDocument document = new XmlDocument();
                        document.Load(manifestPath);
                        XmlNamespaceManager xnmgr = new XmlNamespaceManager(document.NameTable);
                        xnmgr.AddNamespace("x", "http://schemas.datacontract.org/2004/07/Fdt.Dtm.CommonComponent.Infrastructure.Runtime");

                        XmlElement elm = document.SelectSingleNode("//x:DtmConfigurationManifest/x:DtmDeviceModel/x:AssemblyName", xnmgr) as XmlElement;
                        if (elm != null)
                        {
                            AssemblyName an = new AssemblyName(elm.InnerText);
                            compPath = Path.Combine(imageFilePath, an.Name) + ".dll";
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else
            {
                compPath = GetDllPathFromProgId(catnod.ProgId);
            }
            return compPath;
        }

        /// <summary>
        /// 根据文件路径获取文件的最后修改时间
        /// </summary>
        public static string GetDllLastWriteDate(string dllPath)
        {
            if (File.Exists(dllPath))
            {
                // The invariant culture keeps the year-month-day text independent of the machine
                // locale. A missing file gives null.
                return File.GetLastWriteTime(dllPath).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            }
            return null;
        }

        /// <summary>
        /// function:根据ProgID获取DLL的路径
        /// </summary>
        /// <param name="progId">ProgID</param>
        private static string GetDllPathFromProgId(string progId)
        {
            string clsid = null;
            string path = null;
            // The default value of the ProgId's CLSID subkey holds the class id. A missing key
            // leaves clsid null through the null-conditional call.
            using (RegistryKey progIdKey = Registry.ClassesRoot.OpenSubKey(progId + "\\" + "CLSID"))
            {
                clsid = progIdKey?.GetValue("") as string;
            }

            if (!string.IsNullOrEmpty(clsid))
            {
                string regPath = string.Format(@"CLSID\{0}\InprocServer32", clsid);
                using (RegistryKey clsidKey = Registry.ClassesRoot.OpenSubKey(regPath))
                {
                    // A CodeBase given as a file URI is turned into a local path. Without a
                    // CodeBase, the InprocServer32 default value is used instead.
                    path = (clsidKey?.GetValue("CodeBase") as string);
                    Uri codeBaseUri;
                    if (!string.IsNullOrEmpty(path) && Uri.TryCreate(path, UriKind.Absolute, out codeBaseUri) && codeBaseUri.IsFile)
                    {
                        path = codeBaseUri.LocalPath;
                    }
                    if (string.IsNullOrEmpty(path))
                    {
                        path = (clsidKey?.GetValue(null) as string);
                    }
                }
            }
            // Null when the ProgId or its CLSID is not registered.
            return path;
        }
        #endregion
    }
}
