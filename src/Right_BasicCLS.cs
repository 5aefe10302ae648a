/*
 * Base permission check that subclasses can override: Access_Right asks
 * Right_CommProcess.Judge_UserLoginRight, which also fills PPsc_Common_LoginInfo, and returns its
 * answer.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.Diagnostics; // 对带有值的文档，打开的代码 需要的引用

namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// 各类别的基本类（每个子类都继承该基本类中的方法）
    /// </summary>
    public class Right_BasicCLS
    {
        public static string ps_LoginName = string.Empty;

        /// <summary>
        ///  权限判断（做为通用方法就将其作成一个虚拟方法）
        ///  strSubSys：系统名称
        ///  strAppProgramModule：应用程序的模块名称（指的是画页面）
        ///  strLoginName：登录帐户名称
        ///  strLoginPassword：登录帐户密码
        ///  strTableName：存储各类权限的表名称 
        /// </summary>
        public virtual bool Access_Right(string strSubSys, string strAppProgramModule, string strLoginName, string strLoginPassword, string strTableName) // 许可的权利
        {
            bool bUserRight = Right_CommProcess.Judge_UserLoginRight(strSubSys, strAppProgramModule, strLoginName, strLoginPassword, strTableName); // 用于获取权限
            // Set after the check on every call, whether or not it succeeds, so it holds the last
            // name tried; because it is static, all subclasses share it.
            ps_LoginName = strLoginName;

            return bUserRight;
        }
    }
}
