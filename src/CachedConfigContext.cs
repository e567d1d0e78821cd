/*
 * Adds a per-type cache over ConfigContext's XML lookup and exposes it as IReadonlyConfig.Get.
 * Each config type is normally parsed only once.
 */
using MovieMaker.Config.ITF;
using MovieMaker.Config.Model;
using System;
using System.Collections.Generic;


namespace MovieMaker.Config
{
    public class CachedConfigContext : ConfigContext, IReadonlyConfig
    {
        protected override T GetValue<T>()
        {
            if (CacheDict.ContainsKey(typeof(T)))
            {
                return (T)CacheDict[typeof(T)];
            }

            var value = base.GetValue<T>();

            // A null from a failed parse is not cached, so the next call reads the file again.
            if (value != null)
            {
                CacheDict[typeof(T)] = value;
            }

            return value;
        }

        public T Get<T>() where T : ConfigFileBase, new() => GetValue<T>();

        /// <summary>
        /// This is static, so every instance shares one cache keyed by config type.
        /// </summary>
        private static readonly Dictionary<Type, object> CacheDict = new Dictionary<Type, object>();
    }
}
