/*
 * Plays both sides of an FDT 1.2 exchange in one process: Frame implements the interfaces the
 * board DTM calls back, and Program drives the DTM through its own interfaces. Requests go out as
 * synchronous calls. Answers come back as callbacks on Frame, which store the answer string in a
 * field and then set a wait handle; the caller blocks on that handle with a timeout and parses the
 * stored XML into the schema classes. Start must succeed before GoOnline, all channel work needs
 * the online board, and Release comes last.
 */
using System;
using System.Collections;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CommonServices.Xml;
using Fdt.NI;
using Fdt.NI.BoardUtils;
using Fdt.NI.Communication;
using Fdt.Xml.DtmFFSchema;
using Fdt.Xml.DTMTopologyScanSchema;
using Fdt.Xml.FdtFFDataTypesSchema;
using Fdt.Xml.FdtFFFmsSchema;
using Fdt.Xml.FdtFFH1CommunicationSchema;
using Jigfdt.COMInterop;
using Jigfdt.Fdt100;
using FDT = Fdt.Xml.FdtFFH1CommunicationSchema.FDT;

namespace NIBoardDtmHost
{
    /// <summary>
    /// The FDT 1.2 frame's part: its container, topology and ActiveX interfaces, which the DTM calls back, and the
    /// event sink of the communication requests it sends through the DTM's channel.
    /// </summary>
    public class Frame : IFdtContainer, IFdtTopology, IFdtActiveX, IFdtCommunicationEvents
    {
        /// <summary>
        /// Passed to the DTM in Environment. The callbacks receive a systemTag argument, but they
        /// only print it.
        /// </summary>
        public const string SystemTag = "NIBoard";
        /// <summary>
        /// A GUID string passed unchanged as the third argument of the channel's ConnectRequest in
        /// Connect.
        /// </summary>
        public const string FFH1 = "036D1497-387B-11D4-86E1-00E0987270B9";
        /// <summary>
        /// The DTM itself, created with the frame. Every IDtm, IDtmChannel and ActiveX interface
        /// used below is reached by casting this one object.
        /// </summary>
        public readonly CommunicationBoard Board = new CommunicationBoard();
        /// <summary>
        /// A manual reset event that mirrors the online state, so GoOnline still sees an online
        /// event that fired before its wait began.
        /// </summary>
        public readonly ManualResetEvent Online = new ManualResetEvent(false);
        public readonly ManualResetEvent CommunicationReleased = new ManualResetEvent(false);
        /// <summary>
        /// An auto reset event: each Set releases exactly one wait, so each scan answer is taken
        /// once.
        /// </summary>
        public readonly AutoResetEvent Scanned = new AutoResetEvent(false);
        /// <summary>
        /// Shared by connect, disconnect and transaction answers. Ask holds a lock on it so that
        /// only one request waits at a time, because Response can hold only one answer.
        /// </summary>
        public readonly AutoResetEvent Answered = new AutoResetEvent(false);
        /// <summary>
        /// Each field is written by its callback just before the matching event is set.
        /// </summary>
        public string ScanResponse, Response;
        /// <summary>
        /// Set by ShowGui and closed by CloseActiveXControlRequest when the DTM asks for it.
        /// </summary>
        public Form GuiWindow;

        public void OnApplicationClosed(string invokeId) { }
        public void OnErrorMessage(string systemTag, string errorMessage) { Console.WriteLine("DTM error: {0}", errorMessage); }
        public void OnFunctionChanged(string systemTag) { }
        /// <summary>
        /// Online follows every state change, so a later offline event resets it and a new GoOnline
        /// has to wait again.
        /// </summary>
        public void OnOnlineStateChanged(string systemTag, bool online) { Console.WriteLine("Event: {0} is {1}", systemTag, online ? "online" : "offline"); if (online) Online.Set(); else Online.Reset(); }
        public void OnParameterChanged(string systemTag, string parameter) { }
        public void OnPreparedToRelease(string systemTag) { Console.WriteLine("Event: {0} prepared to release", systemTag); }
        /// <summary>
        /// Release waits for this signal before it calls ReleaseCommunication.
        /// </summary>
        public void OnPreparedToReleaseCommunication(string systemTag) { CommunicationReleased.Set(); }
        public void OnProgress(string systemTag, string title, int percent, bool show) { }
        public void OnAuditTrailEvent(string systemTag, string message) { }
        public void OnEndTransaction(string systemTag) { }
        public void OnStartTransaction(string systemTag) { }
        public string GetXmlSchemaPath() { return null; }
        /// <summary>
        /// This frame keeps no data set, so lock, unlock and save requests are all granted, and no
        /// schema path is given.
        /// </summary>
        public bool LockDataSet(string systemTag) { return true; }
        /// <summary>
        /// The answer is stored before Scanned is set, so Main reads it only after its wait.
        /// </summary>
        public void OnScanResponse(string invokeId, string response) { ScanResponse = response; Scanned.Set(); }
        public bool SaveRequest(string systemTag) { return true; }
        public bool UnlockDataSet(string systemTag) { return true; }

