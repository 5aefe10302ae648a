/*
 * Declares the same contract shape as the record form, here for a text-saving form. It has the
 * same menu, rich-text, button and key handlers. Its helpers 设定_文本内容 (by ID string) and 保存_文本内容
 * take the place of the record ones, alongside the caret line-and-column reader.
 */
using System;
using System.Windows.Forms;

namespace PELBENOR.AppCommon5
{
    public interface IFA_工具_文本保存窗体_方法接口
    {
        void Form_文本保存窗体_Load(object sender, EventArgs e);
        void Form_文本保存窗体_FormClosed(object sender, FormClosedEventArgs e);

        void tmenu刷新_Click(object sender, EventArgs e);
        void tmenu定位到首行_Click(object sender, EventArgs e);
        void tmenu定位到末行_Click(object sender, EventArgs e);
        void tmenu复制_单横线_Click(object sender, EventArgs e);
        void tmenu复制_单横线与日期_Click(object sender, EventArgs e);
        void tmenu复制_双横线_Click(object sender, EventArgs e);
        void tmenu复制_双横线与日期_Click(object sender, EventArgs e);

        void rtxt文本内容_TextChanged(object sender, EventArgs e);
        void rtxt文本内容_MouseUp(object sender, MouseEventArgs e);

        void btn保存文本_Click(object sender, EventArgs e);

        void rtxt文本内容_KeyUp(object sender, KeyEventArgs e);
        void rtxt文本内容_KeyDown(object sender, KeyEventArgs e);

        #region 专用功能

        /// <summary>
        /// 设定_文本内容
        /// </summary>
        void 设定_文本内容(string strID);

        /// <summary>
        /// 保存_文本内容
        /// </summary>
        void 保存_文本内容();

        /// <summary>
        /// 获取_光标的行与列的数值
        /// </summary>
        void 获取_光标的行与列的数值();


        #endregion
    }
}
