/*
 * Request shapes for report generation. A MultiRequestDTO carries one report's titles, grouped
 * field data and language. AsyncMultiRequestDTO bundles several of them, and WPRequestDTO carries
 * a list of ValveData records. Constructors create empty lists, so callers can add items straight
 * away.
 */
using System.Collections.Generic;
using ValveReportLibs.Models;

namespace ValveReportLibs.EntityRequest
{
    /// <summary>
    /// 多份PDF请求（生成多个pdf后合并）
    /// </summary>
    public class MultiRequestDTO
    {
        /// <summary>
        /// Defaults to English (ENU) with empty lists; an unchanged LanguageId makes the
        /// translation step leave every text as sent.
        /// </summary>
        public MultiRequestDTO() {
            ReportTitles = new List<ReportTitle>();
            GroupData = new List<ReportField>();
            ReportType = null;//may null
            LanguageId = (int)enumLanguage.ENU;
        }
        public string? ReportType { get; set; }//可空
        public List<ReportTitle> ReportTitles { get; set; }
        public List<ReportField> GroupData { get; set; }

        /// <summary>
        /// 语言
        /// </summary>
        public int LanguageId { get; set; }
    }

    /// <summary>
    /// 异步多份PDF请求（生成多个pdf后合并）
    /// </summary>
    public class AsyncMultiRequestDTO : BaseRequestDTO
    {
        /// <summary>
        /// Each entry in MultiRequests is one complete MultiRequestDTO with its own language and
        /// field data.
        /// </summary>
        public AsyncMultiRequestDTO() {
            MultiRequests = new List<MultiRequestDTO>();
        }
        public List<MultiRequestDTO> MultiRequests { get; set; }
    }

    /// <summary>
    /// Wp请求参数
    /// </summary>
    public class WPRequestDTO : BaseRequestDTO
    {
        public WPRequestDTO()
        {
            valves = new List<ValveData>();
        }

        public string reportType { get; set; } = "";//single report can be an empty string

        /// <summary>
        /// Defaults to false when the caller does not set it.
        /// </summary>
        public bool Async { get; set; } = false;

        /// <summary>
        /// Created empty by the constructor and replaced wholesale if the setter is used.
        /// </summary>
        public List<ValveData> valves { get; set; }

    }

    /// <summary>
    /// Wp请求数据
    /// </summary>
    public class WpRequestData
    {
        public string serialNumber { get; set; }
        public string sourceSystem { get; set; }

    }

    /// <summary>
     /// wp validation data
     /// </summary>
    public class ValveData
    {
        /// <summary>
        /// Every field here is nullable, so code that reads a ValveData has to allow any of them to
        /// be missing.
        /// </summary>
        public string? serial { get; set; }
        public string? uvid { get; set; }
        public string? tagNumber { get; set; }
        public string? modelNumber { get; set; }
        public string? orderNumber { get; set; }
        public string? customerPo { get; set; }
        ///<summary>
        /// Source system
        /// </summary>
        public string? sourceFactory { get; set; }
        public string? endUser { get; set; }
        public string? valveType { get; set; }
        public string? salesOrder { get; set; }
        public string? customer { get; set; }
    }

}
