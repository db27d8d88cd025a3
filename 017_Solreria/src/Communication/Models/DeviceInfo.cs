/*
 * Describes one field device as it is exchanged with the communication service; the DataMember
 * names fix the JSON and data-contract keys, and ToString gives a one-line summary of the
 * identifying fields.
 */
using System.Runtime.Serialization;

namespace Communication.Models {
    [DataContract(Name = "DeviceInfo")]
    public class DeviceInfo {

        [DataMember(Name = "manufacturerType")] public string ManufacturerType { get; set; }
        [DataMember(Name = "descriptor")] public string Descriptor { get; set; }
        [DataMember(Name = "deviceID")] public int DeviceID { get; set; }
        [DataMember(Name = "deviceID_FF")] public string DeviceID_FF { get; set; }
        [DataMember(Name = "deviceType")] public int DeviceType { get; set; }
        [DataMember(Name = "manufacturerID")] public int ManufacturerID { get; set; }
        [DataMember(Name = "name")] public string Name { get; set; }//Model Name
        [DataMember(Name = "tag")] public string Tag { get; set; }
        [DataMember(Name = "hWVersion")] public string HWVersion { get; set; }
        [DataMember(Name = "sWVersion")] public string SWVersion { get; set; }
        [DataMember(Name = "fwVersion")] public int FWVersion { get; set; }
        [DataMember(Name = "isMUX")] public bool IsMUX { get; set; }
        [DataMember(Name = "communicationType")] public Utility.CommunicationType CommunicationType { get; set; }
        [DataMember(Name = "address")] public string Address { get; set; }
        [DataMember(Name = "error")] public string Error { get; set; }
        [DataMember(Name = "message")] public string Message { get; set; }
        [DataMember(Name = "channel")] public string Channel { get; set; }
        [DataMember(Name = "baudRate")] public string BaudRate { get; set; }
        [DataMember(Name = "node")] public string Node { get; set; }
        [DataMember(Name = "subNode")] public string SubNode { get; set; }
        [DataMember(Name = "loop")] public string Loop { get; set; }
        [DataMember(Name = "polling")] public string Polling { get; set; }
        /// <summary>
        /// PollingAddress and HARTMaster keep capitalised wire names, unlike the camel-case keys
        /// around them; the key must match the peer exactly, so changing any Name value changes the
        /// contract.
        /// </summary>
        [DataMember(Name = "PollingAddress")] public int PollingAddress { get; set; }
        [DataMember(Name = "longAddress")] public string LongAddress { get; set; }
        [DataMember(Name = "HARTMaster")] public int HARTMaster { get; set; }
        [DataMember(Name = "muxType")] public int MuxType { get; set; }

        

        #region Display
        /// <summary>
        /// These display strings sit beside the numeric DeviceType and ManufacturerID, and ToString
        /// uses the numeric values.
        /// </summary>
        [DataMember(Name = "deviceType_Display")] public string DeviceType_Display { get; set; }
        [DataMember(Name = "manufacturerID_Display")] public string ManufacturerID_Display { get; set; }
        #endregion

        public override string ToString() {
            // A null string concatenates as empty: ManufacturerID 38, Tag "TT101", DeviceID 5,
            // DeviceID_FF null and DeviceType 12 give "Manufacturer ID:38, Tag :TT101, Device ID :
            // 5, DeviceID_FF :, DeviceType :12".
            return "Manufacturer ID:" + ManufacturerID + ", Tag :" + Tag + ", Device ID : " + DeviceID + ", DeviceID_FF :" + DeviceID_FF + ", DeviceType :" + DeviceType;
        }
    }
}
