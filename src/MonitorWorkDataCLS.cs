/*
 * Logs each run of the application module in the run-monitor table. At start, one method inserts a
 * row and hands back that row's ID. At close, the other writes the close time, run length and a
 * running total onto the row with that ID. Both methods read the subsystem, module, user name and
 * user category from PPsc_Common_LoginInfo, so those fields must be set before either is called.
 * The ID string returned by the first method is the strID the second method expects.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace PELBENOR.AppCommon5
{
    public class MonitorWorkDataCLS
    {
        /// <summary>
        /// 记录程序运行情况(运行打开时调用）
        /// </summary>
        /// <param name="time登录时间">登录打开时间</param>
        /// <param name="str网卡的MAC地址"></param>
        public static string Add_AppProgramModule_CommLoginInfo(DateTime time登录时间, string str网卡的MAC地址)
        {
            string str_SQL = string.Empty;
            DataTable dt = new DataTable();

            int int_Login_SumNum = 0;
            string str_检索码 = string.Empty;

            #region ================== 查询出相关的记录 - 1 ==================
            // The login count comes from the newest row for this module regardless of user, so it
            // counts logins to the module by anyone.
            str_SQL = " Select Top 1 *  From [0T_" + EnumDBSqlServer_CN_Common.业务数据监控_通用版_表名.CommWork_Monitor_RunProgram_WorkData.ToString() + "] " +
                      " Where AppProgramModule = '" + DbAccessCLS.Escape_Text(PPsc_Common_LoginInfo.PP_strAppModule) + "' " +
                      " Order By ID DESC ";
            dt = DB_SqlServer_CommSc.Execute_SQL_DT(
                 DbAccessCLS.DB_AppKey,
                 DbAccessCLS.DB_Uid,
                 DbAccessCLS.DB_Pwd,
                 str_SQL);
            if (dt.Rows.Count == 1)
            {
                // For example, a newest row holding Login_SumNum 41 gives 42 for the new row. With
                // no earlier row for the module, the count starts at 1.
                int_Login_SumNum = Convert.ToInt32(dt.Rows[0]["Login_SumNum"]) + 1;
            }
            else
            {
                int_Login_SumNum = 1;
            }
            #endregion 查询出相关的记录 - 1
            // The login time is written as ISO 8601 text ("s"), which the database reads the same
            // way whatever the machine's culture.
            str_SQL = " Insert into [0T_" + EnumDBSqlServer_CN_Common.业务数据监控_通用版_表名.CommWork_Monitor_RunProgram_WorkData.ToString() + "] " +
                      " (SubSys," + "ProgramCode," +
                      "AppProgramModule," +
                      "HumanName," + "HumanCategory," +
                      "LoginTime,Login_SumNum,NetworkCard_MAC) " +
                      "Values('" + DbAccessCLS.Escape_Text(PPsc_Common_LoginInfo.PP_strSubSys) + "'," + "'" + DbAccessCLS.Escape_Text(PPsc_Common_LoginInfo.PP_strProgramCode) + "'," +
                      "'" + DbAccessCLS.Escape_Text(PPsc_Common_LoginInfo.PP_strAppModule) + "'," +
                      "'" + DbAccessCLS.Escape_Text(PPsc_Common_LoginInfo.PP_strUserName) + "',"  + "'" + DbAccessCLS.Escape_Text(PPsc_Common_LoginInfo.PP_strHumanCategory) + "'," +
                      "'" + time登录时间.ToString("s") + "'," + int_Login_SumNum.ToString() + "," + "'" + DbAccessCLS.Escape_Text(str网卡的MAC地址) + "')";
            // The insert runs before the lookup below, which takes the highest ID for this user
            // and so expects to find the row just written.
            DB_SqlServer_CommSc.Execute_SQL_NonQuery(
                DbAccessCLS.DB_AppKey,
                DbAccessCLS.DB_Uid,
                DbAccessCLS.DB_Pwd,
                str_SQL);

            #region ================== 查询出相关的记录 - 2 ==================
            // Unlike the count query, this lookup also narrows by subsystem, user name and user
            // category. Its ID names the row that Update_AppProgramModule_CommCloseInfo later
            // updates.
            str_SQL = " Select Top 1 *  From [0T_" + EnumDBSqlServer_CN_Common.业务数据监控_通用版_表名.CommWork_Monitor_RunProgram_WorkData.ToString() + "] " +
                      " Where SubSys = '" + DbAccessCLS.Escape_Text(PPsc_Common_LoginInfo.PP_strSubSys) + "' " +
                      " AND AppProgramModule = '" + DbAccessCLS.Escape_Text(PPsc_Common_LoginInfo.PP_strAppModule) + "' " +
                      " AND HumanName = '" + DbAccessCLS.Escape_Text(PPsc_Common_LoginInfo.PP_strUserName) + "' " +
                      " AND HumanCategory = '" + DbAccessCLS.Escape_Text(PPsc_Common_LoginInfo.PP_strHumanCategory) + "' " +
                      " Order By ID DESC ";
            dt = DB_SqlServer_CommSc.Execute_SQL_DT(
                 DbAccessCLS.DB_AppKey,
                 DbAccessCLS.DB_Uid,
                 DbAccessCLS.DB_Pwd,
                 str_SQL);
            if (dt.Rows.Count == 1)
            {
                str_检索码 = dt.Rows[0]["ID"].ToString();
            }
            #endregion 查询出相关的记录 - 2

            // This is empty when the lookup found no row. Passing that empty string on as strID
            // makes Convert.ToInt32 in the close method throw FormatException.
            return str_检索码;
        }

        /// <summary>
        /// 更新程序运行情况(运行关闭时调用）
        /// </summary>
        /// <param name="strID"></param>
        /// <param name="time登录时间">登录打开时间</param>
        /// <param name="time关闭时间">关闭退出时间</param>
        public static void Update_AppProgramModule_CommCloseInfo(string strID, DateTime time登录时间, DateTime time关闭时间)
        {
            string str_SQL = string.Empty;
            DataTable dt = new DataTable();

            string str_RunTime;//--运行时间长毫秒
            string str_StaTime_EndTime_Run_SumTime;//--运行程序的累计时间（段/分散）
            TimeSpan t_StaTime_EndTime;

            // Run_TimeSpan text comes from Time_Common.Get_RunTime_Milliseconds. The running total
            // below is computed separately as a TimeSpan.
            str_RunTime = Time_Common.Get_RunTime_Milliseconds(time登录时间, time关闭时间);

            #region ================== 算出累计时间 ==================
            // Looks for this user's newest row whose Run_SumTime text is not '0'; that row
            // supplies the total carried over from earlier sessions.
            str_SQL = " Select Top 1 *  From [0T_" + EnumDBSqlServer_CN_Common.业务数据监控_通用版_表名.CommWork_Monitor_RunProgram_WorkData.ToString() + "] " +
                      " Where SubSys = '" + DbAccessCLS.Escape_Text(PPsc_Common_LoginInfo.PP_strSubSys) + "'" +
                      " AND AppProgramModule = '" + DbAccessCLS.Escape_Text(PPsc_Common_LoginInfo.PP_strAppModule) + "'" +
                      " AND HumanName = '" + DbAccessCLS.Escape_Text(PPsc_Common_LoginInfo.PP_strUserName) + "'" +
                      " AND HumanCategory = '" + DbAccessCLS.Escape_Text(PPsc_Common_LoginInfo.PP_strHumanCategory) + "'" +
                      " AND Run_SumTime != '" + 0.ToString() + "'  Order By ID DESC ";
            dt = DB_SqlServer_CommSc.Execute_SQL_DT(
                 DbAccessCLS.DB_AppKey,
                 DbAccessCLS.DB_Uid,
                 DbAccessCLS.DB_Pwd,
                 str_SQL);
            if (dt.Rows.Count == 1)
            {
                // Run_SumTime holds text written by TimeSpan.ToString, e.g. "01:30:00"; adding a
                // 20-minute session gives "01:50:00". Text that TimeSpan.Parse cannot read throws
                // FormatException.
                t_StaTime_EndTime = TimeSpan.Parse(dt.Rows[0]["Run_SumTime"].ToString());
                t_StaTime_EndTime= t_StaTime_EndTime.Add(time关闭时间.Subtract(time登录时间));
                str_StaTime_EndTime_Run_SumTime = t_StaTime_EndTime.ToString();
            }
            else
            {
                // With no earlier total, the sum is just this session's length.
                t_StaTime_EndTime = time关闭时间.Subtract(time登录时间);
                str_StaTime_EndTime_Run_SumTime = t_StaTime_EndTime.ToString();
            }
            #endregion

            // The close time goes in as ISO 8601 text. The total is TimeSpan text made only of
            // digits, colons, dots and a possible minus sign, so it is written without quote
            // doubling. strID is parsed to an integer first, so a non-numeric value throws before
            // any update is sent.
            str_SQL = " Update [0T_" + EnumDBSqlServer_CN_Common.业务数据监控_通用版_表名.CommWork_Monitor_RunProgram_WorkData.ToString() + "] " +
                      " Set [CloseTime]= '" + time关闭时间.ToString("s") + "'," +
                                              "[Run_TimeSpan]= '" + DbAccessCLS.Escape_Text(str_RunTime) + "'," +
                                              "[Run_SumTime]= '" + str_StaTime_EndTime_Run_SumTime + "'" +
                        " Where ID = " + Convert.ToInt32(strID).ToString();
            DB_SqlServer_CommSc.Execute_SQL_NonQuery(
                DbAccessCLS.DB_AppKey,
                DbAccessCLS.DB_Uid,
                DbAccessCLS.DB_Pwd,
                str_SQL);
        }
    }
}
