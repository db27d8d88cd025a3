// Stand-in for System.DirectoryServices.AccountManagement.GroupPrincipal of the .NET Framework:
// a local group of the local account store and its members.
using System.Collections.Generic;

namespace System.DirectoryServices.AccountManagement
{
    public class GroupPrincipal : Principal
    {
        private GroupPrincipal(string name) : base(name)
        {
            Members = new PrincipalCollection();
        }

        public PrincipalCollection Members { get; }

        // Null when the store holds no group of that name.
        public static GroupPrincipal FindByIdentity(PrincipalContext context, string identityValue)
        {
            lock (LocalAccountStore.Accounts)
            {
                string schema;
                if (!LocalAccountStore.Accounts.TryGetValue(identityValue, out schema) || schema != "Group")
                    return null;
                return new GroupPrincipal(identityValue);
            }
        }

        // Only user accounts are added to groups here, so a recursive listing has no group to expand.
        public PrincipalSearchResult<Principal> GetMembers(bool recursive)
        {
            var members = new List<Principal>();
            lock (LocalAccountStore.Accounts)
            {
                List<string> names;
                if (LocalAccountStore.Members.TryGetValue(Name, out names))
                    foreach (var name in names)
                        members.Add(new UserPrincipal(name));
            }
            return new PrincipalSearchResult<Principal>(members);
        }

        // Writes the members added to Members into the store.
        public void Save()
        {
            lock (LocalAccountStore.Accounts)
            {
                if (!LocalAccountStore.Accounts.ContainsKey(Name))
                    throw new InvalidOperationException("The group name could not be found.");
                List<string> names;
                if (!LocalAccountStore.Members.TryGetValue(Name, out names))
                    LocalAccountStore.Members[Name] = names = new List<string>();
                foreach (var member in Members.Added)
                    if (!names.Contains(member.Name))
                        names.Add(member.Name);
                Members.Added.Clear();
            }
        }
    }
}
