/*
 * Entity for table tblFdt2_ProjectTable, whose int Id key is generated by the database, with
 * string ProjectName and ProjectId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using SydaRio.FdtContainer.DbAdapter.Domain.Entities;

namespace SydaRio.FdtContainer.DbAdapter.Database
{
    [Table("tblFdt2_ProjectTable")]
    public class Project : Entity
    {
        [Key][DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        public string ProjectName { get; set; }
        public string ProjectId { get; set; }
    }
}
