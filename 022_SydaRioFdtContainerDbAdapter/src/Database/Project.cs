/*
 * Entity mapped to tblFdt2_Project; its string PrimaryKey carries [Key], and Id and Data are
 * stored as plain string columns.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using SydaRio.FdtContainer.DbAdapter.Domain.Entities;

namespace SydaRio.FdtContainer.DbAdapter.Database
{
    [Table("tblFdt2_Project")]
    public class Project: Entity
    {
        [Key]
        public string PrimaryKey { get; set; }
        public string Id { get; set; }
        public string Data { get; set; }
    }
}
