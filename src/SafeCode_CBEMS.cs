/*
 * Constant safe-code settings for CBEMS: the DES key and IV, the expected CPU and disk
 * identifiers, the version status and the cycle range. Set_CBEMS_SafeProperty assigns the same
 * values.
 */
namespace PELBENOR.AppCommon5
{
    public class SafeCode_CBEMS
    {
        public const string CBEMS密钥 = "<KEY_A1>";
        public const string CBEMS插值向量 = "<IV__A1>";

        public const string CBEMS_CPU批号 = "BFEBFBFF000206A7";
        public const string CBEMS硬盘序列号 = "            5VJE2BV6";

        public const string CBEMS版本状态 = "开发期间";//版本状态：正式版、生产、开发期间、测试期间、试运行期间、展示期间       
        public const string CBEMS周期范围 = "30";
    }
}
