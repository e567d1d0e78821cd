/*
 * Reads config text from .xml files in a Configs folder under the application base directory, and
 * returns null when the file is absent.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace MovieMaker.Config
{
    public class ConfigService : IConfigService
    {
        private readonly string _configFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Configs");
        public ConfigService()
        {
            // The folder is created when the service is constructed, so later reads only need to
            // check for the file.
            if (!Directory.Exists(_configFolder))
            {
                Directory.CreateDirectory(_configFolder);
            }
        }

        public string GetConfig(string fileName)
        {
            string filePath = GetFilePath(fileName);
            if (File.Exists(filePath))
            {
                return File.ReadAllText(filePath);
            }
            return null;
        }

        private string GetFilePath(string fileName)
        {
            return Path.Combine(_configFolder, fileName + ".xml");
        }
    }

}
