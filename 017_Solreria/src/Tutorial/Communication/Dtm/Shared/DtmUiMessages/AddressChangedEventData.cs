/*
 * Defines data-contract messages for child address exchange: events announcing every child's
 * address info or one child's topology change, a notify request and response for a changed device
 * address, and get and set requests and responses carrying arrays of ChildAddressInfo. Requests
 * pass their invokeId to RequestBase, and the set request also carries a mode.
 */
using Fdt.Dtm;
using SydaRio.DtmManager.DtmUiMessages;
using SydaRio.DtmManager.ParameterExposure;
using System;
using System.Runtime.Serialization;

namespace Tutorial.Communication.Dtm.Shared.DtmUiMessages {

    /// <summary>
    /// DataContract without a Name uses the class and property names as contract names, so renaming
    /// any of them changes the serialized form.
    /// </summary>
    [DataContract]
    public class AddressChangedEventData : DtmEventMessage {
        [DataMember]
        public ChildAddressInfo[] ChildAddressInfos { get; set; }
    }

    /// <summary>
    /// ChildAddressInfo is the one record shared by all these messages; it identifies a child by
    /// its DtmSystemTag GUID alongside its address, tag, state and enabled flag.
    /// </summary>
    [DataContract]
    public class ChildAddressInfo {

        [DataMember]
        public Guid DtmSystemTag { get; set; }

        [DataMember]
        public String Address { get; set; }

        [DataMember]
        public String Tag { get; set; }

        [DataMember]
        public ParameterState State { get; set; }

        [DataMember]
        public bool Enabled { get; set; }
    }

    [DataContract]
    public class ChildTopologyChangedEventData : DtmEventMessage {
        [DataMember]
        public ChildAddressInfo ChildAddressInfo { get; set; }

        [DataMember]
        public ChildTopologyChanged ChildTopologyChanged { get; set; }
    }

    [DataContract]
    public class DeviceAddressChangedNotifyRequest : RequestBase {
        public DeviceAddressChangedNotifyRequest(Guid invokeId) : base(invokeId) {

        }

        [DataMember]
        public ChildAddressInfo ChildAddressInfo { get; set; }
    }

    [DataContract]
    public class DeviceAddressChangedNotifyResponse : DtmResponseMessage {

        [DataMember]
        public ChildAddressInfo ChildAddressInfo { get; set; }

        [DataMember]
        public AddressChangedResult AddressChangedResult { get; set; }

        [DataMember]
        public AddressChangedState State { get; set; }
    }

    [DataContract]
    public class GetChildAddressInfosRequest : RequestBase {
        public GetChildAddressInfosRequest(Guid invokeId) : base(invokeId) {

        }
    }

    [DataContract]
    public class GetChildAddressInfosResponse : DtmResponseMessage {
        [DataMember]
        public ChildAddressInfo[] ChildAddressInfos { get; set; }
    }

    [DataContract]
    public class SetChildAddressInfosRequest : RequestBase {
        /// <summary>
        /// Mode is fixed at construction but stays settable, and the info array is left null until
        /// assigned.
        /// </summary>
        public SetChildAddressInfosRequest(Guid invokeId, SetChildAddressInfosMode mode) : base(invokeId) {
            Mode = mode;
        }

        [DataMember]
        public SetChildAddressInfosMode Mode { get; set; }

        [DataMember]
        public ChildAddressInfo[] ChildAddressInfos { get; set; }
    }

    [DataContract]
    public class SetChildAddressInfosResponse : DtmResponseMessage {
        [DataMember]
        public ChildAddressInfo[] ChildAddressInfos { get; set; }
    }
}
