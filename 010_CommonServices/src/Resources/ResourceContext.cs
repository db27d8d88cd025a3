using System;
using System.Resources;

namespace CommonServices.Resources
{
	// Used to store context to a specific instance of the ResourceChecker.
	internal class ResourceContext
	{
		/// <summary>
		/// Public fields with no checks, so either may be left null.
		/// </summary>
		public Type Type;
		public ResourceManager Resource;
	}

}
