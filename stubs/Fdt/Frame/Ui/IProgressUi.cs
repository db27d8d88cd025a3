// Stand-in for Fdt.Frame.Ui.IProgressUi of the FDT 2 standard.
namespace Fdt.Frame.Ui
{
    /// <summary>A progress display the frame shows for a DTM.</summary>
    public interface IProgressUi
    {
        void Close();
    }
}
