/*
 * Converts between an incoming exchange document, made of configuration, data, device and result
 * item lists, and a DTMDeviceData model that is kept as an XML cache file. The service methods
 * (Synchronize, Initialize, Import, LoadDevDataToDTM) parse the incoming text, and
 * DecodeExInfoToDTMDeviceData merges it over the cached model. RefreshCache first reseeds the
 * shared key-to-object dictionaries for tests, comments, valve KPIs and configuration from that
 * model, and the decode helpers then add only entries those dictionaries lack. UpdateOrCreateCache
 * writes the merged model back, and EncodeDTMDeviceDataToExInfo turns a model into outgoing XML
 * while saving the data items to a transfer file. The g_ fields carry paths, sync type, log and
 * the working models between these calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using DataAnalysisInterface;
using DataAnalysisModule;
using SytaNix;
using SytaNix.Signature;
using DorsaRel.Utils;

namespace DorsaRel.Xml
{
    /// <summary>
    /// XmlDataManageHART
    /// </summary>
    public class XmlDataManageHART : XmlDataManageBase
    {
        /// <summary>
        /// Holds the model most recently read by either GetCache overload. A read that throws
        /// leaves the previous object here, although the caller still gets null.
        /// </summary>
        private DTMDeviceData _dTmDeviceData;

        /// <summary>
        /// File length remembered by IsFileReload, where zero means nothing is recorded yet. It is
        /// set only on the first non-zero length seen and is never updated afterwards.
        /// </summary>
        private long _fileLength;

        /// <summary>
        /// Baseline construct
        /// </summary>
        public XmlDataManageHART()
        {
        }

        /// <summary>
        /// Decode from ExInfo to DTMDeviceData
        /// </summary>
        /// <returns>return a new combined DTMDeviceData</returns>
        public override DTMDeviceData DecodeExInfoToDTMDeviceData()
        {
            // Starts empty and is replaced by the cached file's content when a cache exists, so
            // the incoming items are merged on top of the stored history.
            var mergedData = new DTMDeviceData();
            if (CheckCacheExist())
            {
                mergedData = GetCache();
            }
            // Reseeds the test, comment, KPI and configuration dictionaries from the starting
            // model, so the decoders below skip entries already held. With no cache the
            // dictionaries are simply emptied.
            RefreshCache(mergedData);

            // Defaults applied to the baseline signatures when the device items carry no spring
            // range or an empty one.
            var scaledLowerSpringRange = "0";
            var scaledUpperSpringRange = "2000";
            // Local aliases for the item lists of the incoming document parsed before this call.
            var g_configItems = g_InComingExinfo.ExInfo.CfgInfo.items;
            var g_dataItems = g_InComingExinfo.ExInfo.DataInfo.items;
            var g_devItems = g_InComingExinfo.ExInfo.DevInfo.items;
            var g_retItems = g_InComingExinfo.ExInfo.RetInfo.items;

            try
            {
                // The data set is rebuilt from the incoming device items alone, so system and
                // device variables are not carried over from the cache. The standard signatures
                // are also rebuilt on each decode rather than merged.
                mergedData.DtmDataSet = new DtmDataSet();
                g_StdSigCache = new Dictionary<string, Test>();
                // Text used as the header device type of a baseline signature that has none,
                // unless a DeviceType item overrides it.
                var deviceTypeID = "170";
                // This first pass gathers the spring ranges and device type before the second pass
                // decodes the baselines, so their values apply whatever the item order.
                foreach (var item in g_devItems)
                {
                    if (item.Name.Equals("Scaled Lower Spring Range") && item.Value != "")
                    {
                        // The value is parsed as an int and then cast to short, so in the default
                        // unchecked context a large value wraps, e.g. "40000" becomes -25536.
                        // Non-numeric text throws, which the outer catch logs, and the decode then
                        // ends with partial data.
                        var scaledLowerSpringRangeInt = (short)Convert.ToInt32(item.Value);
                        scaledLowerSpringRange = scaledLowerSpringRangeInt.ToString();
                    }

                    if (item.Name.Equals("Scaled Upper Spring Range") && item.Value != "")
                    {
                        var scaledUpperSpringRangeInt = (short)Convert.ToInt32(item.Value);
                        scaledUpperSpringRange = scaledUpperSpringRangeInt.ToString();
                    }

                    if (item.Name.Equals("DeviceType") && item.Value != "")
                    {
                        // The round trip through int normalises the text, e.g. "0170" becomes
                        // "170".
                        var deviceTypeInt = Convert.ToInt32(item.Value);
                        deviceTypeID = deviceTypeInt.ToString();
                    }
                }

                // This second pass copies the identity fields into PositionerInfo, rewrites some
                // values in place, decodes the baselines and files each item by Category.
                foreach (var item in g_devItems)
                {
                    if (item.Name.Equals("DeviceID"))
                    {
                        mergedData.DeviceInfo.PositionerInfo.DeviceId = item.Value;
                    }

                    if (item.Name.Equals("Serial Number"))
                    {
                        mergedData.DeviceInfo.PositionerInfo.DeviceSn = item.Value;
                    }

                    // The HartVersion value is stored as DeviceType, and that field is what builds
                    // Config after the loop.
                    if (item.Name.Equals("HartVersion"))
                    {
                        mergedData.DeviceInfo.PositionerInfo.DeviceType = item.Value;
                    }

                    if (item.Name.Equals("Firmware"))
                    {
                        mergedData.DeviceInfo.PositionerInfo.Fwinfo = item.Value;
                    }

                    if (item.Name.Equals("Tag"))
                    {
                        mergedData.DeviceInfo.PositionerInfo.Tag = item.Value;
                    }

                    if (item.Name.Equals("DATAMANAGE_STORE_FILE"))
                    {
                        // Points the stored system variable at the cache path in use.
                        item.Value = g_cacheFullName;
                    }

                    // Names containing "INFO" or "Diag Data" are stored with empty values.
                    // IndexOf(string) here uses the current culture's comparison.
                    if (item.Name.IndexOf("INFO") >= 0 || item.Name.IndexOf("Diag Data") >= 0)
                    {
                        item.Value = "";
                    }

                    // A failing baseline (bad data, or a second item with the same baseline name,
                    // which makes Add throw) is skipped without logging. The item still falls
                    // through to the category filing below.
                    try
                    {
                        // The decoded baseline gets a fixed Guid equal to the item name, the
                        // Pressure/Position axes and the spring ranges gathered in the first pass.
                        if (item.Name.Equals("STD_SIG_BASELINE1"))
                        {
                            Test tmpStdSigBaseline = new Test();
                            tmpStdSigBaseline = DecodeStdSig(item.Value);
                            if (tmpStdSigBaseline != null)
                            {
                                if (tmpStdSigBaseline.Header.DeviceTypeID == null)
                                {
                                    tmpStdSigBaseline.Header.DeviceTypeID = deviceTypeID;
                                }
                                tmpStdSigBaseline.Guid = "STD_SIG_BASELINE1";
                                tmpStdSigBaseline.Layout.Item0 = "Pressure";
                                tmpStdSigBaseline.Layout.Item1 =  "Position" ;
                                tmpStdSigBaseline.SignatureSettings.ScaledLowerSpringRange = scaledLowerSpringRange;
                                tmpStdSigBaseline.SignatureSettings.ScaledUpperSpringRange = scaledUpperSpringRange;

                                g_StdSigCache.Add("STD_SIG_BASELINE1", tmpStdSigBaseline);
                            }
                        }

                        // Same handling as the first baseline, stored under its own key.
                        if (item.Name.Equals("STD_SIG_BASELINE2"))
                        {
                            Test tmpStdSigBaseline = new Test();
                            tmpStdSigBaseline = DecodeStdSig(item.Value);
                            if (tmpStdSigBaseline != null)
                            {
                                if (tmpStdSigBaseline.Header.DeviceTypeID == null)
                                {
                                    tmpStdSigBaseline.Header.DeviceTypeID = deviceTypeID;
                                }
                                tmpStdSigBaseline.Guid = "STD_SIG_BASELINE2";
                                tmpStdSigBaseline.Layout.Item0 = "Pressure";
                                tmpStdSigBaseline.Layout.Item1 =  "Position" ;
                                tmpStdSigBaseline.SignatureSettings.ScaledLowerSpringRange = scaledLowerSpringRange;
                                tmpStdSigBaseline.SignatureSettings.ScaledUpperSpringRange = scaledUpperSpringRange;

                                g_StdSigCache.Add("STD_SIG_BASELINE2", tmpStdSigBaseline);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // Category "1" items become system variables and "3" items become device data.
                    // Other categories are not stored in the data set. The encoder writes these
                    // two groups back with the same category codes.
                    if (item.Category.Equals("1"))
                    {
                        mergedData.DtmDataSet.AddSysVariable(new Variable(item.Name, item.Value));
                    }
                    else if (item.Category.Equals("3"))
                    {
                        mergedData.DtmDataSet.AddDeviceDatas(new Variable(item.Name, item.Value));
                    }
                }

                mergedData.DtmDataSet.UIDatas = null;
                // Config is built from the device type copied from HartVersion. It decides which
                // configuration tags are kept below and which variables the encoder ignores.
                this.Config = new DataManageConfig(mergedData.DeviceInfo.PositionerInfo.DeviceType);
                // Unless the sync type is "1", the configuration is rebuilt from the incoming
                // items. With "1" the cached configuration is kept as read.
                if (g_syncType != "1")
                {
                    // The old timestamp is saved because the next line replaces the Configuration
                    // object that holds it.
                    var configTimestamp = mergedData.Configuration.Timestamp;
                    mergedData.Configuration = new Configuration();// a new configuration
                    var isitemChanged = false;
                    foreach (var item in g_configItems)
                    {
                        // Only tags known to Config are kept. Each copy takes over the incoming
                        // item's modified, valid, accepted and original-value state.
                        if (this.Config.ConfigTagSettingDic.ContainsKey(item.Name))
                        {
                            var _item = new Variable(item.Name, item.Value);
                            _item.IsModified = item.IsModified;
                            _item.IsValid = item.IsValid;
                            _item.Accepted = item.Accepted;
                            _item.OriginalValue = item.OriginalValue;
                            mergedData.Configuration.AddVariable(_item);

                            // A tag whose value differs from the cached one marks a change, e.g. a
                            // cached "A" against an incoming "B". A tag missing from a non-empty
                            // cache does not, while an empty cache makes every known tag count as
                            // changed.
                            if (g_ConfigCache.ContainsKey(item.Name))
                            {
                                if (_item.Value != g_ConfigCache[item.Name].Value)
                                {
                                    isitemChanged = true;
                                }
                            }
                            else if (g_ConfigCache.Count == 0)
                            {
                                isitemChanged = true;
                            }
                        }
                    }
                    // A changed configuration takes the current Unix time stored in g_timeStamp.
                    // If the timestamp is still empty after that, the saved one is restored, so an
                    // unchanged configuration keeps its earlier time.
                    if (isitemChanged && !g_timeStamp.Equals(""))
                    {
                        mergedData.Configuration.Timestamp = g_timeStamp;
                    }
                    if (mergedData.Configuration.Timestamp.Equals(""))
                    {
                        mergedData.Configuration.Timestamp = configTimestamp;
                    }
                }

                // Data items are dispatched by Category: "4" valve KPIs, "5" comments, "6"
                // sequence diagnostics, and anything else as signature data. Each decoder fills
                // the shared dictionaries.
                foreach (var item in g_dataItems)
                {
                    if (item.Category == "4")
                    {
                        DecodeExInfoValveKpiData(item.Name, item.Value);
                    }
                    else if (item.Category == "5")
                    {
                        DecodeExInfoCommentsData(item.Name, item.Value);
                    }
                    else if (item.Category == "6")
                    {
                        DecodeExInfoSeqDiagData(item.Name, item.Value);
                    }
                    else
                    {
                        DecodeExInfoSigData(item.Name, item.Value);
                    }
                }

                var g_tmpTestsCache = new List<Test>();
                foreach (KeyValuePair<string, Test> tests in g_Guid_TestsCache)
                {
                    g_tmpTestsCache.Add(tests.Value);
                }
                // Tests are ordered newest first by negating the Time_t comparison.
                g_tmpTestsCache.Sort((a, b) => -a.Header.Time_t.CompareTo(b.Header.Time_t));
                mergedData.Tests = g_tmpTestsCache;

                // Standard signatures are listed in dictionary enumeration order, with no sort
                // applied.
                var tmpStdSigsCache = new List<Test>();
                foreach (KeyValuePair<string, Test> tests in g_StdSigCache)
                {
                    tmpStdSigsCache.Add(tests.Value);
                }
                mergedData.StdSigs = tmpStdSigsCache;

                var g_tmpValveKpiCache = new List<ValveKpi>();
                if (g_ValveKpiCache.Count > 0)
                {
                    g_tmpValveKpiCache = new List<ValveKpi>();
                    foreach (KeyValuePair<string, ValveKpi> kpi in g_ValveKpiCache)
                    {
                        g_tmpValveKpiCache.Add(kpi.Value);
                    }
                }

                // KPIs are ordered ascending by TimeStamp1, oldest first, unlike tests and
                // comments.
                g_tmpValveKpiCache.Sort((a, b) => a.TimeStamp1.CompareTo(b.TimeStamp1));
                mergedData.ValveKpis = g_tmpValveKpiCache;

                var tmpCommentsCache = new List<Comment>();
                foreach (KeyValuePair<string, Comment> comments in g_CommentsCache)
                {
                    tmpCommentsCache.Add(comments.Value);
                }

                // Comments are ordered newest first by Timestamp.
                tmpCommentsCache.Sort((a, b) => -a.Timestamp.CompareTo(b.Timestamp));
                mergedData.Comments = tmpCommentsCache;
            }
            catch (Exception e)
            {
                // Any failure is logged, and the partly filled model is still returned.
                log.logException(e);
            }
            return mergedData;
        }

        /// <summary>
        /// Compare 
        /// </summary>
        /// <param name="newData">new data</param>
        /// <param name="oldData">old data</param>
        /// <returns>true or false</returns>
        public override bool Compare(XmlTransferData newData, XmlTransferData oldData)
        {
            return true;
        }

        /// <summary>
        /// Encode DTMDeviceData to ExInfo
        /// </summary>
        /// <param name="dTMDeviceData">dTMDeviceData</param>
        /// <returns>return the encoded dTMDeviceData string</returns>
        public override string EncodeDTMDeviceDataToExInfo(DTMDeviceData dTMDeviceData)
        {
            // Each list defaults to empty, so a null collection in the model produces no items.
            var deviceData = new List<Variable>();
            var sysVaris = new List<Variable>();
            var confVariables = new List<Variable>();
            if (dTMDeviceData.DtmDataSet.DeviceDatas != null)
            {
                deviceData = dTMDeviceData.DtmDataSet.DeviceDatas;
            }

            if (dTMDeviceData.DtmDataSet.SysVaris != null)
            {
                sysVaris = dTMDeviceData.DtmDataSet.SysVaris;
            }

            if (dTMDeviceData.Configuration.Varis != null)
            {
                confVariables = dTMDeviceData.Configuration.Varis;
            }

            // transData carries configuration and device items and is returned as text.
            // retTransData carries the test, KPI and comment items and is only written to the
            // transfer file.
            var transData = new XmlTransferData();
            var retTransData = new XmlTransferData();
            var configItems = transData.ExInfo.CfgInfo.items;
            var devItems = transData.ExInfo.DevInfo.items;
            var dataItems = retTransData.ExInfo.DataInfo.items;

            foreach (var item in confVariables)
            {
                // Configuration items are written with category "2". The decoder does not check
                // the category of configuration items.
                configItems.Add(new Item(item.Name, "2", item.Value));
            }

            // Appends the import type so GetExinfoDataManageConfig can read it back from the
            // configuration items.
            configItems.Add(new Item("IMPORTTYPE", "1", g_importType));
            foreach (var item in deviceData)
            {
                // Config must already be set, by a decode or by GetDataManageConfigInfo, for the
                // ignore lists to be available.
                if (!this.Config.DeviceVariableIgnoreList.ContainsKey(item.Name))
                {
                    devItems.Add(new Item(item.Name, "3", item.Value));
                }
            }

            foreach (var item in sysVaris)
            {
                // When a cache path is known, the model's own store-file variable is overwritten
                // with it before being sent.
                if (!g_cacheFullName.Equals("") && item.Name.Equals("DATAMANAGE_STORE_FILE"))
                {
                    item.Value = g_cacheFullName;
                }

                // Names containing "_INFO" or "_HIST", or listed in the system ignore list, are
                // not sent. This check uses ordinal matching, unlike the culture matching in the
                // decoder. Kept items go out with category "1", so a later decode files them as
                // system variables again.
                if (item.Name.IndexOf("_INFO", StringComparison.Ordinal) < 0 && !this.Config.SystemVariableIgnoreList.ContainsKey(item.Name) && item.Name.IndexOf("_HIST", StringComparison.Ordinal) < 0)
                {
                    devItems.Add(new Item(item.Name, "1", item.Value));
                }
            }

            // All three encoders append to the data items of retTransData, not to the returned
            // document.
            EncodeTestDataToExInfo(dTMDeviceData, dataItems);
            EncodeValveKpiDataToExInfo(dTMDeviceData, dataItems);
            EncodeCommentsDataToExInfo(dTMDeviceData, dataItems);

            // The data items are persisted before the configuration and device document is
            // returned.
            UpdateOrCreateTrans(retTransData);

            return XmlUtil.ToNoFormatXml(transData);
        }

        /// <summary>
        /// Encode test Data To ExInfo
        /// </summary>
        /// <param name="dTMDeviceData">dTMDeviceData</param>
        /// <param name="items">items</param>
        public override void EncodeTestDataToExInfo(DTMDeviceData dTMDeviceData, List<Item> items)
        {
            XmlTestTransferData transOut = new XmlTestTransferData();
            Item testdata = new Item();
            foreach (Test t in dTMDeviceData.Tests)
            {
                testdata = new Item();
                // Only a "Type_Guid" name travels, e.g. type "STEP" and Guid "ab" give "STEP_ab".
                // DecodeTestSteps splits on '_' and requires exactly two parts, so a Guid
                // containing '_' is not picked up again.
                testdata.Name = t.Type + "_" + t.Guid;
                testdata.Value = "";
                transOut.PHistInfo.DataInfo.AddItem(testdata);
                items.Add(testdata);
            }
        }

        /// <summary>
        /// Encode ValveKpi Data To ExInfo
        /// </summary>
        /// <param name="dTMDeviceData">dTMDeviceData</param>
        /// <param name="items">items</param>
        public override void EncodeValveKpiDataToExInfo(DTMDeviceData dTMDeviceData, List<Item> items)
        {
            // All KPIs are packed into one "ValveKpis" item of category "4" holding a serialized
            // ValveKpis container. An empty list still yields the item.
            Item valveKpi = new Item();
            var kpis = new ValveKpis();
            foreach (var v in dTMDeviceData.ValveKpis)
            {
                // Missing OVDCommand and TimeStamp values are filled in place from DataSource and
                // TimeStamp1, which changes the caller's model.
                if(v.OVDCommand == null)
                    v.OVDCommand = v.DataSource;
                if(v.TimeStamp == null)
                    v.TimeStamp = v.TimeStamp1;
                kpis.ListValveKpi.Add(v);
            }
            valveKpi.Name = "ValveKpis";
            valveKpi.Category = "4";
            valveKpi.Value = XmlUtil.ToNoFormatXml(kpis);
            items.Add(valveKpi);
        }

        /// <summary>
        /// Encode Comments Data To ExInfo
        /// </summary>
        /// <param name="dTMDeviceData">dTMDeviceData</param>
        /// <param name="items">items</param>
        public override void EncodeCommentsDataToExInfo(DTMDeviceData dTMDeviceData, List<Item> items)
        {
            // Writes one category "5" item per comment that has a Guid, named by that Guid and
            // holding that single comment's XML.
            Item comment = new Item();
            foreach (var c in dTMDeviceData.Comments)
            {
                if (!c.Guid.Equals(""))
                {
                    comment = new Item();
                    comment.Name = c.Guid;
                    comment.Category = "5";
                    comment.Value = XmlUtil.ToXmlString(c);
                    items.Add(comment);
                }
            }
        }

        /// <summary>
        /// Encode Test Step To Item
        /// </summary>
        /// <param name="test">test</param>
        /// <returns>a string</returns>
        public override string EncodeTestStepToItem(Test test)
        {
            // Builds a small document summarising the test header, with the condition text taken
            // from SignatureSettings.GetCondition. The Comments entry holds the literal word
            // "Comments".
            var transOut = new XmlTransferData();
            var item = new Item();
            transOut.ExInfo.DataInfo.AddItem(new Item("User", "", test.Header.UserName));
            transOut.ExInfo.DataInfo.AddItem(new Item("Condition", "", test.SignatureSettings.GetCondition(test)));
            transOut.ExInfo.DataInfo.AddItem(new Item("Timestamp", "", test.Header.Time_t));
            transOut.ExInfo.DataInfo.AddItem(new Item("Type", "", test.Type));
            transOut.ExInfo.DataInfo.AddItem(new Item("Comments", "", "Comments"));
            transOut.ExInfo.DataInfo.AddItem(new Item("Guid", "", test.Guid));
            transOut.ExInfo.DataInfo.AddItem(new Item("Date", "", test.Header.Date));
            transOut.ExInfo.DataInfo.AddItem(new Item("Started", "", test.Header.Started));
            return XmlUtil.ToXml(transOut, false);
        }

        /// <summary>
        /// new cache for data
        /// </summary>
        /// <param name="dtmDeviceDataOutput">dtmDeviceDataOutput</param>
        public override void RefreshCache(DTMDeviceData dtmDeviceDataOutput)
        {
            // A null model leaves the dictionaries as they were. Otherwise all four are rebuilt,
            // and for a duplicate key the first entry wins.
            if (dtmDeviceDataOutput == null)
            {
                return;
            }
            g_Guid_TestsCache = new Dictionary<string, Test>();
            g_CommentsCache = new Dictionary<string, Comment>();
            g_ValveKpiCache = new Dictionary<string, ValveKpi>();
            g_ConfigCache = new Dictionary<string, Variable>();
            if (dtmDeviceDataOutput.Configuration.Varis != null && dtmDeviceDataOutput.Configuration.Varis.Count > 0)
            {
                foreach (var item in dtmDeviceDataOutput.Configuration.Varis)
                {
                    if (!g_ConfigCache.ContainsKey(item.Name))
                    {
                        g_ConfigCache.Add(item.Name, item);
                    }
                }
            }

            if (dtmDeviceDataOutput.Tests != null && dtmDeviceDataOutput.Tests.Count > 0)
            {
                foreach (var item in dtmDeviceDataOutput.Tests)
                {
                    if (!g_Guid_TestsCache.ContainsKey(item.Guid))
                    {
                        g_Guid_TestsCache.Add(item.Guid, item);
                    }
                }
            }

            if (dtmDeviceDataOutput.Comments != null && dtmDeviceDataOutput.Comments.Count > 0)
            {
                foreach (var item in dtmDeviceDataOutput.Comments)
                {
                    if (!g_CommentsCache.ContainsKey(item.Guid))
                    {
                        g_CommentsCache.Add(item.Guid, item);
                    }
                }
            }

            if (dtmDeviceDataOutput.ValveKpis != null && dtmDeviceDataOutput.ValveKpis.Count > 0)
            {
                foreach (var item in dtmDeviceDataOutput.ValveKpis)
                {
                    // OVDCommand/DataSource and TimeStamp/TimeStamp1 are mirrored in both
                    // directions, so the key is built from whichever was set. E.g. OVDCommand "X",
                    // DataSource null, TimeStamp "123" and TimeStamp1 null give the key "X_123".
                    // If both members of a pair are null, they add "" to the key.
                    if(item.OVDCommand == null)
                        item.OVDCommand = item.DataSource;
                    if(item.TimeStamp == null)
                        item.TimeStamp = item.TimeStamp1;
                    if (item.TimeStamp1 == null)
                        item.TimeStamp1 = item.TimeStamp;
                    if (item.DataSource == null)
                        item.DataSource = item.OVDCommand;
                    if (!g_ValveKpiCache.ContainsKey(item.DataSource + "_" + item.TimeStamp1))
                    {
                        g_ValveKpiCache.Add(item.DataSource + "_" + item.TimeStamp1, item);
                    }
                }
            }
        }

        /// <summary>
        /// Decode STD_SIG
        /// </summary>
        /// <param name="value">the STD_SIG data</param>
        /// <returns>A Test object</returns>
        public Test DecodeStdSig(string value)
        {
            // Empty text yields no signature. The import or deserialisation result is used only
            // through its first entry.
            if (value.Equals(""))
            {
                return null;
            }
            List<SignatureData> datas = null;
            // A new importer is created on each call. A throwing import returns null, which the
            // caller skips.
            ISignatureImporterCtrl ctrl = new ImporterManager("101", "170").CreateImporter();
            if (ctrl != null)
            {
                try
                {
                    datas = ctrl.ImportSignatureFrom("", value);
                }
                catch
                {
                    return null;
                }
            }

            if (datas.Count == 0)
            {
                return null;
            }
            // The first imported entry's XML becomes the Test. It is tagged as a standard
            // signature and credited to the current OS user.
            Test tmpTest = XmlUtil.XmlTo(datas[0].Data, typeof(Test)) as Test;
            tmpTest.Type = "STD_SIG";
            tmpTest.Header.UserName = Environment.UserName;
            return tmpTest;
        }

        /// <summary>
        /// Decode Test Steps
        /// </summary>
        /// <param name="sigExinfo">sigExinfo</param>
        /// <param name="type">type</param>
        public override void DecodeTestSteps(XmlTestTransferData sigExinfo, string type)
        {
            List<Test> tmpseqLists = new List<Test>();
            foreach (var item in sigExinfo.PHistInfo.DataInfo.items)
            {
                // Each item name is split on '_': the first part becomes the type, overwriting the
                // parameter, and the second becomes the Guid. A name without '_' makes keyword[1]
                // throw, which ends the loop and is logged by DecodeExInfoSigData.
                var keyword = item.Name.Split('_');
                var test = new Test();
                type = keyword[0];
                string guid = keyword[1];
                // The value is cleaned and parsed before the guard checks, so a bad value also
                // ends the loop, even for an item that would be skipped.
                item.Value = XmlReplace(item.Value);
                XmlTransferData tmpTransData = XmlUtil.XmlTo(item.Value, typeof(XmlTransferData)) as XmlTransferData;
                // A test is added only for exactly two name parts, a non-empty Guid and a Guid not
                // already cached.
                if (keyword.Length == 2 && !g_Guid_TestsCache.ContainsKey(guid) && !guid.Equals(""))
                {
                    string dataSig = GetExinfoItem(tmpTransData.ExInfo.RetInfo.items, "Valve3Data");
                    // Line breaks are restored before import, e.g. "a||b" becomes "a\r\nb". An
                    // empty result after that means no test is created.
                    dataSig = dataSig.Replace("||", "\r\n");

                    if (!dataSig.Equals(""))
                    {
                        List<SignatureData> datas = null;
                        ISignatureImporterCtrl ctrl = new ImporterManager("101", "170").CreateImporter();
                        if (ctrl != null)
                        {
                            datas = ctrl.ImportSignatureFrom("", dataSig);
                        }

                        // The first imported entry becomes the test, keyed by the Guid from the
                        // item name.
                        test = XmlUtil.XmlTo(datas[0].Data, typeof(Test)) as Test;
                        test.Type = type;
                        test.Guid = guid;
                        test.Header.UserName = Environment.UserName;
                        g_Guid_TestsCache.Add(guid, test);
                    }
                }
            }
        }

        /// <summary>
        /// Get Exinfo DataManage Config
        /// </summary>
        public override void GetExinfoDataManageConfig()
        {
            // Reads the store settings from the incoming device items, except IMPORTTYPE, which
            // comes from the configuration items.
            g_ddf_store_name = GetExinfoItem(g_InComingExinfo.ExInfo.DevInfo.items, "DATAMANAGE_STORE_NAME");
            g_exportPath = GetExinfoItem(g_InComingExinfo.ExInfo.DevInfo.items, "DDF Path");
            g_reportPath = GetExinfoItem(g_InComingExinfo.ExInfo.DevInfo.items, "Report Path");
            g_cacheFullName = GetExinfoItem(g_InComingExinfo.ExInfo.DevInfo.items, "DATAMANAGE_STORE_FILE");
            g_syncType = GetExinfoItem(g_InComingExinfo.ExInfo.DevInfo.items, "DATAMANAGE_SYNC_TYPE");
            g_importType = GetExinfoItem(g_InComingExinfo.ExInfo.CfgInfo.items, "IMPORTTYPE");
            g_deviceMode = GetExinfoItem(g_InComingExinfo.ExInfo.DevInfo.items, "Connect");
            // Any value other than "0", including an empty one, counts as connected.
            g_DeviceConnected = GetExinfoItem(g_InComingExinfo.ExInfo.DevInfo.items, "DeviceConnected") == "0" ? false : true;
            // The store folder is the shared app-data device folder plus the store name plus a
            // trailing backslash.
            g_storeFolder = Utility.GetCommAppDataFolder(Utility.DEVDATA_PATH) + g_ddf_store_name + "\\";
            log = new DorsaRel.Utils.Log(Utility.GetCommAppDataFolder(Utility.LOG_PATH));
            // Current Unix time as text. DecodeExInfoToDTMDeviceData stamps a changed
            // configuration with it.
            g_timeStamp = ToolUtility.ToUnixTimestamp(DateTime.Now).ToString();
        }

        /// <summary>
        /// Get DataManage ConfigInfo
        /// </summary>
        /// <param name="dtmDeviceData">dtmDeviceData</param>
        public override void GetDataManageConfigInfo(DTMDeviceData dtmDeviceData)
        {
            // Reads the same settings as GetExinfoDataManageConfig, but from a stored model's
            // system variables, with Tag taken from the device data.
            g_ddf_store_name = Utility.GetItemFromDevData(dtmDeviceData.DtmDataSet.SysVaris, "DATAMANAGE_STORE_NAME");
            g_exportPath = Utility.GetItemFromDevData(dtmDeviceData.DtmDataSet.SysVaris, "DDF Path");
            g_reportPath = Utility.GetItemFromDevData(dtmDeviceData.DtmDataSet.SysVaris, "Report Path");
            g_cacheFullName = Utility.GetItemFromDevData(dtmDeviceData.DtmDataSet.SysVaris, "DATAMANAGE_STORE_FILE");
            g_syncType = Utility.GetItemFromDevData(dtmDeviceData.DtmDataSet.SysVaris, "DATAMANAGE_SYNC_TYPE");
            g_DeviceTag = Utility.GetItemFromDevData(dtmDeviceData.DtmDataSet.DeviceDatas, "Tag");
            g_importType = Utility.GetItemFromDevData(dtmDeviceData.DtmDataSet.SysVaris, "IMPORTTYPE");
            g_deviceMode = Utility.GetItemFromDevData(dtmDeviceData.DtmDataSet.SysVaris, "Connect");
            g_USER_SETTING_SMOOTH = Utility.GetItemFromDevData(dtmDeviceData.DtmDataSet.SysVaris, "USER_SETTING_SMOOTH");
            g_SETTING_CROPEXTLOOPPOINT = Utility.GetItemFromDevData(dtmDeviceData.DtmDataSet.SysVaris, "USER_SETTING_CROPEXTLOOPPOINT");
            g_SETTING_THRESHOLDPERCENTAGE = Utility.GetItemFromDevData(dtmDeviceData.DtmDataSet.SysVaris, "USER_SETTING_THRESHOLDPERCENTAGE");
            g_USER_SETTING_AVERAGINGSIZE = Utility.GetItemFromDevData(dtmDeviceData.DtmDataSet.SysVaris, "USER_SETTING_AVERAGINGSIZE");
            int THRESHOLDPERCENTAGE = 15;
            // TryParse writes 0 to the variable on failure, so the 15 matters only as a
            // declaration. The static threshold is changed only when the text parses, and the
            // change affects every user of that class in the process.
            if (int.TryParse(g_SETTING_THRESHOLDPERCENTAGE, out THRESHOLDPERCENTAGE))
            {
                ExtendedSignatureTestResultCalculator.THRESHOLDPERCENTAGE = THRESHOLDPERCENTAGE;
            }


            dtmDeviceData.DeviceInfo.PositionerInfo.DeviceMode = g_deviceMode;
            g_DeviceConnected = Utility.GetItemFromDevData(dtmDeviceData.DtmDataSet.SysVaris, "DeviceConnected") == "0" ? false : true;
            g_storeFolder = Utility.GetCommAppDataFolder(Utility.DEVDATA_PATH) + g_ddf_store_name + "\\";
            log = new DorsaRel.Utils.Log(Utility.GetCommAppDataFolder(Utility.LOG_PATH));
            g_deviceType = dtmDeviceData.DeviceInfo.PositionerInfo.DeviceType;
            g_deviceMode = dtmDeviceData.DeviceInfo.PositionerInfo.DeviceMode;
            // Config is rebuilt only when the model names a device type. Otherwise the previous
            // Config stays in effect.
            if (g_deviceType != null && !g_deviceType.Equals(""))
            {
                this.Config = new DataManageConfig(dtmDeviceData);
            }
            if (dtmDeviceData != null)
            {
                // An empty Diagnostics Level gives 2. Non-numeric text makes int.Parse throw out
                // of this method.
                var _diagnosticsLevel = Utility.GetItemFromDevData(dtmDeviceData.Configuration.Varis, "Diagnostics Level");
                g_DiagnosticsLevel = !_diagnosticsLevel.Equals("") ? int.Parse(_diagnosticsLevel) : 2;
            }
            // Import is allowed only when the device data's Device Mode is exactly "0".
            g_IsAllowImport = Utility.GetItemFromDevData(dtmDeviceData.DtmDataSet.DeviceDatas, "Device Mode").Equals("0");
        }

        /// <summary>
        /// Decode From Exinfo Sig Data
        /// </summary>
        /// <param name="sigName">sigName</param>
        /// <param name="sigValue">sigValue</param>
        public override void DecodeExInfoSigData(string sigName, string sigValue)
        {
            // Each signature item's value is cleaned and parsed as test transfer data, then
            // expanded by DecodeTestSteps. A failure is logged here, so the remaining data items
            // in DecodeExInfoToDTMDeviceData are still processed.
            if (!sigValue.Equals(""))
            {
                try
                {
                    sigValue = XmlReplace(sigValue);
                    XmlTestTransferData tmpTestTransData = XmlUtil.XmlTo(sigValue, typeof(XmlTestTransferData)) as XmlTestTransferData;
                    DecodeTestSteps(tmpTestTransData, sigName);
                }
                catch (Exception e)
                {
                    log.logException(e);
                }
            }
        }

        /// <summary>
        /// Get ExinfoValveKpi Data
        /// </summary>
        /// <param name="sigName">sigName（useless）</param>
        /// <param name="kpiValue">kpiValue</param>
        public override void DecodeExInfoValveKpiData(string sigName, string kpiValue)
        {
            // Deserialises a ValveKpis container, applies the same field mirroring and
            // DataSource_TimeStamp1 key as RefreshCache, and keeps the cached KPI when a key
            // already exists.
            if (!string.IsNullOrEmpty(kpiValue))
            {
                try
                {
                    using (StringReader sr = new StringReader(kpiValue))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(ValveKpis));
                        ValveKpis vk = serializer.Deserialize(sr) as ValveKpis;
                        foreach (var i in vk.ListValveKpi)
                        {
                            if(i.OVDCommand == null)
                                i.OVDCommand = i.DataSource;
                            if(i.TimeStamp == null)
                                i.TimeStamp = i.TimeStamp1;
                            if (i.TimeStamp1 == null)
                                i.TimeStamp1 = i.TimeStamp;
                            if (i.DataSource == null)
                                i.DataSource = i.OVDCommand;
                            if (!g_ValveKpiCache.ContainsKey(i.DataSource + "_" + i.TimeStamp1))
                            {
                                g_ValveKpiCache.Add(i.DataSource + "_" + i.TimeStamp1, i);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    log.logException(e);
                }
            }
        }

        /// <summary>
        /// Get Exinfo sequence diagnostic Data
        /// </summary>
        /// <param name="sigName">sigName(userless)</param>
        /// <param name="testValue">testValue</param>
        public void DecodeExInfoSeqDiagData(string sigName, string testValue)
        {
            if (!string.IsNullOrEmpty(testValue))
            {
                try
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    // With no resolver, external resources referenced by the text are not fetched
                    // while loading.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.LoadXml(testValue);
                    // Every Test element at any depth is deserialised on its own.
                    XmlNodeList xmlNodeList =  xmlDoc.SelectNodes("//Test");
                    if (xmlNodeList.Count == 0)
                    {
                        xmlNodeList = xmlDoc.SelectNodes("/Tests//Test");
                    }
                    foreach (XmlNode node in xmlNodeList)
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(Test));
                        using (StringReader sr = new StringReader(node.OuterXml))
                        {
                            Test test = serializer.Deserialize(sr) as Test;
                            // The adjustment runs before the cache check, so it takes effect only
                            // for tests that are then added.
                            AdaptSignatureSettings(test);
                            // Tests with an empty Guid, or a Guid already cached, are skipped. The
                            // first one seen wins.
                            if (!test.Guid.Equals("") && !g_Guid_TestsCache.ContainsKey(test.Guid))
                            {
                                g_Guid_TestsCache.Add(test.Guid, test);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    log.logException(e);
                }
            }
        }

        /// <summary>
        /// Adapt SignatureSettings
        /// </summary>
        /// <param name="test"></param>
        public void AdaptSignatureSettings(Test test)
        {
            // For a STEP test that has both Time and Ways, Ways is raised by one, e.g. "3" becomes
            // "4". Non-numeric Ways text throws into the caller's catch.
            if (!string.IsNullOrEmpty(test.SignatureSettings.Time) && !string.IsNullOrEmpty(test.SignatureSettings.Ways) && test.Type == "STEP")
            {
                test.SignatureSettings.Ways = (Convert.ToInt32(test.SignatureSettings.Ways) + 1).ToString();
            }
        }

        /// <summary>
        /// Get Exinfo Comment Data
        /// </summary>
        /// <param name="sigName">sigName(userless)</param>
        /// <param name="commentValue">commentValue</param>
        public override void DecodeExInfoCommentsData(string sigName, string commentValue)
        {
            // Unlike the other decoders, an incoming comment replaces a cached one with the same
            // Guid, so the last one read wins. Comments with an empty Guid are ignored.
            if (!string.IsNullOrEmpty(commentValue))
            {
                try
                {
                    using (StringReader sr = new StringReader(commentValue))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(Comments));
                        Comments commets = serializer.Deserialize(sr) as Comments;
                        foreach (var comment in commets.ListComments)
                        {
                            if (!comment.Guid.Equals("") && !g_CommentsCache.ContainsKey(comment.Guid))
                            {
                                g_CommentsCache.Add(comment.Guid, comment);
                            }
                            else if (!comment.Guid.Equals("") && g_CommentsCache.ContainsKey(comment.Guid))
                            {
                                g_CommentsCache[comment.Guid] = comment;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    log.logException(e);
                }
            }
        }

        /// <summary>
        /// 通过反射给属性赋值
        /// </summary>
        /// <param name="FieldName"></param>
        /// <param name="Value"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool SetModelValue(string FieldName, string Value, Object obj)
        {
            // Looks up a public property by name, converts the text with Convert.ChangeType and
            // assigns it, e.g. "5" into an int property gives 5. A missing property, a failed
            // conversion or a Nullable target (which ChangeType rejects) returns false.
            try
            {
                Type _type = obj.GetType();
                Object _v = Convert.ChangeType(Value, _type.GetProperty(FieldName).PropertyType);
                _type.GetProperty(FieldName).SetValue(obj, _v, null);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Service Synchronize
        /// </summary>
        /// <param name="exInfo">exInfo</param>
        /// <returns>return the synced exInfo String</returns>
        public string Synchronize(string exInfo)
        {
            // Parses the incoming text, merges it into g_MergedData, saves the cache, and then
            // encodes the cache as re-read. The reply therefore reflects what was actually
            // written. Missing input or any failure gives "".
            var sycExInfo = "";
            try
            {

                EncodeXmlStringToExInfo(exInfo);

                if (g_InComingExinfo == null)
                {
                    return "";
                }

                g_MergedData = DecodeExInfoToDTMDeviceData();

                UpdateOrCreateCache();
                sycExInfo = EncodeDTMDeviceDataToExInfo(GetCache());
            }
            catch (Exception e)
            {
                log.logException(e);
            }

            return sycExInfo;
        }

        /// <summary>
        /// service Initialize
        /// </summary>
        /// <param name="exInfo">exInfo</param>
        /// <returns>return the Initialized exInfo string</returns>
        public string Initialize(string exInfo)
        {
            // With an existing cache, the reply is the cache encoded and the incoming items are
            // not merged. Without one, the incoming data is decoded and saved, but the reply stays
            // "".
            var initializeExInfo = "";

            try
            {
                EncodeXmlStringToExInfo(exInfo);
                if (g_InComingExinfo == null)
                {
                    return initializeExInfo;
                }

                if (CheckCacheExist())
                {
                    initializeExInfo = EncodeDTMDeviceDataToExInfo(GetCache());
                }
                else
                {
                    g_MergedData = DecodeExInfoToDTMDeviceData();
                    UpdateOrCreateCache();
                }
            }
            catch (Exception e)
            {
                log.logException(e);
            }

            return initializeExInfo;
        }

        /// <summary>
        /// service LoadevDataToDTM
        /// </summary>
        /// <param name="exInfo">exInfo</param>
        /// <param name="filePath">filePath</param>
        /// <returns>return the loaded exInfo string</returns>
        public string LoadDevDataToDTM(string exInfo, string filePath)
        {
            var loadedExInfo = "";
            try
            {
                // The file is read without applying its settings, and its store name is compared
                // with the current one.
                var tmpData = GetCache(filePath, false);

                var devStoreName = Utility.GetItemFromDevData(tmpData.DtmDataSet.SysVaris, "DATAMANAGE_STORE_NAME");

                // The incoming text is parsed only when the file belongs to another store or has
                // no store name. Otherwise the previously parsed document is decoded again.
                if (devStoreName != g_ddf_store_name || devStoreName.Equals(string.Empty))
                {
                    EncodeXmlStringToExInfo(exInfo);
                }
                g_MergedData = DecodeExInfoToDTMDeviceData();
                // Configuration, tests, comments, KPIs and standard signatures always come from
                // the file. A file from another store also supplies its whole data set, while a
                // file from the same store supplies only its device data.
                g_MergedData.Configuration = tmpData.Configuration;
                if (devStoreName != g_ddf_store_name)
                {
                    g_MergedData.DtmDataSet = tmpData.DtmDataSet;
                }
                else
                {
                    g_MergedData.DtmDataSet.DeviceDatas = tmpData.DtmDataSet.DeviceDatas;
                }

                g_MergedData.Tests = tmpData.Tests;
                g_MergedData.Comments = tmpData.Comments;
                g_MergedData.ValveKpis = tmpData.ValveKpis;
                foreach (var i in g_MergedData.ValveKpis)
                {
                    if(i.OVDCommand == null)
                        i.OVDCommand = i.DataSource;
                    if(i.TimeStamp == null)
                        i.TimeStamp = i.TimeStamp1;
                }
                g_MergedData.StdSigs = tmpData.StdSigs;
                // Only a file from the current store is written to the cache. A file from another
                // store is returned without changing the current cache.
                if (devStoreName == g_ddf_store_name)
                {
                    UpdateOrCreateCache();
                }
                loadedExInfo = EncodeDTMDeviceDataToExInfo(g_MergedData);
            }
            catch (Exception e)
            {
                log.logException(e);
            }

            return loadedExInfo;
        }

        /// <summary>
        /// GetevDataLastVHITimestamp
        /// </summary>
        /// <param name="filePath">filePath</param>
        /// <returns>return the last updated Time</returns>
        public string GetevDataLastVHITimestamp(string filePath)
        {
            var vhiLastUpdateTime = "";
            try
            {
                // Merges the current incoming document with the cache and returns the TimeStamp of
                // the last KPI that has one. The KPIs are ordered by TimeStamp1, e.g. timestamps
                // "10", "30", "" give "30".
                var tmpData = GetCache(filePath, false);
                var devStoreName = Utility.GetItemFromDevData(tmpData.DtmDataSet.SysVaris, "DATAMANAGE_STORE_NAME");
                g_MergedData = DecodeExInfoToDTMDeviceData();
                foreach (var i in g_MergedData.ValveKpis)
                {
                    if (!string.IsNullOrEmpty(i.TimeStamp))
                    {
                        vhiLastUpdateTime = i.TimeStamp;
                    }
                }
            }
            catch (Exception e)
            {
                log.logException(e);
            }

            return vhiLastUpdateTime;
        }

        /// <summary>
        /// service Export
        /// </summary>
        /// <param name="exInfo">exInfo</param>
        /// <returns>return 0 at most first of time</returns>
        public int Export(string exInfo)
        {
            return 0;
        }

        /// <summary>
        /// service Import
        /// </summary>
        /// <param name="exInfo">exInfo</param>
        /// <returns>return the Imported exInfo string</returns>
        public string Import(string exInfo)
        {
            var importExinfo = "";
            // Parsing runs outside the try, so its exceptions reach the caller. Failures inside
            // the try return "error import".
            EncodeXmlStringToExInfo(exInfo);

            try
            {
                // The cache is encoded and then written back unchanged, passing through the same
                // validation as a merge.
                g_MergedData = GetCache();

                importExinfo = EncodeDTMDeviceDataToExInfo(g_MergedData);
                UpdateOrCreateCache();
            }
            catch (Exception e)
            {
                log.logException(e);
                importExinfo = "error import";
            }

            return importExinfo;
        }

        /// <summary>
        /// service LoadDataFromFile
        /// </summary>
        /// <param name="fullFilePath">fullFilePath</param>
        /// <returns>return the cache GetCache</returns>
        public string LoadDataFromFile(string fullFilePath)
        {
            // Loads the file as the current data and applies its settings. The result is "0" even
            // when loading fails and g_CurrentData ends up null.
            var L_Result = "0";
            g_CurrentData = GetCache(fullFilePath, true);
            return L_Result;
        }

        /// <summary>
        /// GetCache
        /// </summary>
        /// <returns>return the cache GetCache</returns>
        public DTMDeviceData GetCache()
        {
            // Reads the cache file and stamps the DTM, FDT and file version values from
            // DataManageConfig. On any failure the file is archived under "Error_DevData" through
            // ImportHistory and then deleted, and null is returned.
            var cachePath = GetCachePath();
            if (_dTmDeviceData == null)
            {
                _dTmDeviceData = new DTMDeviceData();
            }

            try
            {
                _dTmDeviceData = XmlUtil.XmlToFromFile(cachePath, typeof(DTMDeviceData)) as DTMDeviceData;
                _dTmDeviceData.DtmVersion = DataManageConfig.DtmVersion;
                _dTmDeviceData.FdtInfo = DataManageConfig.FdtInfo;
                _dTmDeviceData.FileVersion = DataManageConfig.FileVersion;
                return _dTmDeviceData;
            }
            catch (Exception e)
            {
                log.logException(e);
                if (File.Exists(GetCachePath()))
                {
                    ImportHistory("Error_DevData", GetCachePath());
                    File.Delete(GetCachePath());
                }

                return null;
            }
        }

        /// <summary>
        /// IsFileReload
        /// </summary>
        /// <param name="filePath">filePath</param>
        /// <returns>return isFileReload</returns>
        private bool IsFileReload(string filePath)
        {
            // Reports a reload when the file length differs from the one first recorded. An empty
            // or missing file (length 0) gives false. E.g. a first call at 500 bytes records 500
            // and returns true, a later 500 returns false, and 600 returns true without changing
            // the record.
            var isFileReload = true;
            var tmpLen = Utility.GetFileLen(filePath);
            if (tmpLen == 0)
            {
                return false;
            }

            if (_fileLength == 0)
            {
                _fileLength = tmpLen;
            }
            else if (_fileLength == tmpLen)
            {
                isFileReload = false;
            }

            return isFileReload;
        }

        /// <summary>
        /// GetCache
        /// </summary>
        /// <param name="filePath">filePath</param>
        /// <param name="isCurrent">isCurrent</param>
        /// <returns>return the cache GetCache</returns>
        public DTMDeviceData GetCache(string filePath, bool isCurrent)
        {
            if (_dTmDeviceData == null)
            {
                _dTmDeviceData = new DTMDeviceData();
            }

            // A null or empty path returns null, after the field has been initialised.
            if (filePath == null || filePath == "")
            {
                return null;
            }

            try
            {
                _dTmDeviceData = XmlUtil.XmlToFromFile(filePath, typeof(DTMDeviceData)) as DTMDeviceData;
                // Only a read of the current file applies its store settings through
                // GetDataManageConfigInfo.
                if (isCurrent)
                {
                    GetDataManageConfigInfo(_dTmDeviceData);
                }

                return _dTmDeviceData;
            }
            catch (IOException e)
            {
                log.logException(e);
                return null;
            }
            catch (Exception e)
            {
                log.logException(e);
                if (File.Exists(filePath))
                {
                    ImportHistory("Error_DevData", filePath);
                    File.Delete(filePath);
                }

                return null;
            }
        }

        /// <summary>
        /// LoadDiagFromDevData
        /// </summary>
        /// <param name="filePath">filePath</param>
        /// <returns>return data</returns>
        public DTMDeviceData LoadDiagFromDevData(string filePath)
        {
            if (!File.Exists(filePath))
            {
                return null;
            }

            try
            {
                // The match is a case-insensitive substring, so "a.DDF" and also "x.ddf.bak" go to
                // LoadDGNorDDF. Other files are read in cache format without applying settings.
                // Any exception yields null.
                if (filePath.ToLower().IndexOf(".dgn") >= 0 || filePath.ToLower().IndexOf(".ddf") >= 0)
                    return LoadDGNorDDF(filePath);
                else
                    return GetCache(filePath, false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// LoadAllFromDevData
        /// </summary>
        /// <param name="filePath">filePath</param>
        /// <returns>return data</returns>
        public DTMDeviceData LoadAllFromDevData(string filePath)
        {
            if (!File.Exists(filePath))
            {
                return null;
            }

            DTMDeviceData tmpData;
            try
            {
                // Uses the same dispatch as LoadDiagFromDevData, except that a cache-format file
                // also applies its settings. Exceptions propagate to the caller.
                if (filePath.ToLower().IndexOf(".dgn") >= 0 || filePath.ToLower().IndexOf(".ddf") >= 0)
                    tmpData = LoadDGNorDDF(filePath);
                else
                    tmpData = GetCache(filePath, true);
                if (tmpData != null)
                {
                    // Each configuration variable is passed through the Config label and
                    // display-choice lookups.
                    foreach (var item in tmpData.Configuration.Varis)
                    {
                        var tag = item.Name;
                        var value = item.Value;
                        var label = this.Config.GetLabel(tag);
                        this.Config.GetDisplayChoice(tag, value, true);
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return tmpData;
        }


        /// <summary>
        /// Imports every signature in a DGN or DDF file into Tests only, giving each a fresh random
        /// Guid. Source is "2", or "4" when the path contains ".ddf". A test with a StepSize1 gets
        /// StepTestType "-1", and a test whose Time_t matches one already added is dropped, the
        /// first one kept.
        /// </summary>
        public DTMDeviceData LoadDGNorDDF(string filePath)
        {
            if (!File.Exists(filePath))
            {
                return null;
            }

            var tmpData = new DTMDeviceData();

            try
            {
                List<SignatureData> datas = null;
                ISignatureImporterCtrl ctrl = new ImporterManager("101", "202").CreateImporter();
                if (ctrl != null)
                {
                    datas = ctrl.ImportSignatureFrom(filePath);
                }
                if (datas.Count > 0)
                {
                    foreach (var item in datas)
                    {
                        var dgntmpTest = XmlUtil.XmlTo(item.Data, typeof(Test)) as Test;
                        dgntmpTest.Type = item.Type;
                        dgntmpTest.Guid = Guid.NewGuid().ToString();
                        dgntmpTest.Header.UserName = item.UserName;
                        dgntmpTest.Header.Source = "2";
                        if (filePath.ToLower().IndexOf(".ddf") >= 0)
                            dgntmpTest.Header.Source = "4";

                        if (dgntmpTest.SignatureSettings.StepSize1 != null && dgntmpTest.SignatureSettings.StepSize1 != "")
                            dgntmpTest.SignatureSettings.StepTestType = "-1";
                        if (!tmpData.Tests.Exists(e => e.Header.Time_t == dgntmpTest.Header.Time_t))
                        {
                            tmpData.Tests.Add(dgntmpTest);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return tmpData;
        }

        /// <summary>
        /// backUp Current Data
        /// </summary>
        /// <returns>return backUp Current Data</returns>
        public DTMDeviceData BackUpCurrentData()
        {
            // Reads the cache into g_CurrentData, which is null when the file cannot be read.
            g_CurrentData = GetCache();
            return g_CurrentData;
        }

        /// <summary>
        /// UpdateOrCreateCache
        /// </summary>
        public void UpdateOrCreateCache()
        {
            var cachePath = GetCachePath();
            // The backup is taken before the write, so the fallback content is the file as it
            // stood before this update.
            BackUpCurrentData();
            // The base validation decides whether the merged model or the previous content is
            // written to the cache path.
            if (ValidateMergeXml())
            {
                XmlUtil.ToXml(g_MergedData, cachePath, false);
            }
            else
            {
                XmlUtil.ToXml(g_CurrentData, cachePath, false);
            }
        }

        /// <summary>
        /// UpdateOrCreateTrans
        /// </summary>
        /// <param name="transferData">transferData</param>
        public void UpdateOrCreateTrans(XmlTransferData transferData)
        {
            // Every case-sensitive "devdata" in the cache path becomes "transdata", e.g.
            // "store\A.devdata" gives "store\A.transdata".
            var tranCachePath = GetCachePath().Replace("devdata", "transdata");
            XmlUtil.ToXml(transferData, tranCachePath, false);
        }
    }
}
