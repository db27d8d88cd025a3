// Stand-in for GaltaVia.FrameInterface.IValVueActiveXHostControl of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>A shell window that hosts a DTM user interface.</summary>
    public interface IValVueActiveXHostControl
    {
        void AddWinFormsControl(System.Windows.Forms.Control control);

        void AddWPFControl(System.Windows.UIElement control);

        void RequestFocus();
    }
}
