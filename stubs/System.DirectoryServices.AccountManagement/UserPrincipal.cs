// Stand-in for System.DirectoryServices.AccountManagement.UserPrincipal of the .NET Framework:
// a user account; Current is the account this process runs as.
namespace System.DirectoryServices.AccountManagement
{
    public class UserPrincipal : Principal
    {
        internal UserPrincipal(string name) : base(name)
        {
        }

        public static UserPrincipal Current
        {
            get { return new UserPrincipal(Environment.UserName); }
        }
    }
}
