/*
 * Tests CachedConfigContext against XML files named after each config type in the Configs folder
 * under the base directory. It reads the file into that type and gives a default instance when the
 * file is missing. It gives null for unparsable XML until the file is repaired, and after a
 * successful parse it returns the same object for that type, even from a new context.
 */
using MovieMaker.Config.Model;
using System;
using System.IO;
using Xunit;

namespace MovieMaker.Config.Tests
{
    public class CachedConfigContextTests
    {
        /// <summary>
        /// The "default" initializer lets the test tell a missing file apart from one that was
        /// parsed.
        /// </summary>
        public class MissingConfig : ConfigFileBase { public string Name { get; set; } = "default"; }

        public class BrokenConfig : ConfigFileBase { public string Name { get; set; } }

        public class SharedConfig : ConfigFileBase { public string Name { get; set; } }

        /// <summary>
        /// The Configs folder must already exist, or File.WriteAllText throws.
        /// </summary>
        private static void WriteConfig(string name, string xml)
        {
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Configs", name + ".xml"), xml);
        }

        [Fact]
        public void ReadsAppConfigFromConfigsFolder()
        {
            // The context is built before the file is written, so the read happens at Get rather
            // than at construction.
            var context = new CachedConfigContext();
            WriteConfig("AppConfig", "<AppConfig><BaseUri>https://example.test/</BaseUri><TimeLineExtensionWidth>30</TimeLineExtensionWidth><DevelopDebug>true</DevelopDebug></AppConfig>");

            var config = context.Get<AppConfig>();

            Assert.Equal("https://example.test/", config.BaseUri);
            Assert.Equal(30, config.TimeLineExtensionWidth);
            // DevelopDebug is a string, so the XML text "true" is compared as text.
            Assert.Equal("true", config.DevelopDebug);
        }

        [Fact]
        public void MissingFileGivesDefaultBrokenFileGivesNullUntilMendedAndValuesAreCachedPerType()
        {
            var context = new CachedConfigContext();
            Assert.Equal("default", context.Get<MissingConfig>().Name);

            WriteConfig(nameof(BrokenConfig), "<BrokenConfig><Name>");
            Assert.Null(context.Get<BrokenConfig>());
            // The earlier null was not kept, so this Get parses the repaired file.
            WriteConfig(nameof(BrokenConfig), "<BrokenConfig><Name>mended</Name></BrokenConfig>");
            Assert.Equal("mended", context.Get<BrokenConfig>().Name);

            WriteConfig(nameof(SharedConfig), "<SharedConfig><Name>first</Name></SharedConfig>");
            var first = context.Get<SharedConfig>();
            WriteConfig(nameof(SharedConfig), "<SharedConfig><Name>second</Name></SharedConfig>");
            // The rewrite on the previous line is ignored, and a brand-new context returns the
            // same object, so cached values are shared across context instances.
            Assert.Same(first, new CachedConfigContext().Get<SharedConfig>());
            Assert.Equal("first", first.Name);
        }
    }
}
