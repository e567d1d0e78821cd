/*
 * Settings read from Configs/AppConfig.xml through the config context. XmlSerializer fills the
 * public properties, and absent elements keep their defaults, such as null or 0.
 */
namespace MovieMaker.Config.Model
{
    public class AppConfig : ConfigFileBase
    {
        public string BaseUri { get; set; }

        public string OpenGlUpdateHelpUri { get; set; }

        public string VideoTutorialsUrl { get; set; }

        /// <summary>
        /// 时间轴上左右两侧扩展栏的宽度
        /// </summary>
        public int TimeLineExtensionWidth { get; set; }
        
        /// <summary>
        /// 测试/调试模式
        /// </summary>
        public string DevelopDebug { get; set; }
    }
}
