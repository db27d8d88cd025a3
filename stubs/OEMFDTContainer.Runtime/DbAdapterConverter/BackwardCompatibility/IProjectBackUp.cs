// Stand-in for OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility.IProjectBackUp of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility
{
    /// <summary>A project record that can give a backup of itself.</summary>
    public interface IProjectBackUp
    {
        byte[] BackUp { get; }
    }
}
