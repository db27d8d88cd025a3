// Stand-in for GaltaVia.FrameShellApplication.ResourceService of the frame shell.
using System.Collections.Generic;
using System.Drawing;
using GaltaVia.FrameInterface;
namespace GaltaVia.FrameShellApplication
{
    /// <summary>The shell's texts and images, registered by name.</summary>
    public class ResourceService : IResourceService
    {
        private readonly Dictionary<string, string> _strings = new Dictionary<string, string>();
        private readonly Dictionary<string, Image> _images = new Dictionary<string, Image>();

        public void AddString(string name, string text)
        {
            _strings[name] = text;
        }

        public void AddImage(string name, Image image)
        {
            _images[name] = image;
        }

        /// <summary>Null for a name that has no text.</summary>
        public string GetString(string name)
        {
            string text;
            return _strings.TryGetValue(name, out text) ? text : null;
        }

        public Image GetImage(string name)
        {
            Image image;
            return _images.TryGetValue(name, out image) ? image : null;
        }
    }
}
