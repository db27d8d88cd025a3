/*
 * Each new header gets a 20-digit local-time transaction ID down to millionths of a second and the
 * domain-qualified user name in parentheses.
 */
using System;

namespace Communication.Models {
    public class HeaderInfo {
        public string MessageName { get; set; }
        public string TransactionID { get; set; }
        public string UserID { get; set; }
        
        public HeaderInfo() {
            MessageName = "";
            TransactionID = DateTime.Now.ToString("yyyyMMddHHmmssffffff");
            UserID = "(" + Environment.UserDomainName + "\\" + Environment.UserName + ")";
        }
    }
}
