// Stand-in for GaltaVia.FrameInterface.SecurityUser of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>The signed-in user.</summary>
    public class SecurityUser
    {
        public string UserName { get; set; }
    }
}
