/*
 * Generic response containers: WPResponseDTO wraps a ResponseData that holds a status string and a
 * list of typed results.
 */
namespace ValveReportLibs.EntityResponse
{
    public class SELVIMEXResponseDTO
    {
        public SELVIMEXResponseDTO()
        {
        }
    }

    public class WPResponseDTO<T>
    {
        public ResponseData<T> Response { get; set; }
    }

    public class ResponseData<T>
    {
        /// <summary>
        /// Result starts as an empty list rather than null.
        /// </summary>
        public ResponseData()
        {
            Result = new List<T>();
        }
        public string Status { get; set; }
        public List<T> Result { get; set; }
    }

    /// <summary>
    /// WpRespose转换数据
    /// </summary>
    public class ResultData
    {
        public string SalesOrder { get; set; }
        public string PurchaseOrderNumber { get; set; }
        public string SoldToCustomerName { get; set; }

    }

}
