// Stand-in for GaltaVia.FrameInterface.NetworkType of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>A kind of field network and the protocol its communication DTMs need.</summary>
    public class NetworkType
    {
        public string NetworkTypeName { get; set; }

        public string RequiredProtocolID { get; set; }
    }
}
