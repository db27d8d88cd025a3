/*
 * Checks that an ObjectReference keeps its equality and hash code through DataContractSerializer,
 * and that equality needs both the same Id and the same type.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using Cynorix.ClrExtension.Common.Messages;
using Xunit;

namespace CynorixClrExtensionCommonMessage.Tests
{
    public class ObjectReferenceTests
    {
        [Fact]
        public void ReferenceCrossesTheWireAndStaysEqual()
        {
            var sent = new ObjectReference(typeof(IDisposable));
            var serializer = new DataContractSerializer(typeof(ObjectReference));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, sent);
            stream.Position = 0;
            var received = (ObjectReference)serializer.ReadObject(stream);

            Assert.Equal(sent, received);
            Assert.Equal(sent.GetHashCode(), received.GetHashCode());
            // Two references created from the same type still differ, so each construction must
            // produce its own Id.
            Assert.NotEqual(sent, new ObjectReference(typeof(IDisposable)));
            // Same Id but a different assembly-qualified type name is still unequal.
            Assert.NotEqual(sent, new ObjectReference(sent.Id, typeof(IComparable).AssemblyQualifiedName));
        }
    }
}
