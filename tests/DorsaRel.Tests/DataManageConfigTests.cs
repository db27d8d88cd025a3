/*
 * Checks that DataManageConfig for type 26058 names the clear bits of a fault mask and the set
 * bits of a status value.
 */
using Xunit;

namespace DorsaRel.Tests
{
    public class DataManageConfigTests
    {
        [Fact]
        public void FaultMaskListsTheClearBitsAndStatusTheSetOnes()
        {
            DataManageConfig config = new DataManageConfig("26058");

            Assert.Equal(" Fault 1; ", config.GetFaultMaskStr("FEFFFFFFFFFF"));
            Assert.Equal(" Fault 2;  Fault 10; ", config.GetStatusStr("020200000000"));
        }
    }
}