        // The board is the only DTM of this frame's topology: its channels have no children.
        public string GetChildNodes(string systemTag, string channelPath) { return "<FDT xmlns=\"x-schema:DTMSystemTagListSchema.xml\"><DtmChildList><DtmSystemTagList/></DtmChildList></FDT>"; }
        /// <summary>
        /// Topology edits are refused, and GetDtmForSystemTag gives null for any tag.
        /// </summary>
        public bool DeleteChild(string systemTag, string channelPath) { return false; }
        public object GetDtmForSystemTag(string systemTag) { return null; }
        public bool MoveChild(string systemTag, string channelPath) { return false; }
        public bool ReleaseDtmForSystemTag(string systemTag) { return true; }

        public bool CloseActiveXControlRequest(string invokeId)
        {
            // Returns false when no GUI window is open, telling the DTM that the frame closed
            // nothing.
            if (GuiWindow == null) return false;
            // Close has to run on the window's own thread, so BeginInvoke posts it there and
            // returns at once.
            GuiWindow.BeginInvoke((Action)GuiWindow.Close);
            return true;
        }

        public void OnAbort(string communicationReference) { Console.WriteLine("Event: session {0} aborted", communicationReference); }
        /// <summary>
        /// Connect, disconnect and transaction answers all go through the one Response field and
        /// the one Answered event.
        /// </summary>
        public void OnConnectResponse(string invokeId, string response) { Response = response; Answered.Set(); }
        public void OnDisconnectResponse(string invokeId, string response) { Response = response; Answered.Set(); }
        public void OnTransactionResponse(string invokeId, string response) { Response = response; Answered.Set(); }

        /// <summary>The FDT 1.2 start: new data, Environment, InitNew with the board's device type, Config with the user.</summary>
        public bool Start()
        {
            // InitNew of UCOMIPersistStreamInit first gives the DTM empty persisted data, before
            // any IDtm call of the start.
            IDtm dtm = Board;
            ((UCOMIPersistStreamInit)Board).InitNew();
            // The && stops at the first step that returns false, so Config runs only after
            // Environment and InitNew have both succeeded.
            return dtm.Environment(SystemTag, this)
                && dtm.InitNew("<FDT xmlns=\"x-schema:DTMInitSchema.xml\" xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\"><fdt:DtmDeviceType manufacturerId=\"0\" deviceTypeId=\"1\"/></FDT>")
                && dtm.Config("<FDT xmlns=\"x-schema:FDTUserInformationSchema.xml\"><FDTUserInformation userName=\"host\" userLevel=\"planningEngineer\" administrator=\"1\" projectName=\"NIBoardDtmHost\"/></FDT>");
        }

        /// <summary>Sets the board's communication, which takes it online on its own link, and waits for the event.</summary>
        public bool GoOnline()
        {
            // True only if SetCommunication succeeds and OnOnlineStateChanged(true) arrives within
            // 60 s. Because Online is a manual reset event, an event that already fired also
            // counts.
            return ((IDtm)Board).SetCommunication(null) && Online.WaitOne(60000);
        }

        /// <summary>Takes the board offline and releases it, as the frame does when it closes the DTM.</summary>
        public void Release()
        {
            IDtm dtm = Board;
            // Release follows a fixed order: ask the DTM to release its communication, wait for
            // OnPreparedToReleaseCommunication, release the communication, then prepare the DTM
            // itself for release.
            dtm.PrepareToReleaseCommunication();
            // The result of the wait is not checked, so after 30 s the release goes on even
            // without the event.
            CommunicationReleased.WaitOne(30000);
            dtm.ReleaseCommunication();
            dtm.PrepareToRelease();
        }

        public IFdtCommunication Channel
        {
            get
            {
                object first = 1;   // the channel collection counts from 1
                // get_Item takes its index as a ref object, hence the boxed local. Every read of
                // Channel fetches the channel collection again and returns its first entry.
                return (IFdtCommunication)((IDtmChannel)Board).GetChannels().get_Item(ref first);
            }
        }

