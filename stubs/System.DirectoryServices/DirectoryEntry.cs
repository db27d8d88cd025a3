// Stand-in for System.DirectoryServices.DirectoryEntry of the .NET Framework: the machine
// container "WinNT://<machine>" and the accounts under it, over the local account store.
namespace System.DirectoryServices
{
    public class DirectoryEntry : IDisposable
    {
        private readonly string name;
        private readonly string schemaClassName;
        private bool isNew;

        public DirectoryEntry(string path)
        {
            name = path.Substring(path.LastIndexOf('/') + 1);
            schemaClassName = "Computer";
        }

        internal DirectoryEntry(string name, string schemaClassName, bool isNew)
        {
            this.name = name;
            this.schemaClassName = schemaClassName;
            this.isNew = isNew;
        }

        public string Name
        {
            get { return name; }
        }

        public string SchemaClassName
        {
            get { return schemaClassName; }
        }

        public DirectoryEntries Children
        {
            get { return new DirectoryEntries(); }
        }

        // A new entry is written to the store here; the provider reports its class capitalized.
        public void CommitChanges()
        {
            if (!isNew) return;
            lock (LocalAccountStore.Accounts)
            {
                if (LocalAccountStore.Accounts.ContainsKey(name))
                    throw new DirectoryServicesCOMException(string.Equals(schemaClassName, "group", StringComparison.OrdinalIgnoreCase)
                        ? "The specified local group already exists." : "The account already exists.");
                LocalAccountStore.Accounts[name] = char.ToUpperInvariant(schemaClassName[0]) + schemaClassName.Substring(1).ToLowerInvariant();
            }
            isNew = false;
        }

        public void Dispose()
        {
        }
    }
}
