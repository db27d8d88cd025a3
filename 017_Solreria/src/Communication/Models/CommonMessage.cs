/*
 * Bundles one service message as header, body and result, and the constructor fills all three so a
 * new message has none of them null.
 */
using System.Windows.Forms;

namespace Communication.Models {
    public class CommonMessage {
        public HeaderInfo Header { get; set; }
        public GarvaVelCommModel Body { get; set; }
        public ResultInfo Result { get; set; }

        public CommonMessage() {
            Header = new HeaderInfo();
            Body = new GarvaVelCommModel();
            Result = new ResultInfo();
        }
    }
}
