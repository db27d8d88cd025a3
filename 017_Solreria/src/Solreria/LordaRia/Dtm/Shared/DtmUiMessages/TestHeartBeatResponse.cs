/*
 * Declares two responses extending DtmResponseMessage. TestHeartBeatResponse carries an integer
 * status code. TestConnectResponse carries a success flag.
 */
using Fdt.Dtm;
using System.Runtime.Serialization;


    namespace Solreria.LordaRia.Dtm.Shared.DtmUiMessages
    {
        [DataContract]
        public class TestHeartBeatResponse : DtmResponseMessage
        {
            /// <summary>
            /// 状态  101  102 未启动
            /// </summary>
            [DataMember]
            public int iStatus { get; set; }


        }
    [DataContract]
    public class TestConnectResponse : DtmResponseMessage
    {
        [DataMember]
        public bool bIsSuccess { get; set; }

       
    }

}
