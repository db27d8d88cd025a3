/*
 * Tests for the HART data manager. ExInfo builds a ViewSetting document holding one configuration
 * setting and a few device items. Initialize stores that document as a .devdata file named after
 * its store name. Synchronize and Import return merged ExInfo text, which Parse turns back into
 * XmlTransferData for the checks. Each store test uses a fresh GUID-based store name and deletes
 * what was stored in a finally block, so runs never share stored data. The remaining tests read a
 * .ddf file of signature tests, decode one baseline, and round-trip a Trending dataset through
 * XmlUtil.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using DorsaRel.Utils;
using DorsaRel.Xml;
using Xunit;

namespace DorsaRel.Tests
{
    public class DataManagerTests
    {
        /// <summary>
        /// The store name lands in DATAMANAGE_STORE_NAME, which decides the stored file name,
        /// ending in store + ".devdata". pressureLow is the only value that changes between calls,
        /// so a result shows which copy it came from. "Not A Setting" is a Category 2 item that the
        /// merge is expected to drop.
        /// </summary>
        private static string ExInfo(string storeName, string pressureLow)
        {
            return "<ViewSetting><ExInfo>"
                + "<CfgInfo><Item Name=\"Pressure Low\" Category=\"2\" Value=\"" + pressureLow + "\"/>"
                + "<Item Name=\"Not A Setting\" Category=\"2\" Value=\"1\"/></CfgInfo>"
                + "<DevInfo><Item Name=\"DATAMANAGE_STORE_NAME\" Category=\"1\" Value=\"" + storeName + "\"/>"
                + "<Item Name=\"HartVersion\" Category=\"3\" Value=\"26058\"/>"
                + "<Item Name=\"Tag\" Category=\"3\" Value=\"PV-101\"/></DevInfo>"
                + "<DataInfo/><RetInfo/></ExInfo></ViewSetting>";
        }

        private static XmlTransferData Parse(string exInfo)
        {
            // XmlSerializer throws when the ViewSetting root does not match XmlTransferData's
            // mapping, so a result with another root fails the test here.
            return (XmlTransferData)new XmlSerializer(typeof(XmlTransferData)).Deserialize(new StringReader(exInfo));
        }

        /// <summary>
        /// Removes what the data manager stored for the store name.
        /// </summary>
        private static void DeleteStore(string store)
        {
            string folder = Utility.GetCommAppDataFolder(Utility.DEVDATA_PATH);
            // The prefix match removes the store's .devdata file and anything else whose name
            // starts with the store name; the GUID in the name keeps that prefix unique to one
            // test.
            foreach (string file in Directory.GetFiles(folder, store + "*"))
            {
                File.Delete(file);
            }
            foreach (string directory in Directory.GetDirectories(folder, store + "*"))
            {
                // A recursive delete, so folders that still hold files are removed too.
                Directory.Delete(directory, true);
            }
        }

        [Fact]
        public void InitializeCreatesTheDevDataAndSynchronizeReturnsTheMergedExInfo()
        {
            // The "N" format gives 32 hex digits with no hyphens, which keeps the store name
            // usable in a file name.
            string store = "test-" + Guid.NewGuid().ToString("N");
            XmlDataManageHART manager = new XmlDataManageHART();
            try
            {
                // An empty string means nothing was stored for this store yet; with a stored copy,
                // Initialize returns that copy instead (see
                // InitializeWithAStoredDevDataReturnsItUnmerged).
                Assert.Equal("", manager.Initialize(ExInfo(store, "3")));
                string devData = manager.GetCachePath();
                Assert.True(File.Exists(devData));
                Assert.EndsWith(store + ".devdata", devData);

                // The stored copy holds Pressure Low 3 and the incoming one holds 5.
                string synced = manager.Synchronize(ExInfo(store, "5"));

                XmlTransferData transfer = Parse(synced);
                // The incoming value wins the merge: 3 becomes 5.
                Assert.Equal("5", transfer.ExInfo.CfgInfo.items.Single(i => i.Name == "Pressure Low").Value);
                Assert.DoesNotContain(transfer.ExInfo.CfgInfo.items, i => i.Name == "Not A Setting");
                Assert.Equal("PV-101", transfer.ExInfo.DevInfo.items.Single(i => i.Name == "Tag").Value);
                // The HartVersion item's value, 26058, ends up as the cached positioner's
                // DeviceType.
                Assert.Equal("26058", manager.GetCache().DeviceInfo.PositionerInfo.DeviceType);
            }
            finally
            {
                DeleteStore(store);
            }
        }

        [Fact]
        public void EmptyDeviceTypeItemDoesNotStopTheMerge()
        {
            string store = "test-" + Guid.NewGuid().ToString("N");
            XmlDataManageHART manager = new XmlDataManageHART();
            try
            {
                // Replacing the opening tag with itself plus an item puts an empty-valued
                // DeviceType first among the DevInfo items.
                string withEmptyDeviceType = "<DevInfo><Item Name=\"DeviceType\" Category=\"3\" Value=\"\"/>";
                manager.Initialize(ExInfo(store, "3").Replace("<DevInfo>", withEmptyDeviceType));

                string synced = manager.Synchronize(ExInfo(store, "5").Replace("<DevInfo>", withEmptyDeviceType));

                Assert.Equal("5", Parse(synced).ExInfo.CfgInfo.items.Single(i => i.Name == "Pressure Low").Value);
                // Tag, which comes after the empty DeviceType, is still read into the cache.
                Assert.Equal("PV-101", manager.GetCache().DeviceInfo.PositionerInfo.Tag);
            }
            finally
            {
                DeleteStore(store);
            }
        }

        [Fact]
        public void DataManageControlHandsTheInterfaceCallsToTheStore()
        {
            string store = "test-" + Guid.NewGuid().ToString("N");
            try
            {
                // The control is disposed before the finally block deletes the store.
                using (DataManageControl control = new DataManageControl())
                {
                    IDataManage manager = control;
                    Assert.Equal("", manager.Initialize(ExInfo(store, "3")));
                    Assert.Equal("5", Parse(manager.Synchronize(ExInfo(store, "5"))).ExInfo.CfgInfo.items.Single(i => i.Name == "Pressure Low").Value);

                    // This document carries Pressure Low 7.
                    string imported = manager.Import(ExInfo(store, "7"));

                    // The result still shows 5, the value the preceding Synchronize left in the
                    // store, not the 7 that was imported.
                    Assert.Equal("5", Parse(imported).ExInfo.CfgInfo.items.Single(i => i.Name == "Pressure Low").Value);
                }
            }
            finally
            {
                DeleteStore(store);
            }
        }

        private static string Signature(string time)
        {
            // One SIG-S test whose header time varies, with two steps of points.
            return "<Test type=\"SIG-S\"><Header deviceId=\"D1\" time_t=\"" + time + "\" userName=\"op\"/>"
                + "<GeneralResults/><SignatureSettings presUnit=\"psi\"/>"
                + "<Step><Points>3,0,9,50,15,100</Points></Step><Step><Points>13,100,7,50,1,0</Points></Step></Test>";
        }

        [Fact]
        public void DdfImportReadsEveryTestOfTheFileAsDiagnostics()
        {
            string file = Path.Combine(Path.GetTempPath(), "datamanager-import-" + Guid.NewGuid().ToString("N") + ".ddf");
            // Two tests with different time_t values under one Data root, so the order and the
            // count of the decoded tests can both be checked.
            File.WriteAllText(file, "<Data>" + Signature("1600000000") + Signature("1600000600") + "</Data>");
            try
            {
                DTMDeviceData data = new XmlDataManageHART().LoadDiagFromDevData(file);

                Assert.Equal(new[] { "1600000000", "1600000600" }, data.Tests.Select(t => t.Header.Time_t));
                // The loader sets Source to "4" on every test read from the file.
                Assert.All(data.Tests, t => Assert.Equal("4", t.Header.Source));
                Assert.All(data.Tests, t => Assert.Equal("SIG-S", t.Type));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void StandardSignatureBaselineIsReadAsStdSig()
        {
            // The same text as a .ddf test, but DecodeStdSig gives it the type STD_SIG while the
            // header time stays the same.
            Test baseline = new XmlDataManageHART().DecodeStdSig(Signature("1600000000"));

            Assert.Equal("STD_SIG", baseline.Type);
            Assert.Equal("1600000000", baseline.Header.Time_t);
        }

        [Fact]
        public void InitializeWithAStoredDevDataReturnsItUnmerged()
        {
            string store = "test-" + Guid.NewGuid().ToString("N");
            try
            {
                // The first manager stores the document with Pressure Low 3.
                new XmlDataManageHART().Initialize(ExInfo(store, "3"));

                // A new manager finds the stored file, so the 5 sent here is not merged in.
                string stored = new XmlDataManageHART().Initialize(ExInfo(store, "5"));

                Assert.Equal("3", Parse(stored).ExInfo.CfgInfo.items.Single(i => i.Name == "Pressure Low").Value);
            }
            finally
            {
                DeleteStore(store);
            }
        }

        [Fact]
        public void TrendingDataSetsAreWrittenAndReadBackAsXml()
        {
            var trending = new Trending();
            trending.AddDataset(new List<Variable> { new Variable("c1", "1"), new Variable("c2", "2") });

            // The trending object is serialized to XML text and deserialized back as a new
            // Trending.
            var read = (Trending)XmlUtil.XmlTo(XmlUtil.ToXml(trending, false), typeof(Trending));

            Assert.Equal(new[] { "c1", "c2" }, read.dataSets.Single().Select(v => v.Name).ToArray());
        }
    }
}
