/*
 * Carries the body of every request to the communication service and of every reply parsed back:
 * port, address and mux settings, raw request and response packages, status codes and a list of
 * devices.
 */
using System;
using System.Collections.Generic;

namespace Communication.Models {
    public class GarvaVelCommModel {

        /// <summary>
        /// ReleaseComPort sends only this field, as the port query parameter; for example, ComPort
        /// 3 gives "?port=3".
        /// </summary>
        public int ComPort { get; set; }
        public int StartAddress { get; set; }
        public int EndAddress { get; set; }
        public int ShortAddress { get; set; }
        public int IsMaster { get; set; }
        public int IsMux { get; set; }
        public int MuxType { get; set; }
        public int CommunicationType { get; set; }
        public int BaudRate { get; set; }
        public int EnableGarvaVelCommLog { get; set; }
        public int CmdNum { get; set; }
        public string ReqPackage { get; set; }
        public string ResPackage { get; set; }
        public int DeviceStatus { get; set; }
        public int CommandStatus { get; set; }
        public int CommunicationStatus { get; set; }
        public bool IsOpenClosePort { get; set; }
        public bool IsPassThrough { get; set; }
        public string DTMID { get; set; }
        public string HeartBeatIP { get; set; }
        public string HeartBeatPort { get; set; }
        public string ChannelId { get; set; }
        public string LongAddress { get; set; }
        public int Retries { get; set; }
        /// <summary>
        /// DeviceList has no initializer, so it is null until set and is serialized as null.
        /// </summary>
        public List<DeviceInfo> DeviceList { get; set; }
        public string ReqFullPackage { get; set; }
        public string ResFullPackage { get; set; }
        public string CommunicationReference { get; set; }
        public string Guid { get; set; }
    }
}
