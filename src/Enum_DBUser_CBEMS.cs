namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// 数据库的登录用户
    /// </summary>
    public enum Enum_DBUser_CBEMS
    {
        basicapp = 1,
    }
}
