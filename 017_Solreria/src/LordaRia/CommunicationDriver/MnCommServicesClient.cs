/*
 * Calls the communication service at ServerUri: each operation wraps a GarvaVelCommModel as the
 * body of a CommonMessage named after the operation, sends it to /Comm/<operation> and parses the
 * JSON reply back into a CommonMessage. Transport and parsing failures are swallowed and return
 * null, so a null result is the only sign of an error. Scan waits up to 1280 seconds, GetPortList
 * and Version wait 7 seconds, and the rest use the HttpClient default.
 */
using System;
using System.Collections.Generic;
using Communication.Models;
using Newtonsoft.Json;


namespace LordaRia.CommunicationDriver {

    public class MnCommServicesClient {

        private String ServerUri { get; set; }
        public MnCommServicesClient(String serverUri) {
            this.ServerUri = serverUri;
        }
        public String ShortAddress { get; set; }
        public int ComPort { get; set; }

        public String GetPortList() {
            try {

                CommonMessage requestNew = new CommonMessage();

                // The port list is returned as raw JSON text, not parsed; a null reply falls
                // through to return null.
                String result = HttpClientHelper.GetAsync(ServerUri + "/Comm/GetPortList", requestNew,7);

                if (result != null) {
                    return result.ToString();
                    
                }
            } catch (Exception ex) {
                // Returns the exception text in place of port data, so the result string alone
                // does not show which case occurred.
                return ex.Message + ex.StackTrace;
            }
            return null;
        }

        public CommonMessage Connect(GarvaVelCommModel hcm) {
            CommonMessage cm = new CommonMessage();
            cm.Header.MessageName = "Connect";
            cm.Body = hcm;
            try {
                // cm is replaced by the reply; an empty reply or text that is not a CommonMessage
                // ends in null, through either the check or the catch.
                cm = JsonConvert.DeserializeObject<CommonMessage>(HttpClientHelper.PostAsync(ServerUri + "/Comm/Connect", cm));
                if (cm != null)
                    return cm;
            } catch (Exception) {}
            return null;
        }

        public CommonMessage Disconnect(GarvaVelCommModel hcm) {
            CommonMessage cm = new CommonMessage();
            cm.Header.MessageName = "Disconnect";
            cm.Body = hcm;
            try {
                cm = JsonConvert.DeserializeObject<CommonMessage>(HttpClientHelper.PostAsync(ServerUri + "/Comm/Disconnect", cm));
                if (cm != null)
                    return cm;
            } catch (Exception) {}
            return null;
        }

        public CommonMessage Scan(GarvaVelCommModel hcm) {
            CommonMessage cm = new CommonMessage();
            cm.Header.MessageName = "Scan";
            cm.Body = hcm;
            try {
                cm = JsonConvert.DeserializeObject<CommonMessage>(HttpClientHelper.PostAsync(ServerUri + "/Comm/Scan", cm, 1280));
                if (cm != null)
                    return cm;
            } catch (Exception) {}
            return null;
        }

        public List<String> Version() {

            List<String> list = new List<String>();
            try {
                String urlConn = ServerUri + "/Comm/Version";
                String result = HttpClientHelper.GetAsync(urlConn, urlConn, 7);

                if (result != null) {
                    // The reply must be a JSON array of strings.
                    return (JsonConvert.DeserializeObject<List<String>>(result));
                }
            } catch (Exception) {}
            return null;
        }

        public CommonMessage Transaction(GarvaVelCommModel hcm) {

            CommonMessage cm = new CommonMessage();
            cm.Header.MessageName = "Transaction";
            cm.Body = hcm;
            try {
                cm = JsonConvert.DeserializeObject<CommonMessage>(HttpClientHelper.PostAsync(ServerUri + "/Comm/Transaction", cm));

                if (cm != null) {
                    return cm;
                }

            } catch (Exception) {}

            return null;
        }

        public CommonMessage ReleaseComPort(GarvaVelCommModel hcm) {

            CommonMessage cm = new CommonMessage();
            cm.Header.MessageName = "ReleaseComPort";
            cm.Body = hcm;
            try {
                // For example, ComPort 3 requests ".../Comm/ReleaseComPort?port=3" with the
                // default timeout.
                cm = JsonConvert.DeserializeObject<CommonMessage>(HttpClientHelper.GetAsync(ServerUri + "/Comm/ReleaseComPort?port=" + hcm.ComPort.ToString(), cm));

                if (cm != null) {
                    return cm;
                }

            } catch (Exception) {}

           return null;
        }
    }
}
