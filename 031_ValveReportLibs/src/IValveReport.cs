/*
 * Contract for rendering a named report to a PDF held in memory.
 */
using DevExpress.DataAccess.Sql;
using DevExpress.XtraReports.UI;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.Extensions.Configuration;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json;
using System.IO;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.HSSF.UserModel;
using Microsoft.Extensions.Logging;
using ValveReportLibs.Auth;

namespace ValveReportLibs
{
    public interface IValveReport
    {
        /// <summary>
        /// The returned stream holds the PDF bytes. The request is untyped, so its expected shape
        /// depends on the implementation chosen for reportName.
        /// </summary>
        MemoryStream CreatePDF(string reportName, object request);
    }
    
}
