namespace Fdt.NI.Security
{
	using System;
    using System.Collections;
    using System.Runtime.InteropServices;
	using Xml.FDTUserInformationSchema;
    using CommonServices.Communication;

	/// <summary>
	/// This class maps FDT security levels to the DD Source security Levels
	/// </summary>
	[ComVisible(false)]
	public abstract class SecurityUtil
	{
		/// <summary>
		/// Gets the Security level at the specified action
		/// </summary>
		public static ActionAvailabilityEnum GetAccess(ArrayList securitylist, string action, FDTUserInformation.userLevelEnum level)
		{
			// The first atom whose Action matches decides the result, so a duplicate entry for the
			// same action is never consulted.
			foreach(SecurityAtom atom in securitylist)
			{
                if (atom.Action == action)
					switch(level)
					{
						case FDTUserInformation.userLevelEnum.observer:
							return atom.Observer;

						case FDTUserInformation.userLevelEnum.@operator:
							return atom.Operator;

						case FDTUserInformation.userLevelEnum.maintenance:
							return atom.Maintenance;

						case FDTUserInformation.userLevelEnum.planningEngineer:
							return atom.Planning;
					}
			}
			// An unknown action, an empty list, or a level outside the four handled cases all fall
			// through to Disable.
			return ActionAvailabilityEnum.Disable;
		}

	}
}
