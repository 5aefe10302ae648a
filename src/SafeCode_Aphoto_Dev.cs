/*
 * Holds one application's DES key and IV, expected CPU and disk identifiers, version status and
 * cycle range as constants. These are the same values that Set_Aphoto_Dev_SafeProperty assigns.
 */
namespace PELBENOR.AppCommon5
{
    public class SafeCode_Aphoto_Dev
    {
        //Aphoto_Dev（I2016081）
        public const string Aphoto_Dev密钥 = "<KEY_C1>";
        public const string Aphoto_Dev插值向量 = "<IV__C1>";

        public const string Aphoto_DevCPU批号 = "BFEBFBFF000206A7";
        public const string Aphoto_Dev硬盘序列号 = "            5VJE2BV6";

        public const string Aphoto_Dev版本状态 = "开发期间";
        // 生产 //试运行期间  //展示期间  //测试期间   // 开发期间
        public const string Aphoto_Dev周期范围 = "30";
    }
}
