using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Cynorix.ClrExtension.Common.Messages
{
    /// <summary>
    /// Names the member a remote call addresses: its kind, name, declaring interface and
    /// parameter types (assembly-qualified names), plus the id of the asynchronous call it
    /// belongs to.
    /// </summary>
    [DataContract]
    internal class MethodReference
    {
        public MethodReference(MethodType methodType)
            : this(methodType, null)
        {
        }

        public MethodReference(MethodType methodType, String name)
        {
            MethodType = methodType;
            Name = name;
        }

        [DataMember]
        public MethodType MethodType { get; private set; }

        [DataMember]
        public String Name { get; private set; }

        /// <summary>
        /// Assembly-qualified name of the interface declaring the member; empty means the
        /// interface of the target reference.
        /// </summary>
        [DataMember]
        public String Interface { get; set; }

        /// <summary>
        /// Null for a member without parameters.
        /// </summary>
        [DataMember]
        public List<String> ParameterTypes { get; set; }

        [DataMember]
        public Guid AsyncResultReference { get; set; }

        public override String ToString()
        {
            return String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1}.{2}", MethodType, Interface, Name);
        }
    }
}
