using System.Configuration;

namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// 配置文件的读取
    /// </summary>
    public static class Config_Common
    {
        /// <summary>
        /// 读取配置文件 appSettings 中键的值
        /// </summary>
        public static string Get_KeyValue(string strKey)
        {
            return ConfigurationManager.AppSettings[strKey];
        }
    }
}
