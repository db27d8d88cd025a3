// Stand-in for GaltaVia.FrameInterface.IProgressForm of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>A modal progress window of the shell.</summary>
    public interface IProgressForm
    {
        bool Cancelable { get; set; }

        void SetTitle(string title);

        void StartForm();

        void UpdateMessage(string message, int progress);

        void CloseForm();
    }
}
