/*
 * Entity mapped to tblFdt2_XmlData; Entity Framework keys rows on the string PrimaryKey. Each row
 * keeps its own Id, a ParentId that names another record as a plain string, and its Data text.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using SydaRio.FdtContainer.DbAdapter.Domain.Entities;

namespace SydaRio.FdtContainer.DbAdapter.Database
{
    [Table("tblFdt2_XmlData")]
    public class XmlData:Entity
    {
        /// <summary>
        /// Id = Project.Id + "_" + DTM.Id + "_" + CustomAttributeEntry.Key
        /// </summary>
        [Key]
        public string PrimaryKey { get; set; }       // Project.Id + "_" + DTM.Id + "_" + DataRecord.Id
        public string Id { get; set; }
        public string ParentId { get; set; } // *Project数据项为null时，仅保存了Project的数据节点，整个XML数据的记录从Topology开始
        public string Data { get; set; }
    }
}