        /// <summary>Sends one request through the channel and waits for its answer.</summary>
        public FDT Ask(Func<bool> request)
        {
            // The lock stops a second Ask from sending before the first answer has been taken,
            // since both would share Response and Answered.
            lock (Answered)
            {
                // request() gives only the DTM's immediate acceptance. A false return, or no
                // answer within 30 s, both throw. An answer that arrives while request() is still
                // running stays signalled until WaitOne takes it.
                if (!request() || !Answered.WaitOne(30000))
                    throw new Exception("The channel did not answer.");
                // Parses the stored XML into the FDT root of the H1 communication schema. The
                // caller then picks the response element it expects, such as ConnectResponse.
                return (FDT)XmlSettingsBase.CreateObject(Response, typeof(FDT), null);
            }
        }

        /// <summary>A device DTM's way in: a session on the channel.</summary>
        public string Connect()
        {
            // The connect request has no fields beyond its element. The session id comes back as
            // the response's communicationReference.
            FDT connect = new FDT { ConnectRequest = new ConnectRequest() };
            // this is passed as the event sink, so the answer comes in through OnConnectResponse.
            return Ask(() => Channel.ConnectRequest(this, "connect", FFH1, Document(connect))).ConnectResponse.communicationReference;
        }

        /// <summary>An FMS connection in a session to a VFD of the device at a node.</summary>
        public string InitiateFms(string session, ushort node, string vfdTag)
        {
            // The request carries the session from Connect as its communicationReference. The
            // reference in the answer names the new FMS connection, which Read and Write then use.
            FDT initiate = new FDT { FmsInitiateRequest = new FmsInitiateRequest { communicationReference = session } };
            initiate.FmsInitiateRequest.DataLinkAddress = new DataLinkAddress { _nodeId = node };
            initiate.FmsInitiateRequest.VfdTag = new VfdTag { vfdTag = vfdTag };
            // No sink is passed to TransactionRequest; Ask waits for OnTransactionResponse on this
            // frame instead.
            return Ask(() => Channel.TransactionRequest("initiate", Document(initiate))).FmsInitiateResponse.communicationReference;
        }

        public FDT Read(string fms, uint index)
        {
            FDT read = new FDT { FmsReadRequest = new FmsReadRequest { communicationReference = fms } };
            read.FmsReadRequest.AccessSpecificationVar = new AccessSpecificationVar { Index = new Index { index = index } };
            // The invokeId read-plus-index only labels the request, for example read-1002.
            return Ask(() => Channel.TransactionRequest("read-" + index, Document(read)));
        }

        public FDT Write(string fms, uint index, byte[] value)
        {
            FDT write = new FDT { FmsWriteRequest = new FmsWriteRequest { communicationReference = fms } };
            write.FmsWriteRequest.AccessSpecificationVar = new AccessSpecificationVar { Index = new Index { index = index } };
            // value is sent as given, with no padding or length check here.
            write.FmsWriteRequest.CommunicationData = new Fdt.Xml.FDTDataTypesSchema.CommunicationData { byteArray = value };
            return Ask(() => Channel.TransactionRequest("write-" + index, Document(write)));
        }

        public static string Document(FDT fdt)
        {
            // Declares the default namespace and the fdt, fms and fftypes prefixes on the root, so
            // that elements from all four schemas serialize with their x-schema namespaces. The
            // namespaces are added to the object passed in.
            fdt.AddNamespace("", "x-schema:FdtFFH1CommunicationSchema.xml");
            fdt.AddNamespace("fdt", "x-schema:FDTDataTypesSchema.xml");
            fdt.AddNamespace("fms", "x-schema:FdtFFFmsSchema.xml");
            fdt.AddNamespace("fftypes", "x-schema:FdtFFDataTypesSchema.xml");
            return fdt.GetXML(null);
        }
    }

    /// <summary>
    /// Creates the NI-FBUS board DTM, takes it through its FDT 1.2 start (InitNew, Environment, InitNew, Config,
    /// GetFunctions) and online, scans its H1 channel and prints the devices and blocks found, connects to the first
    /// device through the channel and reads, writes and reads again one block parameter by FMS, shows the board GUI
    /// when started with "gui" (Enter, or the end of the input, closes it), and releases the DTM.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The COM-style DTM interfaces and the Windows Forms control run on this single-threaded
        /// apartment thread.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            Frame frame = new Frame();
            CommunicationBoard board = frame.Board;
            IDtm dtm = board;
            // Start gives false at the first refused step; the state manager's state shows where
            // the DTM stopped.
            if (!frame.Start())
            {
                Console.WriteLine("The DTM refused its start; state {0}", board.StateManager.State);
                return 1;
            }
            // The offline function list is parsed into the functions schema. ShowGui later
            // searches this same object for the configuration screen.
            Fdt.Xml.DTMFunctionsSchema.FDT functions = (Fdt.Xml.DTMFunctionsSchema.FDT)XmlSettingsBase.CreateObject(dtm.GetFunctions("offline"), typeof(Fdt.Xml.DTMFunctionsSchema.FDT), null);
            Console.Write("Functions:");
            foreach (Fdt.Xml.DTMFunctionsSchema.Function function in functions.Functions.Function)
                Console.Write(" [{0}] {1}", function.functionId, function.label);
            Console.WriteLine();

