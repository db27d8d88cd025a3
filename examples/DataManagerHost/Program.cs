using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using DorsaRel;

namespace DataManagerHost
{
    /// <summary>
    /// The DTM's part as host of the data manager control (024): it places DataManageControl in its window, registers
    /// itself for the control's callbacks, initializes and synchronizes the device's store from its ExInfo document,
    /// prints where the store lies, and opens the import dialog for a file. Enter, or the end of the input, closes
    /// the dialog and the window.
    /// </summary>
    internal static class Program
    {
        /// <summary>The host's event sink: the dialogs report imports and audit-trail entries here.</summary>
        private sealed class HostEvents : IDataManageEvent
        {
            public void OnCallBackDtm(CallBackDtmType type, string data)
            {
                Console.WriteLine("Callback: {0} \"{1}\"", type, data);
            }
        }

        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: DataManagerHost <ExInfo.xml> <file to import: .devdata, .ddf or .dgn> [--basic]");
                return 2;
            }
            string exInfo = File.ReadAllText(args[0]);
            string importFile = Path.GetFullPath(args[1]);
            var control = new DataManageControl { Dock = DockStyle.Fill };
            var form = new Form { Text = "Data manager", ClientSize = new System.Drawing.Size(400, 120) };
            form.Controls.Add(control);
            form.Shown += (sender, e) =>
            {
                IDataManage manager = control;
                manager.RegisterEvent(new HostEvents());
                manager.InitUI(args.Contains("--basic"));
                string stored = manager.Initialize(exInfo);
                Console.WriteLine(stored == "" ? "Initialize: store created" : "Initialize: store already there, its data returned");
                string synced = manager.Synchronize(exInfo);
                var document = new XmlDocument();
                document.LoadXml(synced);
                Console.WriteLine("Store path: {0}", ((XmlElement)document.SelectSingleNode("//DevInfo/Item[@Name='DATAMANAGE_STORE_FILE']"))?.GetAttribute("Value"));
                Console.WriteLine("Synchronized: {0} configuration items, {1} device items",
                    document.SelectNodes("//CfgInfo/Item").Count, document.SelectNodes("//DevInfo/Item").Count);

                control.OpenImport(importFile);
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                Console.WriteLine(dialog == null ? "No import dialog open" : "Import dialog open: \"" + dialog.Text + "\" (" + dialog.GetType().Name + ")");
                Console.WriteLine("Press Enter to close.");
                new Thread(() =>
                {
                    Console.ReadLine();
                    form.BeginInvoke((Action)(() => { manager.BackToConfigurationUI(); form.Close(); }));
                }) { IsBackground = true }.Start();
            };
            Application.Run(form);
            return 0;
        }
    }
}
