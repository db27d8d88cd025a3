/*
 * Holds a reply's code, message and status; a new instance has Code 1 and empty strings.
 */
namespace Communication.Models {
    public class ResultInfo {
        public int Code { get; set; }
        public string Message { get; set; }
        public string Status { get; set; }
        public ResultInfo() {
            Code = 1;
            Message = "";
            Status = "";
        }
    }
}
