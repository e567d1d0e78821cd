/*
 * Loads a typed config object from an XML file named after the type. IConfigService supplies the
 * text and the XML extension deserializes it.
 */
using MovieMaker.Config.Extensions;
using MovieMaker.Config.Model;
using System;

namespace MovieMaker.Config
{
    public class ConfigContext
    {
        public IConfigService ConfigService { get; } = new ConfigService();

        protected virtual T GetValue<T>() where T : ConfigFileBase, new() => GetConfigFile<T>();

        private string GetConfigFileName<T>() => typeof(T).Name;

        private T GetConfigFile<T>() where T : ConfigFileBase, new()
        {
            // For AppConfig this is "AppConfig", which ConfigService maps to
            // Configs/AppConfig.xml.
            string configFileName = GetConfigFileName<T>();
            string configStr = ConfigService.GetConfig(configFileName);
            if (string.IsNullOrEmpty(configStr))
            {
                return new T();
            }
            try
            {
                return configStr.ToObjectFromXml<T>();
            }
            catch (Exception)
            {
                // Malformed XML gives null instead of an exception, and callers must handle that
                // null.
                return null;
            }
        }
    }
}
