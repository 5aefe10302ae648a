/*
 * Constant safe-code settings for 参考示例, matching Set_参考示例_SafeProperty, with status 开发期间 and a
 * cycle range of 30.
 */
namespace PELBENOR.AppCommon5
{
    public class SafeCode_参考示例
    {
        public const string 参考示例密钥 = "<KEY_A1>";
        public const string 参考示例插值向量 = "<IV__A1>";

        public const string 参考示例_CPU批号 = "BFEBFBFF000206A7";
        public const string 参考示例硬盘序列号 = "            5VJE2BV6";

        public const string 参考示例版本状态 = "开发期间";
        public const string 参考示例周期范围 = "30";
    }
}
