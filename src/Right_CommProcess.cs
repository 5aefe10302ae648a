/*
 * Two login helpers. Get_CommLoginInfo reads the packed file that Login_SafeProcess writes; if the
 * file exists it returns "验证通过" followed by the five ^-separated fields, otherwise it returns just
 * "验证失败" after calling MsgExecute_CN_Common.Show_PelbenorLogin_FailIno. Judge_UserLoginRight
 * records the subsystem, program code and module in PPsc_Common_LoginInfo. It then accepts sa,
 * admin and agent through a database login test, and any other user through a matching row in the
 * human-resource union view, filling in the user name and category.
 */
using System.Collections.Generic;
using System.Data;

namespace PELBENOR.AppCommon5
{
    //------业务模块：权限
    public class Right_CommProcess
    {
        //------获得安全验证信息
        public static List<string> Get_CommLoginInfo(string str统一登录文件路径)
        {
            // Layout on success: [0] status, [1] login name, [2] password, [3] database connect
            // text, [4] system short name, [5] user sum.
            List<string> lstLoginInfo = new List<string>();

            string strOldLoginInfo = string.Empty;
            string strNewLoginInfo = string.Empty;
            List<string> lstFileContent = new List<string>();

            //------检查“0-Right-统一登录”文件是否存在
            if (File_Common.Judge_FileExists(str统一登录文件路径))
            {
                lstFileContent = File_Common.Read_FileContent(str统一登录文件路径);
                if (lstFileContent.Count > 0)
                {
                    // Only the first line is read; Compress_String output is Base64 and holds no
                    // line breaks.
                    strOldLoginInfo = lstFileContent[0];
                }

                strNewLoginInfo = File_Common.Decompress_String(strOldLoginInfo);

                lstLoginInfo.Add("验证通过");
                lstLoginInfo.Add(strNewLoginInfo.Split('^')[0]);
                lstLoginInfo.Add(strNewLoginInfo.Split('^')[1]);
                lstLoginInfo.Add(strNewLoginInfo.Split('^')[2]);
                lstLoginInfo.Add(strNewLoginInfo.Split('^')[3]);
                lstLoginInfo.Add(strNewLoginInfo.Split('^')[4]);
            }
            else
            {
                lstLoginInfo.Add("验证失败");
                MsgExecute_CN_Common.Show_PelbenorLogin_FailIno();
            }

            return lstLoginInfo;
        }

        //------判断登录用户的信息
        public static bool Judge_UserLoginRight(string str分系统, string str应用程序模块, string str登录名, string str登录密码, string strTableName)
        {
            bool bCorrect = false;
            string sqlText = string.Empty;
            DataTable m_dtNew = new System.Data.DataTable();

            string strProgramCode = string.Empty;

            //------获得应用程序模块的排序编码，即程序编码
            strProgramCode = Method_Common.获取_排序编码_程序编码(str应用程序模块, strTableName);

            // These three are written before the credentials are checked, so they change even when
            // the login fails.
            PPsc_Common_LoginInfo.PP_strSubSys = str分系统;
            PPsc_Common_LoginInfo.PP_strProgramCode = strProgramCode;
            PPsc_Common_LoginInfo.PP_strAppModule= str应用程序模块;

            // A blank or whitespace-only name or password fails at once without touching the
            // database; a null one throws on Trim.
            if (str登录名.Trim() == string.Empty || str登录密码.Trim() == string.Empty)
            {
                bCorrect = false;
            }
            else if (str登录名 == "sa" || 
                     str登录名 == "admin" ||
                     str登录名 == "agent")
            {
                // For these three names, the result comes from SQLServerBasic.Judge_AccessDB with
                // the given credentials against the same config key; each name maps to a fixed
                // user name and category.
                bCorrect = SQLServerBasic.Judge_AccessDB(
                    "AppKey_SomeDB_Connect_CBEMS_AppService",
                    str登录名, str登录密码);

                if (str登录名 == "sa")
                {
                    PPsc_Common_LoginInfo.PP_strUserName = "sa";
                    PPsc_Common_LoginInfo.PP_strHumanCategory = "系统管理员";
                }
                else if (str登录名 == "admin")
                {
                    PPsc_Common_LoginInfo.PP_strUserName = "admin";
                    PPsc_Common_LoginInfo.PP_strHumanCategory = "领导";
                }
                else if (str登录名 == "agent")
                {
                    PPsc_Common_LoginInfo.PP_strUserName = "agent";
                    PPsc_Common_LoginInfo.PP_strHumanCategory = "授权管理";
                }
            }
            else
            {
                // Each value has its single quotes doubled by Escape_SqlText and is then quoted,
                // so O'Neil becomes 'O''Neil'; UserStatus is compared with the enum member's name.
                sqlText = " Select * " +
                          " From [" + EnumDBSqlServer_CN_Common.生产资源分配_联合视图名.view_union_HumanResource_Tables.ToString() + "] " + //------联合视图名
                          " Where AppProgramModule = " + DB_CommSQL.Add_SingleQuote(Escape_SqlText(str应用程序模块)) + //------程序名
                          " AND LoginName = " + DB_CommSQL.Add_SingleQuote(Escape_SqlText(str登录名)) + //------登录名
                          " AND LoginPassword = " + DB_CommSQL.Add_SingleQuote(Escape_SqlText(str登录密码)) + //------登录密码
                          " AND UserStatus = " + DB_CommSQL.Add_SingleQuote(Enum_CN_Common.用户状态.开启);//------用户状态为“开启”

                m_dtNew = DB_SqlServer_CommSc.Execute_SQL_DT(
                                              "AppKey_SomeDB_Connect_CBEMS_AppService",
                                              DbAccessCLS.DB_Uid,
                                              DbAccessCLS.DB_Pwd,
                                              sqlText);
                // Any matching row passes, and the first row supplies UserName and HumanCategory.
                if (m_dtNew.Rows.Count > 0)
                {
                    bCorrect = true;

                    PPsc_Common_LoginInfo.PP_strUserName = m_dtNew.Rows[0]["UserName"].ToString();
                    PPsc_Common_LoginInfo.PP_strHumanCategory = m_dtNew.Rows[0]["HumanCategory"].ToString();
                }
            }

            return bCorrect;
        }

        //------转义SQL文本中的单引号
        private static string Escape_SqlText(string strText)
        {
            // Null is returned as is, and Add_SingleQuote then turns it into ''.
            return strText == null ? strText : strText.Replace("'", "''");
        }
    }
}
