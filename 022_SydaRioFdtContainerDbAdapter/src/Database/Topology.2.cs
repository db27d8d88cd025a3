/*
 * Entity for table tblFdt2_TopologyTable, keyed by the string NodeId, with a DataIndex string and
 * an int ProjectId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using SydaRio.FdtContainer.DbAdapter.Domain.Entities;

namespace SydaRio.FdtContainer.DbAdapter.Database
{
    [Table("tblFdt2_TopologyTable")]
    public class Topology : Entity
    {
        [Key] public string NodeId { get; set; }
        public string DataIndex { get; set; }
        /// <summary>
        /// Typed int like Project.Id, not string like Project.ProjectId.
        /// </summary>
        public int ProjectId { get; set; }
    }
}
