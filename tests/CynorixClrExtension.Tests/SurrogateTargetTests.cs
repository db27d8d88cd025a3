/*
 * Checks that a SurrogateTarget survives DataContractSerializer with equality and hash code
 * intact. Equality compares the CLR version only by major and minor number, together with the
 * platform, and the constructor rejects a null CLR.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using Cynorix.ClrExtension;
using Fdt.Deployment;
using Xunit;

namespace CynorixClrExtension.Tests
{
    public class SurrogateTargetTests
    {
        [Fact]
        public void TargetCrossesTheWireAndMatchesByMajorMinorAndPlatform()
        {
            // Version 4.0.30319 on X86 is the reference value every later comparison is made
            // against.
            var sent = new SurrogateTarget(new TargetCLR { CLRVersionNumber = new Version(4, 0, 30319) }, TargetPlatform.X86);
            var serializer = new DataContractSerializer(typeof(SurrogateTarget));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, sent);
            stream.Position = 0;
            var received = (SurrogateTarget)serializer.ReadObject(stream);

            Assert.Equal(sent, received);
            Assert.Equal(sent.GetHashCode(), received.GetHashCode());
            Assert.Equal(sent, new SurrogateTarget(new TargetCLR { CLRVersionNumber = new Version(4, 0, 1, 2) }, TargetPlatform.X86));
            // A different major or minor version breaks equality even on the same platform.
            Assert.NotEqual(sent, new SurrogateTarget(new TargetCLR { CLRVersionNumber = new Version(2, 0) }, TargetPlatform.X86));
            // Same major and minor number but another platform, so the platform alone makes them
            // unequal.
            Assert.NotEqual(sent, new SurrogateTarget(new TargetCLR { CLRVersionNumber = new Version(4, 0) }, TargetPlatform.X64));
            Assert.Throws<ArgumentNullException>(() => new SurrogateTarget(null, TargetPlatform.X86));
        }
    }
}
