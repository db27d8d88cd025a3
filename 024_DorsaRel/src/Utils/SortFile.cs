/*
 * An IComparer for sorting FileInfo objects, for example with List.Sort: the chosen key is
 * compared first, then the order option sets the sign.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace DorsaRel.Utils
{
    /// <summary>
    /// Orders files by name, extension or creation time, up or down.
    /// </summary>
    public class SortFile : IComparer<FileInfo>
    {
        private readonly SortOption sortOption;
        private readonly OrderOption orderOption;

        public SortFile(SortOption sortOption, OrderOption orderOption)
        {
            this.sortOption = sortOption;
            this.orderOption = orderOption;
        }

        public int Compare(FileInfo x, FileInfo y)
        {
            int result;
            switch (sortOption)
            {
                case SortOption.Extension:
                    result = string.Compare(x.Extension, y.Extension, StringComparison.OrdinalIgnoreCase);
                    break;
                case SortOption.CreationTime:
                    result = x.CreationTime.CompareTo(y.CreationTime);
                    break;
                // Name is the fallback for any option not matched above; names and extensions
                // compare ordinally and ignore case, so "a.txt" and "A.TXT" are equal.
                default:
                    result = string.Compare(x.Name, y.Name, StringComparison.OrdinalIgnoreCase);
                    break;
            }
            // The result is multiplied by the order option's integer value, so a negative value
            // reverses the order and 0 would make every pair equal.
            return result * (int)orderOption;
        }
    }
}
