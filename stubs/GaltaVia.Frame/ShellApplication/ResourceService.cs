// Stand-in for GaltaVia.FrameShellApplication.ResourceService of the frame shell.
using System.Drawing;
using GaltaVia.FrameInterface;
namespace GaltaVia.FrameShellApplication
{
    /// <summary>The shell's texts and images by name; the shell's resource files are not in the tree,
    /// so no name has either.</summary>
    public class ResourceService : IResourceService
    {
        public string GetString(string name)
        {
            return null;
        }

        public Image GetImage(string name)
        {
            return null;
        }
    }
}
