/*
 * Tests that UserConfig values stored by key or by type reach a file named userconfig.json beneath
 * the local application data folder and are seen by new instances. Unset entries read as null. An
 * unparsable file reads as empty settings, and the next Set replaces it.
 */
using MovieMaker.Config.Impl;
using MovieMaker.Config.Model;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace MovieMaker.Config.Tests
{
    public class UserConfigTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own random empty
        /// folder.
        /// </summary>
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public UserConfigTests()
        {
            // On Linux the local application data folder is read from XDG_DATA_HOME at each call,
            // and only when it exists.
            Directory.CreateDirectory(_dataFolder);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _dataFolder);
        }

        [Fact]
        public void ValuesSetByKeyAndByTypeAreReadBackByANewUserConfig()
        {
            var config = new UserConfig();
            config.Set(UserConfigKey.ExportPath, "/tmp/exports");
            config.Set(UserConfigKey.LastSaveProjectPath, "/tmp/project.mmp");
            config.Set(new UserAppConfig { CanAdsorb = true, SliceRelational = true });

            var reread = new UserConfig();

            Assert.Equal("/tmp/exports", reread.Get<string>(UserConfigKey.ExportPath));
            Assert.Equal("/tmp/project.mmp", reread.Get<string>(UserConfigKey.LastSaveProjectPath));
            var appConfig = reread.Get<UserAppConfig>();
            Assert.True(appConfig.CanAdsorb);
            Assert.True(appConfig.SliceRelational);
        }

        [Fact]
        public void UnsetKeyGivesDefaultAndCorruptFileGivesEmptySettingsThatTheNextSetOverwrites()
        {
            new UserConfig().Set(UserConfigKey.ExportPath, "/tmp/exports");
            // Single throws unless exactly one userconfig.json was written somewhere beneath the
            // data folder.
            var file = Directory.GetFiles(_dataFolder, "userconfig.json", SearchOption.AllDirectories).Single();
            Assert.Null(new UserConfig().Get<string>(UserConfigKey.LastSaveProjectPath));
            Assert.Null(new UserConfig().Get<UserAppConfig>());

            File.WriteAllText(file, "{ not json");
            var config = new UserConfig();
            // The corrupt file reads as empty settings rather than throwing, so the earlier
            // ExportPath is gone.
            Assert.Null(config.Get<string>(UserConfigKey.ExportPath));

            config.Set(UserConfigKey.LastSaveProjectPath, "/tmp/project.mmp");
            // A new instance can read the value, so the Set wrote a valid file over the corrupt
            // one.
            Assert.Equal("/tmp/project.mmp", new UserConfig().Get<string>(UserConfigKey.LastSaveProjectPath));
        }
    }
}
