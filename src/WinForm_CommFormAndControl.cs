/*
 * Sets a grid combo column's name and header, and fills a combo box with a leading please-choose
 * entry followed by the list items.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// 窗体与控件的通用处理
    /// </summary>
    public static class WinForm_CommFormAndControl
    {
        /// <summary>
        /// 初始化表格的下拉列：列名与列头（选项由调用者添加）
        /// </summary>
        public static void Init_DGV_drpList(DataGridViewComboBoxColumn col, string strName, string strHeaderText)
        {
            col.Name = strName;
            col.HeaderText = strHeaderText;
        }

        /// <summary>
        /// 下拉框：第0项为“请选择”，其后依次为列表项
        /// </summary>
        public static void Add_Form_DrpItem_By_List_Plus_PleaseOption(ComboBox drp, List<string> lstItem)
        {
            // Clearing first keeps repeated calls from piling up items, and list item k ends up at
            // index k + 1.
            drp.Items.Clear();
            drp.Items.Add(EnumDrp_CN_Common.单一的默认选项.请选择.ToString());
            foreach (string strItem in lstItem)
            {
                drp.Items.Add(strItem);
            }
        }
    }
}
