// Stand-in for System.DirectoryServices.AccountManagement.PrincipalCollection of the .NET Framework:
// the members added to a group, written to the store by GroupPrincipal.Save.
using System.Collections.Generic;

namespace System.DirectoryServices.AccountManagement
{
    public class PrincipalCollection
    {
        internal readonly List<Principal> Added = new List<Principal>();

        internal PrincipalCollection()
        {
        }

        public void Add(Principal principal)
        {
            Added.Add(principal);
        }
    }
}
