/*
 * Process-wide static values, empty strings and 0 by default; as statics, one copy is shared by
 * all code in the process until it is reassigned.
 */
namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// 安全码的公共信息
    /// </summary>
    public static class PPsc_Common_SafeInfo
    {
        public static string PP_strSecretKey = string.Empty;
        public static string PP_strInnerVector = string.Empty;
        public static string PP_strCUP_BatchNum = string.Empty;
        public static string PP_strHardDisk_SerialNum = string.Empty;
        public static string PP_strVersionStatus = string.Empty;
        public static string PP_strCycleRange = string.Empty;
        public static int PP_iUserSum = 0;
    }
}