            // Going online needs the started DTM. It fails when no online event arrives within 60
            // s.
            if (!frame.GoOnline())
            {
                Console.WriteLine("The board did not go online; state {0}", board.StateManager.State);
                return 1;
            }
            // One channel object serves as communication, as channel and, below, as sub-topology
            // and as NIChannel, reached by casts.
            IFdtChannel channel = (IFdtChannel)frame.Channel;
            Console.WriteLine("Channel {0}", channel.GetChannelPath());

            ((IFdtChannelSubTopology)channel).ScanRequest("scan-1");
            frame.Scanned.WaitOne(60000);
            TopologyScan scan = (TopologyScan)XmlSettingsBase.CreateObject(frame.ScanResponse, typeof(TopologyScan), null);
            foreach (FoundationFieldbusH1Device device in scan.FoundationFieldbusH1Device)
            {
                Console.WriteLine("Device {0} at node {1}, id {2}", device.tag, device.DataLinkAddress._nodeId, device.devID);
                // X6 and X4 print the ids as 6 and 4 hex digits; a manufacturerId of 74, for
                // example, prints as 0x00004A.
                foreach (VfdIdentification vfd in device.VfdIdentification)
                    Console.WriteLine("  VFD {0}: manufacturer 0x{1:X6}, device type 0x{2:X4}, revision {3}, DD revision {4}", vfd.vfdTag, vfd.manufacturerId, vfd.devType, vfd.deviceRevision, vfd.ddRevision);
            }
            // Zero means no function block has been found yet, so only the first function block's
            // start index is kept. If none is found, the value stays 0 and the target index
            // becomes 2.
            ushort functionBlockStart = 0;
            // ActualDevices comes from the NIChannel object itself rather than from the scan XML;
            // it is where the blocks and their start indexes are read.
            foreach (PhysicalDevice device in ((NIChannel)channel).ActualDevices)
                foreach (VFDevice vfd in device.VFDevices)
                    foreach (Block block in vfd.Blocks)
                    {
                        Console.WriteLine("  {0} / {1}: block {2}, type {3}, from index {4}", device.PDTag, vfd.vfdTag, block.Tag, block.BlockType, block.nifInfo.startIndex);
                        if (functionBlockStart == 0 && block.BlockType == (byte)FF.FMS.NIFBUSDefinitions.BlockTypeEnum.FUNCTION_BLOCK)
                            functionBlockStart = block.nifInfo.startIndex;
                    }

            // A device DTM's part through the channel: a session, an FMS connection to the first device's VFD, and the
            // function block's TAG_DESC (relative index 2) read, written and read back.
            FoundationFieldbusH1Device target = (FoundationFieldbusH1Device)scan.FoundationFieldbusH1Device[0];
            // Connect must come first, because InitiateFms opens its FMS connection within that
            // session. The first scanned device and its first VFD are the target.
            string session = frame.Connect();
            string fms = frame.InitiateFms(session, target.DataLinkAddress._nodeId, ((VfdIdentification)target.VfdIdentification[0]).vfdTag);
            // TAG_DESC lies 2 past the block's start index; with a start index of 1000, for
            // example, the read goes to 1002.
            uint index = (uint)functionBlockStart + 2;
            Console.WriteLine("TAG_DESC of {0} (index {1}) before: \"{2}\"", target.tag, index, Read(frame, fms, index));
            // PadRight(32) makes the text exactly 32 ASCII bytes: the 25 characters of the text
            // plus 7 spaces. The Read helper trims the padding again.
            FDT written = frame.Write(fms, index, Encoding.ASCII.GetBytes("Written by NIBoardDtmHost".PadRight(32)));
            // Any answer without a standard FMS response counts as refused.
            Console.WriteLine("Write: {0}", written.FmsStandardResponse != null ? "done" : "refused");
            Console.WriteLine("TAG_DESC after: \"{0}\"", Read(frame, fms, index));
            // Index 999 is read through the same helper, which prints an FMS service error as its
            // class, code and description.
            Console.WriteLine("Index 999: {0}", Read(frame, fms, 999));
            FDT disconnect = new FDT { DisconnectRequest = new DisconnectRequest { communicationReference = session } };
            // The session is closed before the GUI opens; the disconnect answer is not inspected.
            frame.Ask(() => frame.Channel.DisconnectRequest("disconnect-1", Frame.Document(disconnect)));

