/*
 * Serializable surrogate settings: two configuration strings, a shutdown flag and an in-process
 * child process manager.
 */
using System;
using System.Runtime.Serialization;

namespace Cynorix.ClrExtension
{
    [DataContract]
    public class SurrogateConfiguration
    {
        public SurrogateConfiguration()
        {
            // This default applies only to instances created with new. The data contract
            // serializer does not run constructors, so a deserialized instance that lacks this
            // member gets false.
            ForceShutdown = true;
        }

        [DataMember]
        public String InteractionManagerConfiguration { get; set; }

        [DataMember]
        public String AppDomainExtensionConfiguration { get; set; }

        [DataMember]
        public Boolean ForceShutdown { get; set; }

        /// <summary>
        /// This property is not a DataMember, so it is never serialized and must be set in-process.
        /// </summary>
        public IChildProcessManager ChildProcessManager { get; set; }
    }
}
