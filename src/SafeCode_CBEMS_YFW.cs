/*
 * Constant safe-code settings for CBEMS_YFW. Judge_SafeCode compares the decrypted file's fields
 * with values like these using exact string equality.
 */
namespace PELBENOR.AppCommon5
{
    public class SafeCode_CBEMS_YFW
    {
        public const string CBEMS_YFW密钥 = "<KEY_A1>";
        public const string CBEMS_YFW插值向量 = "<IV__A1>";

        public const string CBEMS_YFW_CPU批号 = "BFEBFBFF00040651";
        public const string CBEMS_YFW硬盘序列号 = "            W76477K4";

        public const string CBEMS_YFW版本状态 = "正式版";
        public const string CBEMS_YFW周期范围 = "90";
    }
}
