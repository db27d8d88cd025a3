// Stand-in for GaltaVia.FrameShellApplication.SecurityService of the frame shell.
using GaltaVia.FrameInterface;
namespace GaltaVia.FrameShellApplication
{
    /// <summary>The signed-in user: the shell signs in the Windows user in the role the
    /// "UserRole"/"UserRoleName" app settings give.</summary>
    public class SecurityService : ISecurityService
    {
        public SecurityService(SecurityUser currentUser, SecurityRole currentUserRole)
        {
            CurrentUser = currentUser;
            CurrentUserRole = currentUserRole;
        }

        public SecurityUser CurrentUser { get; private set; }

        public SecurityRole CurrentUserRole { get; private set; }

        /// <summary>
        /// Signs the user in under the given name; the shell checks no password.
        /// </summary>
        public bool Login(string userName, string password, string reason, string domain)
        {
            CurrentUser = new SecurityUser { UserName = userName };
            return true;
        }
    }
}
