/*
 * Entity mapped to tblFdt2_DTMInstanceData and keyed by PrimaryKey. It declares no navigation
 * properties or foreign-key attributes, so ProjectId and TopologyId link to parent rows only as
 * plain strings, and RevisionNumber is a string.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using SydaRio.FdtContainer.DbAdapter.Domain.Entities;

namespace SydaRio.FdtContainer.DbAdapter.Database
{
    [Table("tblFdt2_DTMInstanceData")]
    public class DTMInstanceData:Entity
    {
        [Key]
        public string PrimaryKey { get; set; }
        public string Id { get; set; }
        public string ProjectId { get; set; } //指向父亲Project.Id
        public string RevisionNumber { get; set; } //版本号，每成功提交一次DTMInstanceData数据后，值自动加1，由DbAdapter管理
        public string TopologyId { get; set; } //子DTM指向父Topology.Id
        public string Data { get; set; }
    }
}
