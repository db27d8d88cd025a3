/*
 * Serializable bag of settings: the HTTP address and port as strings, plus serial-link values.
 * Most serial values are Int32 codes such as interface, connection mode, baud rate and its index,
 * stop bits, RTS and DTR control, and parity. The rest are an address range, master, retries,
 * timeout, a logging switch and a connection flag. Nothing here checks any range.
 */
using System;
using System.Runtime.Serialization;

namespace Solreria.LordaRia.Dtm.Shared.DtmUiMessages
{
    [DataContract]
    public class NetworkSettingsInfo
    {
        //-----------------General--------------------------------
        [DataMember]
        public String HttpAddress { get; set; }

        [DataMember]
        public String HttpPort { get; set; }

        //-----------------Serial--------------------------------
        /// <summary>
        /// 通信接口 0串口 1USB
        /// </summary>
        [DataMember]
        public Int32 SerialInterface { get; set; }

        /// <summary>
        /// 链接方式 0single 1polling burst
        /// </summary>
        [DataMember]
        public Int32 ConnectionMode { get; set; }

        [DataMember]
        public Int32 Baudrate { get; set; }

        /// <summary>
        /// BaudrateIndex is stored separately from Baudrate; nothing in this class keeps the two
        /// consistent.
        /// </summary>
        [DataMember]
        public Int32 BaudrateIndex { get; set; }

        [DataMember]
        public Int32 NumOfStopBits { get; set; }

        [DataMember]
        public Int32 RTSCtrl { get; set; }

        [DataMember]
        public Int32 DTRCtrl { get; set; }  
        [DataMember]
        public Int32 Parity { get; set; }

       

        [DataMember]
        public Int32 StartAddress { get; set; }

        [DataMember]
        public Int32 EndAddress { get; set; }


        [DataMember]
        public Int32 Master { get; set; }

        /// <summary>
        /// Retries starts at 5 and Timeout at 1 only when the constructor runs; a serializer that
        /// skips constructors, as DataContractSerializer does, leaves both 0 if they are absent
        /// from the payload.
        /// </summary>
        [DataMember]
        public Int32 Retries { get; set; } = 5;
        [DataMember]
        public Int32 Timeout { get; set; } = 1;
        [DataMember]
        public Int32 EnableGarvaVelCommLog { get; set; }
        [DataMember]
        public bool IsConnected { get; set; }
    }
}
