using MovieMaker.Config.Model;

namespace MovieMaker.Config.ITF
{
    /// <summary>
    /// 只读配置接口。
    /// </summary>
    public interface IReadonlyConfig
    {
        /// <summary>
        /// 获取配置，从配置文件获取，当查不到对应配置时，获取默认配置。
        /// </summary>
        T Get<T>() where T : ConfigFileBase, new();
    }
}
