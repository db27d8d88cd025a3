// Stand-in for System.DirectoryServices.AccountManagement.ContextType of the .NET Framework:
// the kind of store a PrincipalContext works on.
namespace System.DirectoryServices.AccountManagement
{
    public enum ContextType
    {
        Machine = 0,
        Domain = 1,
        ApplicationDirectory = 2
    }
}
