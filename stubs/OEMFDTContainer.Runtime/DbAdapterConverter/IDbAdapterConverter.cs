// Stand-in for OEMFDTContainer.Runtime.DbAdapterConverter.IDbAdapterConverter of the outside OEM FDT container runtime.
using System;
using Fdt;
using OEMFDTContainer.Runtime.Callbacks;
using OEMFDTContainer.Runtime.DbAdapterConverter.BackwardCompatibility;
namespace OEMFDTContainer.Runtime.DbAdapterConverter
{
    /// <summary>Copies a project from an FDT 1.2 project database into an FDT 2 one.</summary>
    public interface IDbAdapterConverter
    {
        void Initialize(IDBAdapter2 targetDatabase, IDBAdapter sourceDatabase);

        IAsyncResult Convert(IProjectRecord sourceProject, string projectName, ProgressCallback progressCallback, AsyncCallback completeCallback, object asyncState);
    }
}