            // A "gui" anywhere among the arguments opens the window; without it, the DTM is
            // released at once.
            if (Array.IndexOf(args, "gui") >= 0)
                ShowGui(frame, board, functions);

            // Release comes last on both paths, after the disconnect and after the GUI window has
            // closed.
            frame.Release();
            Console.WriteLine("Released; state {0}", board.StateManager.State);
            return 0;
        }

        /// <summary>
        /// Returns the ASCII text with trailing spaces trimmed when the answer has a read response.
        /// Otherwise it formats the error details of FmsServiceError.
        /// </summary>
        private static string Read(Frame frame, string fms, uint index)
        {
            FDT answer = frame.Read(fms, index);
            if (answer.FmsReadResponse != null)
                return Encoding.ASCII.GetString(answer.FmsReadResponse.CommunicationData.byteArray).TrimEnd();
            Fdt.Xml.FdtFFFmsSchema.ErrorInfo error = answer.FmsServiceError.CommonErrorType.ErrorInfo;
            return string.Format("FMS error class {0} code {1}: {2}", error.errorClass, error.errorCode, error.additionalDescription);
        }

        /// <summary>
        /// The frame's part for a DTM user interface: it asks the DTM which control serves the Configuration function,
        /// places that control (ctrl_NIBoard) in its window and initializes it with the function call.
        /// </summary>
        private static void ShowGui(Frame frame, CommunicationBoard board, Fdt.Xml.DTMFunctionsSchema.FDT functions)
        {
            // functionId stays 0 when no function carries the configuration label; when several
            // do, the last one wins.
            int functionId = 0;
            foreach (Fdt.Xml.DTMFunctionsSchema.Function function in functions.Functions.Function)
                if (function.label == CommunicationBoard.c_ScreenConfiguration)
                    functionId = function.functionId;
            // The same function call XML goes to GetActiveXProgId and to the control's Init, so
            // both refer to one function.
            string functionCall = string.Format("<FDT xmlns=\"x-schema:DTMFunctionCallSchema.xml\"><FDTFunctionCall functionId=\"{0}\"/></FDT>", functionId);
            Console.WriteLine("GUI of function {0}: control {1}", functionId, ((IDtmActiveXInformation)board).GetActiveXProgId(functionCall));
            // The control is created directly as a .NET control, not through the ProgId printed
            // above.
            ctrl_NIBoard control = new ctrl_NIBoard { Dock = DockStyle.Fill };
            frame.GuiWindow = new Form { Text = "NI-FBUS board", ClientSize = new System.Drawing.Size(900, 600) };
            frame.GuiWindow.Controls.Add(control);
            // Init runs in Shown, once the window and the control exist on the UI thread, and
            // receives the board as the DTM the control serves.
            frame.GuiWindow.Shown += (sender, e) =>
            {
                Console.WriteLine("GUI Init: {0}", ((IDtmActiveXControl)control).Init("gui-1", functionCall, board));
                // Collects the captions of the tab pages of the control's direct TabControl
                // children, after Init has run.
                ArrayList tabs = new ArrayList();
                foreach (Control page in control.Controls)
                    if (page is TabControl)
                        foreach (TabPage tab in ((TabControl)page).TabPages)
                            tabs.Add(tab.Text);
                Console.WriteLine("GUI tabs: {0}", string.Join(", ", (string[])tabs.ToArray(typeof(string))));
                Console.WriteLine("Press Enter to close the GUI.");
                // Console.ReadLine blocks, so it runs on a background thread. At the end of the
                // input it returns null and closes the window the same way. As a background
                // thread, it does not keep the process alive.
                new Thread(() =>
                {
                    Console.ReadLine();
                    frame.GuiWindow.BeginInvoke((Action)frame.GuiWindow.Close);
                }) { IsBackground = true }.Start();
            };
            // The control's PrepareToRelease runs however the window closes, by Enter or by the
            // DTM's CloseActiveXControlRequest.
            frame.GuiWindow.FormClosing += (sender, e) => ((IDtmActiveXControl)control).PrepareToRelease();
            // Runs the message loop on this thread and returns when the window closes; Release
            // follows in Main.
            Application.Run(frame.GuiWindow);
        }
    }
}
