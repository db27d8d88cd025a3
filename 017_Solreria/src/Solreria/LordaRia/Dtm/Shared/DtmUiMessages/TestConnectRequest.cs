/*
 * Declares two requests. TestHeartBeatRequest carries only the invoke id it passes to RequestBase.
 * TestConnectRequest also has a ServerUri data member, which callers set after construction.
 */
using SydaRio.DtmManager.DtmUiMessages;
using System;
using System.Runtime.Serialization;


    namespace Solreria.LordaRia.Dtm.Shared.DtmUiMessages
    {
        [DataContract]
        public class TestHeartBeatRequest : RequestBase
        {
            public TestHeartBeatRequest(Guid invokeId) : base(invokeId)
            {

            }
        }
        [DataContract]
    public class TestConnectRequest : RequestBase
    {
        public TestConnectRequest(Guid invokeId) : base(invokeId)
        {

        }
        [DataMember]
        public string ServerUri { get; set; }
    }


}
