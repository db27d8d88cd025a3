/*
 * This test drives the report through its IReport interface from an ExInfo document, shows the
 * preview, exports it to PDF and checks the text of the signature page. The ExInfo names a
 * per-test data store. Cleanup deletes the PDF and every file and folder in the device data folder
 * that starts with that store name.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DorsaRel.Utils;
using GrapeCity.ActiveReports.Export.Pdf.Section;
using GrapeCity.ActiveReports.Viewer.Win;
using PdfSharp.Pdf.IO;
using Xunit;

namespace NextGenReportLibrary.Tests
{
    public class ReportClassTests
    {
        /// <summary>
        /// The test is written entity-escaped because it sits inside the Tests attribute value of
        /// the ExInfo.
        /// </summary>
        private static string SignatureTest(string guid, string timeT, string responseTimeOpen)
        {
            return "&lt;Test type=&quot;SIG-S&quot; guid=&quot;" + guid + "&quot;&gt;&lt;Header time_t=&quot;" + timeT + "&quot; /&gt;"
                + "&lt;GeneralResults responseTimeOpen=&quot;" + responseTimeOpen + "&quot; aveFric=&quot;2.4&quot; /&gt;"
                + "&lt;Step&gt;&lt;Points&gt;3,0,9,50,15,100&lt;/Points&gt;&lt;/Step&gt;&lt;/Test&gt;";
        }

        [Fact]
        public void DoReportFromAnExInfoShowsTheNewestSignatureWithItsResults()
        {
            string store = "test-" + Guid.NewGuid().ToString("N");
            // There are two signature tests. The first, guid newer, has the larger time_t and
            // response time 1.5; the second, guid older, has 9.9. Both have mean friction 2.4.
            string exInfo = "<ViewSetting><ExInfo><CfgInfo/><DevInfo>"
                + "<Item Name=\"DATAMANAGE_STORE_NAME\" Category=\"1\" Value=\"" + store + "\"/>"
                + "<Item Name=\"HartVersion\" Category=\"3\" Value=\"26026\"/><Item Name=\"Tag\" Category=\"3\" Value=\"FV-4711\"/>"
                + "<Item Name=\"Diagnostics Level\" Category=\"3\" Value=\"1\"/><Item Name=\"DevRev\" Category=\"3\" Value=\"2\"/>"
                + "<Item Name=\"Pneu Module Type\" Category=\"3\" Value=\"0\"/></DevInfo><DataInfo>"
                + "<Item Name=\"Tests\" Category=\"6\" Value=\"&lt;Tests&gt;" + SignatureTest("newer", "1749044030", "1.5")
                + SignatureTest("older", "1700000000", "9.9") + "&lt;/Tests&gt;\"/></DataInfo><RetInfo/></ExInfo></ViewSetting>";
            var pdf = Path.Combine(Path.GetTempPath(), "report-" + Guid.NewGuid() + ".pdf");
            IReport report = new ReportClass();
            try
            {
                // The calls run in the interface's sequence: control texts, pre-report, report
                // from the ExInfo, then show.
                report.UpdateCtrlTexts("");
                report.PreReport();
                report.DoReport(exInfo, false);
                report.ShowReport();

                Assert.True(report.IsOpen());
                // The shown report is the single open ReportPreviewForm, and its Viewer exports
                // the pages.
                using (var preview = Application.OpenForms.OfType<ReportPreviewForm>().Single())
                {
                    preview.Controls.OfType<Viewer>().Single().Export(new PdfExport(), new FileInfo(pdf));
                }
                using (var document = PdfReader.Open(pdf, PdfDocumentOpenMode.Import))
                {
                    // Each page's content streams are decoded with code page 28591 and joined. PDF
                    // text operators hold strings in parentheses, so values are searched as, for
                    // example, (1.5).
                    var signaturePage = document.Pages.Cast<PdfSharp.Pdf.PdfPage>()
                        .Select(page => string.Concat(Enumerable.Range(0, page.Contents.Elements.Count).Select(i =>
                            Encoding.GetEncoding(28591).GetString(page.Contents.Elements.GetDictionary(i).Stream.UnfilteredValue))))
                        .Single(text => text.Contains("(Standard Actuator Signature)"));
                    // The last run is the newer test: its response time and its mean friction under the page's name.
                    Assert.Contains("(1.5)", signaturePage);
                    Assert.DoesNotContain("(9.9)", signaturePage);
                    Assert.Contains("(2.4)", signaturePage);
                }
            }
            finally
            {
                File.Delete(pdf);
                // The store-name prefix limits cleanup to files and folders this test created.
                string folder = Utility.GetCommAppDataFolder(Utility.DEVDATA_PATH);
                foreach (string file in Directory.GetFiles(folder, store + "*")) File.Delete(file);
                foreach (string directory in Directory.GetDirectories(folder, store + "*")) Directory.Delete(directory, true);
            }
        }
    }
}
