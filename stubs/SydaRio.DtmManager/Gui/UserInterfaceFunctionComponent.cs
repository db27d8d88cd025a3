// Stand-in for SydaRio.DtmManager.Gui.UserInterfaceFunctionComponent of the outside DTM framework: what the frame hands a
// user interface function when it opens it: the function id, the operation service, and the
// connection to the DTM's business logic (requests out, responses and DTM events in).

using Fdt.Dtm.CommonComponent.Contract.UiComponents;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using SydaRio.DtmManager.FdtIntegration;

namespace SydaRio.DtmManager.Gui
{
    public class UserInterfaceFunctionComponent
    {
        public UserInterfaceFunctionComponent(int functionId, IUserInterfaceConnector connector, DtmOperationService dtmOperation, DtmFunctions dtmFunctions)
        {
            FunctionId = functionId;
            Connector = connector;
            DtmOperation = dtmOperation;
            DtmFunctions = dtmFunctions;
        }

        public int FunctionId { get; private set; }

        public IUserInterfaceConnector Connector { get; private set; }

        public DtmOperationService DtmOperation { get; private set; }

        /// <summary>Sends the DTM's user interface events.</summary>
        public DtmFunctions DtmFunctions { get; private set; }
    }
}
