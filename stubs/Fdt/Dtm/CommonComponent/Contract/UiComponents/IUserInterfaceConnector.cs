// Stand-in for the user interface connector contract of the DTM Common Component
// (namespace Fdt.Dtm.CommonComponent.Contract.UiComponents): carries the messages between a DTM's
// user interface functions and its business logic.
namespace Fdt.Dtm.CommonComponent.Contract.UiComponents
{
    public interface IUserInterfaceConnector
    {
        DtmResponseMessage ProcessRequest(int functionId, DtmRequestMessage request);
    }
}
