// Stand-in for System.DirectoryServices.DirectoryEntries of the .NET Framework: the accounts
// under the machine container, over the local account store.
using System.Collections;
using System.Collections.Generic;

namespace System.DirectoryServices
{
    public class DirectoryEntries : IEnumerable
    {
        internal DirectoryEntries()
        {
        }

        // The entry reaches the store when its CommitChanges is called.
        public DirectoryEntry Add(string name, string schemaClassName)
        {
            return new DirectoryEntry(name, schemaClassName, true);
        }

        public DirectoryEntry Find(string name, string schemaClassName)
        {
            lock (LocalAccountStore.Accounts)
            {
                string schema;
                if (!LocalAccountStore.Accounts.TryGetValue(name, out schema) || !string.Equals(schema, schemaClassName, StringComparison.OrdinalIgnoreCase))
                    throw new DirectoryServicesCOMException("The " + schemaClassName.ToLowerInvariant() + " name could not be found.");
                return new DirectoryEntry(name, schema, false);
            }
        }

        // As with ADSI, the account is deleted at once, not at the container's CommitChanges.
        public void Remove(DirectoryEntry entry)
        {
            lock (LocalAccountStore.Accounts)
            {
                if (!LocalAccountStore.Accounts.Remove(entry.Name))
                    throw new DirectoryServicesCOMException("The " + entry.SchemaClassName.ToLowerInvariant() + " name could not be found.");
                LocalAccountStore.Members.Remove(entry.Name);
            }
        }

        public IEnumerator GetEnumerator()
        {
            var entries = new List<DirectoryEntry>();
            lock (LocalAccountStore.Accounts)
            {
                foreach (var account in LocalAccountStore.Accounts)
                    entries.Add(new DirectoryEntry(account.Key, account.Value, false));
            }
            return entries.GetEnumerator();
        }
    }
}
