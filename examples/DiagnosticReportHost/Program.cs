using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GrapeCity.ActiveReports.Viewer.Win;
using NextGenReportLibrary;

namespace DiagnosticReportHost
{
    /// <summary>
    /// The DTM's part as the report's COM host: it hands ReportClass itself as the source of current values, its
    /// texts, and the ExInfo document of the device, then shows the preview. The program ends when the preview
    /// is closed; the preview's "Export to PDF" toolbar button writes the PDF.
    /// </summary>
    internal static class Program
    {
        /// <summary>The host's current values for the report tags; here the texts given with --value Tag=Text.</summary>
        private sealed class HostValues : IQueryReportData
        {
            public readonly Dictionary<string, string> Values = new Dictionary<string, string>();
            public readonly HashSet<string> Asked = new HashSet<string>();

            public string GetReportData(string tag)
            {
                string value;
                Asked.Add(tag);
                return Values.TryGetValue(tag, out value) ? value : null;
            }
        }

        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: DiagnosticReportHost <ExInfo.xml> [texts.txt] [--standard] [--value Tag=Text]... [--save <file.devdata>]");
                return 2;
            }
            var host = new HostValues();
            string textsFile = null, savePath = null;
            bool isStandard = false;
            for (int i = 1; i < args.Length; i++)
            {
                if (args[i] == "--standard") isStandard = true;
                else if (args[i] == "--value" && i + 1 < args.Length) { var pair = args[++i].Split(new[] { '=' }, 2); host.Values[pair[0]] = pair.Length > 1 ? pair[1] : ""; }
                else if (args[i] == "--save" && i + 1 < args.Length) savePath = Path.GetFullPath(args[++i]);
                else textsFile = args[i];
            }

            IReport report = new ReportClass();
            report.Initialize(host);
            report.UpdateCtrlTexts(textsFile == null ? "" : Compress(File.ReadAllText(textsFile)));
            report.PreReport();
            report.DoReport(File.ReadAllText(args[0]), isStandard);
            report.ShowReport();

            Console.WriteLine("The report asked the host for {0} tags; answered: {1}", host.Asked.Count,
                string.Join(", ", host.Values.Keys.Where(host.Asked.Contains).Select(tag => tag + "=" + host.Values[tag])));
            Console.WriteLine("Preview open: {0}", report.IsOpen());
            var preview = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.GetType().Name == "ReportPreviewForm");
            if (preview == null)
            {
                Console.WriteLine("No report: the ExInfo document could not be read or names no known device type.");
                return 1;
            }
            Viewer viewer = preview.Controls.OfType<Viewer>().Single();
            Console.WriteLine("Preview \"{0}\": {1} pages", preview.Text, viewer.Document.Pages.Count);
            if (savePath != null)
            {
                Console.WriteLine("Test graph saved to {0}: {1}", savePath, report.SaveTestGraph(savePath));
            }
            Console.WriteLine("Close the preview to end; its \"Export to PDF\" button writes the report as PDF.");
            preview.FormClosed += (sender, e) => Application.ExitThread();
            Application.Run();
            return 0;
        }

        /// <summary>The host hands its texts ("key=value" lines) as base64 of their GZip-compressed UTF-8.</summary>
        private static string Compress(string texts)
        {
            var buffer = new MemoryStream();
            using (var zip = new GZipStream(buffer, CompressionMode.Compress))
            {
                var bytes = Encoding.UTF8.GetBytes(texts);
                zip.Write(bytes, 0, bytes.Length);
            }
            return Convert.ToBase64String(buffer.ToArray());
        }
    }
}
