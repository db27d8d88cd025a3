// Stand-in for OEMFDTContainer.Runtime.ActiveX.ActiveXHost of the outside OEM FDT container runtime.
using System.Windows.Forms;
namespace OEMFDTContainer.Runtime.ActiveX
{
    /// <summary>Hosts the ActiveX control of an FDT 1.2 DTM user interface in a Windows Forms window.</summary>
    public class ActiveXHost : AxHost
    {
        public ActiveXHost(string clsid) : base(clsid)
        {
        }
    }
}
