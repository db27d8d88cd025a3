/*
 * Holds the default TM settings in a per-user file through AppSettingsBase and adds one flag whose
 * setter raises the change notification. The static Load fixes the storage to a file for the
 * current user and casts the result.
 */
using System;
using System.Runtime.InteropServices;
using CommonServices;

namespace Fdt
{
	/// <summary>
	/// This class handle all the default settings of a TM
	/// </summary>
	[ComVisible(false)]
	public class TMSettings : AppSettingsBase
	{
		private bool m_InitialTraceToEventLog;

		public TMSettings(string v_File)
            : base(AppStorageType.File, v_File, UserGroupType.CurrentUser)
        {}

		public TMSettings()
		{}

		public bool InitialTraceToEventLog
		{
			get { return m_InitialTraceToEventLog; }
			set 
			{
				m_InitialTraceToEventLog = value;
				base.FireChanged(null);
			}
		}

		public static new TMSettings Load(Type v_Type, string v_Section)
		{
			// The cast throws unless the loaded object is a TMSettings.
			return (TMSettings)Load(v_Type, v_Section, AppStorageType.File, UserGroupType.CurrentUser);
		}
	}
}
