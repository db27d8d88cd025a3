using System;
using System.IO;
using System.Xml.Serialization;

namespace CommonServices
{
	/// <summary>
	/// Application settings kept as XML in a file named after the section, in the application data
	/// folder of the user group, under the name of the settings' assembly.
	/// </summary>
	public class AppSettingsBase
	{
		private AppStorageType m_StorageType;
		private UserGroupType m_UserGroup;
		private string m_Section;

		/// <summary>
		/// Raised by the settings when one of them changes.
		/// </summary>
		public event EventHandler Changed;

		public AppSettingsBase()
		{
		}

		public AppSettingsBase(AppStorageType storageType, string section, UserGroupType userGroup)
		{
			m_StorageType = storageType;
			m_Section = section;
			m_UserGroup = userGroup;
		}

		protected void FireChanged(EventArgs e)
		{
			EventHandler handler = Changed;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		public static AppSettingsBase Load(Type type, string section, AppStorageType storageType, UserGroupType userGroup)
		{
			string path = StoragePath(type, section, storageType, userGroup);
			AppSettingsBase settings;
			try
			{
				using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
				{
					settings = (AppSettingsBase)new XmlSerializer(type).Deserialize(stream);
				}
			}
			catch (Exception ex)
			{
				throw new AppSettingsException("Settings '" + path + "' cannot be loaded!", ex);
			}
			settings.m_StorageType = storageType;
			settings.m_Section = section;
			settings.m_UserGroup = userGroup;
			return settings;
		}

		/// <summary>
		/// Writes the settings where they were loaded from or where the constructor placed them.
		/// </summary>
		public void Save()
		{
			if (m_Section == null)
			{
				throw new AppSettingsException("The settings have no section to be saved to!");
			}
			string path = StoragePath(GetType(), m_Section, m_StorageType, m_UserGroup);
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(path));
				using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
				{
					new XmlSerializer(GetType()).Serialize(stream, this);
				}
			}
			catch (Exception ex)
			{
				throw new AppSettingsException("Settings '" + path + "' cannot be saved!", ex);
			}
		}

		private static string StoragePath(Type type, string section, AppStorageType storageType, UserGroupType userGroup)
		{
			if (storageType != AppStorageType.File)
			{
				throw new NotSupportedException("Settings are kept in files only, not in " + storageType + "!");
			}
			Environment.SpecialFolder folder = (userGroup == UserGroupType.AllUsers)
				? Environment.SpecialFolder.CommonApplicationData
				: Environment.SpecialFolder.LocalApplicationData;
			string file = Path.HasExtension(section) ? section : section + ".xml";
			return Path.Combine(Path.Combine(Environment.GetFolderPath(folder), type.Assembly.GetName().Name), file);
		}
	}
}
