using System.Runtime.InteropServices;

using Jigfdt.Fdt100;
using Fdt.Communication;
using Fdt.Communication.H1;
using FF.FMS;

namespace Fdt.NI.Communication 
{	
	/// <summary>
	/// Adds functionality to H1FmsSession.
	/// </summary>
	[ComVisible(false)]
	public class NIFmsSession : H1FmsSession, 
                                BoardUtils.IPDSession, 
                                BoardUtils.IVFDSession
	{
		/// <summary>
		/// Ctor.
		/// </summary>
		/// <param name="recipient">Who to notify on incoming communication events.</param>
		public NIFmsSession(IFdtCommunicationEvents recipient,
		                    BoardUtils.PhysicalDevice pDevice,
		                    uint pdDesc,
		                    uint vfdDesc,
		                    BoardUtils.VFDevice vfDevice
                            )
			:
			base(recipient)
		{
			// Stored as given, without null or range checks. The caller must pass each descriptor
			// together with the device it belongs to.
			m_pDevice = pDevice;
			m_pdDesc  = pdDesc;

			m_VFDevice	= vfDevice;
			m_VFDDesc	= vfdDesc;
		}		

		#region IPDSession Members

		/// <summary>
		/// PhysicalDevice
		/// </summary>
		public BoardUtils.PhysicalDevice PDevice
		{
			get
			{
				return m_pDevice;
			}
		}

		/// <summary>
		/// PD Descriptor
		/// </summary>
		public uint PDDesc
		{
			get
			{
				return m_pdDesc;
			}
		}

		#endregion

		#region IVFDSession Members
		/// <summary>
		/// VFD Id
		/// </summary>
		public uint VFDDesc
		{
			get
			{
				return m_VFDDesc;
			}
		}

		/// <summary>
		/// VFD
		/// </summary>
		public BoardUtils.VFDevice VFDevice 
		{
			get
			{
				return m_VFDevice;
			}
		}
		#endregion

		#region Private members

		// The physical device represented by the PDDesc
		private BoardUtils.PhysicalDevice m_pDevice;

		/// <summary>
		/// Internal rather than private, so code in the same assembly can reassign it. Any
		/// reassignment has to keep it paired with m_pDevice. The same applies to m_VFDDesc and
		/// m_VFDevice.
		/// </summary>
		internal uint m_pdDesc;

		//m_pdDesc should always be a descriptor for m_pDevice
		//and m_VFDDesc should always be a descriptor for m_VFDevice

		// The virtual field device
		private BoardUtils.VFDevice m_VFDevice;

		// The VFD descriptor
		internal uint m_VFDDesc;
		#endregion
	}

}
