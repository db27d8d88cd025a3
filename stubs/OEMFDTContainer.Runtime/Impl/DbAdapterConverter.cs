// Stand-in for the OEM FDT container runtime's FDT 1.2 to FDT 2 project converter: copies a project
// of an FDT 1.2 project database into the FDT 2 database, in the runtime's own record layout.
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Fdt;
using Fdt.Dtm;
using OEMFDTContainer.Runtime.Callbacks;
using OEMFDTContainer.Runtime.DbAdapterConverter;
using OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility;

namespace OEMFDTContainer.Runtime.Impl
{
    internal class DbAdapterConverter : IDbAdapterConverter
    {
        private IDBAdapter2 _target;
        private IDBAdapter _source;

        public void Initialize(IDBAdapter2 targetDatabase, IDBAdapter sourceDatabase)
        {
            _target = targetDatabase;
            _source = sourceDatabase;
        }

        /// <summary>
        /// Runs at once: the project's custom attributes, its DTMs (their FDT 1.2 data kept as the
        /// DTM's data set) and its topology nodes are copied, then progress 100 and the completion
        /// are reported. A DTM record's engineering data holds the DTM information as an FDT 1.2
        /// topology export gives it (&lt;DTM progId=".." name=".."/&gt;, the device type inside); a
        /// node record's holds its parent links (&lt;Node&gt;&lt;Parent id=".." channel=".."/&gt;&lt;/Node&gt;).
        /// </summary>
        public IAsyncResult Convert(IProjectRecord sourceProject, string projectName, ProgressCallback progressCallback, AsyncCallback completeCallback, object asyncState)
        {
            if (_target == null || _source == null)
            {
                throw new InvalidOperationException("The converter is not initialized.");
            }
            IProjectRecord2 target = _target.CreateProjectRecord(projectName);
            target.SaveCustomAttributes(sourceProject.LoadCustomAttributes(sourceProject.ProjectID));
            target.SaveEngineeringData(sourceProject.LoadEngineeringData(sourceProject.ProjectID));
            for (int i = 0; i < sourceProject.DTMTable.Count(); i++)
            {
                IDTMRecord source = sourceProject.DTMTable[i];
                IDTMRecord2 dtmRecord = target.DTMTable.Add(source.DTMID);
                byte[] dtmData = source.LoadDTMData(source.DTMID);
                byte[] engineeringData = source.LoadEngineeringData(source.DTMID);
                XElement dtmInfo = engineeringData == null ? new XElement("DTM") : XElement.Parse(Encoding.UTF8.GetString(engineeringData));
                var dtm = new XElement("DTM", new XAttribute("tag", source.DTMID), new XAttribute("name", AttributeValue(dtmInfo, "name")), new XAttribute("category", DtmCategory.Device), new XAttribute("progId", AttributeValue(dtmInfo, "progId")),
                    new XElement("DeviceType", dtmInfo.ToString(SaveOptions.DisableFormatting)), dtmData == null ? null : new XElement("Dataset", System.Convert.ToBase64String(dtmData)));
                dtmRecord.SaveEngineeringData(Encoding.UTF8.GetBytes(dtm.ToString(SaveOptions.DisableFormatting)));
                dtmRecord.SaveCustomAttributes(source.LoadCustomAttributes(source.DTMID));
            }
            for (int i = 0; i < sourceProject.TopologyTable.Count(); i++)
            {
                ITopologyRecord source = sourceProject.TopologyTable[i];
                target.TopologyTable.Add(source.NodeID).SaveEngineeringData(source.LoadEngineeringData(source.NodeID) ?? Encoding.UTF8.GetBytes("<Node />"));
            }
            _target.SaveProjectRecord(target);
            _target.CloseProjectRecord(target);
            var result = new CompletedResult(asyncState);
            if (progressCallback != null)
            {
                progressCallback(new ProgressInfo(100), asyncState);
            }
            if (completeCallback != null)
            {
                completeCallback(result);
            }
            return result;
        }

        /// <summary>The first attribute of that name in the DTM information, or an empty text.</summary>
        private static string AttributeValue(XElement element, string localName)
        {
            XAttribute attribute = element.DescendantsAndSelf().Attributes().FirstOrDefault(a => a.Name.LocalName == localName);
            return attribute == null ? string.Empty : attribute.Value;
        }

        private class CompletedResult : IAsyncResult
        {
            private readonly ManualResetEvent _waitHandle = new ManualResetEvent(true);

            public CompletedResult(object asyncState)
            {
                AsyncState = asyncState;
            }

            public object AsyncState { get; private set; }

            public WaitHandle AsyncWaitHandle
            {
                get { return _waitHandle; }
            }

            public bool CompletedSynchronously
            {
                get { return true; }
            }

            public bool IsCompleted
            {
                get { return true; }
            }
        }
    }
}
