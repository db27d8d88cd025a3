// Stand-in for GaltaVia.FrameInterface.IResourceService of the frame shell.
using System.Drawing;
namespace GaltaVia.FrameInterface
{
    /// <summary>The shell's localized texts and images.</summary>
    public interface IResourceService
    {
        string GetString(string name);

        Image GetImage(string name);
    }
}
