/*
 * Process-wide login state, empty until set: Judge_UserLoginRight fills the first five fields, and
 * Storage_CommLoginInfo reads PP_strDBConnect.
 */
namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// 登录后的公共信息
    /// </summary>
    public static class PPsc_Common_LoginInfo
    {
        public static string PP_strSubSys = string.Empty;
        public static string PP_strProgramCode = string.Empty;
        public static string PP_strAppModule = string.Empty;
        public static string PP_strUserName = string.Empty;
        public static string PP_strHumanCategory = string.Empty;
        public static string PP_strDBConnect = string.Empty;
    }
}
