/*
 * Checks how the settings type saves to and loads from a file. A save followed by a load into a
 * fresh instance must reproduce every public field. A failed load must keep the current values,
 * and a save into a folder that cannot be created must return false.
 */
using QQGroup.AppObject;
using System;
using System.IO;
using Xunit;

namespace Tests
{
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance per test, so each test gets its own temporary folder,
        /// which Dispose removes recursively.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public void Dispose()
        {
            if (Directory.Exists(dir))
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void SavedSettingsLoadIntoANewInstance()
        {
            // The Data subfolder does not exist yet, so the save is expected to create it.
            string file = Path.Combine(dir, "Data", "Setting.cfg");
            Variable.TGlobalSettings saved = new Variable.TGlobalSettings();
            // Chinese text and braces check that non-ASCII characters and placeholders survive the
            // round trip.
            saved.LoginUsername = "张三";
            saved.QQ_Text_Format = "{QQ} 昵称";
            saved.QQ_Excel_Include_Auth = false;

            Assert.True(saved.SaveSetting(file));

            Variable.TGlobalSettings loaded = new Variable.TGlobalSettings(file);
            foreach (var field in typeof(Variable.TGlobalSettings).GetFields())
            {
                Assert.Equal(field.GetValue(saved), field.GetValue(loaded));
            }
        }

        [Fact]
        public void LoadFailureKeepsCurrentValues()
        {
            Directory.CreateDirectory(dir);
            string notSettings = Path.Combine(dir, "Setting.cfg");
            File.WriteAllText(notSettings, "not xml");
            Variable.TGlobalSettings settings = new Variable.TGlobalSettings();
            settings.LoginUsername = "kept";
            settings.QQ_Excel_AddHeader = false;

            // A missing file and a non-XML file must both return false without throwing.
            Assert.False(settings.LoadSetting(Path.Combine(dir, "missing.cfg")));
            Assert.False(settings.LoadSetting(notSettings));
            Assert.Equal("kept", settings.LoginUsername);
            Assert.False(settings.QQ_Excel_AddHeader);
        }

        [Fact]
        public void SaveFailsWhenTheFolderCannotBeMade()
        {
            Directory.CreateDirectory(dir);
            string blocker = Path.Combine(dir, "file");
            // A plain file sitting where the parent folder should be makes creating that folder
            // impossible.
            File.WriteAllText(blocker, "");

            Assert.False(new Variable.TGlobalSettings().SaveSetting(Path.Combine(blocker, "Setting.cfg")));
        }
    }
}
