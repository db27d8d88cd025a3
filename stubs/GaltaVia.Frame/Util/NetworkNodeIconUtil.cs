// Stand-in for GaltaVia.FrameUtil.NetworkNodeIconUtil of the frame shell.
using System.Drawing;
using GaltaVia.FrameInterface;
using OEMFDTContainer.Runtime;
namespace GaltaVia.FrameUtil
{
    /// <summary>The icons of the network view's nodes, by the kind of DTM.</summary>
    public static class NetworkNodeIconUtil
    {
        public static int GetIconIndexByDeviceType(IResourceService resourceService, IDTMCatalog catalog, TypeInfoProvider deviceTypeInfo)
        {
            return deviceTypeInfo == null ? -1 : (int)deviceTypeInfo.DTMType;
        }

        /// <summary>
        /// The image named "NetworkNode_" and the kind of DTM, e.g. "NetworkNode_Device".
        /// </summary>
        public static Image GetIconByDeviceType(IResourceService resourceService, IDTMCatalog catalog, TypeInfoProvider deviceTypeInfo)
        {
            return deviceTypeInfo == null ? null : resourceService.GetImage("NetworkNode_" + deviceTypeInfo.DTMType);
        }
    }
}
