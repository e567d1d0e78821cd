/*
 * Read and write access to user settings, addressed by key or by type alone.
 */
namespace MovieMaker.Config.ITF
{
    public interface IUserConfig
    {

        T Get<T>(string key);

        void Set<T>(string key, T value);

        T Get<T>();

        void Set<T>(T value);
    }
}
