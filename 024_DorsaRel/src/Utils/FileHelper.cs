namespace DorsaRel.Utils
{
#region enum
  //排序选项
  //filename: 文件名
  //extension: 扩展名
  //createtime: 创建时间
    public enum SortOption
    {
        FileName,
        Extension,
        CreationTime
    }

    public enum OrderOption
    {
        /// <summary>
        /// The values 1 and -1 look suited to multiplying a comparison result to flip the sort
        /// direction.
        /// </summary>
        UP = 1,
        Down = -1
    }
#endregion
}
