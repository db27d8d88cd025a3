/*
 * Packs a transporter message into two strings and unpacks it again: the message's
 * assembly-qualified type name and a body that ParameterCarrier serializes for exactly that type.
 * Unpackage reverses Package by resolving the name with TypeParser and deserializing the body as
 * that type, so the receiving side must be able to load the same type.
 */
using System;
using Cynorix.ClrExtension.Common.ObjectManagement.Internals;

namespace Cynorix.ClrExtension.Common.Messages
{
    /// <summary>
    /// A transporter message packed for the wire: the message's type name and its data contract
    /// form.
    /// </summary>
    internal class TransporterEnvelope
    {
        public TransporterEnvelope(String messageType, String body)
        {
            MessageType = messageType;
            Body = body;
        }

        public String MessageType { get; private set; }

        public String Body { get; private set; }

        public static TransporterEnvelope Package(TransporterMessage message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }

            Type type = message.GetType();
            // The runtime type, not the static one, is recorded, so a derived request comes back
            // as itself.
            return new TransporterEnvelope(type.AssemblyQualifiedName, ParameterCarrier.Serialize(message, type));
        }

        public TransporterMessage Unpackage()
        {
            return (TransporterMessage)ParameterCarrier.Deserialize(Body, TypeParser.GetType(MessageType));
        }
    }
}
