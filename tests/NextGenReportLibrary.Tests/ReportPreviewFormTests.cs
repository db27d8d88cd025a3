/*
 * This test builds a ReportPreviewForm directly from device data and one signature test, exports
 * its viewer's document to PDF, and checks that every page carries the device tag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using DorsaRel;
using DorsaRel.Xml;
using GrapeCity.ActiveReports.Export.Pdf.Section;
using GrapeCity.ActiveReports.Viewer.Win;
using NextGenReportLibrary;
using PdfSharp.Pdf.IO;
using Xunit;

namespace NextGenReportLibrary.Tests
{
    public class ReportPreviewFormTests
    {
        [Fact]
        public void CombinedReportOfAnSvi3DeviceExportsToAPdfWithItsTagOnEveryPage()
        {
            // An SVI3 rev 2 device at health diagnostics level, single acting: main page, PFC configuration, KPI,
            // standard signature and comments pages.
            var device = new DTMDeviceData();
            device.DeviceInfo.PositionerInfo.DeviceType = "26026";
            device.DtmDataSet.DeviceDatas.Add(new Variable("Diagnostics Level", "2"));
            device.DtmDataSet.DeviceDatas.Add(new Variable("DevRev", "2"));
            device.DtmDataSet.DeviceDatas.Add(new Variable("Pneu Module Type", "0"));
            // The data manager's Config wraps the device data the form reads.
            var xmlDM = new XmlDataManageHART { Config = new DataManageConfig(device) };
            var signature = new Test { Type = "SIG-S" };
            signature.GeneralResults.ResponseTimeOpen = "1.5";
            signature.SignatureSettings.PresUnit = "psi";
            // The two steps have point lists that run in opposite directions.
            signature.Steps.Add(new Step { Points = "0,0,10,50,20,100" });
            signature.Steps.Add(new Step { Points = "20,100,10,50,0,0" });
            var data = new Dictionary<string, string> { { "Tag", "FV-4711" }, { "Serial Number", "0001" } };
            var pdf = Path.Combine(Path.GetTempPath(), "report-" + Guid.NewGuid() + ".pdf");

            int pageCount;
            using (var form = new ReportPreviewForm(data, new Dictionary<string, Test> { { "SIG-S", signature } }, new List<string>(), xmlDM, false))
            {
                // The viewer is a private field, read by reflection so the test can count its
                // pages and export them.
                var viewer = (Viewer)typeof(ReportPreviewForm).GetField("viewer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                pageCount = viewer.Document.Pages.Count;
                viewer.Export(new PdfExport(), new FileInfo(pdf));
            }

            using (var document = PdfReader.Open(pdf, PdfDocumentOpenMode.Import))
            {
                // The document has at least the five pages named above, and the PDF has exactly as
                // many pages as the viewer.
                Assert.True(pageCount >= 5);
                Assert.Equal(pageCount, document.PageCount);
                foreach (var page in document.Pages)
                {
                    var text = new StringBuilder();
                    for (int i = 0; i < page.Contents.Elements.Count; i++)
                        text.Append(Encoding.GetEncoding(28591).GetString(page.Contents.Elements.GetDictionary(i).Stream.UnfilteredValue));
                    // The Tag value from the data dictionary must appear as a PDF string on every
                    // page.
                    Assert.Contains("(FV-4711)", text.ToString());
                }
            }
            File.Delete(pdf);
        }
    }
}
