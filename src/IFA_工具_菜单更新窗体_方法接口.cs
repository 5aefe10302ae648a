/*
 * Declares WinForms handlers for form load, grid cell click and key down, two button clicks and a
 * text-box key press, plus three methods.
 */
using System;
using System.Windows.Forms;

namespace PELBENOR.AppCommon5
{

    public interface IFA_工具_菜单更新窗体_方法接口
    {
        void Form_菜单更新窗体_Load(object sender, EventArgs e);

        void dgv表格列表_CellContentClick(object sender, DataGridViewCellEventArgs e);

        void btn查询_Click(object sender, EventArgs e);

        void btn刷新_Click(object sender, EventArgs e);

        void txt菜单名称检索_KeyPress(object sender, KeyPressEventArgs e);

        void dgv表格数据_KeyDown(object sender, KeyEventArgs e);

        void 设定_编辑菜单列表数据();

        void 查询_菜单名称或ID数据();

        /// <summary>
        /// All five fields, ID and sort order included, arrive as strings.
        /// </summary>
        void 保存_菜单数据(string strID, string str菜单名称, string str父ID号, string str菜单检索编码, string str排序);
    }
}
