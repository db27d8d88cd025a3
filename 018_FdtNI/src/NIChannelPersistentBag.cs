/*
 * Holds per-channel settings; each property setter throws ArgumentException on an out-of-range
 * value before assigning, so a rejected set leaves the previous value unchanged.
 */
using System;
using System.Runtime.InteropServices;
namespace Fdt.NI
{
	[ComVisible(false)]
	public class NIChannelPersistentBag
	{
		// Fields
		public bool DedicatedRequestPool;
		/// <summary>
		/// Defaults to 1, the smallest value the setter accepts.
		/// </summary>
		private int m_MaxSimultaneousRequests = 1;
		/// <summary>
		/// Starts at 0, which is also the setter's lower bound.
		/// </summary>
		private int m_PDRecoveryTimeOut;
		/// <summary>
		/// Both timeouts default to -1, the lowest value their setters allow.
		/// </summary>
		private int m_RequestTimeOut = -1;
		private int m_ResponseTimeOut = -1;
		public string ChannelTag = string.Empty;
		public string BoardInterfaceDeviceID = string.Empty;
		public string BoardInterfaceName = string.Empty;
		// Properties
		public int MaxSimultaneousRequests
		{
			get
			{
				return this.m_MaxSimultaneousRequests;
			}
			set
			{
				// For example, 0 or any negative value throws.
				if (value < 1)
				{
					throw new ArgumentException("Value must be equal or greater than 1!");
				}
				this.m_MaxSimultaneousRequests = value;
			}
		}
		public int RequestTimeOut
		{
			get
			{
				return this.m_RequestTimeOut;
			}
			set
			{
				// -1 itself passes; -2 throws.
				if (value < -1)
				{
					throw new ArgumentException("Value must be equal or greater than -1!");
				}
				this.m_RequestTimeOut = value;
			}
		}
		public int ResponseTimeOut
		{
			get
			{
				return this.m_ResponseTimeOut;
			}
			set
			{
				if (value < -1)
				{
					throw new ArgumentException("Value must be equal or greater than -1!");
				}
				this.m_ResponseTimeOut = value;
			}
		}
		public int PDRecoveryTimeOut
		{
			get
			{
				return this.m_PDRecoveryTimeOut;
			}
			set
			{
				if (value < 0)
				{
					throw new ArgumentException("Value must be equal or greater than 0!");
				}
				this.m_PDRecoveryTimeOut = value;
			}
		}
	}
}
