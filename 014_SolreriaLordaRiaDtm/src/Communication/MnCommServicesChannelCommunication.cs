/*
 * Implements a HART communication channel that forwards connect, disconnect and transaction calls
 * to a device server, reached through the device model's server connections. Connect opens a
 * server connection and numbers it in connect order ("0" for the first, host connection, then "1",
 * "2"...). It also gives that connection a CommunicationLinkStateMachine. Before sending each
 * request, Transaction picks a long address and pass-through flag from dictionaries shared by all
 * connections, and it learns addresses and channel tables from particular response commands.
 * Disconnect aborts or drains pending work through the state machine, disconnects from the server
 * and clears the per-reference entries, while later connections take their channel ids from
 * per-DTM text files guarded by one reader-writer lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Fdt;
using Fdt.Communication;
using Fdt.Communication.Hart;
using Fdt.Dtm.CommonComponent.Contract.DtmOperations;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using Fdt.Dtm.Network.Hart;
using SydaRio.DtmManager.Communication;
using LordaRia.CommunicationDriver;
using Solreria.LordaRia.Dtm.Shared;
using Solreria.LordaRia.Dtm.ParameterExposure;
using Solreria.LordaRia.Dtm.Shared.DtmUiMessages;
using Communication.Models;
using System.IO;
using System.Text.RegularExpressions;

namespace Solreria.LordaRia.Dtm.Communication
{
    /// <summary>
    /// Channel whose dictionaries are mostly keyed by the communication reference Guid created on
    /// Connect; only _connections and the state machine table are read and written under a lock,
    /// and the other dictionaries are accessed directly.
    /// </summary>
    public class MnCommServicesChannelCommunication : ChannelCommunication
    {
        #region Fields

        readonly DeviceModel _deviceModel;
        /// <summary>
        /// Open server connections; every access goes through _connectionLock.
        /// </summary>
        readonly IList<Connection> _connections;
        readonly object _connectionLock = new object();
        readonly object _communicationLinkStateMachineTableLock = new object();
        /// <summary>
        /// One state machine per communication reference, created on Connect and disposed on
        /// Disconnect or AbortCommunicationLink.
        /// </summary>
        readonly Dictionary<Guid, CommunicationLinkStateMachine> _communicationLinkStateMachineTable;
        /// <summary>
        /// Connect order of each reference as a string; "0" marks the host connection and is
        /// compared as text throughout Transaction.
        /// </summary>
        readonly Dictionary<Guid, string>  _commRef_Index;
        /// <summary>
        /// Long address text "a,b,c,d,e" per one-based channel id, filled from command 129 and 131
        /// replies on the host connection; a later entry for the same channel replaces the earlier
        /// one.
        /// </summary>
        readonly Dictionary<int, string>   _channel_LongAddress;
        /// <summary>
        /// Channel id bound to a reference, either read from the DTM's channel file on Connect or
        /// taken from _PFchannelId.
        /// </summary>
        readonly Dictionary<Guid, int>     _commRef_Channel;
        /// <summary>
        /// Long address text cached per reference, where the first value stored wins; compared with
        /// _hostLongAddress to decide pass-through.
        /// </summary>
        readonly Dictionary<Guid, string>     _commRef_LongAddress;
        /// <summary>
        /// DTM system tag per reference, used to build the channel file name for the command 247
        /// handling.
        /// </summary>
        readonly Dictionary<Guid, string>     _commRef_DTMID;
        private MnCommServicesClient _mcsc;
        /// <summary>
        /// Number of Connect calls since the index table was last empty; its value before the
        /// increment becomes the new reference's index string.
        /// </summary>
        private int _connectCount;
        /// <summary>
        /// Set when a host reply fills the channel table; Connect clears it once a connection has
        /// been bound to _PFchannelId.
        /// </summary>
        private bool _isPassthrough;
        /// <summary>
        /// 1 enables the channel-table and pass-through rules in Transaction; taken from the
        /// communication model, 0 when there is no model, and re-read on every connect.
        /// </summary>
        private int _isMux;
        /// <summary>
        /// Set by a command 129 reply and cleared by a command 131 reply on the host connection;
        /// also reset on the first connect.
        /// </summary>
        private bool _isPF;
        /// <summary>
        /// Channel id from the last command 129 reply; 999 is the same value ReadChannelId and
        /// Connect use when no channel is known.
        /// </summary>
        private int _PFchannelId;
        /// <summary>
        /// Long address text learned from command 0 replies on the host connection; empty until the
        /// first such reply.
        /// </summary>
        private string _hostLongAddress;

        /// <summary>
        /// Folder holding one "&lt;DTM system tag&gt;.txt" channel file per DTM; the trailing
        /// separator lets the file name be appended directly.
        /// </summary>
        private string MTLSUPPORT = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + 
            "\\ValveVendor\\MTLSUPPORT\\";

        /// <summary>
        /// Serializes reads and rewrites of the channel files between ReadChannelId and the command
        /// 247 handling in Transaction; both wait up to 10 seconds for it.
        /// </summary>
        private ReaderWriterLockSlim LogWriteLock = new ReaderWriterLockSlim();

        #endregion

        #region Construction / destruction

        //##############################################################################################################################
        public MnCommServicesChannelCommunication(string channelId, DtmOperationExecutionType dtmOperationExecutionType, DeviceModel deviceModel)
        : base(channelId, dtmOperationExecutionType, deviceModel)
        {
            _deviceModel = deviceModel;
            _connections = new List<Connection>();
            _communicationLinkStateMachineTable = new Dictionary<Guid, CommunicationLinkStateMachine>();
            _commRef_Index = new Dictionary<Guid, string>();
            _channel_LongAddress = new Dictionary<int, string>();
            _commRef_Channel = new Dictionary<Guid, int>();
            _commRef_LongAddress = new Dictionary<Guid, string>();
            _commRef_DTMID = new Dictionary<Guid, string>();


            // Starts outside _isPF mode with no channel taken from a command 129 reply.
            _isPF = false;
            _PFchannelId = 999;
            string uri = _deviceModel.OfflineDataset.GetServerUri();
            OfflineUiMessageHandler handler = new OfflineUiMessageHandler(_deviceModel);
            // Runs the network settings request before the URI is read a second time; the value
            // read just above is replaced and not used.
            handler.HandlGetNetworkSettingsInfoRequest(new GetNetworkSettingsInfoRequest(Guid.NewGuid()));

            uri = _deviceModel.OfflineDataset.GetServerUri();
            if (string.IsNullOrEmpty(uri))
            {
                // Falls back to a local server address when the dataset gives none;
                // ConnectToCommSerices applies the same fallback on each connect.
                uri = "http://localhost:5000/api";
            }
            _mcsc = new MnCommServicesClient(uri);
            _connectCount = 0;
            _isPassthrough = false;
            _hostLongAddress = "";
            // A missing communication model counts as non-mux (0).
            _isMux = _deviceModel.OfflineDataset.GetGarvaVelCommModel()?.IsMux ?? 0;

        }
        //##############################################################################################################################

        #endregion

        #region Protected Methods

        //##############################################################################################################################
        protected override void Connect(ManualDtmOperation<ConnectResponse> operation, DtmOperationCancellationToken cancellationToken, ConnectRequest request, ProgressCallback progress, AbortCallback abortCallback)
        {
            // Declared outside the try so the cancellation handler can release it; if cancellation
            // comes before the server connect it stays null, which DisconnectFromSimulator
            // ignores.
            Connection connection = null;
            try
            {
                // Check if the operation should be cancelled.
                cancellationToken.ThrowIfCancellationRequested();
 
               // The cast throws for non-HART requests, and the general handler reports that on
               // the operation.
               var hartConnectRequest = (HartConnectRequest) request;
                // This channel always connects as secondary master with no preambles; the response
                // echoes these via .Value, and they are non-null because they are set here.
                hartConnectRequest.PrimaryMaster =false;
                hartConnectRequest.PreambleCount = 0;
               
                // An empty index table means no connection is registered, so this connect is
                // treated as the host connect. ConnectToCommSerices returns null when the server
                // reports an error, and the dereference that follows then throws into the general
                // handler.
                connection = ConnectToCommSerices( hartConnectRequest, _commRef_Index.Count == 0 );

                // Creates the Idle state machine that Transaction and Disconnect need; a repeated
                // reference keeps its existing machine.
                AddCommunicationLinkStateMachine(connection.CommunicationReference);

                // Restarts numbering so the first connection after all were disconnected gets
                // index "0" again.
                if (_commRef_Index.Count == 0)
                {
                    _connectCount = 0;
                    _isPF = false;

                }
                // Stores the count before it is incremented: the first connect gets "0", the next
                // "1", and so on.
                AddCommRefAddress(connection.CommunicationReference,_connectCount.ToString() );
                int channel_Id = 999;
                if (_connectCount>0 )
                {
                    // Only non-host connections take a line from the DTM's channel file; 999 comes
                    // back when the lock or the file read fails.
                    channel_Id = ReadChannelId(hartConnectRequest.DtmSystemTag.ToString());
                }
                // A channel from the file is recorded only outside _isPF mode, and only when the
                // reference has no cached address or channel yet.
                if (!_isPF && !_commRef_LongAddress.ContainsKey(connection.CommunicationReference) && !_commRef_Channel.ContainsKey(connection.CommunicationReference) && channel_Id!=999)
                {
                    _commRef_Channel.Add(connection.CommunicationReference, channel_Id);
                    TSLogHelper.WriteLog("Channel ID:" + channel_Id.ToString(), _deviceModel);
                }
                TSLogHelper.WriteLog("Connect:" + connection.CommunicationReference.ToString()+" ShortAddress:"+hartConnectRequest.Address.ShortAddress.ToString() , _deviceModel);

                _connectCount++;

                // After a host command 129 reply set _isPF and _isPassthrough, the next connection
                // in mux mode is bound to _PFchannelId. The flag is then cleared, so only one
                // connection takes it. Example: a 129 reply whose byte 0 is 2 gives _PFchannelId
                // 3, and the next connect maps its reference to channel 3.
                if (_connectCount>0 && _isMux==1 && _isPF && _isPassthrough)
                {
                    if (!_commRef_Channel.ContainsKey(connection.CommunicationReference))
                    {
                        _commRef_Channel.Add(connection.CommunicationReference, _PFchannelId);
                    }
                    _isPassthrough = false;
                }
                // Dictionary.Add throws on a duplicate reference, and the general handler reports
                // that.
                _commRef_DTMID.Add(connection.CommunicationReference, hartConnectRequest.DtmSystemTag.ToString());
                HartConnectResponse hartConnectResponse = new HartConnectResponse(connection.CommunicationReference, hartConnectRequest.PreambleCount.Value, hartConnectRequest.PrimaryMaster.Value, hartConnectRequest.Address);

                operation.SetResult(hartConnectResponse);
            }
            catch (FdtOperationCancelledException ex)
            {
                // A cancelled connect releases the server connection before the cancellation is
                // reported.
                DisconnectFromSimulator(connection);
                operation.SetException(ex);
            }
            catch (Exception ex)
            {
                operation.SetException(ex);
            }
        }
        //##############################################################################################################################



        //##############################################################################
        private int ReadChannelId(string dtmId)
        {
            // 999 is returned when the lock is not obtained within 10 seconds or the file read
            // throws before parsing.
            int channelId = 999;
            try
            {
                if (LogWriteLock.TryEnterWriteLock(10000))
                {
                    // Treats the file as a queue and consumes its first line: the rest is written
                    // back, or the file is emptied when that was the only line. Example: lines
                    // "CH3" and "CH5" return 3 and leave only "CH5".
                    string file = MTLSUPPORT +dtmId + ".txt";
                    string text = File.ReadAllText(file );
                    // Logs the whole file content before a line is taken.
                    TSLogHelper.WriteLog("Read Channel ID:" + text, _deviceModel);
                    string[] channel_ids = File.ReadAllLines(file);
                    // Keeps only the digits of the first line, so "ch 12" becomes "12"; an empty
                    // file gives no lines, and indexing it throws into the catch, which leaves
                    // 999.
                    string id = Regex.Replace(channel_ids[0], "[^0-9]+", "");
                    if (channel_ids.Count() > 1)
                    {
                        File.WriteAllLines(file, channel_ids.Skip(1).ToArray());
                    }
                    else
                    {
                        File.WriteAllText(file, "");
                    }
                    // TryParse writes 0 into channelId when the digits don't parse (a line with no
                    // digits gives ""), so that case returns 0 rather than 999.
                    int.TryParse(id, out channelId);

                }
            }
            catch (Exception ex)
            {

            }
            finally
            {
                    LogWriteLock.ExitWriteLock();
            }
            return channelId;
        }


        //##############################################################################
        protected override void Disconnect(ManualDtmOperation<DisconnectResponse> operation, DisconnectRequest disConnectRequest, ProgressCallback progress)
        {
            // An unknown reference fails at once, without touching the state machine or the
            // server.
            Connection connection = GetConnection(disConnectRequest.CommunicationReference);
            if (connection == null)
            {
                operation.SetException(new FdtInvalidReferenceException("Invalid communication reference."));
                return;
            }
            try
            {
                 // Aborting makes the running Transaction loop answer each remaining request with
                 // an error response and send nothing; finalizing lets it send the rest. Either
                 // way WaitForIdle blocks until the loop's finally returns the link to Idle, and
                 // it returns at once when no transaction is running.
                 if (disConnectRequest.AbortPendingTransactions)
                {
                    AbortPendingTransaction(disConnectRequest.CommunicationReference);
                }
                 else
                {
                    FinalizePendingTransaction(disConnectRequest.CommunicationReference);
                }

                TSLogHelper.WriteLog("Disconnect:" + disConnectRequest.CommunicationReference.ToString(), _deviceModel);
                // The server disconnect and list removal come before the state machine is disposed
                // and the per-reference maps are cleared. Once every reference has been removed,
                // the next Connect again counts as the host connect.
                DisconnectFromSimulator(connection);
                RemoveCommunicationLinkStateMachine(connection.CommunicationReference);
                RemoveCommunicationDeviceType(connection.CommunicationReference);
                HartDisconnectResponse response = new HartDisconnectResponse(connection.CommunicationReference);


                operation.SetResult(response);
            }
            catch (Exception ex)
            {
                operation.SetException(ex);

            }
        }
        //##############################################################################
        private void AbortPendingTransaction(Guid communicationReference)
        {
            // Throws FdtOperationFailedException when the reference has no state machine, and
            // Disconnect reports that through its catch.
            CommunicationLinkStateMachine communicationLinkStateMachine = GetCommunicationLinkStateMachine(communicationReference);
            communicationLinkStateMachine.AbortPendingTransactions();
            communicationLinkStateMachine.WaitForIdle();
        }

        /// <summary>
        /// Like AbortPendingTransaction, except that the state change lets the pending requests
        /// still be sent before Idle is reached.
        /// </summary>
        private void FinalizePendingTransaction(Guid communicationReference)
        {
            CommunicationLinkStateMachine communicationLinkStateMachine = GetCommunicationLinkStateMachine(communicationReference);
            communicationLinkStateMachine.FinalizePendingTransaction();
            communicationLinkStateMachine.WaitForIdle();
        }
        //##############################################################################

        //##############################################################################
        protected override void Transaction(ManualDtmOperation<FdtList<TransactionResponse>> operation, DtmOperationCancellationToken cancellationToken, FdtList<TransactionRequest> requests, Guid communicationReference, ProgressCallback<FdtList<TransactionResponse>> progressCallback)
        {
            Connection connection = GetConnection(communicationReference);
            if (connection == null)
            {
                operation.SetException(new FdtInvalidReferenceException("Invalid communication reference."));
                return;
            }
            // The log line includes the connect-order index, so host ("0") and later connections
            // can be told apart.
            TSLogHelper.WriteLog("Transaction CommunicationReference:"+ communicationReference.ToString()+" Index:"+GetCommRefIndex(connection.CommunicationReference), _deviceModel);

            // Moves the link out of Idle. It throws if a transaction is already running on this
            // reference, and because that happens before the try, the exception leaves this method
            // without FinishHandlingTransaction.
            StartHandlingTransactions(communicationReference);

            if (progressCallback != null)
            {
                // Reports 0% with no responses before the first request.
                progressCallback((new ProgressInfo<FdtList<TransactionResponse>>(0, null)), operation.AsyncState);
            }

            FdtList<TransactionResponse> responses = new FdtList<TransactionResponse>();
            try
            {
                // Counts requests answered without an exception, for the progress percentage.
                int i = 0;
                foreach (TransactionRequest request in requests)
                {
                    TransactionResponse response;
                    try
                    {
                        cancellationToken.ThrowIfCancellationRequested();
                        // Once Disconnect has asked to abort, each remaining request gets an error
                        // response and nothing is sent.
                        if (AbortPendingTransactionRequested(communicationReference))
                        {
                            response = CreateErrorTransactionResponse(communicationReference, request, CommunicationErrors.CommunicationErrorOther);
                        }
                        else
                        {
                            // The body is shared by every request on this connection, so the long
                            // address is cleared each time and then chosen by the rules below;
                            // those rules are the only place IsPassThrough changes, so otherwise
                            // it keeps its value from an earlier request.
                            connection.Body.LongAddress = "";
                            // The as-cast gives null for non-HART requests; the command-number
                            // reads below then throw, and the request is answered with an
                            // aborted-transaction error.
                            HartTransactionRequest hartrequest = request as HartTransactionRequest;


                            // In mux mode outside _isPF, a connection bound to a channel uses that
                            // channel's address from the table, unless its own cached address
                            // equals the host's. Example: channel 2 maps to "38,11,1,2,3", the
                            // reference has no cached address and the host is "38,11,9,9,9"; the
                            // body gets "38,11,1,2,3" and IsPassThrough becomes true.
                            if (_isPF==false && _commRef_Channel.ContainsKey(connection.CommunicationReference) && _isMux==1)
                            {
                                int channelId = _commRef_Channel[connection.CommunicationReference];
                                string longAdd = "";
                                if (_commRef_LongAddress.ContainsKey(connection.CommunicationReference))
                                {
                                    longAdd = _commRef_LongAddress[connection.CommunicationReference];
                                }

                                if (longAdd != _hostLongAddress && _channel_LongAddress.ContainsKey(channelId)  )
                                {
                                    longAdd = _channel_LongAddress[channelId];
                                    connection.Body.LongAddress = longAdd;
                                    if (_hostLongAddress != longAdd)
                                    {
                                        connection.Body.IsPassThrough = true;
                                    }
                                }

                            }

                            // In mux mode under _isPF, every non-host connection is sent
                            // pass-through; the channel's address is copied into the body and
                            // cached for the reference the first time.
                            if (GetCommRefIndex(connection.CommunicationReference) != "0" && _isMux == 1 && _isPF)
                            {
                                connection.Body.IsPassThrough = true;
                                if (_commRef_Channel.ContainsKey(connection.CommunicationReference))
                                {
                                    int channelId = _commRef_Channel[connection.CommunicationReference];

                                    if (_channel_LongAddress.ContainsKey(channelId))
                                    {
                                        connection.Body.LongAddress = _channel_LongAddress[channelId];
                                        if (!_commRef_LongAddress.ContainsKey(connection.CommunicationReference))
                                        {
                                            _commRef_LongAddress.Add(connection.CommunicationReference, _channel_LongAddress[channelId]);
                                        }
                                    }
                                }
                            }
                            // The host connection in mux mode is addressed by its own long address
                            // once a command 0 reply has supplied it.
                            if (GetCommRefIndex(connection.CommunicationReference) == "0" && _isMux == 1)
                            {
                                if (!String.IsNullOrEmpty(_hostLongAddress))
                                {
                                    connection.Body.LongAddress = _hostLongAddress;
                                }
                            }
                            // Without mux, a connection uses the long address learned from its own
                            // earlier command 0 replies, if any.
                            if (_isMux == 0)
                            {
                                if (_commRef_LongAddress.ContainsKey(connection.CommunicationReference))
                                {
                                    string longAdd = _commRef_LongAddress[connection.CommunicationReference];
                                    connection.Body.LongAddress = longAdd;
                                }
                            }
                            else
                            {
                                // Under _isPF a cached address overrides the channel address when
                                // it differs from the host's and has at least five comma-separated
                                // parts; a cached address equal to the host's turns pass-through
                                // off.
                                if (GetCommRefIndex(connection.CommunicationReference) != "0" && _commRef_LongAddress.ContainsKey(connection.CommunicationReference) && _isPF  )
                                {
                                    string longAdd = _commRef_LongAddress[connection.CommunicationReference];

                                    if (_hostLongAddress != longAdd)
                                    {
                                        if (longAdd.Split(',').Length >= 5)
                                        {
                                            connection.Body.IsPassThrough = true;
                                            connection.Body.LongAddress = longAdd;
                                        }
                                    }
                                    else
                                    {
                                        connection.Body.IsPassThrough = false;
                                    }
                                }

                                //Delete CH info
                                if (hartrequest.CommandNumber == 247 && _isPF == false )
                                {
                                    // On command 247 outside _isPF, the DTM's channel file is
                                    // reduced to the digits of its last line. Example: lines "3",
                                    // "5", "7" leave a file holding "7" and a newline.
                                    if (_commRef_DTMID.ContainsKey(connection.CommunicationReference))
                                    {
                                        string dtmId = _commRef_DTMID[connection.CommunicationReference];
                                        string file = MTLSUPPORT + dtmId +".txt";
                                        if (File.Exists(file))
                                        {
                                            try
                                            {
                                                LogWriteLock.TryEnterWriteLock(10000);
                                                string[] channel_ids = File.ReadAllLines(file);
                                                // An empty file gives no lines and is left as it is.
                                                if (channel_ids.Count() >= 1)
                                                {
                                                    
                                                    string id = Regex.Replace(channel_ids[channel_ids.Count() - 1], "[^0-9]+", "");
                                                    
                                                    if (File.Exists(file))
                                                    {
                                                        // Deleting and then writing replaces the whole file
                                                        // with the single id.
                                                        File.Delete(file);
                                                    }
                                                    File.WriteAllText(file, id + Environment.NewLine);
                                                    
                                                }
                                            }
                                            catch (Exception ex)
                                            {

                                            }
                                            finally
                                            {
                                                LogWriteLock.ExitWriteLock();
                                            }

                                        }
                                    }
                                }
                            }

                            // On non-host connections command 31 is sent as 253; the request
                            // object itself is changed, so the response and any later use of this
                            // request carry 253.
                            if (hartrequest.CommandNumber == 31 && GetCommRefIndex(connection.CommunicationReference) != "0" )
                            {
                                hartrequest.CommandNumber = 253;
                            }
                            // HandleTransactionRequest returns null for non-HART requests, and
                            // hartResponse is null in that case too.
                            response = HandleTransactionRequest(connection, request);
                            HartTransactionResponse hartResponse = response as HartTransactionResponse;
                            // A command 0 reply gives a long address built from bytes 1, 2, 9, 10
                            // and 11, with byte 1 masked to its low six bits. Example: byte 1 =
                            // 0xA6, byte 2 = 11 and bytes 9 to 11 = 1, 2, 3 give "38,11,1,2,3".
                            if (hartrequest.CommandNumber == 0 && hartResponse.CommunicationData != null && hartResponse.CommandNumber == 0)
                            {
                                byte[] hupdata = hartResponse.CommunicationData;

                                if (hupdata.Length > 10)
                                {
                                    string longAdd = (hupdata[1] & 0x3f) + "," + hupdata[2] + "," + hupdata[9] + "," + hupdata[10] + "," + hupdata[11];

                                    // Only the first address per reference is cached, while the
                                    // host's address is replaced on every command 0 reply it
                                    // receives.
                                    if (!_commRef_LongAddress.ContainsKey(communicationReference))
                                    {
                                        _commRef_LongAddress.Add(communicationReference, longAdd);
                                    }

                                    if (GetCommRefIndex(connection.CommunicationReference) == "0")
                                    {
                                        _hostLongAddress = longAdd;
                                    }

                                }
                            }

                            // Only the host connection in mux mode builds the channel table.
                            if (GetCommRefIndex(connection.CommunicationReference) == "0" && _isMux == 1)
                            {
                                // Channel infomation
                                if (hartResponse.CommunicationData != null && hartResponse.CommandNumber == 129)
                                {
                                    byte[] hupdata = hartResponse.CommunicationData;
                                    if (hupdata.Length >= 9)
                                    {
                                        // A command 129 reply gives one channel. Its zero-based
                                        // index in byte 0 becomes the one-based channel id, and
                                        // bytes 4 to 8 its address. The reply also switches to
                                        // _isPF mode and flags the next Connect to take this
                                        // channel. Example: byte 0 = 2 gives channel 3.
                                        int channelId = int.Parse(hupdata[0].ToString()) + 1;
                                        AddChannelLongAddress(channelId, (hupdata[4] & 0x3f) + "," + hupdata[5] + "," + hupdata[6] + "," + hupdata[7] + "," + hupdata[8]);
                                        _isPassthrough = true;
                                        _isPF = true;
                                        _PFchannelId = channelId;
                                    }
                                }
                                if (hartResponse.CommandNumber == 131 && hartResponse.CommunicationData != null)
                                {
                                    byte[] hupdata = hartResponse.CommunicationData;
                                    if (hartResponse.CommunicationData != null )
                                    { 
                                        if (hupdata.Length >= 11)
                                        {
                                            // A command 131 reply is a table of 11-byte records,
                                            // each with the address in bytes 0 to 4 and the
                                            // zero-based channel in byte 7; bytes short of a full
                                            // record are ignored. Example: 33 bytes give three
                                            // channels, the second read from bytes 11 to 15 with
                                            // its channel at byte 18.
                                            int channelNumber = hupdata.Length / 11;
                                            for (int i1 = 0; i1 < channelNumber; i1++)
                                            {
                                                int channelId = int.Parse(hupdata[i1 * 11 + 7].ToString())+1;

                                                AddChannelLongAddress(channelId, (hupdata[i1 * 11] & 0x3f) + "," + hupdata[i1 * 11 + 1] + "," + hupdata[i1 * 11 + 2] + "," + hupdata[i1 * 11 + 3] + "," + hupdata[i1 * 11 + 4]);

                                            }

                                        }
                                        // These flags change even when the data is shorter than
                                        // one record; _isPF is switched off.
                                        _isPassthrough = true;
                                        _isPF = false;
                                    }
                                }
                            }

                        }

                        // A null response arises when an abort was requested for a non-HART
                        // request, because CreateErrorTransactionResponse only builds HART
                        // responses. The operation fails, responses gathered so far are not
                        // returned, and the finally still returns the link to Idle.
                        if (response == null)
                        {
                            operation.SetException(new FdtInvalidReferenceException("Invalid communication reference."));
                            return;
                        }
                        // Command status 128, which HandleHARTTransactionRequest sets for any send
                        // failure, fails the whole operation; the return still runs the finally.
                        if ((response as HartTransactionResponse).Status.CommandStatus == 128)
                        {
                            operation.SetException(new FdtInvalidReferenceException("Invalid communication reference."));
                            return;
                        }



                        responses.Add(response);

                        i++;
                        // Integer percentage of the request count. Example: with 3 requests the
                        // callbacks report 33, 66 and 100.
                        int percentage = (i * 100) / requests.Count;
                        if (progressCallback != null)
                        {
                            progressCallback((new ProgressInfo<FdtList<TransactionResponse>>(percentage, responses)), operation.AsyncState);
                        }
                    }
                    catch (FdtOperationCancelledException)
                    {
                        // Cancellation and any other per-request failure become
                        // aborted-transaction error responses, and the loop moves on; after
                        // cancellation every remaining request throws again and is answered the
                        // same way.
                        response = CreateErrorTransactionResponse(communicationReference, request, CommunicationErrors.CommunicationErrorTransactionAborted);
                        responses.Add(response);
                    }
                    catch (Exception ex)
                    {
                        response = CreateErrorTransactionResponse(communicationReference, request, CommunicationErrors.CommunicationErrorTransactionAborted);
                        responses.Add(response);
                    }
                }
                if (progressCallback != null)
                {
                    // A final 100% report follows, even when the last per-request report was
                    // already 100.
                    progressCallback((new ProgressInfo<FdtList<TransactionResponse>>(100, responses)), operation.AsyncState);
                }
            }
            finally
            {
                // Always returns the link to Idle, which releases a Disconnect waiting in
                // WaitForIdle.
                FinishHandlingTransaction(communicationReference);
            }
            operation.SetResult(responses);
        }


        //##############################################################################
        private Connection ConnectToCommSerices(HartConnectRequest tbConnectRequest,bool bFirstConnect)
        {

            string uri = _deviceModel.OfflineDataset.GetServerUri();
            OfflineUiMessageHandler handler = new OfflineUiMessageHandler(_deviceModel);
            // The server URI and mux flag are refreshed on each connect, after the network
            // settings request has run.
            handler.HandlGetNetworkSettingsInfoRequest(new GetNetworkSettingsInfoRequest(Guid.NewGuid()));

            uri = _deviceModel.OfflineDataset.GetServerUri();

            _isMux = _deviceModel.OfflineDataset.GetGarvaVelCommModel()?.IsMux ?? 0;
            if (string.IsNullOrEmpty(uri))
            {
                uri =  "http://localhost:5000/api";
            }

            // Without a stored model, a default with start address 0 and COM port 5 is used; this
            // code does not store it back.
            var communicationModel = _deviceModel.OfflineDataset.GetGarvaVelCommModel();
            if (communicationModel == null)
            {
                communicationModel = new GarvaVelCommModel();
                communicationModel.StartAddress = 0;
                communicationModel.ComPort = 5;
            }
            // The server connection is looked up by URI and COM port.
            var mcsc = _deviceModel.DeviceServerConnections.GetConnection(uri,communicationModel.ComPort);
            // In mux mode only the first connection sets the short address on the model, and later
            // connections send whatever short address the model already carries; without mux,
            // every connection sends its own.
            if (_isMux == 1)
            {
                if (bFirstConnect)
                {
                    communicationModel.ShortAddress = tbConnectRequest.Address.ShortAddress;
                }
            }
            else
            {
                communicationModel.ShortAddress = tbConnectRequest.Address.ShortAddress;
            }
            Connection connection = new Connection(mcsc);
            connection.DeviceServerConnection.ShortAddress = tbConnectRequest.Address.ShortAddress.ToString();
            communicationModel.IsOpenClosePort = false;
            // The port is not opened or closed as part of this connect.
            CommonMessage commonmessage = connection.DeviceServerConnection.Connect(communicationModel);
            // A null reply or a result status of exactly "Error" returns null, without adding the
            // connection or connecting the parent channel.
            if (commonmessage == null || commonmessage.Result.Status == "Error")
            {
                return null;
            }
           
            connection.Body = commonmessage.Body;
            // A five-part long address in the reply switches the connect request to long
            // addressing with those bytes, and the caller's response then carries it; byte.Parse
            // throws for parts outside 0 to 255, which fails the Connect.
            if (connection.Body.LongAddress != null)
            {
                var items = connection.Body.LongAddress.Split(',');
                if (items.Length == 5)
                {
                    tbConnectRequest.Address.LongAddress.Address1 = byte.Parse(items[0]);
                    tbConnectRequest.Address.LongAddress.Address2 = byte.Parse(items[1]);
                    tbConnectRequest.Address.LongAddress.Address3 = byte.Parse(items[2]);
                    tbConnectRequest.Address.LongAddress.Address4 = byte.Parse(items[3]);
                    tbConnectRequest.Address.LongAddress.Address5 = byte.Parse(items[4]);
                    tbConnectRequest.Address.AddressingMode = Fdt.Dtm.Network.Hart.HartDeviceAddress.AddressingModeSelection.LongAddress;
                }
            }
            // The parent channel is connected for each successful connection;
            // DisconnectFromSimulator disconnects it when the last one is removed.
            _deviceModel.CommunicationHandler.ConnectToParentChannel();
            lock (_connectionLock)
            {
                _connections.Add(connection);
            }
            return connection;
        }

        //##############################################################################
        private void DisconnectFromSimulator(Connection connection)
        {
            // The whole disconnect runs under _connectionLock, so GetConnection callers wait
            // meanwhile.
            lock(_connectionLock)
            {
                if (connection != null)
                {
                    try
                    {
                        // The disconnect message carries the reference and the COM port the server
                        // reported at connect time.
                        GarvaVelCommModel m = new GarvaVelCommModel();
                        m.IsOpenClosePort = false;
                        m.CommunicationReference = connection.CommunicationReference.ToString();
                        m.ComPort = connection.Body.ComPort;
                        connection.DeviceServerConnection.Disconnect(m);
                    
                        _connections.Remove(connection);
                        if (_connections.Count == 0)
                        {
                            _deviceModel.CommunicationHandler.DisconnectFromParentChannel();
                        }

                    }
                    catch
                    {
                        // If the server disconnect throws, the parent channel is disconnected
                        // anyway, while the connection stays in the list.
                        _deviceModel.CommunicationHandler.DisconnectFromParentChannel();

                    }
                }
            }
        }
        //##############################################################################

        //##############################################################################
        private Connection GetConnection(Guid communicationReference)
        {
            Connection connection;
            lock (_connectionLock)
            {
                // Returns null for an unknown reference; Disconnect and Transaction turn that into
                // FdtInvalidReferenceException.
                connection = _connections.FirstOrDefault(conn => conn.CommunicationReference == communicationReference);
            }
            return connection;
        }
        //##############################################################################

        //##############################################################################
        private TransactionResponse HandleTransactionRequest(Connection connection, TransactionRequest request)
        {
            TransactionResponse response = null;

            // Only HART requests are handled; any other request yields null.
            if (request is HartTransactionRequest)
            {
                response = HandleHARTTransactionRequest(connection, request as HartTransactionRequest);
            }

            return response;
        }
        //##############################################################################

        //##############################################################################
        private TransactionResponse CreateErrorTransactionResponse(Guid communicationReference, TransactionRequest request, CommunicationErrors error)
        {
            TransactionResponse response = null;

            if (request is HartTransactionRequest)
            {
                HartTransactionRequest hartRequest = (HartTransactionRequest)request;
                // Builds a HART error reply with status 0x80, no data, the given error kind and
                // error code "546"; non-HART requests get null.
                HartStatus hartStatus = new HartStatus(0x80);
                response = new HartTransactionResponse(communicationReference, hartRequest.CommandNumber, false, hartStatus);
                response.ErrorInformation = new CommunicationError(error, communicationReference.ToString());
                response.ErrorInformation.ErrorCode = "546";
            }

            return response;
        }
        //##############################################################################

        //##############################################################################
        private HartTransactionResponse HandleHARTTransactionRequest(Connection connection, HartTransactionRequest HARTTransactionRequest)
        {
            byte[] data = HARTTransactionRequest.CommunicationData;
            // Fills the connection's shared body with the command number, reference, request bytes
            // and the model's Guid, then sends it.
            connection.Body.CmdNum = HARTTransactionRequest.CommandNumber;
            connection.Body.CommunicationReference = connection.CommunicationReference.ToString();

            if (data != null)
            {
                // BitConverter writes the bytes as hyphen-separated hex, so {0x0A, 0xFF} becomes
                // "0A-FF"; the reply is decoded the reverse way after its hyphens are removed.
                var hex = BitConverter.ToString(data);
                connection.Body.ReqPackage = hex;
            }
            else
            {
                connection.Body.ReqPackage = null;
            }
            connection.Body.Guid = _deviceModel.OfflineDataset.GetGarvaVelCommModel()?.Guid;

            HartStatus hartStatus = new HartStatus();

            CommonMessage message = null;
            try
            {
                message = connection.DeviceServerConnection.Transaction(connection.Body);
              
                // A null reply, a result status of "error" or a command status of 128 counts as
                // failure, and then device and command status are both set to 128.
                if (message == null || message.Result.Status == "error" || message.Body.CommandStatus == 128)
                {
                    if (message != null && message.Body != null)
                    {
                        TSLogHelper.WriteLog(message.Body, _deviceModel);
                    }

                    hartStatus.DeviceStatus = 128;
                    hartStatus.CommandStatus = 128;
                    TSLogHelper.WriteLog("Send HART Command Failure.", _deviceModel);

                }
                else if (message != null && message.Body != null && message.Body.ResPackage == null)
                {
                    // A reply without response data keeps the server's statuses but returns no
                    // data.
                    TSLogHelper.WriteLog(message.Body, _deviceModel);
                    hartStatus = new HartStatus(message.Body.DeviceStatus);
                    hartStatus.CommandStatus = message.Body.CommandStatus;

                    TSLogHelper.WriteLog("Recieve HART Command Data is Empty.", _deviceModel);
                }

                else
                {
                    hartStatus = new HartStatus(message.Body.DeviceStatus);
                    hartStatus.CommandStatus = message.Body.CommandStatus;
               
                }
            }
            catch (Exception ex)
            {
                // Any exception from the send, including a reply without a body reaching the
                // status check, gives the same 128 statuses.
                hartStatus.DeviceStatus = 128;
                hartStatus.CommandStatus = 128;
                TSLogHelper.WriteLog(" Server lost connection."+ex.Message, _deviceModel);
            }

          
            // The response always carries the request's command number and no burst frame.
            HartTransactionResponse response = new HartTransactionResponse
            {
                CommunicationReference = connection.CommunicationReference,
                CommandNumber = HARTTransactionRequest.CommandNumber,
                BurstFrame = false,
                Status = hartStatus
            };
            
            
            if (message != null && message.Body != null)
            {
                
                if (message.Body.ResPackage != null)
                {
                    response.CommunicationData = Common.StringToByteArray(message.Body.ResPackage.Replace("-", ""));
                
                }
                TSLogHelper.WriteLog(message.Body, _deviceModel);
            }
            return response;
        }
        //##############################################################################

        //##############################################################################
        private HartTransactionResponse CreateTbTransactionErrorResponse(Guid communicationReference, Byte commandNumber, Boolean burstFrame, CommunicationErrors communicationErrors)
        {
            // Builds a HART error reply with no data and no status, whose error source is the
            // DTM's GUI label.
            HartTransactionResponse response = new HartTransactionResponse();
            response.CommunicationReference = communicationReference;
            response.CommandNumber = commandNumber;
            response.BurstFrame = burstFrame;
            response.ErrorInformation = new CommunicationError(communicationErrors, _deviceModel.DtmComponent.RuntimeInformation.DtmSystemGuiLabel);

            return response;
        }
        //##############################################################################
        #endregion

        #region Private Methods

        //##############################################################################
        private void AddCommunicationLinkStateMachine(Guid communicationReference)
        {
            lock (_communicationLinkStateMachineTableLock)
            {
                // An existing machine is kept, so a repeated reference doesn't reset its state.
                if (_communicationLinkStateMachineTable.ContainsKey(communicationReference))
                {
                    return;
                }
                _communicationLinkStateMachineTable.Add(communicationReference, new CommunicationLinkStateMachine());
            }
        }
        //##############################################################################
        //##############################################################################
        private void AddCommRefAddress(Guid communicationReference, string type)
        {
            // The first index stored per reference is kept.
            if(_commRef_Index.ContainsKey(communicationReference))
            {
                return;
            }
            _commRef_Index.Add(communicationReference, type);
        }

        private void AddChannelLongAddress(int channelId,string longAddress)
        {
            // A later address for the same channel replaces the earlier one.
            if(_channel_LongAddress.ContainsKey(channelId))
            {
                _channel_LongAddress[channelId] = longAddress;
                return;
            }
            _channel_LongAddress.Add(channelId, longAddress);
        }
        //##############################################################################

        //##############################################################################
        private CommunicationLinkStateMachine GetCommunicationLinkStateMachine(Guid communicationReference)
        {
            lock (_communicationLinkStateMachineTableLock)
            {
                if (_communicationLinkStateMachineTable.ContainsKey(communicationReference))
                {
                    return _communicationLinkStateMachineTable[communicationReference];
                }
            }
            // Thrown when the reference has no machine; Transaction, Disconnect and
            // AbortPendingTransactionRequested rely on this to fail.
            throw new FdtOperationFailedException("Can't find the specific CommunicationLinkStateMachine.");
        }
        //##############################################################################
        //##############################################################################
        private string GetCommRefIndex(Guid communicationReference)
        {
            if (_commRef_Index.ContainsKey(communicationReference))
            {
                return _commRef_Index[communicationReference] ;
            }

            // This fallback text never equals "0", so Transaction treats an unknown reference as a
            // non-host connection.
            return "Not found DeviceType";
        }

        private string GetChannel_LongAddress(int channelId)
        {
            if (_channel_LongAddress.ContainsKey(channelId))
            {
                return _channel_LongAddress[channelId];
            }

            return "Not found device LongAddress";
        }
        //##############################################################################

        //##############################################################################
        private Boolean TryGetCommunicationLinkStateMachine(Guid communicationReference, out CommunicationLinkStateMachine communicationLinkStateMachine)
        {
            // Used from Transaction's finally, so a machine already removed by Disconnect or
            // AbortCommunicationLink doesn't throw there.
            lock (_communicationLinkStateMachineTableLock)
            {
                if (_communicationLinkStateMachineTable.ContainsKey(communicationReference))
                {
                    communicationLinkStateMachine = _communicationLinkStateMachineTable[communicationReference];
                    return true;
                }
            }
            communicationLinkStateMachine = null;
            return false;
        }
        //##############################################################################

        //##############################################################################
        private void RemoveCommunicationLinkStateMachine(Guid communicationReference)
        {
            lock (_communicationLinkStateMachineTableLock)
            {
                if (_communicationLinkStateMachineTable.ContainsKey(communicationReference))
                {
                    // Dispose closes the idle event; any later call on this machine would throw
                    // ObjectDisposedException.
                    _communicationLinkStateMachineTable[communicationReference].Dispose();
                    _communicationLinkStateMachineTable.Remove(communicationReference);
                }
            }
        }

        private void RemoveCommunicationDeviceType(Guid communicationReference)
        {
            // Clears the index, cached address and channel binding; once _commRef_Index is empty,
            // the next Connect restarts numbering at "0".
            if (_commRef_Index.ContainsKey(communicationReference))
            {
                _commRef_Index.Remove(communicationReference);
            }
            if (_commRef_LongAddress.ContainsKey(communicationReference))
            {
                _commRef_LongAddress.Remove(communicationReference);
            }
            if (_commRef_Channel.ContainsKey(communicationReference))
            {
                _commRef_Channel.Remove(communicationReference);
            }
        }
        //##############################################################################

        //##############################################################################
        private void StartHandlingTransactions(Guid communicationReference)
        {
            // Throws when the link is not Idle or has no machine, before any request is sent.
            CommunicationLinkStateMachine communicationLinkStateMachine = GetCommunicationLinkStateMachine(communicationReference);
            communicationLinkStateMachine.StartHandlingTransactions();
        }
        //##############################################################################

        //##############################################################################
        private void FinishHandlingTransaction(Guid communicationReference)
        {
            CommunicationLinkStateMachine communicationLinkStateMachine;
            if (TryGetCommunicationLinkStateMachine(communicationReference, out communicationLinkStateMachine))
            {
                communicationLinkStateMachine.FinishHandlingTransactions();
            }
        }
        //##############################################################################

        //##############################################################################
        private bool AbortPendingTransactionRequested(Guid communicationReference)
        {
            // Called inside Transaction's per-request try, so a missing machine becomes an
            // aborted-transaction error response.
            CommunicationLinkStateMachine communicationLinkStateMachine = GetCommunicationLinkStateMachine(communicationReference);
            return communicationLinkStateMachine.AbortPendingTransactionRequested();
        }
        //##############################################################################

        //##############################################################################
        private void AbortCommunicationLink(Guid communicationReference, string abortMessage)
        {
            // Drops the connection from the list without a server disconnect or a parent channel
            // disconnect.
            lock (_connectionLock)
            {
                // Remove the communication connection.
                Connection connection = _connections.FirstOrDefault(c => c.CommunicationReference == communicationReference);
                if (connection != null)
                {
                    _connections.Remove(connection);
                }
            }
            lock (_communicationLinkStateMachineTableLock)
            {
                // set the state of communication link
                if (_communicationLinkStateMachineTable.ContainsKey(communicationReference))
                {
                    CommunicationLinkStateMachine communicationLinkStateMachine = _communicationLinkStateMachineTable[communicationReference];
                    // Returning to Idle sets the idle event first, so any thread in WaitForIdle
                    // wakes before the machine is disposed.
                    communicationLinkStateMachine.AbortCommunicationLink();
                    communicationLinkStateMachine.Dispose();
                    _communicationLinkStateMachineTable.Remove(communicationReference);
                }
            }
            // inform the FDT container that the communication link has been aborted
            HartAbortMessage hartAbortMessage = new HartAbortMessage(communicationReference, new FdtList<AbortDetails>(new AbortDetails(abortMessage, _deviceModel.DtmComponent.RuntimeInformation.DtmSystemGuiLabel)));
            // Informs the container through the base class, giving the DTM's GUI label as the
            // source of the abort details.
            InformCommunicationLinkAborted(hartAbortMessage);
        }
        #endregion

        /// <summary>
        /// Tracks one link's state. The manual-reset event is signaled whenever the state is Idle,
        /// so WaitForIdle blocks until FinishHandlingTransactions or AbortCommunicationLink.
        /// StartHandlingTransactions moves Idle to HandlingTransactions, and the two
        /// pending-request calls move HandlingTransactions to AbortingPendingTransactions or
        /// FinalizingPendingTransactions.
        /// </summary>
        internal class CommunicationLinkStateMachine : IDisposable
        {
            private enum CommunicationLinkState
            {
                Idle,
                HandlingTransactions,
                AbortingPendingTransactions,
                FinalizingPendingTransactions
            }

            private readonly object _lock = new object();
            /// <summary>
            /// Starts signaled to match the initial Idle state.
            /// </summary>
            private ManualResetEvent _inIdleState = new ManualResetEvent(true);
            /// <summary>
            /// -1 passed to WaitOne means waiting with no timeout.
            /// </summary>
            public int Infinite = -1;
            private CommunicationLinkState _currentState = CommunicationLinkState.Idle;
            private bool _disposed;

            //##############################################################################
            public bool AbortPendingTransactionRequested()
            {
                // Every public method checks this flag first, outside the lock.
                if (_disposed)
                {
                    throw new ObjectDisposedException("The object has been disposed.");
                }
                lock (_lock)
                {
                    if (_currentState == CommunicationLinkState.AbortingPendingTransactions)
                    {
                        return true;
                    }
                    return false;
                }
            }
            //##############################################################################

            //##############################################################################
            public void WaitForIdle()
            {
                if (_disposed)
                {
                    throw new ObjectDisposedException("The object has been disposed.");
                }
                // Returns at once when the link is already Idle.
                _inIdleState.WaitOne(Infinite);
            }
            //##############################################################################

            //##############################################################################
            public void FinishHandlingTransactions()
            {
                if (_disposed)
                {
                    throw new ObjectDisposedException("The object has been disposed.");
                }
                lock (_lock)
                {
                    // Signals waiters and returns to Idle from any state.
                    _inIdleState.Set();
                    _currentState = CommunicationLinkState.Idle;
                }
            }
            //##############################################################################

            //##############################################################################
            public void StartHandlingTransactions()
            {
                if (_disposed)
                {
                    throw new ObjectDisposedException("The object has been disposed.");
                }
                lock (_lock)
                {
                    // Only one transaction run at a time per link; a second start while not Idle
                    // throws.
                    if (_currentState != CommunicationLinkState.Idle)
                    {
                        throw new FdtOperationFailedException("The method 'StartHandlingTransactions' is only allowed when the communication link is in 'CommunicationLinkState.Idle' state.");
                    }
                    _inIdleState.Reset();
                    _currentState = CommunicationLinkState.HandlingTransactions;
                }
            }
            //##############################################################################

            //##############################################################################
            public void AbortPendingTransactions()
            {
                if (_disposed)
                {
                    throw new ObjectDisposedException("The object has been disposed.");
                }
                lock (_lock)
                {
                    // Aborting an idle link does nothing; from the aborting or finalizing state it
                    // throws.
                    if (_currentState == CommunicationLinkState.Idle)
                    {
                        return;
                    }
                    if (_currentState == CommunicationLinkState.HandlingTransactions)
                    {
                        _inIdleState.Reset();
                        _currentState = CommunicationLinkState.AbortingPendingTransactions;
                        return;
                    }
                    throw new FdtOperationFailedException("The method 'AbortPendingTransactions' is only allowed when the communication link is in 'CommunicationLinkState.Idle' or 'CommunicationLinkState.AbortingPendingTransactions' state.");
                }
            }
            //##############################################################################

            //##############################################################################
            public void FinalizePendingTransaction()
            {
                if (_disposed)
                {
                    throw new ObjectDisposedException("The object has been disposed.");
                }
                lock (_lock)
                {
                    // Finalizing an idle link does nothing; from the aborting or finalizing state
                    // it throws.
                    if (_currentState == CommunicationLinkState.Idle)
                    {
                        return;
                    }
                    if (_currentState == CommunicationLinkState.HandlingTransactions)
                    {
                        _inIdleState.Reset();
                        _currentState = CommunicationLinkState.FinalizingPendingTransactions;
                        return;
                    }
                    throw new FdtOperationFailedException("The method 'FinalizePendingTransaction' is only allowed when the communication link is in 'CommunicationLinkState.Idle' or 'CommunicationLinkState.AbortingPendingTransactions' state.");
                }
            }
            //##############################################################################

            //##############################################################################
            public void AbortCommunicationLink()
            {
                if (_disposed)
                {
                    throw new ObjectDisposedException("The object has been disposed.");
                }
                lock (_lock)
                {
                    // Forces Idle from any state and releases waiters.
                    _inIdleState.Set();
                    _currentState = CommunicationLinkState.Idle;
                }
            }
            //##############################################################################

            //##############################################################################
            public void Close()
            {
                Dispose();
            }
            //##############################################################################

            //##############################################################################
            public void Dispose()
            {
                Dispose(true);
            }
            //##############################################################################

            //##############################################################################
            protected virtual void Dispose(bool disposing)
            {
                // A second Dispose does nothing.
                if (_disposed)
                {
                    return;
                }
                if (disposing)
                {
                    _inIdleState.Close();
                    // The event is null afterwards; the _disposed checks keep the other methods
                    // from reaching it.
                    _inIdleState = null;
                }
                _disposed = true;
            }
            //##############################################################################
        }
    }
}
