/*
 * Abstract base that keeps a device's data in memory caches and in a ".devdata" XML file, and
 * copies sections of that file into export, import and cache files. Files are read and written as
 * DTMDeviceData through XmlUtil. Most public methods load a file, replace or filter sections such
 * as Configuration, Tests, ValveKpis and Comments, write it back, and catch exceptions with a log
 * or console message. The cache file name comes from g_storeFolder and g_ddf_store_name, so those
 * must be set before saving or checking the cache. EncodeXmlStringToExInfo fills g_InComingExinfo,
 * which SaveCacheToFile reads for diagnostic targets; subclasses supply the exinfo encoding and
 * decoding.
 */
using System;
using System.Collections.Generic;
using DorsaRel.Utils;
using System.IO;

namespace DorsaRel
{
    public abstract class XmlDataManageBase
    {
        /// <summary>
        /// current data
        /// </summary>
        public Dictionary<string, Test> g_Guid_TestsCache = new Dictionary<string, Test>();
        /// <summary>
        /// ImportTests replaces this with a new dictionary on every call, keyed by each test's
        /// Header.Time_t.
        /// </summary>
        public Dictionary<string, Test> g_Timestamp_TestsCache = new Dictionary<string, Test>();
        public Dictionary<string, Test> g_StdSigCache = new Dictionary<string, Test>();
        /// <summary>
        /// ValidateMergeXml compares this against g_MergedData, and RollBack copies this reference
        /// into g_MergedData.
        /// </summary>
        public DTMDeviceData g_CurrentData;
        /// <summary>
        /// new data merged by config and current data, be used for sync 
        /// </summary>
        protected DTMDeviceData g_MergedData;
        /// <summary>
        /// Set by EncodeXmlStringToExInfo; SaveCacheToFile reads its DIAGGUID item when the target
        /// path contains "diag".
        /// </summary>
        protected XmlTransferData g_InComingExinfo;
        /// <summary>
        /// ImportKpis rebuilds this on each call, keyed as DataSource + "_" + TimeStamp1.
        /// </summary>
        protected Dictionary<string, ValveKpi> g_ValveKpiCache = new Dictionary<string, ValveKpi>();
        protected Dictionary<string, Variable> g_ConfigCache = new Dictionary<string, Variable>();
        public Dictionary<string, Comment> g_CommentsCache = new Dictionary<string, Comment>();

        protected string g_dtmType = "";
        /// <summary>
        /// Root for the cache files and for the Imported history folder; the paths built from it
        /// append a further backslash.
        /// </summary>
        protected string g_storeFolder = @"c:\dtmdata\";
        protected string g_deviceData = @"c:\dtmdata\";
        protected string g_syncType = "";
        /// <summary>
        /// Stamped onto merged data by ValidateMergeXml and used in the fallback cache file name in
        /// GetOldCachePath.
        /// </summary>
        protected string g_timeStamp ="";
        /// <summary>
        /// Remembered cache path; GetCachePath returns it again only while the file exists and its
        /// name contains g_ddf_store_name.
        /// </summary>
        public string g_cacheFullName = "";
        public string g_deviceType = "";
        public string g_deviceMode = "";
        public string g_exportPath = "c:\\dtmdata\\";
        public string g_reportPath = "c:\\dtmdata\\";
        /// <summary>
        /// Base name of the cache file; GetCachePath appends ".devdata" to it, and GetOldCachePath
        /// matches files on its part before the first underscore.
        /// </summary>
        public string g_ddf_store_name = "";
        public string g_DeviceTag = "";//DeviceTag for multi-device connections
        public string g_USER_SETTING_SMOOTH = "";
        public string g_SETTING_CROPEXTLOOPPOINT = "";
        public string g_SETTING_THRESHOLDPERCENTAGE = "";
        public string g_USER_SETTING_AVERAGINGSIZE = "";

        protected string g_importType = "";
        public enum DiagnosticsLevel
        {
            Entry = 0,
            Standard,
            ValveHealth
        }
        /// <summary>
        /// Stored as an int, so the default is ValveHealth, which is 2 in the enum above.
        /// </summary>
        protected int g_DiagnosticsLevel = (int)DiagnosticsLevel.ValveHealth;
        /// <summary>
        /// log
        /// </summary>
        protected Log log = new Log(Utility.GetCommAppDataFolder(Utility.LOG_PATH));

        public bool g_DeviceConnected = false;
        public bool g_IsAllowImport;

        /// <summary>
        /// Rebuilt by every GetOldCachePath call that scans the folder.
        /// </summary>
        private List<FileInfo> g_filesSets;

        /// <summary>
        /// Creating Config here lets ImportAll and ImportTests call Config.IsSVI3V2 without any
        /// setup.
        /// </summary>
        public XmlDataManageBase() {
            Config = new DataManageConfig();
        }

