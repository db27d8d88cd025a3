// Stand-in for GaltaVia.FrameInterface.AddControlEventHandler of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>Raised when a DTM window was added to the shell.</summary>
    public delegate void AddControlEventHandler(System.Windows.Forms.Control control);
}
