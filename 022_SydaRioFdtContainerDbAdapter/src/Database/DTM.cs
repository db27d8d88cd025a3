/*
 * Entity mapped to tblFdt2_DTM; the [Key] PrimaryKey identifies each row, and Id and Data are
 * ordinary string columns beside it.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using SydaRio.FdtContainer.DbAdapter.Domain.Entities;

namespace SydaRio.FdtContainer.DbAdapter.Database
{
    [Table("tblFdt2_DTM")]
    public class DTM: Entity
    {
        [Key]
        public string PrimaryKey { get; set; }
        public string Id { get; set; }
        public string Data { get; set; }
    }
}
