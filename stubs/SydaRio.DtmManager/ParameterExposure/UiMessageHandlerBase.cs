// Stand-in for SydaRio.DtmManager.ParameterExposure.UiMessageHandlerBase of the outside DTM framework: answers the requests
// of one user interface function. The base answers the framework's own requests (initialize,
// apply changes, reading and writing the offline dataset's parameters) and acknowledges every other
// request with a plain response.

using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Fdt;
using Fdt.Dtm;
using SydaRio.DtmManager.DtmUiMessages;
using SydaRio.DtmManager.FdtIntegration;
using SydaRio.DtmManager.Globalization;
using SydaRio.DtmManager.Parameter.Interfaces;
using SydaRio.DtmManager.Parameter.Interfaces.Base;

namespace SydaRio.DtmManager.ParameterExposure
{
    public abstract class UiMessageHandlerBase
    {
        protected UiMessageHandlerBase(DeviceModelBase deviceModel)
        {
            DeviceModel = deviceModel;
        }

        protected DeviceModelBase DeviceModel { get; private set; }

        internal DtmResponseMessage Process(DtmRequestMessage request, ProgressCallback<FdtList<DtmResponseMessage>> progressCallback)
        {
            return ProcessRequest(request, progressCallback);
        }

        protected virtual DtmResponseMessage ProcessRequest(DtmRequestMessage request, ProgressCallback<FdtList<DtmResponseMessage>> progressCallback)
        {
            var initialize = request as InitializeDtmUiRequest;
            if (initialize != null)
            {
                DeviceModel.CurrentCulture = new CultureInfo(initialize.CultureName);
                DeviceModel.ResourceProvider.SetCulture(DeviceModel.CurrentCulture);
                return new InitializeDtmUiResponse { CultureName = initialize.CultureName };
            }

            var applyChanges = request as ApplyChangesRequest;
            if (applyChanges != null)
            {
                return HandleApplyChangesRequest(applyChanges);
            }

            var getValues = request as GetParameterValuesRequest;
            if (getValues != null)
            {
                return new ParameterValuesResponse { Values = DescribeParameters(getValues.ParameterIds) };
            }

            var setValues = request as SetParameterValuesRequest;
            if (setValues != null)
            {
                foreach (ParameterValueInfo value in setValues.Values)
                {
                    IParameter parameter = DeviceModel.OfflineDataset.GetParameter(value.Id);
                    var properties = parameter as IBaseProperties;
                    if (parameter != null && (properties == null || !properties.ReadOnly))
                    {
                        parameter.ValueObject = value.Value;
                    }
                }

                return new ParameterValuesResponse { Values = DescribeParameters(setValues.Values.Select(value => value.Id)) };
            }

            return new DtmResponseMessage();
        }

        /// <summary>The known parameters among the ids, with translated texts.</summary>
        private FdtList<ParameterValueInfo> DescribeParameters(IEnumerable<string> parameterIds)
        {
            ResourceProvider resources = DeviceModel.ResourceProvider;
            var result = new FdtList<ParameterValueInfo>();
            foreach (string id in parameterIds)
            {
                IParameter parameter = DeviceModel.OfflineDataset.GetParameter(id);
                if (parameter == null)
                {
                    continue;
                }

                var properties = parameter as IBaseProperties;
                var enumeration = parameter as IEnumerationProperties;
                result.Add(new ParameterValueInfo
                {
                    Id = id,
                    Value = parameter.ValueObject,
                    Label = properties != null ? resources.TranslateToken(properties.Label) : id,
                    Unit = properties != null ? resources.TranslateToken(properties.Unit) : null,
                    ReadOnly = properties != null && properties.ReadOnly,
                    Entries = enumeration == null ? null : new FdtList<ParameterEntryInfo>(enumeration.Entries.Select(
                        entry => new ParameterEntryInfo { Value = entry.Value, Caption = resources.TranslateToken(entry.Caption) }))
                });
            }

            return result;
        }

        protected virtual DtmResponseMessage HandleApplyChangesRequest(ApplyChangesRequest applyChangesRequest)
        {
            return new ApplyChangesResponse();
        }
    }
}
