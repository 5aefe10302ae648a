using System.Windows.Forms;

namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// 版权说明
    /// </summary>
    public static class Copyright_Common
    {
        /// <summary>
        /// 所有权版本的版权说明
        /// </summary>
        public static void Infinite_Version(string str应用程序的名称, string str版本类别, string str当前执行程序的版本号, string str使用权的公司名称, string str技术支持的公司名称, string str所有权的公司名称)
        {
            MessageBox.Show(
                str应用程序的名称 + "（" + str版本类别 + "）" + "\n" +
                "版本号：" + str当前执行程序的版本号 + "\n\n" +
                "所有权：" + str所有权的公司名称 + "\n" +
                "技术支持：" + str技术支持的公司名称,

                "版权说明", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 使用权版本的版权说明
        /// </summary>
        public static void Use_Version(string str应用程序的名称, string str版本类别, string str当前执行程序的版本号, string str使用权的公司名称, string str技术支持的公司名称, string str所有权的公司名称)
        {
            // Same box as Infinite_Version plus a 使用权 line with str使用权的公司名称 above the owner line;
            // lines are joined with \n, and a blank line follows the version.
            MessageBox.Show(
                str应用程序的名称 + "（" + str版本类别 + "）" + "\n" +
                "版本号：" + str当前执行程序的版本号 + "\n\n" +
                "使用权：" + str使用权的公司名称 + "\n" +
                "所有权：" + str所有权的公司名称 + "\n" +
                "技术支持：" + str技术支持的公司名称,

                "版权说明", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
