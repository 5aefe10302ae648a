/*
 * Constant safe-code settings for WelreTro. Its user count of 10 is above 5, so Display_UserSum
 * labels it 正式版 once validation passes.
 */
namespace PELBENOR.AppCommon5
{
    public class SafeCode_WelreTro
    {
        public const string WelreTro密钥 = "<KEY_A1>";
        public const string WelreTro插值向量 = "<IV__A1>";

        public const string WelreTro_CPU批号 = "BFEBFBFF00040651";
        public const string WelreTro硬盘序列号 = "            W76477K4";

        public const int WelreTro用户数量 = 10;
        public const string WelreTro版本状态 = "开发期间";//生产、试运行期间、展示期间、测试期间、开发期间
        public const string WelreTro周期范围 = "180";
    }
}