        public DataManageConfig Config { get; set; }
        /// <summary>
        /// Design mode
        /// </summary>
        protected void FillDemo(DTMDeviceData dtmDeviceDataOutput) { 
            // The same list instance lvl goes into two Cloning and two Trending datasets, so
            // changing one dataset's list changes all four. Configuration gets a separate c1
            // variable. The passed object's Configuration, Cloning and Trending must already be
            // non-null.
            Variable v1 = new Variable("c1", "1");
            Variable v2 = new Variable("c2", "2");
            Variable v3 = new Variable("c3", "3");
            Variable v4 = new Variable("c4", "4");
            List<Variable> lvl = new List<Variable>(); lvl.Add(v1);lvl.Add(v2);lvl.Add(v3);lvl.Add(v4);

            dtmDeviceDataOutput.Configuration.AddVariable(new Variable("c1","1"));
            dtmDeviceDataOutput.Cloning.AddDataset(lvl);
            dtmDeviceDataOutput.Trending.AddDataset(lvl);
            dtmDeviceDataOutput.Cloning.AddDataset(lvl);
            dtmDeviceDataOutput.Trending.AddDataset(lvl);

        }
        /// <summary>
        /// Validate the new Xml(g_MergedData) and current Xml(g_CurrentData)
        /// </summary>
        /// <returns></returns>
        public bool ValidateMergeXml()
        {   
            try
            {
                // Merged data with no current data has nothing to compare against and counts as
                // valid.
                if (g_MergedData != null && g_CurrentData == null)
                    return true;
                
                string merged = XmlUtil.ToXml(g_MergedData, false);
                string current = XmlUtil.ToXml(g_CurrentData, false);

                // The two objects are compared by their serialized text. Only merged data that
                // differs from the current data gets g_timeStamp; identical data keeps its old
                // timestamp.
                if (!merged.Equals(current))
                {
                    g_MergedData.Timestamp = g_timeStamp;
                }
                return true;
            }
            catch (Exception ex)
            {
                // On any failure the result is false only when current data exists; with no
                // current data any error still counts as valid.
                if (g_CurrentData != null)
                {
                    return false;
                }
                else
                {
                    return true; 
                }
 
            }
        }
        public void RollBack(string deviceid)
        {
            // Afterwards both fields refer to the same object, so a later change made through
            // either field is seen through the other.
            g_MergedData = g_CurrentData;
        }
        #region Save Xml File
        
        public void SaveCacheToFile(string filePath)
        {
            // Records whether this call created filePath, so the catch deletes only a file it
            // copied. When filePath is the cache itself, nothing is copied and nothing is deleted.
            bool copied = false;
            try
            {
                // Starts from a full copy of the cache file, then trims sections according to the
                // target path. Any exception is logged and the untrimmed copy is removed.
                if (!GetCachePath().Equals(filePath))
                {
                    //copy whole file
                    File.Copy(GetCachePath(), filePath, true);
                    copied = true;
                }

                // The tests are plain substring checks on the whole path, folders included, and
                // are applied in order. A target containing "devdata" keeps the untrimmed copy. A
                // name containing both "cfg" and "diag" is treated as cfg.
                if (filePath.IndexOf("devdata") >= 0)
                {
                    return;
                }

                // The new object is replaced at once. If the file does not deserialize as
                // DTMDeviceData, data is null and the member accesses in the branches below throw
                // into the catch.
                DTMDeviceData data = new DTMDeviceData();
                data = XmlUtil.XmlToFromFile(filePath, typeof(DTMDeviceData)) as DTMDeviceData;
                //to remove unwanted section and data
                if (filePath.IndexOf("cfg") >= 0)
                {
                    data.Cloning = null;
                    data.Operation = null;
                    data.Tests = null;
                    data.DtmDataSet = null;
                }
                else if (filePath.IndexOf("tpl") >= 0)
                {
                    // The configuration variables must be moved into the template before
                    // Configuration is set to null, or they would be lost. This line needs
                    // data.Template to be non-null.
                    data.Template.UIDatas = data.Configuration.Varis;
                    data.Template.DeviceDatas = null;
                    data.Configuration = null;
                    data.Cloning = null;
                    data.Operation = null;
                    data.Tests = null;
                    data.DtmDataSet = null;
                }
                else if (filePath.IndexOf("diag") >= 0)
                {
                    data.Cloning = null;
                    data.Operation = null;
                    data.Configuration = null;
                    data.DtmDataSet = null;
                    data.Template = null;
                    // This needs g_InComingExinfo to have been set by EncodeXmlStringToExInfo.
                    // Otherwise the exception is logged and the copied file is removed.
                    string diaginfo = GetExinfoItem(g_InComingExinfo.ExInfo.DataInfo.items,"DIAGGUID");
                    // An empty or missing DIAGGUID keeps every test. Otherwise, only tests whose
                    // Guid occurs in that string survive.
                    if (!diaginfo.Equals(""))
                    {
                        List<Test> ts = new List<Test>();

                        foreach (Test item in data.Tests)
                        {
                            // This is a substring match, so DIAGGUID can list several GUIDs joined
                            // by any separator. A test with an empty Guid always matches, because
                            // IndexOf("") returns 0.
                            if (diaginfo.IndexOf(item.Guid) >= 0)
                            {
                                ts.Add(item);
                            }
                        }

                        data.Tests = ts;
                    }
                }


                // Writes the trimmed object over the file copied above.
                XmlUtil.ToXml(data, filePath, false);
            }
            catch (Exception ex)
            {
                log.logException(ex);
                try
                {
                    // A failure after the copy leaves no half-processed file behind. If the delete
                    // fails too, only that second error is logged.
                    if (copied && File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }
                }
                catch (Exception deleteEx)
                {
                    log.logException(deleteEx);
                }
            }
        }
        #endregion

