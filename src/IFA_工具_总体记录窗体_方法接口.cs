/*
 * Declares the contract for a record-editing form. It covers load and close, menu items for
 * refresh, for jumping to the first or last line and for four copy variants, plus rich-text
 * change, mouse and key events and a save button. It also covers helpers that load a record by ID
 * string, save it and read the caret's line and column.
 */
using System;
using System.Windows.Forms;

namespace PELBENOR.AppCommon5
{
    public interface IFA_工具_总体记录窗体_方法接口
    {
        void Form_总体记录窗体_Load(object sender, EventArgs e);
        void Form_总体记录窗体_FormClosed(object sender, FormClosedEventArgs e);

        void tmenu刷新_Click(object sender, EventArgs e);
        void tmenu定位到首行_Click(object sender, EventArgs e);
        void tmenu定位到末行_Click(object sender, EventArgs e);
        void tmenu复制_单横线_Click(object sender, EventArgs e);
        void tmenu复制_单横线与日期_Click(object sender, EventArgs e);
        void tmenu复制_双横线_Click(object sender, EventArgs e);
        void tmenu复制_双横线与日期_Click(object sender, EventArgs e);        

        void rtxt总体记录_TextChanged(object sender, EventArgs e);
        void rtxt总体记录_MouseUp(object sender, MouseEventArgs e);

        void btn保存总体记录_Click(object sender, EventArgs e);

        void rtxt总体记录_KeyUp(object sender, KeyEventArgs e);
        void rtxt总体记录_KeyDown(object sender, KeyEventArgs e);

        #region 专用功能

        /// <summary>
        /// 设定_总体记录
        /// </summary>
        void 设定_总体记录(string strID);

        /// <summary>
        /// 保存_总体记录.
        /// </summary>
        void 保存_总体记录();

        /// <summary>
        /// 获取_光标的行与列的数值
        /// </summary>
        void 获取_光标的行与列的数值();


        #endregion
    }
}
