/*
 * Its member name is the config key text that Right_CommProcess also passes literally.
 */
namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// 配置文件中数据库连接的键名
    /// </summary>
    public enum EnumAppBasicConfig_DB_CBEMS_BasicApp
    {
        AppKey_SomeDB_Connect_CBEMS_AppService = 1,
    }
}
