// Stand-in for GaltaVia.FrameInterface.IDTMCatalogRecordData of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>The stored FDT 1.2 DTM catalogue.</summary>
    public interface IDTMCatalogRecordData
    {
        string Load();

        void Save(string content);
    }
}
