// Stand-in for SydaRio.DtmManager.ParameterExposure.InstanceDataBase of the outside DTM framework: the instance data a
// DTM exposes to the frame: the parameters of its offline dataset, read and written by id.

using Fdt;
using Fdt.Dtm.CommonComponent.Contract.DtmOperations;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using Fdt.Dtm.DataAccess;
using SydaRio.DtmManager.FdtIntegration;
using SydaRio.DtmManager.Parameter.Interfaces;
using SydaRio.DtmManager.Parameter.Interfaces.Base;

namespace SydaRio.DtmManager.ParameterExposure
{
    public abstract class InstanceDataBase
    {
        protected InstanceDataBase(DeviceModelBase deviceModel, DtmOperationExecutionType executionType)
        {
            DeviceModel = deviceModel;
        }

        protected DeviceModelBase DeviceModel { get; private set; }

        protected virtual void GetDataInfo(ManualDtmOperation<DataInfo> operation, DtmOperationCancellationToken cancellationToken, ProgressCallback progress)
        {
            var info = new DataInfo();
            foreach (IParameter parameter in DeviceModel.OfflineDataset.Parameters)
            {
                var properties = parameter as IBaseProperties;
                info.Items.Add(new DataItemInfo(parameter.Id,
                                                properties != null ? DeviceModel.ResourceProvider.TranslateToken(properties.Label) : parameter.Id,
                                                properties != null && properties.ReadOnly));
            }

            operation.SetResult(info);
        }

        protected virtual void Read(ManualDtmOperation<FdtList<ResponseInfo>> operation, DtmOperationCancellationToken cancellationToken,
                                    FdtList<ReadRequest> readRequests, ProgressCallback<FdtList<ResponseInfo>> progressCallback)
        {
            var responses = new FdtList<ResponseInfo>();
            foreach (ReadRequest request in readRequests)
            {
                IParameter parameter = DeviceModel.OfflineDataset.GetParameter(request.Id);
                responses.Add(parameter != null
                                  ? new ResponseInfo(request.Id, parameter.ValueObject, null)
                                  : new ResponseInfo(request.Id, null, "Unknown data item."));
            }

            operation.SetResult(responses);
        }

        /// <summary>Read-only parameters are not written; their answer carries an error.</summary>
        protected virtual void Write(ManualDtmOperation<FdtList<ResponseInfo>> operation, DtmOperationCancellationToken cancellationToken,
                                     FdtList<WriteRequest> writeRequests, ProgressCallback<FdtList<ResponseInfo>> progressCallback)
        {
            var responses = new FdtList<ResponseInfo>();
            foreach (WriteRequest request in writeRequests)
            {
                IParameter parameter = DeviceModel.OfflineDataset.GetParameter(request.Id);
                var properties = parameter as IBaseProperties;
                if (parameter == null)
                {
                    responses.Add(new ResponseInfo(request.Id, null, "Unknown data item."));
                }
                else if (properties != null && properties.ReadOnly)
                {
                    responses.Add(new ResponseInfo(request.Id, parameter.ValueObject, "The data item is read-only."));
                }
                else
                {
                    parameter.ValueObject = request.Value;
                    responses.Add(new ResponseInfo(request.Id, parameter.ValueObject, null));
                }
            }

            operation.SetResult(responses);
        }
    }
}
