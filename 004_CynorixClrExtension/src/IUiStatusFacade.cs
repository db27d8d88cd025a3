/*
 * Read-only view of a DTM's UI status: online state, communication, data source, modification
 * flags, parameter summary, service mode and device status. Most of these properties have a
 * matching change event. IsCommunicationAllowed, ServiceModeDescriptor and SupportsOnlineOperation
 * have none, so they must be read again whenever they are needed. Device status is available as a
 * cached property or through a Begin/End asynchronous read, where EndReadDeviceStatus must receive
 * the IAsyncResult returned by BeginReadDeviceStatus.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Fdt.Dtm;
using Fdt.Dtm.DataAccess;
using Fdt.Dtm.Ui;

namespace Cynorix.ClrExtension
{
    public interface IUiStatusFacade
    {
        [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly", Justification = "It is defined by the CYNORIX specification.")]
        event OnlineStateChangedEventHandler OnlineStateChanged;
        [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly", Justification = "It is defined by the CYNORIX specification.")]
        event CommunicationInProgressChangedEventHandler CommunicationInProgressChanged;
        [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly", Justification = "It is defined by the CYNORIX specification.")]
        event ModifiedInDtmChangedEventHandler ModifiedInDtmChanged;
        [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly", Justification = "It is defined by the CYNORIX specification.")]
        event ModifiedInDeviceChangedEventHandler ModifiedInDeviceChanged;
        [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly", Justification = "It is defined by the CYNORIX specification.")]
        [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = "It is defined by the CYNORIX specification.")]
        event DataSourceChangedHandler DataSourceChanged;
        [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly", Justification = "It is defined by the CYNORIX specification.")]
        [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = "It is defined by the CYNORIX specification.")]
        event ParametersSummaryStateChangedHandler ParametersSummaryStateChanged;
        [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly", Justification = "It is defined by the CYNORIX specification.")]
        [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = "It is defined by the CYNORIX specification.")]
        event ServiceModeActiveChangedHandler ServiceModeActiveChanged;
        [SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly", Justification = "It is defined by the CYNORIX specification.")]
        [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = "It is defined by the CYNORIX specification.")]
        event DeviceStatusChangedEventHandler DeviceStatusChanged;

        Boolean IsCommunicationAllowed { get; }

        OnlineState OnlineState { get; }

        Boolean CommunicationInProgress { get; }

        DataSource DataSource { get; }

        ModificationInDtm ModifiedInDtm { get; }

        /// <summary>
        /// Unlike ModifiedInDtm, this value is nullable and can have no value at all, so check
        /// HasValue before reading Value.
        /// </summary>
        ModificationInDevice? ModifiedInDevice { get; }

        ParametersSummaryState ParameterSummaryState { get; }

        Boolean ServiceModeIsActive { get; }

        String ServiceModeDescriptor { get; }

        Boolean SupportsOnlineOperation { get; }

        DeviceStatus CachedDeviceStatus { get; }

        /// <summary>
        /// Follows the Begin/End asynchronous pattern. Progress is reported through the
        /// Fdt.ProgressCallback, callback runs when the read completes, and asyncState comes back
        /// as the AsyncState of the returned IAsyncResult.
        /// </summary>
        IAsyncResult BeginReadDeviceStatus(Fdt.ProgressCallback progress, AsyncCallback callback, Object asyncState);

        /// <summary>
        /// In the usual Begin/End pattern, this call waits until the read has finished and then
        /// returns the resulting DeviceStatus.
        /// </summary>
        DeviceStatus EndReadDeviceStatus(IAsyncResult asyncResult);
    }
}
