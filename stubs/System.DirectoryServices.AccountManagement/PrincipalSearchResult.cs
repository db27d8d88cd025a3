// Stand-in for System.DirectoryServices.AccountManagement.PrincipalSearchResult<T> of the .NET
// Framework: the principals a query returned.
using System.Collections;
using System.Collections.Generic;

namespace System.DirectoryServices.AccountManagement
{
    /// <summary>
    /// Unlike the .NET class, this stub does not implement IDisposable.
    /// </summary>
    public class PrincipalSearchResult<T> : IEnumerable<T>
    {
        private readonly List<T> results;

        internal PrincipalSearchResult(List<T> results)
        {
            this.results = results;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return results.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
