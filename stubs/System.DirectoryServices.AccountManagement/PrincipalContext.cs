// Stand-in for System.DirectoryServices.AccountManagement.PrincipalContext of the .NET Framework:
// only the machine's local store is here; this host is in no domain and names no application directory.
namespace System.DirectoryServices.AccountManagement
{
    public class PrincipalContext
    {
        public PrincipalContext(ContextType contextType)
        {
            if (contextType == ContextType.Domain)
                throw new InvalidOperationException("The server could not be contacted.");
            if (contextType == ContextType.ApplicationDirectory)
                throw new ArgumentException("A name must be specified for the ApplicationDirectory context type.");
        }
    }
}
