// Stand-in for OEMFDTContainer.Runtime.Impl.DTMActiveXHost of the outside OEM FDT container runtime.
using System.Windows.Forms;
namespace OEMFDTContainer.Runtime.Impl
{
    /// <summary>Hosts a DTM's ActiveX control that is not a Windows Forms control itself.</summary>
    public class DTMActiveXHost : AxHost
    {
        public DTMActiveXHost(string clsid) : base(clsid)
        {
        }
    }
}
