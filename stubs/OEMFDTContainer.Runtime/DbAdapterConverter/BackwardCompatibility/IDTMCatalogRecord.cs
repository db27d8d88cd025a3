// Stand-in for OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility.IDTMCatalogRecord of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility
{
    /// <summary>The stored DTM catalogue of an FDT 1.2 project database.</summary>
    public interface IDTMCatalogRecord : IDBRecord
    {
        string Load();

        void Save(string content);
    }
}
