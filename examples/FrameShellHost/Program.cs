/*
 * Runs a console walk-through of the frame shell. It seeds the shell's tables, starts the
 * workspace and FDT runtime, then takes a fresh project through adding, moving and removing DTMs,
 * saving and reopening, catalogue queries and the import of the given topology file. It then opens
 * DTMs and goes online, disposes them, opens an FDT 1.2 project record built on the spot, and
 * finally deletes both projects and shuts down. All steps share the static _fdt service, which the
 * topology printers read, so it must be set before the first PrintTopology call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Fdt.Dtm.Functions;
using Fdt.Frame.ImportExport;
using GaltaVia.FrameFccExtension;
using GaltaVia.FrameFccExtension.Impl;
using GaltaVia.FrameInterface;
using GaltaVia.FrameShellApplication;
using GaltaVia.FrameShellApplication.Util;
using GaltaVia.FrameStorageService;
using OEMFDTContainer.Controls;
using OEMFDTContainer.Runtime;
using OEMFDTContainer.Runtime.DTMCatalogData;

namespace FrameShellHost
{
    /// <summary>
    /// The frame shell's part: starts its workspace with the FDT add-in, then uses the add-in's
    /// project, DTM list, topology and catalogue services on a new project and imports the FDT 1
    /// topology file named by the argument.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The same two IDs are used in the seeded network type rows, the NetworkType objects and
        /// the scanned identity, so all of them name one protocol.
        /// </summary>
        private const string FoundationFieldbusH1 = "036D1497-387B-11D4-86E1-00E0987270B9";
        private const string Hart = "036D1498-387B-11D4-86E1-00E0987270B9";

        /// <summary>
        /// Assigned once in Main after StartUp; PrintTopology and PrintNode read the current
        /// project through it, so they always show whichever project was opened last.
        /// </summary>
        private static FDTService _fdt;

        [STAThread]
        private static int Main(string[] args)
        {
            // Anything but exactly one argument prints the usage to standard error and exits with
            // code 2 before the workspace is touched.
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: FrameShellHost.exe <FDT 1 topology file>");
                return 2;
            }
            // The shell works in its program folder.
            string topologyFile = System.IO.Path.GetFullPath(args[0]);

            // The shell's own tables: its network types and the device types available on station 1.
            VV3DataSet.NetworkType.Add(new NetworkTypeRow { RequiredProtocolID = Hart });
            // Seeded before the workspace starts up, next to the HART row added just above.
            VV3DataSet.NetworkType.Add(new NetworkTypeRow { RequiredProtocolID = FoundationFieldbusH1 });
            // Device type IDs 0 and 1 are both marked as available on catalogue 1; the later
            // "available on station 1" query prints what results from this seeding.
            VV3DataSet.DeviceAvailable.Add(new DeviceAvailableRow { CatalogID = 1, DeviceTypeID = 0 });
            VV3DataSet.DeviceAvailable.Add(new DeviceAvailableRow { CatalogID = 1, DeviceTypeID = 1 });

            WorkSpace workSpace = WorkSpace.GetInstance();
            workSpace.PreStartUp();
            workSpace.Container.Resolve<ISecurityService>().Login(Environment.MachineName + "\\" + Environment.UserName, "", "Login as Current Windows User", "");
            workSpace.StartUp();
            _fdt = (FDTService)workSpace.Container.Resolve<IFDTService>();
            _fdt.StartRuntime();

            // The second-resolution timestamp keeps names of repeated runs apart; the same name is
            // reused to reopen the project and to delete its record at the end.
            string projectName = "FrameShellHost " + DateTime.Now.ToString("yyyyMMdd-HHmmss");
            _fdt.CreateProject(projectName);
            Console.WriteLine("Project created: " + _fdt.ProjectService.ProjectName);

            IDTMCatalog catalog = _fdt.CurrentCatalog;
            Console.WriteLine("Catalogue:");
            // A type whose DTM has an empty ProgId is printed as FDT 2, and any other as FDT 1.2
            // together with its ProgId.
            foreach (DeviceTypeInfoEntry type in catalog.DeviceTypeQuery(string.Empty, "Name"))
            {
                Console.WriteLine("  " + type.Name + " (" + type.Vendor.Name + " " + type.Version + ", " + type.Type.Type + ", " + (string.IsNullOrEmpty(type.DTM.ProgId) ? "FDT 2" : "FDT 1.2 " + type.DTM.ProgId) + ")");
            }
            DeviceTypeInfoEntry boardType = catalog.GetDeviceTypeByName("NI-FBUS");
            DeviceTypeInfoEntry hartType = catalog.GetDeviceTypeByName("LordaRia");
            // Built from the board type alone, with "1.2" passed as the FDT version, and only
            // printed afterwards.
            var properties = new DeviceProperties(boardType.Date, boardType.Name, boardType.Vendor.Name, boardType.Version, boardType.Type.Type, null, null,
                boardType.Date, boardType.DTM.ProgId, boardType.Vendor.Name, boardType.DTM.Version, "1.2", false, boardType.FDTXml);
            Console.WriteLine("Device properties: " + properties.DeviceName + ", " + properties.DeviceVendor + " " + properties.DeviceVersion + ", DTM " + properties.DtmName + " " + properties.DtmVersion + ", FDT " + properties.FdtVersion);

            var dtmList = (DTMListService)_fdt.ProjectService.DTMListService;
            ITopologyService topology = _fdt.ProjectService.TopologyService;
            // Two items of the same HART type are added so that one can be moved and then removed
            // while the other stays.
            IDTMItem board = dtmList.AddDTM(boardType);
            IDTMItem hart = dtmList.AddDTM(hartType);
            IDTMItem hart2 = dtmList.AddDTM(hartType);
            Console.WriteLine("DTMs added: " + string.Join(", ", new[] { board, hart, hart2 }.Select(Describe)));
            // Board and first HART DTM become roots (null parent); the second HART DTM goes under
            // the board on channel "NI_interface0-0".
            topology.AddDTM(board, null, null, true);
            topology.AddDTM(hart, null, null, true);
            topology.AddDTM(hart2, board.DTMID, "NI_interface0-0", true);
            PrintTopology("Topology built");
            // Moves the second HART DTM from the board to the first HART DTM's "HART Channel_0"
            // channel, so the next printout nests it one level deeper.
            topology.MoveDTM(hart2.DTMID, board.DTMID, hart.DTMID, "HART Channel_0", true);
            PrintTopology("Moved " + Tag(hart2) + " below " + Tag(hart));
            // It is taken out of the topology under its current parent first, and only then out of
            // the DTM list.
            topology.RemoveDTMFromTopo(hart2, hart.DTMID, true);
            dtmList.RemoveDTMFromList(hart2, true);
            PrintTopology("Removed " + Tag(hart2));

            _fdt.SaveFDTProject();
            _fdt.OpenProject(projectName);
            // Both services are fetched again after OpenProject so later calls work on the
            // reopened project; the board and hart DTMIDs are still used as lookup keys further
            // down.
            dtmList = (DTMListService)_fdt.ProjectService.DTMListService;
            topology = _fdt.ProjectService.TopologyService;
            PrintTopology("Saved and reopened '" + _fdt.ProjectService.ProjectName + "'");

            Console.WriteLine("Catalogue queries:");
            // An empty filter and an empty second argument list every type; this list is then
            // narrowed by the availability query below.
            List<DeviceTypeInfoEntry> allTypes = catalog.DeviceTypeQuery(string.Empty, string.Empty).ToList();
            var hartNetwork = new NetworkType { NetworkTypeName = "HART", RequiredProtocolID = Hart };
            var ffNetwork = new NetworkType { NetworkTypeName = "FOUNDATION Fieldbus H1", RequiredProtocolID = FoundationFieldbusH1 };
            Console.WriteLine("  device type by name 'Lorda': " + catalog.GetDeviceTypeByName("Lorda").Name);
            Console.WriteLine("  available on station 1: " + Names(catalog.GetAvailableDeviceTypes(allTypes)) + " (ids " + string.Join(", ", FccExtensionInterface.GetAvailableDeviceTypes()) + ")");
            Console.WriteLine("  associated with HART: " + Names(catalog.GetAssociatedDeviceTypes(hartNetwork)));
            Console.WriteLine("  associated and available with FF H1: " + Names(catalog.GetAssociatedAvailableDeviceTypes(ffNetwork)));
            // A scanned FF H1 identity with manufacturer code "0" and device type code "1", run
            // through the combined, FDT 1.2-only and FDT 2-only matching queries, each printed
            // with its match level.
            var scanned = new GeneralDeviceIdentificationInfo
            {
                ProtocolID = new SimpleIdentAttribute("Protocol", FoundationFieldbusH1),
                IdBusProtocoll = new SimpleIdentAttribute("Protocol", FoundationFieldbusH1),
                ManufacturerId = new SimpleIdentAttribute("Manufacturer Identification Code", "0"),
                DeviceTypeId = new SimpleIdentAttribute("Device Type Code", "1")
            };
            Console.WriteLine("  matching FF H1 device 0/1: " + Matches(catalog.DeviceTypesMatchingDeviceIdentQuery(scanned))
                + "; FDT 1.2: " + Matches(catalog.DeviceTypesMatchingDeviceIdentQuery1(scanned))
                + "; FDT 2: " + Matches(catalog.DeviceTypesMatchingDeviceIdentQueryFDT2(scanned)));

            TopologyImportExport importData = ImportExportSerializer.LoadImportData(topologyFile);
            Console.WriteLine("FDT 1 file converted: source '" + importData.SourceInfo.Id + "', " + importData.DtmNodes.Count + " top node(s)");
            // KeepDtmSystemTags is set, and the null arguments leave the import without an
            // explicit parent.
            topology.Import(new TopologyImportAllProgress(), importData, null, null, false, new ImportBehavior { KeepDtmSystemTags = true });
            PrintTopology("Imported");

            _fdt.OpenAllDTMs();
            Console.WriteLine("OpenAllDTMs: " + string.Join(", ", dtmList.AllDeviceDTMs.Select(Describe)));
            // The board and first HART DTM are looked up again by DTMID in the current list, not
            // taken from the items created before the reopen.
            IDTMItem openedBoard = dtmList[board.DTMID];
            IDTMItem openedHart = dtmList[hart.DTMID];
            openedBoard.OpenDTMSlient();
            openedHart.OpenDTMSlient();
            Console.WriteLine("Opened one by one: " + Describe(openedBoard) + " with a parameter document of " + ((DTMItem)openedBoard).DTMParameters.Xml.Length + " characters, " + Describe(openedHart));
            // The cast to DTMItem is needed for DTMFunctions; a function that is a UiFunction is
            // flagged as user interface.
            foreach (DTMItem dtm in new[] { openedBoard, openedHart })
            {
                foreach (ExecutableFunction function in dtm.DTMFunctions.Functions)
                {
                    Console.WriteLine("  function of " + dtm.TAG + ": " + function.FunctionId + (function.Label == null ? string.Empty : " '" + function.Label + "'") + (function is UiFunction ? " (user interface, Windows only)" : string.Empty));
                }
            }
            Console.WriteLine("Running DTMs for FF H1: " + string.Join(", ", dtmList.GetDTMItemsByNetworkType(ffNetwork).Select(Tag)));
            // The board DTM connects to its board (the board driver's stand-in) and reports Online.
            openedBoard.GoOnline();
            // Polls up to 100 times at 100 ms, about ten seconds at most, and stops early once the
            // state is Online; on timeout it still continues and prints the actual state.
            for (int wait = 0; wait < 100 && ((DTMItem)openedBoard).DTMState != DTMStateEnum.Online; wait++)
            {
                System.Threading.Thread.Sleep(100);
            }
            Console.WriteLine("Went online: " + Describe(openedBoard));

            _fdt.DisposeAllDTMs();
            // Running.Length after DisposeAllDTMs shows how many DTMs are left running.
            Console.WriteLine("DisposeAllDTMs: " + dtmList.Running.Length + " DTM(s) still running");

            // An FDT 1.2 project the shell's own store still holds (one NI-FBUS board): opening it
            // converts it into the FDT 2 project database, reopening it does not convert it again.
            string oldName = projectName + " FDT 1.2";
            // The project, DTM and topology records are all tied together by oldName, and the DTM
            // and topology records also by oldBoardId; the DTM record carries Base64 engineering
            // data and a DeviceTag custom attribute.
            string oldBoardId = Guid.NewGuid().ToString();
            workSpace.Container.Resolve<IProjectRecordDataService>().SaveProjectRecord(new ProjectRecordData { ProjectID = Guid.NewGuid().ToString(), ProjectName = oldName });
            DTMRecordData oldBoard = workSpace.Container.Resolve<IDTMRecordDataService>().CreateNewDTMRecord(oldBoardId, oldName);
            oldBoard.BinaryEngineeringData = Convert.ToBase64String(Encoding.UTF8.GetBytes("<DTM progId='Fdt.NI.CommunicationBoard' name='NI-FBUS Communication Board' />"));
            oldBoard.BinaryCustomAttributes = "<CustomItems><CustomItem name='DeviceTag' value='Legacy H1 Board' /></CustomItems>";
            workSpace.Container.Resolve<ITopologyRecordDataService>().CreateNewTopologyRecord(oldBoardId, oldName);
            _fdt.OpenProject(oldName);
            PrintTopology("Opened the FDT 1.2 project '" + oldName + "'");
            // The second open checks that the project is not converted again: the count of FDT 2
            // projects named oldName is printed along with the list size.
            _fdt.OpenProject(oldName);
            Console.WriteLine("Reopened it: " + _fdt.Environment.Database.Projects.Count(p => p.Name == oldName) + " FDT 2 project of that name, " + _fdt.ProjectService.DTMListService.Count() + " DTM, " + Describe(_fdt.ProjectService.DTMListService[oldBoardId]));

            // The current project is disposed before both project records are deleted; the printed
            // flag is true only when neither name remains.
            _fdt.ProjectService.DisposeRequest(true);
            _fdt.Environment.Database.DeleteProjectRecord(projectName);
            _fdt.Environment.Database.DeleteProjectRecord(oldName);
            Console.WriteLine("Projects deleted: " + !_fdt.Environment.Database.Projects.Any(p => p.Name == projectName || p.Name == oldName));
            _fdt.Shutdown();
            // Shutdown runs before the count of errors reported to the exception manager is read,
            // so errors raised during shutdown are counted too; the cast to ExceptionManager is
            // needed for Reported.
            Console.WriteLine("Shut down; DTM start failures and other errors the shell was told of: " + ((ExceptionManager)workSpace.Container.Resolve<IExceptionManager>()).Reported.Count);
            return 0;
        }

        /// <summary>
        /// The cast throws InvalidCastException for any IDTMItem that is not a DTMItem; Describe
        /// and PrintNode inherit this.
        /// </summary>
        private static string Tag(IDTMItem item)
        {
            return ((DTMItem)item).TAG;
        }

        /// <summary>
        /// For example, an item with an Fdt2TypeInfoProvider in Loaded state gives "TAG [FDT 2 not
        /// running]", and any other state is printed by its enum name.
        /// </summary>
        private static string Describe(IDTMItem item)
        {
            var dtm = (DTMItem)item;
            return dtm.TAG + " [" + (dtm.DTMDeviceTypeInfo is Fdt2TypeInfoProvider ? "FDT 2 " : "FDT 1.2 ") + (dtm.DTMState == DTMStateEnum.Loaded ? "not running" : dtm.DTMState.ToString()) + "]";
        }

        /// <summary>
        /// An empty sequence prints as "[]".
        /// </summary>
        private static string Names(IEnumerable<DeviceTypeInfoEntry> types)
        {
            return "[" + string.Join(", ", types.Select(t => t.Name)) + "]";
        }

        private static string Matches(IEnumerable<CatalogDeviceIdentificationMatchInfo> matches)
        {
            return "[" + string.Join(", ", matches.Select(m => m.DeviceType.Name + " (level " + m.MatchingLevel + ")")) + "]";
        }

        /// <summary>
        /// Each root starts a depth-first walk at two spaces of indent; every level below adds two
        /// more.
        /// </summary>
        private static void PrintTopology(string title)
        {
            Console.WriteLine(title + ":");
            foreach (ITopologyNode root in _fdt.ProjectService.TopologyService.RootNodes)
            {
                PrintNode(root, null, "  ");
            }
        }

        private static void PrintNode(ITopologyNode node, ITopologyNode parent, string indent)
        {
            // The node's NodeID is used as the DTM list key, so every node needs a list entry; a
            // child also shows the ID of its channel on the parent, while a root shows none.
            Console.WriteLine(indent + Tag(_fdt.ProjectService.DTMListService[node.NodeID]) + (parent == null ? string.Empty : " (channel " + node.GetCommChannelID(parent.NodeID) + ")"));
            foreach (ITopologyNode child in node.ChildNodes)
            {
                PrintNode(child, node, indent + "  ");
            }
        }
    }
}
