// Stand-in for GaltaVia.FrameInterface.SecurityRole of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>The role of the signed-in user.</summary>
    public class SecurityRole
    {
        public int RoleEnum { get; set; }

        public string RoleName { get; set; }
    }
}
