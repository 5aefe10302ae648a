/*
 * Two input checks for forms: each shows an error through MsgExecute_CN_Common and returns true
 * when the input is missing, so a caller stops on true.
 */
namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// 输入内容的基本核对（中文提示）
    /// </summary>
    public static class CheckBasic_CN_Common
    {
        /// <summary>
        /// 未选择类别（空白或“请选择”）时提示，并返回 True
        /// </summary>
        public static bool Judge_Category_Empty(string strCategory)
        {
            // Trim runs first, so a null argument throws; the 请选择 placeholder is matched
            // untrimmed, by the enum member's name.
            if (strCategory.Trim() == string.Empty || strCategory == EnumDrp_CN_Common.单一的默认选项.请选择.ToString())
            {
                MsgExecute_CN_Common.Show_Error_Info("请选择类别！");
                return true;
            }
            return false;
        }

        /// <summary>
        /// 内容为空白时提示，并返回 True
        /// </summary>
        public static bool Judge_Content_Empty(string strContent)
        {
            if (strContent.Trim() == string.Empty)
            {
                MsgExecute_CN_Common.Show_Error_Info("内容不能为空！");
                return true;
            }
            return false;
        }
    }
}
