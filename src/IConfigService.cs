/*
 * Abstraction over the source of raw config text, looked up by name.
 */
namespace MovieMaker.Config
{
    public interface IConfigService
    {
        string GetConfig(string fileName);

    }
}
