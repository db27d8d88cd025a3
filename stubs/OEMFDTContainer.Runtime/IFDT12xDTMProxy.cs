// Stand-in for OEMFDTContainer.Runtime.IFDT12xDTMProxy of the outside OEM FDT container runtime.
using OEMFDTContainer.Runtime.Xml;
namespace OEMFDTContainer.Runtime
{
    /// <summary>An open FDT 1.2 (COM) DTM.</summary>
    public interface IFDT12xDTMProxy : IDTMProxy
    {
        Jigfdt.Fdt100.IDtm FDTDTM { get; }

        BusAddress[] BusAddress { get; }

        bool HasProcessChannels { get; }

        IProcessChannelProxyList ProcessChannels { get; }

        DTMItemInfoListXml DTMInstanceDataList { get; }

        DTMParameterXml DTMParameters { get; set; }

        DTMItemListXml ReadDTMInstanceData(DTMItemSelectionListXml itemSelectionList);

        DTMItemListXml WriteDTMInstanceData(DTMItemListXml itemList);

        void SetBusAddress(bool useDtmUserInterface, BusAddress busAddress);

        void SetChildBusAddresses(ChildBusAddress[] addresses, ChildBusAddress.ShowUserInterfaceEnum handling);

        void ReadDTMDeviceData(DTMItemSelectionListXml itemSelectionList, DTMDeviceDataReadWriteHandler callback);

        void ReadDTMDeviceDataList(DTMDeviceDataListReadHandler callback);

        void WriteDTMDeviceData(DTMItemListXml itemList, DTMDeviceDataReadWriteHandler callback);
    }
}
