/*
 * Constant safe-code settings for CBEMS_Yun, equal to what Set_CBEMS_Yun_SafeProperty assigns. The
 * version status must spell a 版本状态 enum name for Display_SafeCodeStatus to recognize it.
 */
namespace PELBENOR.AppCommon5
{
    // CBEMS-Yun 云平台 测试期30天、正式版90天、生产

    public class SafeCode_CBEMS_Yun
    {
        public const string CBEMS_Yun密钥 = "<KEY_A1>";
        public const string CBEMS_Yun插值向量 = "<IV__A1>";

        public const string CBEMS_Yun_CPU批号 = "0F8BFBFF00050657";
        public const string CBEMS_Yun硬盘序列号 = "38959e1b-3376-4d6d-8";

        public const string CBEMS_Yun版本状态 = "展示期间";//展示期间、测试期间、正式版、生产、开发期间         
        public const string CBEMS_Yun周期范围 = "30";
    }
}
