/*
 * Exercises the persistence in CommonServices. Settings are saved to a per-user file under a named
 * section and loaded back. PersistentData is written into a PersistSlot's bytes and read back
 * through a new slot over those bytes.
 */
using System;
using System.IO;
using CommonServices;
using CommonServices.ProjectServices;
using Xunit;

namespace CommonServices.Tests
{
    public class AppSettingsTests
    {
        /// <summary>
        /// A settings class with one public field. The section constructor stores it in a file for
        /// the current user; the parameterless one is the instance whose Save the test expects to
        /// fail.
        /// </summary>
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
            // A fresh section name on each run keeps the test from reading a file left by an
            // earlier run.
            string section = "settings-" + Guid.NewGuid().ToString("N");
            var saved = new PortSettings(section);
            saved.Port = 4711;

            saved.Save();
            var loaded = (PortSettings)AppSettingsBase.Load(typeof(PortSettings), section, AppStorageType.File, UserGroupType.CurrentUser);
            // Changing and saving the loaded copy checks that a second Save replaces the first:
            // 4711 is written, then 4712, and the reload must show 4712.
            loaded.Port = 4712;
            loaded.Save();
            var reloaded = (PortSettings)AppSettingsBase.Load(typeof(PortSettings), section, AppStorageType.File, UserGroupType.CurrentUser);

            Assert.Equal(4712, reloaded.Port);
            Assert.Throws<AppSettingsException>(() => AppSettingsBase.Load(typeof(PortSettings), section + "-missing", AppStorageType.File, UserGroupType.CurrentUser));
            Assert.Throws<AppSettingsException>(() => new PortSettings().Save());
            // Removes the file the section was stored in, under the local application data folder
            // in a CommonServices.Tests directory.
            File.Delete(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CommonServices.Tests"), section + ".xml"));
        }

        public class ValveData : PersistentData
        {
            public string Tag;
        }

        [Fact]
        public void ProjectDataWithCyrillicTextLoadsBackUnchanged()
        {
            var saved = new ValveData();
            saved.Tag = "\u041a\u043b\u0430\u043f\u0430\u043d FV-101";
            saved.IsDirty = true;
            var slot = new PersistSlot();
            slot.PersistentData = saved;

            byte[] stored = slot.BinaryStream;
            // The object is loaded from a new slot over the stored bytes, so the result can come
            // only from those bytes.
            var loaded = (ValveData)PersistentData.Load(typeof(ValveData), new PersistSlot(new MemoryStream(stored)));

            Assert.NotNull(loaded);
            Assert.Equal("\u041a\u043b\u0430\u043f\u0430\u043d FV-101", loaded.Tag);
        }

        [Fact]
        public void SlotDataSetAgainHoldsOnlyTheNewBytes()
        {
            var slot = new PersistSlot();
            slot.BinaryStream = new byte[] { 1, 2, 3, 4 };

            // Setting 4 bytes and then 1 must leave exactly that 1 byte, with no tail of the
            // longer earlier data.
            slot.BinaryStream = new byte[] { 9 };

            Assert.Equal(new byte[] { 9 }, slot.BinaryStream);
        }
    }
}
