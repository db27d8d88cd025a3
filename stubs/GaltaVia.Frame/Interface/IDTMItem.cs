// Stand-in for GaltaVia.FrameInterface.IDTMItem of the frame shell.
using System;
using OEMFDTContainer.Runtime;
namespace GaltaVia.FrameInterface
{
    /// <summary>One DTM of the project as the shell sees it: its identity, place in the topology and
    /// its online operations.</summary>
    public interface IDTMItem : IDisposable
    {
        string DTMID { get; }

        bool IsDevice { get; }

        string DTMManufacturerId { get; }

        TypeInfoProvider DTMDeviceTypeInfo { get; }

        ITopologyNode TopologyNode { get; set; }

        IDTMItem ParentDTM { get; }

        ICommChannelProxyList CommChannels { get; }

        IDTMProxy GetDTMProxy();

        void ResetParentNode();

        bool OpenDTMSlient();

        bool GoOnline();

        bool GoOnline(string parentNodeId);

        bool GoOffline(bool forced, bool isMainThreadOffline = false);
    }
}
