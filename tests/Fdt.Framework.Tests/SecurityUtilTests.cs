/*
 * Tests SecurityUtil.GetAccess, which picks the availability of an action for a user level from a
 * list of SecurityAtom entries. Securities builds two atoms for the same action. The expected
 * results show that the first matching atom decides, and that an action with no atom at all yields
 * Disable.
 */
using System.Collections;
using Fdt.NI.Security;
using Xunit;
using userLevelEnum = Fdt.Xml.FDTUserInformationSchema.FDTUserInformation.userLevelEnum;

namespace Fdt.Framework.Tests
{
    public class SecurityUtilTests
    {
        private static ArrayList Securities()
        {
            SecurityAtom write = new SecurityAtom();
            write.Action = "FmsWriteRequest";
            write.Observer = ActionAvailabilityEnum.Hidden;
            write.Operator = ActionAvailabilityEnum.Disable;
            write.Maintenance = ActionAvailabilityEnum.Enable;

            // Same action as the first atom, so it is never reached: the planning engineer gets
            // Enable from the first atom rather than Hidden from this one.
            SecurityAtom shadowed = new SecurityAtom();
            shadowed.Action = "FmsWriteRequest";
            shadowed.Planning = ActionAvailabilityEnum.Hidden;

            return new ArrayList { write, shadowed };
        }

        [Theory]
        [InlineData(userLevelEnum.observer, ActionAvailabilityEnum.Hidden)]
        [InlineData(userLevelEnum.@operator, ActionAvailabilityEnum.Disable)]
        [InlineData(userLevelEnum.maintenance, ActionAvailabilityEnum.Enable)]
        [InlineData(userLevelEnum.planningEngineer, ActionAvailabilityEnum.Enable)]
        public void EachUserLevelGetsItsOwnAvailabilityFromTheFirstMatchingAtom(userLevelEnum level, ActionAvailabilityEnum expected)
        {
            Assert.Equal(expected, SecurityUtil.GetAccess(Securities(), "FmsWriteRequest", level));
        }

        [Fact]
        public void AnActionWithoutAtomIsDisabled()
        {
            Assert.Equal(ActionAvailabilityEnum.Disable, SecurityUtil.GetAccess(Securities(), "FmsReadRequest", userLevelEnum.planningEngineer));
        }
    }
}
