using System.Windows.Forms;//MessageBox

namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// 通用处理类
    /// </summary>
    public class Dev_Common
    {
        /// <summary>
        /// Modal notice; blocks the calling UI thread until OK is pressed.
        /// </summary>
        public static void 功能开发中的提示()
        {
            MessageBox.Show("功能开发中... ...", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 控制【PELBENOR--通用】定制类 的 发布状态：公共
        /// </summary>
        public static bool ps_CN_是否_发布状态 = true;

    }
}
