/*
 * Entity class mapped to the tblFdt2_BinaryData table. Entity Framework treats the string
 * PrimaryKey marked [Key] as the row identity, while Id, Index and Data are plain columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using SydaRio.FdtContainer.DbAdapter.Domain.Entities;

namespace SydaRio.FdtContainer.DbAdapter.Database
{
    [Table("tblFdt2_BinaryData")]
    public class BinaryData: Entity
    {
        /// <summary>
        /// Id = Project.Id + "_" + DTM.Id + "_" + DataRecord.Id
        /// </summary>
        [Key]
        public string PrimaryKey { get; set; }       // Project.Id + "_" + DTM.Id + "_" + DataRecord.Id
        public string Id { get; set; } //数据的ID，并非数据库中BinaryData这一层次的ID数据
        public int Index { get; set; } // 标志位,便于顺序插入BinaryData
        /// <summary>
        /// Held as a raw byte array, and no attribute here limits its length.
        /// </summary>
        public byte[] Data { get; set; } // BinaryData数据
    }
}
