/*
 * Drives an H1Channel through the IFdtCommunication calls connect, transaction and disconnect, and
 * checks each answer the channel sends back through IFdtCommunicationEvents. Recipient records
 * each event and signals an AutoResetEvent. Ask starts a request, waits for that signal and parses
 * the response into an FDT object. Document adds the schema namespaces that request documents
 * need. The file also checks that a DTM can be built without a persistent bag, and that bag data
 * saved to a COM stream loads back intact.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using CommonServices;
using Fdt.Communication;
using Fdt.Communication.H1;
using Fdt.DeviceTypes;
using DtmDeviceTypes = Fdt.Xml.DTMInformationSchema.DtmDeviceTypes;
using Fdt.Xml.FdtFFH1CommunicationSchema;
using FDT = Fdt.Xml.FdtFFH1CommunicationSchema.FDT;
using Jigfdt.Fdt100;
using Xunit;
using DtmDeviceType = Fdt.Xml.FDTDataTypesSchema.DtmDeviceType;

namespace Fdt.Framework.Tests
{
    /// <summary>
    /// Empty persistent bag type handed to the DTM constructor.
    /// </summary>
    public class TestBag : TMPersistentBag
    {
    }

    /// <summary>The plain DTM of 011, built from its own state machine and type information.</summary>
    public class TestDtm : DTM
    {
        public TestDtm() : base(null, typeof(TestBag), 2, true)
        {
        }
    }

    /// <summary>A DTM that keeps no persistent data, as the type manager's constructor allows.</summary>
    public class DtmWithoutBag : DTM
    {
        public DtmWithoutBag() : base(null, null, 2, true)
        {
        }
    }

    /// <summary>The stream a container hands to IPersistStreamInit, kept in memory.</summary>
    public class MemoryComStream : UCOMIStream
    {
        /// <summary>
        /// Holds the saved bytes; Read and Write both work at its current position.
        /// </summary>
        public readonly MemoryStream Data = new MemoryStream();

        public void Read(byte[] pv, int cb, IntPtr pcbRead)
        {
            int read = Data.Read(pv, 0, cb);
            // The count goes out through pcbRead only when the caller supplied the pointer.
            if (pcbRead != IntPtr.Zero) Marshal.WriteInt32(pcbRead, read);
        }

        public void Write(byte[] pv, int cb, IntPtr pcbWritten)
        {
            Data.Write(pv, 0, cb);
            if (pcbWritten != IntPtr.Zero) Marshal.WriteInt32(pcbWritten, cb);
        }

        /// <summary>
        /// Seek is not supported, so the test rewinds Data itself before loading.
        /// </summary>
        public void Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition) { throw new NotSupportedException(); }
        public void SetSize(long libNewSize) { throw new NotSupportedException(); }
        public void CopyTo(UCOMIStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten) { throw new NotSupportedException(); }
        public void Commit(int grfCommitFlags) { }
        public void Revert() { }
        public void LockRegion(long libOffset, long cb, int dwLockType) { }
        public void UnlockRegion(long libOffset, long cb, int dwLockType) { }
        public void Stat(out STATSTG pstatstg, int grfStatFlag) { throw new NotSupportedException(); }
        public void Clone(out UCOMIStream ppstm) { throw new NotSupportedException(); }
    }

    /// <summary>
    /// Records the last communication event and signals Answered, one event per wait.
    /// </summary>
    public class Recipient : IFdtCommunicationEvents
    {
        /// <summary>
        /// Auto-reset, so each WaitOne uses up exactly one answer; a second request must produce a
        /// new event before it can be awaited.
        /// </summary>
        public readonly AutoResetEvent Answered = new AutoResetEvent(false);
        public string Kind;
        public string InvokeId;
        public string Response;

        private void Answer(string kind, string invokeId, string response)
        {
            Kind = kind;
            InvokeId = invokeId;
            Response = response;
            Answered.Set();
        }

        public void OnAbort(string communicationReference) { Answer("Abort", null, communicationReference); }
        public void OnConnectResponse(string invokeId, string response) { Answer("Connect", invokeId, response); }
        public void OnDisconnectResponse(string invokeId, string response) { Answer("Disconnect", invokeId, response); }
        public void OnTransactionResponse(string invokeId, string response) { Answer("Transaction", invokeId, response); }
    }

    public class H1ChannelTests
    {
        /// <summary>
        /// Protocol id passed to ConnectRequest; a connect with any other id is refused.
        /// </summary>
        public const string FFH1 = "036D1497-387B-11D4-86E1-00E0987270B9";

        public static H1Channel CreateChannel(out TestDtm dtm)
        {
            dtm = new TestDtm();
            // The channel takes its bus categories from the first device type in the DTM's own
            // information.
            DtmDeviceTypes types = (DtmDeviceTypes)dtm.DtmInfo.DtmInfo.DtmDeviceTypes[0];
            DtmDeviceType type = (DtmDeviceType)types.DtmDeviceType[0];
            TaskPool pool = new TaskPool(2, true);
            FdtServerManager server = new FdtServerManager("server", dtm, false);
            H1Channel channel = new H1Channel("H1", type.BusCategories, pool);
            ((IList)server.FdtChannels).Add(channel);
            return channel;
        }

        public static FDT Ask(Recipient recipient, Func<bool> request, string kind)
        {
            // The request call must return true, meaning it was accepted; the answer comes later
            // as an event.
            Assert.True(request());
            // Waits at most 10 seconds, so a missing event fails the test and does not hang it.
            Assert.True(recipient.Answered.WaitOne(10000));
            Assert.Equal(kind, recipient.Kind);
            return (FDT)CommonServices.Xml.XmlSettingsBase.CreateObject(recipient.Response, typeof(FDT), null);
        }

        public static string Document(FDT fdt)
        {
            // The default namespace and the fdt and fms prefixes have to be declared before GetXML
            // writes the document.
            fdt.AddNamespace("", "x-schema:FdtFFH1CommunicationSchema.xml");
            fdt.AddNamespace("fdt", "x-schema:FDTDataTypesSchema.xml");
            fdt.AddNamespace("fms", "x-schema:FdtFFFmsSchema.xml");
            return fdt.GetXML(null);
        }

        public static string Connect(IFdtCommunication channel, Recipient recipient)
        {
            FDT connect = new FDT();
            connect.ConnectRequest = new ConnectRequest();
            FDT answer = Ask(recipient, () => channel.ConnectRequest(recipient, "c1", FFH1, Document(connect)), "Connect");
            Assert.Equal("c1", recipient.InvokeId);
            // The communication reference from the answer identifies the session for later
            // transaction and disconnect requests.
            return answer.ConnectResponse.communicationReference;
        }

        public static FDT ReadRequest(string reference)
        {
            FDT read = new FDT();
            read.FmsReadRequest = new Fdt.Xml.FdtFFFmsSchema.FmsReadRequest();
            read.FmsReadRequest.communicationReference = reference;
            return read;
        }

        [Fact]
        public void ConnectTransactionAndDisconnectDocumentsAreAnsweredOnTheirSession()
        {
            TestDtm dtm;
            IFdtCommunication channel = CreateChannel(out dtm);
            Recipient recipient = new Recipient();

            string reference = Connect(channel, recipient);
            Assert.False(string.IsNullOrEmpty(reference));

            // The H1 channel itself serves no FMS read: the answer is a communication error.
            FDT read = Ask(recipient, () => channel.TransactionRequest("t1", Document(ReadRequest(reference))), "Transaction");
            Assert.Equal("t1", recipient.InvokeId);
            // The error comes back as a regular transaction answer on the session, not as a failed
            // request call.
            Assert.Equal(Fdt.Xml.FDTDataTypesSchema.CommunicationError.communicationErrorEnum.notSupportedFeature, read.CommunicationError.communicationError);

            FDT disconnect = new FDT();
            disconnect.DisconnectRequest = new DisconnectRequest();
            disconnect.DisconnectRequest.communicationReference = reference;
            FDT closed = Ask(recipient, () => channel.DisconnectRequest("d1", Document(disconnect)), "Disconnect");
            // The disconnect answer names the same session that the connect opened.
            Assert.Equal(reference, closed.DisconnectResponse.communicationReference);
        }

        [Fact]
        public void ConnectForAnotherProtocolIsRefused()
        {
            TestDtm dtm;
            IFdtCommunication channel = CreateChannel(out dtm);
            Recipient recipient = new Recipient();
            FDT connect = new FDT();
            connect.ConnectRequest = new ConnectRequest();

            // An unknown protocol id makes ConnectRequest return false at once.
            Assert.False(channel.ConnectRequest(recipient, "c1", "00000000-0000-0000-0000-000000000000", Document(connect)));
            // No event follows the refusal; half a second is allowed for a stray one to arrive.
            Assert.False(recipient.Answered.WaitOne(500));
        }

        [Fact]
        public void ADtmWithoutPersistentDataIsCreated()
        {
            DtmWithoutBag dtm = new DtmWithoutBag();

            // Even with no bag type, construction brings the state machine to "Up".
            Assert.Equal("Up", dtm.StateManager.State);
        }

        [Fact]
        public void DataSavedToAStreamLoadsBackWithCharactersBeyondLatin1()
        {
            TestDtm saved = new TestDtm();
            ((Jigfdt.COMInterop.UCOMIPersistStreamInit)saved).InitNew();
            // A path with characters beyond Latin-1, which the saved stream has to carry
            // unchanged.
            saved.PersistentBag.TraceFilePath = "C:\\Logs\\\u65e5\u5fd7";
            MemoryComStream stream = new MemoryComStream();
            ((Jigfdt.COMInterop.UCOMIPersistStreamInit)saved).Save(stream, true);

            // Rewind to the start, since Load reads from the current position and
            // MemoryComStream.Seek throws.
            stream.Data.Position = 0;
            TestDtm loaded = new TestDtm();
            ((Jigfdt.COMInterop.UCOMIPersistStreamInit)loaded).Load(stream);

            Assert.Equal("C:\\Logs\\\u65e5\u5fd7", loaded.PersistentBag.TraceFilePath);
        }
    }
}
