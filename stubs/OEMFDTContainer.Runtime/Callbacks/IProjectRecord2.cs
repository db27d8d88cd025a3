// Stand-in for OEMFDTContainer.Runtime.Callbacks.IProjectRecord2 of the outside OEM FDT container
// runtime: one stored FDT 2 project with its DTM and topology tables.
using System;

namespace OEMFDTContainer.Runtime.Callbacks
{
    public interface IProjectRecord2 : IDisposable
    {
        string ProjectID { get; }

        string ProjectName { get; }

        IDTMTable2 DTMTable { get; }

        ITopologyTable2 TopologyTable { get; }

        byte[] LoadEngineeringData();

        void SaveEngineeringData(byte[] data);

        string LoadCustomAttributes();

        void SaveCustomAttributes(string xmlCustomAttributes);
    }
}
