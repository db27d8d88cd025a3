// Stand-in for GaltaVia.FrameInterface.IFrameObjectDescriptor of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>Names the object an error or a message belongs to.</summary>
    public interface IFrameObjectDescriptor
    {
        string Id { get; }

        FrameObjectType Type { get; }

        string Name { get; }

        bool Transient { get; }
    }
}
