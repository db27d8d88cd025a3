// Stand-in for GaltaVia.FrameInterface.FrameObjectType of the frame shell.
namespace GaltaVia.FrameInterface
{
    public enum FrameObjectType
    {
        Frame,
        FrameService,
        Project,
        Topology,
        DTM
    }
}
