using System.Collections;
using System.Runtime.InteropServices;
using CommonServices.Enterprise.Data;

namespace Fdt.NI.Security
{
	/// <summary>
	/// Bindable list of SecurityAtomRook wrappers, the data source of the security tree lists.
	/// </summary>
	[ComVisible(false)]
	public class SecurityAtomRookContainer : DataComponentContainer
	{
		public SecurityAtomRookContainer()
			: base(typeof(SecurityAtomRook))
		{
		}

		public int Add(SecurityAtomRook rook)
		{
			return ((IList)this).Add(rook);
		}

		public void Clear()
		{
			((IList)this).Clear();
		}
	}
}
