/*
 * Declares what a main tool form must expose. This covers load and close, WndProc, tree-menu
 * selection and clicks, menu strip and button clicks, grid cell clicks and key events. It also
 * covers helpers for the title and menu, a menu query by type, code and search name, reading the
 * query type, and saving a project row. The handler parameters follow the standard WinForms event
 * signatures, so implementing methods can be attached directly to control events.
 */
using System;
using System.Windows.Forms;

namespace PELBENOR.AppCommon5
{
    public interface IFA_工具_主窗体_方法接口
    {
        void Form_主窗体_Load(object sender, EventArgs e);
        void Form_主窗体_FormClosed(object sender, FormClosedEventArgs e);
        void WndProc(ref Message msg);

        void tv菜单列表_AfterSelect(object sender, TreeViewEventArgs e);
        void tv菜单列表_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e);


        /// <summary>
        /// The four menu-strip handlers and the three button handlers all share the plain (object,
        /// EventArgs) signature.
        /// </summary>
        void tmenu查询_Click(object sender, EventArgs e);
        void tmenu记录_Click(object sender, EventArgs e);
        void tmenu帮助_Click(object sender, EventArgs e);
        void tmenu版本说明_Click(object sender, EventArgs e);

        void dgv表格列表_CellContentClick(object sender, DataGridViewCellEventArgs e);

        void btn查询_Click(object sender, EventArgs e);
        void btn刷新_Click(object sender, EventArgs e);
        void btn编辑菜单_Click(object sender, EventArgs e);

        void txt名称检索_KeyPress(object sender, KeyPressEventArgs e);
        void tv菜单列表_KeyDown(object sender, KeyEventArgs e);
        void From_主窗体_KeyDown(object sender, KeyEventArgs e);


        #region 通用功能
        /// <summary>
        /// 27_设定_窗体标题
        /// </summary>
        void 设定_窗体标题();

        /// <summary>
        /// 2A_设定_菜单列表
        /// </summary>
        void 设定_菜单列表();

        #endregion


        #region 专用功能

        /// <summary>
        /// 菜单_查询_菜单对应的项目
        /// </summary>
        void 查询_菜单对应的项目(int i查询类型, string str菜单编码, string str检索名称);

        /// <summary>
        /// 设定_查询类型值
        /// </summary>
        void 获取_查询类型值();


        /// <summary>
        /// 25_记录_内容归集信息
        /// </summary>
        void 保存_项目数据(string strID, string str表格列表名称, string str内容, string str菜单编码, string str排序);


        #endregion
    }
}
