// Stand-in for GaltaVia.FrameInterface.BlockType of the frame shell.
namespace GaltaVia.FrameInterface
{
    public enum BlockType
    {
        Resource,
        Transducer,
        Function
    }
}
