// Stand-in for GaltaVia.FrameInterface.DTMListRemovingEventHandler of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>Raised before a DTM is removed from the list.</summary>
    public delegate void DTMListRemovingEventHandler(IDTMItem dtmItem, ref bool forceToRemove);
}
