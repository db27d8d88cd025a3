/*
 * Entity mapped to table tblFdt2_DTMInstanceDataTable, keyed by the string DataIndex, with string
 * columns Id, Key and Descriptor.
 */
using System.ComponentModel.DataAnnotations.Schema;
using SydaRio.FdtContainer.DbAdapter.Domain.Entities;

namespace SydaRio.FdtContainer.DbAdapter.Database
{
    [Table("tblFdt2_DTMInstanceDataTable")]
    public class DTMInstanceData : Entity
    {
        /// <summary>
        /// The attribute is fully qualified because only the Schema namespace is imported.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key] public string DataIndex { get; set; }
        public string Id { get; set; }
        public string Key { get; set; }
        public string Descriptor { get; set; }
    }
}
