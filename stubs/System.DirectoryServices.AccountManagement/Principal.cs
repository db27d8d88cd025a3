// Stand-in for System.DirectoryServices.AccountManagement.Principal of the .NET Framework:
// a local account by name.
namespace System.DirectoryServices.AccountManagement
{
    public abstract class Principal
    {
        internal Principal(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
