/*
 * Entity mapped to tblFdt2_Topology and keyed by PrimaryKey. ProjectId is a plain string column
 * with no navigation property behind it.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using SydaRio.FdtContainer.DbAdapter.Domain.Entities;

namespace SydaRio.FdtContainer.DbAdapter.Database
{
    [Table("tblFdt2_Topology")]
    public class Topology: Entity
    {
        [Key]
        public string PrimaryKey { get; set; }
        public string Id { get; set; }
        public string ProjectId { get; set; } //指向父亲Project.Id
        public string Data { get; set; }
    }
}
