namespace Solreria.LordaRia.Dtm.ParameterExposure
{
    using System.Diagnostics;
    using Fdt;
    using Fdt.Datatypes;
    using Fdt.Dtm.CommonComponent.Contract;
    using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
    using Fdt.Dtm.DataAccess;
    using Fdt.Dtm.Diagnosis;
    using SydaRio.DtmManager.Diagnosis;
    using SydaRio.DtmManager.FdtIntegration;
    using SydaRio.DtmManager.ParameterExposure;
    using Fdt.Dtm.CommonComponent.Contract.DtmOperations;

    /// <summary>
    /// Implementation of IInstanceData for this dummy DTM.
    /// </summary>
    public class InstanceData : InstanceDataBase
    {
        /// <summary>
        /// Initializes a new instance of the InstanceData class.
        /// </summary>
        /// <param name="deviceModel">The device model.</param>
        public InstanceData(DeviceModelBase deviceModel)
            : base(deviceModel, DtmOperationExecutionType.Blocking)
        {
        }

        /// <summary>
        /// Gets information about the feature ‘IInstanceData’.
        /// </summary>
        /// <param name="operation">The manual operation which need to store the result.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <param name="progress">The callback delegate which can be used from the called 
        /// method to inform the caller about the current progress state.</param>
        protected override void GetDataInfo(
            ManualDtmOperation<DataInfo> operation,
            DtmOperationCancellationToken cancellationToken,
            ProgressCallback progress)
        {
            // The data info comes entirely from the base class; this override adds nothing to it.
            base.GetDataInfo(operation, cancellationToken, progress);
        }

        /// <summary>
        /// Reads parameters.
        /// </summary>
        /// <param name="operation">The manual operation which needs to store the result.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <param name="readRequests">The read requests.</param>
        /// <param name="progressCallback">
        /// An optional callback interface which can be used from the called method to inform the 
        /// caller about the current progress state. For further information see the progess 
        /// sequence guideline chapter 3.2, Figure 4.
        /// </param>
        protected override void Read(
            ManualDtmOperation<FdtList<ResponseInfo>> operation,
            DtmOperationCancellationToken cancellationToken,
            FdtList<ReadRequest> readRequests,
            ProgressCallback<FdtList<ResponseInfo>> progressCallback)
        {
            // The base class resolves each read request against the registered parameters and
            // stores the responses in operation. Any request handling added here must still leave
            // the operation completed.
            base.Read(operation, cancellationToken, readRequests, progressCallback);

        }

        /// <summary>
        /// Writes parameters.
        /// </summary>
        /// <param name="operation">The manual operation which needs to store the result.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <param name="writeRequests">The write requests.</param>
        /// <param name="progressCallback">An optional callback interface which can be used from 
        /// the called method to inform the caller about the current progress state. For further 
        /// information see the progess sequence guideline chapter 3.2, Figure 4.</param>
        protected override void Write(
            ManualDtmOperation<FdtList<ResponseInfo>> operation,
            DtmOperationCancellationToken cancellationToken,
            FdtList<WriteRequest> writeRequests,
            ProgressCallback<FdtList<ResponseInfo>> progressCallback)
        {
            // Writes go unchanged to the base implementation. Parameters registered with readOnly:
            // true in OfflineDataset are left to the base class to accept or reject.
            base.Write(operation, cancellationToken, writeRequests, progressCallback);
        }
    }
}
