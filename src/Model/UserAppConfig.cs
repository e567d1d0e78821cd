/*
 * Plain settings object. It is not a ConfigFileBase, so ConfigContext cannot load it.
 */
namespace MovieMaker.Config.Model
{
    public class UserAppConfig
    {
        public bool CanAdsorb { get; set; }

        /// <summary>
        /// 相关片段编辑
        /// </summary>
        public bool SliceRelational { get; set; }
    }
}
