/*
 * Finds and loads a report layout template stored as JSON. The report kind and the device type
 * form the file name: a prefix for the kind, the device type with slashes turned into underscores
 * and spaces removed, and a fixed suffix. The file is looked up in the given directory or in a
 * fixed default one, then deserialized into TemplateData.
 */
using System;
using System.IO;

using ReportAdapterLibrary.Models;
using Newtonsoft.Json;

namespace ReportAdapterLibrary
{
    public enum ModuleReportType
    {
        DTM_POSITIONER = 0,
        DTM_DA_POSITIONER,
        SEQUENCER,

        MODULE_REPORT_MAX
    }

    public  class ReportTemplateProc
    {
        /// <summary>
        /// reportData stays null unless devType is non-empty and the file exists, has content and
        /// parses; read and parse exceptions are swallowed. For example, DTM_DA_POSITIONER with
        /// "65AA / 02" looks for DTM_Positioner_DA_65AA_02_ReportTemplate.json.
        /// </summary>
        public static void LoadReportTemplateData(ModuleReportType reportType, string devType, string templateDir, out TemplateData reportData)
        {
            reportData = null;
            if (string.IsNullOrEmpty(devType))
            {
                return;
            }

            string preFileName = GetPreFixFileName(reportType, devType);

            // A null or empty templateDir falls back to the default directory.
            string templatePath = string.IsNullOrEmpty(templateDir)?s_templatePath: templateDir;
            string fileName = preFileName;
            fileName += devType.Replace('/', '_').Replace(" ", "");
            fileName += s_postFilename;
            templatePath = Path.Combine(templatePath, fileName);

            if (File.Exists(templatePath))
            {
                using (StreamReader sr = new StreamReader(templatePath))
                {
                    try
                    {
                        string tmpJsonData = string.Empty;
                        tmpJsonData = sr.ReadToEnd();

                        if (!string.IsNullOrEmpty(tmpJsonData))
                        {
                            reportData = JsonConvert.DeserializeObject<TemplateData>(tmpJsonData);
                        }
                    }
                    catch(Exception)
                    { }
                }
            }

        }//LoadReportTemplateData

        /// <summary>
        /// Kinds without a case, such as MODULE_REPORT_MAX, get an empty prefix, which leaves only
        /// the device type and suffix in the file name.
        /// </summary>
        private static string GetPreFixFileName(ModuleReportType reportType, string devType)
        {
            string preFix = string.Empty;

            switch (reportType)
            {
                case ModuleReportType.DTM_POSITIONER:
                    {
                        preFix = "DTM_Positioner_";
                        break;
                    }

                case ModuleReportType.DTM_DA_POSITIONER:
                    {
                        preFix = "DTM_Positioner_";
                        // Only this exact device type string switches DTM_DA_POSITIONER to the
                        // _DA_ prefix; any other device type shares the plain positioner prefix.
                        if (!string.IsNullOrEmpty(devType) && devType.Equals("65AA / 02"))
                        {
                            preFix = "DTM_Positioner_DA_";
                        }
                        break;
                    }

                case ModuleReportType.SEQUENCER:
                    {
                        preFix = "VV_Sequencer_";
                        break;
                    }

                default:
                    break;
            }

            return preFix;
        }//GetPreFixFileName


        #region Member Variables

        private static readonly string s_templatePath = @"C:\ProgramData\ExampleVendor\MnReportServer\ReportTemplate";
        private static readonly string s_postFilename = "_ReportTemplate.json";

        #endregion

    }//ReportTemplateProc
}
