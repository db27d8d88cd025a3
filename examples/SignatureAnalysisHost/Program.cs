using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using DataAnalysisModule;
using SytaNix;

namespace SignatureAnalysisHost
{
    /// <summary>
    /// The DTM's part as host of the signature chart (023): it places ViewDiagResult in its window, hands it the
    /// content of a signature file with the device's manufacturer and device type ids, lists the signatures the
    /// control loaded and asks CalSignResultClass for the results of the first one. Enter, or the end of the
    /// input, closes the window.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: SignatureAnalysisHost <signature file> [device type id: 202 (default) or 170]");
                return 2;
            }
            string deviceTypeId = args.Length > 1 ? args[1] : "202";
            var view = new ViewDiagResult { Dock = DockStyle.Fill };
            var form = new Form { Text = "Signature analysis", ClientSize = new System.Drawing.Size(900, 600) };
            form.Controls.Add(view);
            form.Shown += (sender, e) =>
            {
                IDiagCtrl control = view;
                control.Initialize(SignatureType.StandardSignatureTest, EPressureUnitType.psi, true);
                control.ImportData(args[0], "101", deviceTypeId, File.ReadAllText(args[0]));

                string[] loaded = control.GetLoadData();
                Console.WriteLine("Signatures loaded: {0}", loaded.Length);
                foreach (string data in loaded)
                {
                    var test = new XmlDocument();
                    test.LoadXml(data);
                    var header = (XmlElement)test.SelectSingleNode("//Header");
                    Console.WriteLine("  {0}  time_t {1}  tag {2}", ((XmlElement)test.SelectSingleNode("//Test")).GetAttribute("type"),
                        header.GetAttribute("time_t"), header.GetAttribute("deviceTag"));
                }
                if (loaded.Length > 0)
                {
                    var calculation = new CalSignResultClass();
                    Console.WriteLine("GetSignResult (first signature): {0}", calculation.GetSignResult(loaded[0], EPressureUnitType.psi));
                    Console.WriteLine("Result values: {0}", string.Join(", ",
                        calculation.getResultArray().Select(v => v.ToString("0.###", CultureInfo.InvariantCulture))));
                }
                Console.WriteLine("Press Enter to close.");
                new Thread(() => { Console.ReadLine(); form.BeginInvoke((Action)form.Close); }) { IsBackground = true }.Start();
            };
            Application.Run(form);
            return 0;
        }
    }
}
