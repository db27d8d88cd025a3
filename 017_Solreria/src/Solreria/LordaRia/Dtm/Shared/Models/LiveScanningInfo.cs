/*
 * Extends DeviceInfo with a location string, and defines a polling row of device ID, signal and
 * PV, SV, TV and QV, all as strings.
 */
using System;
using Communication.Models;

namespace Solreria.LordaRia.Dtm.Shared.Models {
    public class LiveScanningInfo : DeviceInfo {        
        public string Location { get; set; }
    }

    public class LS_PollingInfo {
        public String DevId { get; set; }
        public String Signal { get; set; }
        public String PV { get; set; }
        public String SV { get; set; }
        public String TV { get; set; }
        public String QV { get; set; }
    }
}
