/*
 * Entity for table tblFdt2_XmlData; its rows are the chunks that XmlDataCache groups by Id and
 * orders by Index.
 */
using System.ComponentModel.DataAnnotations.Schema;
using SydaRio.FdtContainer.DbAdapter.Domain.Entities;

namespace SydaRio.FdtContainer.DbAdapter.Database
{
    [Table("tblFdt2_XmlData")]
    public class XmlData : Entity
    {
        [System.ComponentModel.DataAnnotations.Key] public string PrimaryKey { get; set; }
        public string Id { get; set; }
        public int Index { get; set; }
        public string Data { get; set; }
    }
}
