/*
 * Identifies an object by a Guid plus the assembly-qualified name of an interface, and is
 * serializable as a data contract. Equality and hashing use both values, so two references match
 * only when the Id and the interface name are both equal.
 */
using System;
using System.Runtime.Serialization;

namespace Cynorix.ClrExtension.Common.Messages
{
    [DataContract]
    public class ObjectReference
    {
        private Guid _id;

        /// <summary>
        /// Each call draws a fresh random Id, so two references built from the same type do not
        /// compare equal.
        /// </summary>
        public ObjectReference(Type interfaceType)
        {
            if (interfaceType == null)
            {
                throw new ArgumentNullException("interfaceType");
            }

            Id = Guid.NewGuid();
            ImplementedInterface = interfaceType.AssemblyQualifiedName;
        }

        /// <summary>
        /// Stores the values as given with no null check, so ImplementedInterface may be null.
        /// </summary>
        public ObjectReference(Guid id, string implementedInterface)
        {
            Id = id;
            ImplementedInterface = implementedInterface;
        }

        [DataMember]
        public Guid Id
        {
            get { return _id; }
            private set { _id = value; }
        }

        [DataMember]
        public String ImplementedInterface { get; private set; }

        public override String ToString()
        {
            return String.Format(System.Globalization.CultureInfo.InvariantCulture,
                                 "ObjectReference[{0},{1}]", Id, ImplementedInterface);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ObjectReference);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Multiplying the Id hash by 397 before the XOR mixes the two parts, and a null
                // name contributes 0.
                return (_id.GetHashCode()*397) ^ (ImplementedInterface != null ? ImplementedInterface.GetHashCode() : 0);
            }
        }

        protected bool Equals(ObjectReference other)
        {
            if (other == null)
            {
                return false;
            }

            // The static string.Equals compares ordinally and treats two null names as equal.
            return _id.Equals(other._id) && string.Equals(ImplementedInterface, other.ImplementedInterface);
        }
    }
}
