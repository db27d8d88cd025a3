/*
 * Accepts network info validation requests, which the base class is told to run asynchronously.
 * Every request fails with a NotImplementedException set on the operation.
 */
using System;
using Fdt;
using Fdt.Dtm.CommonComponent.Contract.DtmOperations;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using Fdt.Dtm.Network;
using SydaRio.DtmManager.Communication;


namespace Solreria.LordaRia.Dtm.Communication
{
    public class NetworkInfoValidation : NetworkInfoValidationBase
    {
        public NetworkInfoValidation(DeviceModel deviceModel)
            : base(deviceModel, DtmOperationExecutionType.Async)
        {
        }

        protected override void ValidateNetworkInfo(ManualDtmOperation<bool> operation,
                                                    DtmOperationCancellationToken token, ProgressCallback progressCallback,
                                                    NetworkDataInfo networkDataInfo)
        {
            // The network data info, token and progress callback are never read, so no validation
            // or progress reporting takes place.
            operation.SetException(new NotImplementedException());
        }
    }
}
