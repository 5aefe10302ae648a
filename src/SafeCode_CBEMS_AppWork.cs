/*
 * Constant safe-code settings for CBEMS_AppWork, including a user count of 5. Judge_SafeCode
 * requires the decrypted safe-code file to repeat that count exactly as text.
 */
namespace PELBENOR.AppCommon5
{
    public class SafeCode_CBEMS_AppWork
    {
        public const string CBEMS_AppWork密钥 = "<KEY_A1>";
        public const string CBEMS_AppWork插值向量 = "<IV__A1>";

        public const string CBEMS_AppWork_CPU批号 = "BFEBFBFF00040651";
        public const string CBEMS_AppWork硬盘序列号 = "            W76477K4";
        public const int CBEMS_AppWork用户数量 = 5;
        public const string CBEMS_AppWork版本状态 = "生产";
        public const string CBEMS_AppWork周期范围 = "90";
    }
}
