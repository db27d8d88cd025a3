namespace Solreria.LordaRia.Dtm.Ports
{
	using System;
	using Fdt;
	using Fdt.Datatypes;
	using Fdt.Datatypes.Hart;
	using Fdt.Dtm.CommonComponent.Contract.DtmOperations;
	using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
	using Fdt.Dtm.Network;
	using SydaRio.DtmManager.FdtIntegration;

    /// <summary>
    /// Dummy port provider that does not provide any real information about ports.
    /// </summary>
    internal class PortsProvider : PortsBase
    {
        /// <summary>
        /// The device model.
        /// </summary>
        private readonly DeviceModelBase _deviceModel;

        /// <summary>
        /// Initializes a new instance of the PortsProvider class.
        /// </summary>
        /// <param name="deviceModel">The device model.</param>
        public PortsProvider(DeviceModelBase deviceModel)
            : base(deviceModel.DtmComponent.DtmOperation, DtmOperationExecutionType.Blocking)
        {
            // deviceModel must not be null: the base constructor call above already dereferences
            // it, before this line runs.
            this._deviceModel = deviceModel;
        }

        /// <summary>
        /// Returns information about ports.
        /// </summary>
        /// <param name="operation">The manual operation which needs to store the result.</param>
        public override void GetPortInfo(ManualDtmOperation<PortInfo> operation)
        {
            if (operation == null)
            {
                throw new ArgumentNullException("operation");
            }

            // The host always gets one fixed port with literal names, an empty-GUID physical layer
            // and an empty-GUID data-link layer, whatever the device or network.
            var result = new PortInfo(
                new FdtList<Port>(
                    new Port(
                        "port_id",
                        "port_label",
                        "port_name",
                        "port_type",
                        false,
                        0,
                        new FdtList<PhysicalLayer>(
                            new PhysicalLayer(
                                Guid.Empty,
                                "physicalLayer_name"
                            )
                        ),
                        new FdtList<DataLinkLayer>(
                            new DataLinkLayer(
                                Guid.Empty,
                                "dataLinkLayer_name"
                            )
                        )
                    )
                )
            );

            // The operation is completed synchronously, which matches the Blocking execution type
            // given to the base constructor.
            operation.SetResult(result);
        }
    }
}
