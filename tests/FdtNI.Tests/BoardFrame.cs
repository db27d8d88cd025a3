using System;
using System.Threading;
using Fdt.NI;
using Fdt.Xml.FdtFFDataTypesSchema;
using Fdt.Xml.FdtFFFmsSchema;
using Fdt.Xml.FdtFFH1CommunicationSchema;
using Jigfdt.COMInterop;
using Jigfdt.Fdt100;
using FDT = Fdt.Xml.FdtFFH1CommunicationSchema.FDT;

namespace FdtNI.Tests
{
    /// <summary>
    /// The FDT 1.2 frame's part for the board DTM, as the frame application plays it: it creates the
    /// DTM, hands it its environment, user and communication, and receives its events and the answers
    /// to the communication requests it sends through a channel.
    /// </summary>
    public class BoardFrame : IFdtContainer, IFdtTopology, IFdtCommunicationEvents, IDisposable
    {
        public const string FFH1 = "036D1497-387B-11D4-86E1-00E0987270B9";
        public const string SystemTag = "NIBoard";

        public readonly ManualResetEvent Online = new ManualResetEvent(false);
        public readonly ManualResetEvent CommunicationReleased = new ManualResetEvent(false);
        public readonly AutoResetEvent Scanned = new AutoResetEvent(false);
        public readonly AutoResetEvent Answered = new AutoResetEvent(false);
        public string ScanResponse;
        public string Response;
        public readonly CommunicationBoard Board = new CommunicationBoard();

        /// <summary>Creates the board DTM and sets its communication, which takes it online on its own link.</summary>
        public BoardFrame()
        {
            IDtm dtm = Board;
            ((UCOMIPersistStreamInit)Board).InitNew();
            dtm.Environment(SystemTag, this);
            dtm.InitNew("<FDT xmlns=\"x-schema:DTMInitSchema.xml\" xmlns:fdt=\"x-schema:FDTDataTypesSchema.xml\"><fdt:DtmDeviceType manufacturerId=\"0\" deviceTypeId=\"1\"/></FDT>");
            dtm.Config("<FDT xmlns=\"x-schema:FDTUserInformationSchema.xml\"><FDTUserInformation userName=\"tester\" userLevel=\"planningEngineer\" administrator=\"1\" projectName=\"tests\"/></FDT>");
            dtm.SetCommunication(null);
            Online.WaitOne(60000);
        }

        /// <summary>Takes the board offline and releases it, as the frame does when it closes the DTM.</summary>
        public void Dispose()
        {
            IDtm dtm = Board;
            dtm.PrepareToReleaseCommunication();
            CommunicationReleased.WaitOne(30000);
            dtm.ReleaseCommunication();
            dtm.PrepareToRelease();
        }

        public IFdtCommunication Channel
        {
            get
            {
                object first = 1;   // the collection counts from 1
                return (IFdtCommunication)((IDtmChannel)Board).GetChannels().get_Item(ref first);
            }
        }

        public FDT Ask(Func<bool> request)
        {
            lock (Answered)
            {
                if (!request() || !Answered.WaitOne(30000))
                    return null;
                return (FDT)CommonServices.Xml.XmlSettingsBase.CreateObject(Response, typeof(FDT), null);
            }
        }

        /// <summary>A device DTM's way in: a session on the channel and an FMS connection to a VFD of the device at a node.</summary>
        public string InitiateFms(ushort node, string vfdTag)
        {
            FDT connect = new FDT { ConnectRequest = new ConnectRequest() };
            string session = Ask(() => Channel.ConnectRequest(this, "connect", FFH1, Document(connect))).ConnectResponse.communicationReference;
            FDT initiate = new FDT { FmsInitiateRequest = new FmsInitiateRequest { communicationReference = session } };
            initiate.FmsInitiateRequest.DataLinkAddress = new DataLinkAddress { _nodeId = node };
            initiate.FmsInitiateRequest.VfdTag = new VfdTag { vfdTag = vfdTag };
            return Ask(() => Channel.TransactionRequest("initiate", Document(initiate))).FmsInitiateResponse.communicationReference;
        }

        public FDT Read(string fms, uint index)
        {
            FDT read = new FDT { FmsReadRequest = new FmsReadRequest { communicationReference = fms } };
            read.FmsReadRequest.AccessSpecificationVar = new AccessSpecificationVar { Index = new Index { index = index } };
            return Ask(() => Channel.TransactionRequest("read", Document(read)));
        }

        public FDT Write(string fms, uint index, byte[] value)
        {
            FDT write = new FDT { FmsWriteRequest = new FmsWriteRequest { communicationReference = fms } };
            write.FmsWriteRequest.AccessSpecificationVar = new AccessSpecificationVar { Index = new Index { index = index } };
            write.FmsWriteRequest.CommunicationData = new Fdt.Xml.FDTDataTypesSchema.CommunicationData { byteArray = value };
            return Ask(() => Channel.TransactionRequest("write", Document(write)));
        }

        public static string Document(FDT fdt)
        {
            fdt.AddNamespace("", "x-schema:FdtFFH1CommunicationSchema.xml");
            fdt.AddNamespace("fdt", "x-schema:FDTDataTypesSchema.xml");
            fdt.AddNamespace("fms", "x-schema:FdtFFFmsSchema.xml");
            fdt.AddNamespace("fftypes", "x-schema:FdtFFDataTypesSchema.xml");
            return fdt.GetXML(null);
        }

        // IDtmEvents
        public void OnApplicationClosed(string invokeId) { }
        public void OnErrorMessage(string systemTag, string errorMessage) { }
        public void OnFunctionChanged(string systemTag) { }
        public void OnOnlineStateChanged(string systemTag, bool online) { if (online) Online.Set(); else Online.Reset(); }
        public void OnParameterChanged(string systemTag, string parameter) { }
        public void OnPreparedToRelease(string systemTag) { }
        public void OnPreparedToReleaseCommunication(string systemTag) { CommunicationReleased.Set(); }
        public void OnProgress(string systemTag, string title, int percent, bool show) { }

        // IDtmAuditTrailEvents
        public void OnAuditTrailEvent(string systemTag, string message) { }
        public void OnEndTransaction(string systemTag) { }
        public void OnStartTransaction(string systemTag) { }

        // IFdtContainer
        public string GetXmlSchemaPath() { return null; }
        public bool LockDataSet(string systemTag) { return true; }
        public void OnScanResponse(string invokeId, string response) { ScanResponse = response; Scanned.Set(); }
        public bool SaveRequest(string systemTag) { return true; }
        public bool UnlockDataSet(string systemTag) { return true; }

        // IFdtTopology: the board has no child DTMs in this frame.
        public string GetChildNodes(string systemTag, string channelPath)
        {
            return "<FDT xmlns=\"x-schema:DTMSystemTagListSchema.xml\"><DtmChildList><DtmSystemTagList/></DtmChildList></FDT>";
        }
        public bool DeleteChild(string systemTag, string channelPath) { return false; }
        public object GetDtmForSystemTag(string systemTag) { return null; }
        public bool MoveChild(string systemTag, string channelPath) { return false; }
        public bool ReleaseDtmForSystemTag(string systemTag) { return true; }

        // IFdtCommunicationEvents
        public void OnAbort(string communicationReference) { }
        public void OnConnectResponse(string invokeId, string response) { Response = response; Answered.Set(); }
        public void OnDisconnectResponse(string invokeId, string response) { Response = response; Answered.Set(); }
        public void OnTransactionResponse(string invokeId, string response) { Response = response; Answered.Set(); }
    }
}
