/*
 * Root object of a device data document for XmlSerializer. The constructor creates most child
 * sections so a fresh instance serializes with them present. It also copies the version and
 * FdtInfo values from DataManageConfig at construction time, so later changes to those settings
 * reach only objects built afterwards. Comments, StdSigs, ValveKpis and Tests start as empty lists
 * that callers fill.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DorsaRel
{
    [XmlRoot]
    public class DTMDeviceData
    {
        public DTMDeviceData()
        {
            this.DeviceInfo = new DeviceInfo();
            this.Configuration = new Configuration();
            Template = new DtmDataSet();
            this.Cloning = new Cloning();
            this.Trending = new Trending();
            // Template and DtmDataSet get separate DtmDataSet instances, so changing one does not
            // touch the other.
            this.DtmDataSet = new DtmDataSet();
          
            FileVersion = DataManageConfig.FileVersion;
            FdtInfo = DataManageConfig.FdtInfo;
            DtmVersion = DataManageConfig.DtmVersion;

        }

        [XmlAttribute]
        public string FileVersion { get; set; } = "";

        [XmlAttribute]
        public string DtmVersion { get; set; } = "";

        public DeviceInfo DeviceInfo { get; set; }

        public Configuration Configuration { get; set; }

        [XmlAttribute]
        public string Guid { get; set; } = "";

        [XmlAttribute]
        public string Timestamp { get; set; } = "";

        [XmlAttribute]
        public string FdtInfo { get; set; } = "";

        [XmlArray("Comments")]
        [XmlArrayItem("Comment", typeof(Comment))]
        public List<Comment> Comments = new List<Comment>();

        
        public DtmDataSet Template { get; set; }

        [XmlArray("StdSigs")]
        [XmlArrayItem("Test", typeof(Test))]
        public List<Test> StdSigs = new List<Test>();

        [XmlArray("ValveKpis")]
        [XmlArrayItem("ValveKpi", typeof(ValveKpi))]
        public List<ValveKpi> ValveKpis = new List<ValveKpi>();
      
        [XmlArray("Tests")]
        [XmlArrayItem("Test", typeof(Test))]
        public List<Test> Tests = new List<Test>();

   
        public Cloning Cloning { get; set; }

        
        /// <summary>
        /// The constructor never creates Operation, so it stays null and no Operation element is
        /// written until a caller assigns one.
        /// </summary>
        public Operation Operation { get; set; }


        /// <summary>
        /// Because Trending is internal, XmlSerializer neither writes it nor reads it back. It only
        /// holds data in memory.
        /// </summary>
        internal Trending Trending { get; set; }


        public DtmDataSet DtmDataSet { get; set; }
    }
}
