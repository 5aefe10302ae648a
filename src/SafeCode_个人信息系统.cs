/*
 * Constant safe-code settings for 个人信息系统, identical to what Set_个人信息系统_SafeProperty assigns, with
 * status 正式版 and a cycle range of 90.
 */
namespace PELBENOR.AppCommon5
{
    public class SafeCode_个人信息系统
    {
        //个人信息系统 I20180081
        public const string my密钥 = "<KEY_A1>";
        public const string my插值向量 = "<IV__A1>";

        public const string myCPU批号 = "BFEBFBFF000206A7";
        public const string my硬盘序列号 = "            5VJE2BV6";

        public const string my版本状态 = "正式版"; // 生产 //试运行期间  //展示期间  //测试期间   // 开发期间
        public const string my周期范围 = "90";
    }
}
