using System;
using Fdt;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using Fdt.Dtm.Functions;
using SydaRio.DtmManager.FdtIntegration;
using ApplicationException = Fdt.Exceptions.ApplicationException;
using IApplicationExceptionModel = Fdt.Exceptions.IApplicationExceptionModel;

namespace Solreria.LordaRia.Dtm.Functions
{
    /// <summary>
    /// Manages the DTM functions.
    /// </summary>
    public class CommandFunctionProvider : CommandFunctionBase
    {
        #region Constructor

        /// <summary>
        /// initializes a new instance of the CommandFunctionProvider.
        /// </summary>
        /// <param name="deviceModel">the owning device model</param>
        public CommandFunctionProvider(DeviceModelBase deviceModel)
            : base(deviceModel, Fdt.Dtm.CommonComponent.Contract.DtmOperations.DtmOperationExecutionType.Synchron)
        {
        }
        #endregion
        #region Protected methods
        /// <summary>
        /// Handles the function invocation.
        /// </summary>
        /// <param name="operation">operation if needed for further state informations (e.g. for asynchronous background tasks).</param>
        /// <param name="token">the cancellation token.</param>
        /// <param name="functionId">the function id which will be executed.</param>
        /// <param name="parameters">the argument parameters. Each item contains an ArgumentId to identify the parameter.</param>
        /// <param name="progress">Action that will be called by the executed function to report the progress to the FDT frame application.</param>
        protected override void ExecuteCommand(ManualDtmOperation<FunctionResult> operation, DtmOperationCancellationToken token, int functionId, FdtList<FunctionArgument> parameters, ProgressCallback progress)
        {
        }

        #endregion
    }
}
