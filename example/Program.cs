/*
 * Prints the values read from the application XML config and exits with 1 when that config could
 * not be parsed. When an argument is given, it stores that argument as the export path and also
 * stores a UserAppConfig in the user settings. It then reads both back through a fresh UserConfig
 * and prints them, so runs without arguments show what an earlier run stored.
 */
using MovieMaker.Config;
using MovieMaker.Config.Impl;
using MovieMaker.Config.Model;
using System;

namespace MovieMaker.Config.Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Reads Configs/AppConfig.xml under the application's base folder.
            var appConfig = new CachedConfigContext().Get<AppConfig>();
            // A null result means the XML file exists but is not readable; a missing file yields a
            // default instance instead.
            if (appConfig == null)
            {
                Console.Error.WriteLine("Configs/AppConfig.xml could not be parsed.");
                return 1;
            }
            Console.WriteLine($"BaseUri: {appConfig.BaseUri}");
            Console.WriteLine($"OpenGlUpdateHelpUri: {appConfig.OpenGlUpdateHelpUri}");
            Console.WriteLine($"VideoTutorialsUrl: {appConfig.VideoTutorialsUrl}");
            Console.WriteLine($"TimeLineExtensionWidth: {appConfig.TimeLineExtensionWidth}");
            Console.WriteLine($"DevelopDebug: {appConfig.DevelopDebug}");

            if (args.Length > 0)
            {
                var userConfig = new UserConfig();
                userConfig.Set(UserConfigKey.ExportPath, args[0]);
                userConfig.Set(new UserAppConfig { CanAdsorb = true, SliceRelational = true });
            }

            // A separate instance shows that the values outlive the UserConfig that set them.
            var reread = new UserConfig();
            var userAppConfig = reread.Get<UserAppConfig>();
            Console.WriteLine($"ExportPath: {reread.Get<string>(UserConfigKey.ExportPath)}");
            // Get gives null for a type that was never stored, which is why "(not set)" is
            // printed.
            Console.WriteLine($"UserAppConfig: {(userAppConfig == null ? "(not set)" : $"CanAdsorb={userAppConfig.CanAdsorb}, SliceRelational={userAppConfig.SliceRelational}")}");
            return 0;
        }
    }
}
