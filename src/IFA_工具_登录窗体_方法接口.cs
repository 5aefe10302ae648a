/*
 * Declares WinForms handler signatures for form load, two button clicks and a key press, plus one
 * parameterless method.
 */
using System;
using System.Windows.Forms;

namespace PELBENOR.AppCommon5
{

    public interface IFA_工具_登录窗体_方法接口
    {
        void Form_登录窗体_Load(object sender, EventArgs e);

        void btn确定_Click(object sender, EventArgs e);

        void btn取消_Click(object sender, EventArgs e);

        void txt密码_KeyPress(object sender, KeyPressEventArgs e);

        void 处理_登录情况();
    }
}