        #region Export/Import
        /// <summary>
        /// Builds a fresh object holding DeviceInfo plus the one section chosen by a substring of
        /// exportPath. The checks run in order: cfg, then tpl, then diag, and any other path
        /// exports the whole current file. Errors are only written to the console.
        /// </summary>
        public void ExportData(string currentPath, string exportPath)
        {
            try
            {
                DTMDeviceData dTMDeviceDataToExport = new DTMDeviceData();
                DTMDeviceData dTMDeviceDataFromCurrent = XmlUtil.XmlToFromFile(currentPath, typeof(DTMDeviceData)) as DTMDeviceData;
                dTMDeviceDataToExport.DeviceInfo = dTMDeviceDataFromCurrent.DeviceInfo;
                if (exportPath.IndexOf("cfg") >= 0)
                {
                    dTMDeviceDataToExport.Configuration = dTMDeviceDataFromCurrent.Configuration;
                }
                else if (exportPath.IndexOf("tpl") >= 0)
                {
                    // The template UI data comes from the current configuration's variables. The
                    // nulls below strip the other sections from the new object, so the output
                    // holds DeviceInfo and the template.
                    dTMDeviceDataToExport.Template.UIDatas = dTMDeviceDataFromCurrent.Configuration.Varis;
                    dTMDeviceDataToExport.Template.DeviceDatas = null;
                    dTMDeviceDataToExport.Configuration = null;
                    dTMDeviceDataToExport.Cloning = null;
                    dTMDeviceDataToExport.Operation = null;
                    dTMDeviceDataToExport.Tests = null;
                    dTMDeviceDataToExport.DtmDataSet = null;
                }
                else if (exportPath.IndexOf("diag") >= 0)
                {
                    dTMDeviceDataToExport.Tests = dTMDeviceDataFromCurrent.Tests;
                }
                else
                {
                    // Replaces the new object entirely, so this path also carries every other
                    // section of the current file.
                    dTMDeviceDataToExport = dTMDeviceDataFromCurrent;
                }


                XmlUtil.ToXml(dTMDeviceDataToExport, exportPath, false);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        /// <summary>
        /// The output holds the current DeviceInfo plus the caller's tests and comments. Other
        /// sections stay as a new DTMDeviceData leaves them.
        /// </summary>
        public void ExportTestData(string currentPath, string exportPath, List<Test> lsTests, List<Comment> lsComments)
        {
            try
            {
                DTMDeviceData dTMDeviceDataFromCurrent = XmlUtil.XmlToFromFile(currentPath, typeof(DTMDeviceData)) as DTMDeviceData;
                XmlUtil.ToXml(new DTMDeviceData() { DeviceInfo = dTMDeviceDataFromCurrent.DeviceInfo, Tests = lsTests, Comments = lsComments }, exportPath, false);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }            
        }
        
        /// <summary>
        /// Same pattern as ExportTestData, but the output carries the caller's valve KPI list
        /// instead.
        /// </summary>
        public void ExportValveKpiFile(string currentPath, string exportPath, List<ValveKpi> lsValveKpis)
        {
            try
            {
                DTMDeviceData dTMDeviceDataToExport = new DTMDeviceData();
                DTMDeviceData dTMDeviceDataFromCurrent = XmlUtil.XmlToFromFile(currentPath, typeof(DTMDeviceData)) as DTMDeviceData;
                dTMDeviceDataToExport.DeviceInfo = dTMDeviceDataFromCurrent.DeviceInfo;
                dTMDeviceDataToExport.ValveKpis = lsValveKpis;
                XmlUtil.ToXml(dTMDeviceDataToExport, exportPath, false);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            } 
        }
        /// <summary>
        /// Merges an imported file into the current file. Tests, KPIs and comments are deduplicated
        /// with current entries first, the imported Configuration replaces the current one, and the
        /// result is written to currentFile. Failures are only written to the console, and the
        /// current file is then left untouched.
        /// </summary>
        public void ImportAll(string importFile, string currentFile, bool isImportVHI)
        {
            try
            {
                DTMDeviceData dTMDeviceDataFromFile = new DTMDeviceData();
                dTMDeviceDataFromFile = XmlUtil.XmlToFromFile(importFile, typeof(DTMDeviceData)) as DTMDeviceData;
                DTMDeviceData dTMDeviceDataFromCurrent = new DTMDeviceData();
                dTMDeviceDataFromCurrent = XmlUtil.XmlToFromFile(currentFile, typeof(DTMDeviceData)) as DTMDeviceData;
                //Contain "Pressure Units"; "Pressure Low" ; "Pressure High".
                ConvertDataToFileGrid(dTMDeviceDataFromFile, dTMDeviceDataFromCurrent);

                List<Test> lsTests = new List<Test>();
                List<ValveKpi> lsValveKpis = new List<ValveKpi>();
                List<Comment> lsComments = new List<Comment>();
                
                // Deduplication is by Guid with the current file read first, so on a clash the
                // current test is kept and the imported one is dropped. Duplicates inside one file
                // are removed too.
                HashSet<string> hsGuid = new HashSet<string>();
                foreach (Test item in dTMDeviceDataFromCurrent.Tests)
                {
                    if (!hsGuid.Contains(item.Guid))
                    {
                        lsTests.Add(item);
                        hsGuid.Add(item.Guid);
                    }
                }

                foreach (Test item in dTMDeviceDataFromFile.Tests)
                {
                    //svi3v1
                    if (!this.Config.IsSVI3V2() && item.Type.Equals("SIG-PFC"))
                    {
                        continue;
                    }
                    if (!hsGuid.Contains(item.Guid))
                    {
                        lsTests.Add(item);
                        hsGuid.Add(item.Guid);
                    }
                }

                // The set is reset for each section, so keys from different sections never
                // collide.
                hsGuid = new HashSet<string>();
                foreach (ValveKpi item in dTMDeviceDataFromCurrent.ValveKpis)
                {
                    // A KPI's key is TimeStamp1 + "_" + DataSource; for example, "100" and "A"
                    // give "100_A". ImportKpis builds its key in the opposite order.
                    if (!hsGuid.Contains(item.TimeStamp1 + "_" + item.DataSource))
                    {
                        lsValveKpis.Add(item);
                        hsGuid.Add(item.TimeStamp1 + "_" + item.DataSource);
                    }
                }
                // Without isImportVHI only the current file's KPIs survive, deduplicated.
                if (isImportVHI)
                {
                    foreach (ValveKpi item in dTMDeviceDataFromFile.ValveKpis)
                    {
                        if (!hsGuid.Contains(item.TimeStamp1 + "_" + item.DataSource))
                        {
                            lsValveKpis.Add(item);
                            hsGuid.Add(item.TimeStamp1 + "_" + item.DataSource);
                        }
                    }
                }

                hsGuid = new HashSet<string>();
                foreach (Comment item in dTMDeviceDataFromCurrent.Comments)
                {
                    if (!hsGuid.Contains(item.Guid))
                    {
                        lsComments.Add(item);
                        hsGuid.Add(item.Guid);
                    }
                }
                foreach (Comment item in dTMDeviceDataFromFile.Comments)
                {
                    if (!hsGuid.Contains(item.Guid))
                    {
                        lsComments.Add(item);
                        hsGuid.Add(item.Guid);
                    }
                }
                // The merged lists go onto the imported object first, and selected sections are
                // then copied into the current object. The current object keeps its own DeviceInfo
                // and any other sections not assigned here.
                dTMDeviceDataFromFile.Tests = lsTests;
                dTMDeviceDataFromFile.Comments = lsComments;
                dTMDeviceDataFromFile.ValveKpis = lsValveKpis;
                dTMDeviceDataFromCurrent.Configuration = dTMDeviceDataFromFile.Configuration;
                dTMDeviceDataFromCurrent.Tests = dTMDeviceDataFromFile.Tests;
                // Outside the DeviceId branch below, the merged comment list stays on the imported
                // object only, and the current file keeps its own Comments.
                dTMDeviceDataFromCurrent.ValveKpis = dTMDeviceDataFromFile.ValveKpis;

                //VIL records don't have Comments/Tests, must keep the records from TIL
                if (dTMDeviceDataFromCurrent.DeviceInfo.PositionerInfo.DeviceId == "0000000" || dTMDeviceDataFromCurrent.DeviceInfo.PositionerInfo.DeviceId == "9042009")
                {
                    // For the two DeviceId values checked above, the imported DeviceDatas and the
                    // merged comments are also written into the current file.
                    dTMDeviceDataFromCurrent.DtmDataSet.DeviceDatas = dTMDeviceDataFromFile.DtmDataSet.DeviceDatas;//Write spc
                    dTMDeviceDataFromCurrent.Comments = dTMDeviceDataFromFile.Comments;
                }

                XmlUtil.ToXml(dTMDeviceDataFromCurrent, currentFile, false);
                // Copies the imported file into the Imported folder under an "All_" prefix.
                ImportHistory("All", importFile);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            } 
        }
        /// <summary>
        /// Rescales the imported pressure limits into the current file's pressure unit when the two
        /// units differ. It only acts when the imported configuration has variables. Any exception
        /// is swallowed, which leaves the rest of the import to proceed.
        /// </summary>
        private void ConvertDataToFileGrid(DTMDeviceData fileData, DTMDeviceData currentData) {
            if (fileData.Configuration.Varis != null &&fileData.Configuration.Varis.Count !=0 )
            {
                string FileVersion = fileData.FileVersion;
                try
                {
                    //for 1.10.0
                    string currentFileVersion = currentData.FileVersion;
                    string currentPressureUnit = Utility.GetItemFromDevData(currentData.Configuration.Varis, "Pressure Units");
                    // A non-numeric or missing current unit throws here and ends the conversion
                    // without changes.
                    int cpu =  Convert.ToInt32(currentPressureUnit);
                    string positionUnitOfFile = fileData.FileVersion;
                    int pressureUnit = Convert.ToInt32(Utility.GetItemFromDevData(fileData.Configuration.Varis, "Pressure Units"));
                    
                    string pressureHigh = Utility.GetItemFromDevData(fileData.DtmDataSet.DeviceDatas, "Pressure Low");
                    // The variable names are crossed: pressureHigh carries the low value through
                    // pl to "Pressure Low", and pressureLow carries the high value through ph to
                    // "Pressure High".
                    string pressureLow = Utility.GetItemFromDevData(fileData.DtmDataSet.DeviceDatas, "Pressure High");//high

                    float ratio = 200f;
                    //v1.01.0 raw data is pias, and point is less..                      
                    if (FileVersion.Equals("1.00.0") || FileVersion.Equals("1.0.0") || FileVersion.Equals(""))
                    {
                        // Old file versions store the limits in units, so they are converted to
                        // raw counts: unit 7 multiplies by 2900, unit 12 by 29, and any other unit
                        // by 200. Example: "1.5" in unit 7 gives 4350.
                        if (pressureUnit == 7)
                            ratio = 2900f;
                        else if (pressureUnit == 12)
                            ratio = 29f;
                        // If either limit is empty, neither one is scaled.
                        if (!pressureHigh.Equals("") && !pressureLow.Equals(""))
                        {
                            pressureHigh = Convert.ToString((int)(Utility.FloatCultureParse(pressureHigh) * ratio));
                            pressureLow = Convert.ToString((int)(Utility.FloatCultureParse(pressureLow) * ratio));
                        }
                    }
                    else
                    {
                        // Newer files already hold raw counts, which are read from SysVaris
                        // instead.
                        pressureHigh = Utility.GetItemFromDevData(fileData.DtmDataSet.SysVaris, "RAWDATA_PRESSURE_LOW");
                        pressureLow = Utility.GetItemFromDevData(fileData.DtmDataSet.SysVaris, "RAWDATA_PRESSURE_HIGH");
                    }
                    // The ratio is reset for the current unit and is now used to divide the raw
                    // counts. Example: 4350 with current unit 7 gives about 1.4997, written as
                    // "1.50"; with a unit other than 7 or 12 it gives 21.75.
                    ratio = 200f;
                    if (cpu == 7)
                        ratio = 2900.6528f;
                    else if (cpu == 12)
                        ratio = 29.006527f;

                    float pl = Utility.FloatCultureParse(pressureHigh) / ratio;
                    float ph = Utility.FloatCultureParse(pressureLow) / ratio;
                    // When the units match, the imported values are left as they are. Otherwise,
                    // both limits are rewritten with two decimals in invariant culture, and the
                    // unit is set to the current one.
                    if (cpu != pressureUnit) {
                        Utility.SetItemFromDevData(fileData.Configuration.Varis, "Pressure Low", pl.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
                        Utility.SetItemFromDevData(fileData.Configuration.Varis, "Pressure High", ph.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
                        Utility.SetItemFromDevData(fileData.Configuration.Varis, "Pressure Units", currentPressureUnit);
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Replaces the whole Configuration section of the current file with the given object and
        /// writes it back. The import file is copied under a "Config_" prefix.
        /// </summary>
        public void ImportConfig(string ImportPath,string currentPath, Configuration config)
        {
            try
            {
                DTMDeviceData dTMDeviceDataFromFile = new DTMDeviceData();
                DTMDeviceData dTMDeviceDataFromCurrent = XmlUtil.XmlToFromFile(currentPath, typeof(DTMDeviceData)) as DTMDeviceData;
                dTMDeviceDataFromCurrent.Configuration = config;
                XmlUtil.ToXml(dTMDeviceDataFromCurrent, currentPath, false);
                ImportHistory("Config", ImportPath);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        /// <summary>
        /// Replaces the current file's comments wholesale; unlike ImportConfig, nothing is copied
        /// to the Imported folder.
        /// </summary>
        public void ImportComments(string ImportPath,string currentPath, List<Comment> Comments)
        {
            try
            {
                DTMDeviceData dTMDeviceDataFromFile = new DTMDeviceData();
                DTMDeviceData dTMDeviceDataFromCurrent = XmlUtil.XmlToFromFile(currentPath, typeof(DTMDeviceData)) as DTMDeviceData;
                dTMDeviceDataFromCurrent.Comments = Comments;
                XmlUtil.ToXml(dTMDeviceDataFromCurrent, currentPath, false);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        /// <summary>
        /// Replaces the Tests section of the current file with the caller's tests, deduplicated by
        /// Header.Time_t. g_Timestamp_TestsCache is left holding exactly the tests written.
        /// </summary>
        public void ImportTests(string ImportPath,string currentPath, List<Test> Tests)
        {
            try
            {
                DTMDeviceData dTMDeviceDataFromFile = new DTMDeviceData();
                dTMDeviceDataFromFile = XmlUtil.XmlToFromFile(currentPath, typeof(DTMDeviceData)) as DTMDeviceData;
                g_Timestamp_TestsCache = new Dictionary<string, Test>();
                foreach (Test item in Tests)
                {
                    // Tests with an empty Time_t are dropped, and the first test seen for each
                    // Time_t wins. The SIG-PFC check runs after the key check, so a skipped test
                    // does not reserve its timestamp for a later one.
                    if (item.Header.Time_t != string.Empty && !g_Timestamp_TestsCache.ContainsKey(item.Header.Time_t))
                    {
                        //SVI3V1
                        if (!this.Config.IsSVI3V2() && item.Type.Equals("SIG-PFC"))
                        {
                            continue;
                        }
                        g_Timestamp_TestsCache.Add(item.Header.Time_t, item);
                    }
                }
                List<Test> ts = new List<Test>();
                foreach (KeyValuePair<string, Test> kv in g_Timestamp_TestsCache)
                {
                    ts.Add(kv.Value);
                }
                dTMDeviceDataFromFile.Tests = ts;
                XmlUtil.ToXml(dTMDeviceDataFromFile, currentPath, false);
                // An empty ImportPath means no history copy; ImportHistory itself also skips paths
                // that do not exist.
                if (!ImportPath.Equals(""))
                {
                    ImportHistory("Diagnostic", ImportPath);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// The caller's list is written unchanged, duplicates included. Only the in-memory
        /// g_ValveKpiCache keeps just the first KPI for each DataSource_TimeStamp1 key.
        /// </summary>
        public void ImportKpis(string ImportPath, string currentPath, List<ValveKpi> ValveKpis)
        {
            try
            {
                DTMDeviceData dTMDeviceDataFromCurrent = new DTMDeviceData();
                dTMDeviceDataFromCurrent = XmlUtil.XmlToFromFile(currentPath, typeof(DTMDeviceData)) as DTMDeviceData;
                dTMDeviceDataFromCurrent.ValveKpis = ValveKpis;
                //copy data from the Imported file.
                g_ValveKpiCache = new Dictionary<string, ValveKpi>();
                foreach (ValveKpi item in ValveKpis)
                {
                    if (!g_ValveKpiCache.ContainsKey(item.DataSource+"_"+item.TimeStamp1))
                    {
                        g_ValveKpiCache.Add(item.DataSource+"_"+item.TimeStamp1, item);
                    }
                }
                XmlUtil.ToXml(dTMDeviceDataFromCurrent, currentPath, false);
                if (File.Exists(ImportPath))
                {
                    ImportHistory("ValveKpi", ImportPath);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        /// <summary>
        /// Copies filePath into g_storeFolder\Imported\, overwriting any earlier copy; for example,
        /// "Config" and "a.cfg" give "Config_a.cfg". A missing file or any IO error is ignored
        /// silently.
        /// </summary>
        public void ImportHistory(string type,string filePath)
        {
            try
            {
                if (!File.Exists(filePath))
                {
                    return;
                }
                string folder = this.g_storeFolder + "\\Imported\\";
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                FileInfo fi = new FileInfo(filePath);
                File.Copy(filePath, folder + type + "_" + fi.Name, true);
            }
            catch (Exception ex) { }

        }
        #endregion

        #region HelpMethods
        /// <summary>
        /// To cache all data from file to cache
        /// </summary>
        public string GetCachePath()
        {
            // Each call creates the store folder if it is missing, as a side effect.
            if (!Directory.Exists(g_storeFolder))
            {
                Directory.CreateDirectory(g_storeFolder);
            }
            // The remembered name is reused only when both names are non-empty, the file exists,
            // and the name contains g_ddf_store_name. Otherwise, a new path is built.
            if (!this.g_cacheFullName.Equals("") && !g_ddf_store_name.Equals("") && File.Exists(this.g_cacheFullName) && g_cacheFullName.IndexOf(g_ddf_store_name) >= 0)
            {
                return this.g_cacheFullName;
            }
            string cacheFullName = g_storeFolder + "\\";
            // For a store name "X" the path becomes g_storeFolder + "\" + "X.devdata". It is
            // remembered even if no file exists there yet.
            cacheFullName += g_ddf_store_name + ".devdata";
            this.g_cacheFullName = cacheFullName;
            return cacheFullName; 
        }

        /// <summary>
        /// Same reuse rule as GetCachePath, but without a reusable name it scans the folder for a
        /// matching file. Failing that, it falls back to a name that includes g_timeStamp and
        /// g_dtmType.
        /// </summary>
        public string GetOldCachePath()
        {
            if (!Directory.Exists(g_storeFolder))
            {
                Directory.CreateDirectory(g_storeFolder);
            }
            if (!this.g_cacheFullName.Equals("") && !g_ddf_store_name.Equals("") && File.Exists(this.g_cacheFullName) && g_cacheFullName.IndexOf(g_ddf_store_name) >= 0)
            {
                return this.g_cacheFullName;
            }

            DirectoryInfo m_DirInfo = new DirectoryInfo(this.g_storeFolder);
            g_filesSets = new List<FileInfo>();
            foreach (FileInfo file in m_DirInfo.GetFiles())
            {
                // A file matches when its name contains the part of g_ddf_store_name before the
                // first underscore, and also contains g_dtmType + ".devdata". Example: "123_abc"
                // with type "cfg" needs "123" and "cfg.devdata". An empty or all-underscore store
                // name makes [0] throw, and nothing here catches it.
                if (file.Name.IndexOf(g_ddf_store_name.Split(new string[] { "_" }, StringSplitOptions.RemoveEmptyEntries)[0]) >= 0 && file.Name.IndexOf(g_dtmType + ".devdata") >= 0)
                {
                    g_filesSets.Add(file);
                }
            }
            FileInfo[] newfis = new FileInfo[g_filesSets.Count];

            newfis = g_filesSets.ToArray();
            // The first file after sorting with SortFile by FileName and Down is taken as the
            // cache.
            Array.Sort(newfis, new SortFile(SortOption.FileName, OrderOption.Down));
            string cacheFullName = g_storeFolder + "\\";
            if (newfis.Length > 0)
            {
                cacheFullName = newfis[0].FullName; //save the id_timestamp.cfg.devdata
            }
            else
            {
                // With no matching file, the name becomes store name, underscore, g_timeStamp,
                // dot, g_dtmType, ".devdata".
                cacheFullName += g_ddf_store_name + "_" + g_timeStamp + "." + g_dtmType + ".devdata";

            }
            this.g_cacheFullName = cacheFullName;
            return cacheFullName;
        }

        /// <summary>
        /// To check cache folder, see whether the cache is there
        /// </summary>
        /// <returns></returns>
        public bool CheckCacheExist()
        {
            // Returns whether the file named by GetCachePath exists. Calling this can also set
            // g_cacheFullName as a side effect.
            if (!Directory.Exists(g_storeFolder))
            {
                Directory.CreateDirectory(g_storeFolder);
            }
            if (File.Exists(GetCachePath()))
                return true;
            else
                return false;
        }
        /// <summary>
        /// Performs the same check as CheckCacheExist.
        /// </summary>
        public bool CheckDataSetReversion() {
            if (!Directory.Exists(g_storeFolder))
            {
                Directory.CreateDirectory(g_storeFolder);
            }
            if (File.Exists(GetCachePath()))
                return true;
            else
                return false;
        }
        /// <summary>
        /// Use LogFile function to log some info to logfile.txt.
        /// </summary>
        public void LogFile(string sExceptionName, string sEventName, string sControlName, int nErrorLineNo, string sFormName)
        {
            // "logfile.txt" is relative, so it resolves against the process's current directory.
            // Each call appends six lines, and IO errors propagate to the caller.
            StreamWriter objStreamWriter;
            // Create a new text file which stores the error reports
            if (!File.Exists("logfile.txt"))
            {
                objStreamWriter = new StreamWriter("logfile.txt");
            }
            else
            {
                // Create a new error report
                objStreamWriter = File.AppendText("logfile.txt");
            }
            //Display the time
            objStreamWriter.WriteLine("Data Time:" + DateTime.Now);
            // Display the Exception object
            objStreamWriter.WriteLine("Exception Name:" + sExceptionName);
            // Display the Event object
            objStreamWriter.WriteLine("Event Name:" + sEventName);
            // Display the Control object
            objStreamWriter.WriteLine("Control Name:" + sControlName);
            // Display the Error Line no 
            objStreamWriter.WriteLine("Error Line No.:" + nErrorLineNo);
            // Display the Form object.
            objStreamWriter.WriteLine("Form Name:" + sFormName);
            //Close the file
            objStreamWriter.Close();
        }
        #endregion

        #region "Exinfo"
        public void EncodeXmlStringToExInfo(string exinfo)
        {
            try
            {
                // If parsing throws, the previous g_InComingExinfo is kept and the subclass hook
                // is not called. If the parsed result is not an XmlTransferData, the field becomes
                // null.
                g_InComingExinfo = XmlUtil.XmlTo(exinfo, typeof(XmlTransferData)) as XmlTransferData;
                GetExinfoDataManageConfig();
            }
            catch (Exception ex)
            {
                log.logException(ex);
            }
        }

        /// <summary>
        /// Returns the value of the first item whose Name equals itemName, or "" when none matches.
        /// A null list or a null Name throws inside the loop; the error is logged, and "" or the
        /// value already found is returned.
        /// </summary>
        public string GetExinfoItem(List<Item> items, string itemName)
        {
            string exInfoItemValue = "";
            try
            {
                foreach (Item item in items)
                {
                    if (item.Name.Equals(itemName))
                    {
                        exInfoItemValue = item.Value;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                log.logException(ex);
            }
            return exInfoItemValue;
        }


        /// <summary>
        /// Only the first matching item is updated; if no name matches, nothing is added.
        /// </summary>
        public void SetExinfoItem(List<Item> items, string itemName, string itemValue)
        {
            try
            {
                foreach (Item item in items)
                {
                    if (item.Name.Equals(itemName))
                    {
                        item.Value =  itemValue;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                log.logException(ex);
            }
        }

        public string XmlReplace(string xml)
        {
            string xmlDevice = "";
            if (!xml.Equals(""))
            {
                // &quot; becomes a single quote rather than a double quote, and &amp; is left
                // untouched. A null input throws.
                xmlDevice = xml.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&quot;", "\'");
            }
            // An empty input returns an empty string.
            return xmlDevice;
        }
        /// <summary>
        /// Subclasses convert between exinfo items and DTMDeviceData here. EncodeXmlStringToExInfo
        /// calls GetExinfoDataManageConfig right after parsing.
        /// </summary>
        public abstract DTMDeviceData DecodeExInfoToDTMDeviceData();
        public abstract void DecodeExInfoSigData(string sigName, string sigValue);
        public abstract void DecodeExInfoValveKpiData(string sigName, string sigValue);
        public abstract void DecodeTestSteps(XmlTestTransferData sigExinfo, string type);
        public abstract void DecodeExInfoCommentsData(string sigName, string kpiValue);
        public abstract string EncodeDTMDeviceDataToExInfo(DTMDeviceData dTMDeviceData);
        public abstract void EncodeTestDataToExInfo(DTMDeviceData dTMDeviceData, List<Item> items);
        public abstract string EncodeTestStepToItem(Test test);
        public abstract void EncodeValveKpiDataToExInfo(DTMDeviceData dTMDeviceData, List<Item> items);
        public abstract void EncodeCommentsDataToExInfo(DTMDeviceData dTMDeviceData, List<Item> items);
        public abstract void GetExinfoDataManageConfig();
        public abstract void GetDataManageConfigInfo(DTMDeviceData dTMDeviceData);
        public abstract bool Compare(XmlTransferData newData, XmlTransferData oldData);
        public abstract void RefreshCache(DTMDeviceData dTMDeviceData);
        #endregion
    }
}
