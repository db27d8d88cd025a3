/*
 * Serializable wrapper that identifies a host window by a single Guid.
 */
using System;
using System.Runtime.Serialization;

namespace Cynorix.ClrExtension
{
    [DataContract]
    public class HostWindowReference : Fdt.FdtDatatype<HostWindowReference>
    {
        /// <summary>
        /// Leaves Reference as Guid.Empty until it is set.
        /// </summary>
        public HostWindowReference()
        {
        }

        public HostWindowReference(Guid reference)
        {
            Reference = reference;
        }

        [DataMember(IsRequired = true)]
        public Guid Reference { get; set; }
    }
}
