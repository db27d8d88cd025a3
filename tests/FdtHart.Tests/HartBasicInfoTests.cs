/*
 * Checks that HartBasicInfo exposes a fixed HART protocol GUID. It also checks that
 * CreateBusCategory builds a category carrying that GUID, the name HART and the requested type,
 * for both Physical and Protocol.
 */
using System;
using Fdt;
using Fdt.Hart;
using Xunit;

namespace FdtHart.Tests
{
    public class HartBasicInfoTests
    {
        [Fact]
        public void BusCategoriesNameTheHartProtocol()
        {
            BusCategory physical = HartBasicInfo.CreateBusCategory(BusCategory.CategoryType.Physical);

            Assert.Equal(new Guid("036d1498-387b-11d4-86e1-00e0987270b9"), HartBasicInfo.ProtocolId);
            Assert.Equal(HartBasicInfo.ProtocolId, physical.ProtocolId);
            Assert.Equal("HART", physical.ProtocolName);
            Assert.Equal(BusCategory.CategoryType.Physical, physical.CommunicationType);
            Assert.Equal(BusCategory.CategoryType.Protocol, HartBasicInfo.CreateBusCategory(BusCategory.CategoryType.Protocol).CommunicationType);
        }
    }
}
