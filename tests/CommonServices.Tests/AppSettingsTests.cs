using System;
using System.IO;
using CommonServices;
using Xunit;

namespace CommonServices.Tests
{
    public class AppSettingsTests
    {
        public class PortSettings : AppSettingsBase
        {
            public int Port;

            public PortSettings()
            {
            }

            public PortSettings(string section) : base(AppStorageType.File, section, UserGroupType.CurrentUser)
            {
            }
        }

        [Fact]
        public void SavedSettingsLoadBackAndMissingOnesAreReported()
        {
            string section = "settings-" + Guid.NewGuid().ToString("N");
            var saved = new PortSettings(section);
            saved.Port = 4711;

            saved.Save();
            var loaded = (PortSettings)AppSettingsBase.Load(typeof(PortSettings), section, AppStorageType.File, UserGroupType.CurrentUser);
            loaded.Port = 4712;
            loaded.Save();
            var reloaded = (PortSettings)AppSettingsBase.Load(typeof(PortSettings), section, AppStorageType.File, UserGroupType.CurrentUser);

            Assert.Equal(4712, reloaded.Port);
            Assert.Throws<AppSettingsException>(() => AppSettingsBase.Load(typeof(PortSettings), section + "-missing", AppStorageType.File, UserGroupType.CurrentUser));
            Assert.Throws<AppSettingsException>(() => new PortSettings().Save());
            File.Delete(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CommonServices.Tests"), section + ".xml"));
        }
    }
}
