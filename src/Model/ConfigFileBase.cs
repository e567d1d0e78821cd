/*
 * Marker base that the config context's generic loading methods require.
 */
using MovieMaker.Config.Extensions;

namespace MovieMaker.Config.Model
{
    public abstract class ConfigFileBase
    {
    }
}
