/*
 * Three classes hold the same zenvevik key, IV, CPU and disk values. They differ only in version
 * status and cycle range, and in whether the values are constants or mutable statics.
 */
namespace PELBENOR.AppCommon5
{
    public class SafeCode_zenvevik
    {
        //zenvevik-个人信息系统 I18081

        public const string fawvw密钥 = "<KEY_B1>";
        public const string fawvw插值向量 = "<IV__B1>";

        public const string zenvevikCPU批号 = "BFEBFBFF000206A7";
        public const string fawvw硬盘序列号 = "            5VJE2BV6";

        public const string fawvw版本状态 = "开发期间";
        // 生产 //试运行期间  //展示期间  //测试期间   // 开发期间
        public const string fawvw周期范围 = "90";
    }

    /// <summary>
    /// Same values as SafeCode_zenvevik except that the version status is 正式版.
    /// </summary>
    public class SafeCode_fawvw的安全码类_参考1
    {
        //zenvevik-个人信息系统 I18081
        public const string fawvw密钥 = "<KEY_B1>";
        public const string fawvw插值向量 = "<IV__B1>";

        public const string zenvevikCPU批号 = "BFEBFBFF000206A7";
        public const string fawvw硬盘序列号 = "            5VJE2BV6";

        public const string fawvw版本状态 = "正式版"; // 生产 //试运行期间  //展示期间  //测试期间   // 开发期间
        public const string fawvw周期范围 = "90";
    }


    /// <summary>
    /// Uses static fields rather than constants, so code can reassign them at run time; the cycle
    /// range here is 30 instead of 90.
    /// </summary>
    public static class SafeCode_fawvw的安全码类_参考2
    {
        public static string fawvw密钥 = "<KEY_B1>";
        public static string fawvw插值向量 = "<IV__B1>";

        public static string zenvevikCPU批号 = "BFEBFBFF000206A7";
        public static string fawvw硬盘序列号 = "            5VJE2BV6";

        public static string fawvw版本状态 = "开发期间"; // 生产 //试运行期间  //展示期间  //测试期间   // 开发期间
        public static string fawvw周期范围 = "30";
    }
}
