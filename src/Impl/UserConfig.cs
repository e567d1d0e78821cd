/*
 * Keeps user settings in one in-memory dictionary loaded from userconfig.json under local
 * application data, and rewrites the whole file after every Set. The typed overloads use the
 * type's full name as the key. For example, Set<UserAppConfig>(x) stores under
 * "MovieMaker.Config.Model.UserAppConfig", and Get<UserAppConfig>() reads it back. UserConfigKey
 * holds the string keys for the keyed overloads.
 */
using MovieMaker.Config.ITF;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MovieMaker.Config.Impl
{
    /// <summary>
    /// 用户配置读写类
    /// </summary>
    public partial class UserConfig : IUserConfig
    {
        /// <summary>
        /// 缓存路径
        /// </summary>
        private readonly string CachePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SolreVio MovieMaker");

        /// <summary>
        /// <para>当前用户的配置类</para>
        /// </summary>
        private Dictionary<object, object> m_dicConfig;

        /// <summary>
        /// This is static, so writes from every instance are serialized against the same file.
        /// </summary>
        private static readonly object _lockObject = new object();

        public UserConfig()
        {
            LoadConfig();
        }

        /// <summary>
        /// 从文件导入配置
        /// </summary>
        private void LoadConfig()
        {
            var userConfigPath = Path.Combine(CachePath, "userconfig.json");
            String str;
            if (File.Exists(userConfigPath))
            {
                str = File.ReadAllText(userConfigPath, Encoding.UTF8);
            }
            else
            {
                str = "";
            }

            // Parse errors are swallowed. Whenever no dictionary results, including for a missing
            // file, an empty one is used.
            try
            {
                m_dicConfig = JsonConvert.DeserializeObject<Dictionary<object, object>>(str);
            }
            catch
            {
            }

            if (m_dicConfig == null)
            {
                m_dicConfig = new Dictionary<object, object>();
            }
        }

        /// <summary>
        /// 存储到文档
        /// </summary>
        private void Store()
        {
            var userConfigPath = Path.Combine(CachePath, "userconfig.json");
            lock (_lockObject)
            {
                try
                {
                    // Creates the folder on the first save. If the write fails, the new value
                    // still stays in memory for this session.
                    Directory.CreateDirectory(CachePath);
                    File.WriteAllText(userConfigPath, JsonConvert.SerializeObject(m_dicConfig), encoding: Encoding.UTF8);
                }
                catch
                {
                    /* 忽略异常 */
                }
            }
        }

        public void Set<T>(string key, T value)
        {
            m_dicConfig[key] = value;
            Store();
        }

        /// <summary>
        /// Values loaded from the file are Json.NET objects, so they are converted to T, not cast.
        /// </summary>
        public T Get<T>(string key)
        {
            // A missing key and a stored null both return default(T), for example 0 for int.
            if (!m_dicConfig.TryGetValue(key, out var value) || value == null)
            {
                return default(T);
            }
            // For example, an int saved earlier comes back from the file as a long, so the type
            // check fails and the JToken path converts it.
            return value is T t ? t : JToken.FromObject(value).ToObject<T>();
        }

        public T Get<T>() => Get<T>(typeof(T).FullName);

        public void Set<T>(T value)
        {
            var key = typeof(T).FullName;
            m_dicConfig[key] = value;
            Store();
        }
    }
}

namespace MovieMaker.Config
{
    public struct UserConfigKey
    {
        /// <summary>
        /// nameof gives the member's own name, so the stored key is "ExportPath".
        /// </summary>
        public const string ExportPath = nameof(ExportPath);
        public const string LastSaveProjectPath = nameof(LastSaveProjectPath);
    }
}
