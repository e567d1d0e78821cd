/*
 * Checks that an AppConfig turned into XML by ToXml and parsed back by ToObjectFromXml keeps its
 * set values and leaves unset properties null.
 */
using MovieMaker.Config.Extensions;
using MovieMaker.Config.Model;
using System;
using Xunit;

namespace MovieMaker.Config.Tests
{
    public class XmlExtensionsTests
    {
        [Fact]
        public void AppConfigSurvivesXmlRoundTripAndMalformedTextThrows()
        {
            var config = new AppConfig { BaseUri = "https://example.test/", TimeLineExtensionWidth = 42, DevelopDebug = "on" };

            var copy = config.ToXml().ToObjectFromXml<AppConfig>();

            Assert.Equal("https://example.test/", copy.BaseUri);
            Assert.Equal(42, copy.TimeLineExtensionWidth);
            Assert.Equal("on", copy.DevelopDebug);
            Assert.Null(copy.VideoTutorialsUrl);
            // Truncated XML must raise InvalidOperationException rather than return null.
            Assert.Throws<InvalidOperationException>(() => "<AppConfig><BaseUri>".ToObjectFromXml<AppConfig>());
        }
    }
}
