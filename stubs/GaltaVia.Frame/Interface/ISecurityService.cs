// Stand-in for GaltaVia.FrameInterface.ISecurityService of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>Who is signed in and in which role.</summary>
    public interface ISecurityService
    {
        SecurityUser CurrentUser { get; }

        SecurityRole CurrentUserRole { get; }

        bool Login(string userName, string password, string reason, string domain);
    }
}
