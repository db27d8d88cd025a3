using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using Cynorix.ClrExtension.Common.ObjectManagement.Internals;

namespace Cynorix.ClrExtension.Common.Messages
{
    /// <summary>
    /// Carries one argument or result of a remote call: either a value, serialized with the
    /// data contract serializer under its runtime type, or a reference to an object that stays
    /// in the table of the sending side.
    /// </summary>
    [DataContract]
    internal class ParameterCarrier
    {
        private ParameterCarrier()
        {
        }

        public ParameterCarrier(ObjectReference objectReference)
        {
            if (objectReference == null)
            {
                throw new ArgumentNullException("objectReference");
            }

            ObjectReference = objectReference;
        }

        [DataMember]
        public ObjectReference ObjectReference { get; private set; }

        /// <summary>
        /// Assembly-qualified name of the carried value's runtime type; null for a null value.
        /// </summary>
        [DataMember]
        public String ValueType { get; private set; }

        [DataMember]
        public String Value { get; private set; }

        public Boolean IsObjectReference
        {
            get { return ObjectReference != null; }
        }

        public static ParameterCarrier Create<T>(T value)
        {
            var carrier = new ParameterCarrier();
            if (value != null)
            {
                Type type = value.GetType();
                carrier.ValueType = type.AssemblyQualifiedName;
                carrier.Value = Serialize(value, type);
            }

            return carrier;
        }

        /// <summary>
        /// Returns the carried value; an object reference cannot be resolved here, that needs the
        /// object table.
        /// </summary>
        public static Object Resolve(ParameterCarrier carrier)
        {
            if (carrier == null)
            {
                return null;
            }

            if (carrier.IsObjectReference)
            {
                throw new InvalidOperationException("An object reference must be resolved by the object table.");
            }

            if (carrier.ValueType == null)
            {
                return null;
            }

            return Deserialize(carrier.Value, TypeParser.GetType(carrier.ValueType));
        }

        public ObjectReference ResolveObjectReference()
        {
            return ObjectReference;
        }

        internal static String Serialize(Object value, Type type)
        {
            var serializer = new DataContractSerializer(type);
            var builder = new StringBuilder();
            using (var writer = XmlWriter.Create(builder))
            {
                serializer.WriteObject(writer, value);
            }

            return builder.ToString();
        }

        internal static Object Deserialize(String value, Type type)
        {
            var serializer = new DataContractSerializer(type);
            using (var reader = XmlReader.Create(new StringReader(value)))
            {
                return serializer.ReadObject(reader);
            }
        }
    }
}
