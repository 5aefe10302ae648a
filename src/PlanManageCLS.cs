/*
 * Appends one row per finished run of a scheduled task to the plan run-record table. Each row
 * holds the run's times and text fields plus two running figures for the program code: the number
 * of runs so far and their summed length. Both figures are read from the newest earlier row for
 * the same program code and advanced by this run.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace PELBENOR.AppCommon5
{
    public class PlanManageCLS
    {
        #region ================== 任务计划管理信息 ==================

        /// <summary>
        /// 记录计划任务的运行情况
        /// </summary>
        public static void Record_RunPlanInfo(string str程序编码, string str任务计划名称, DateTime time运行的开始时间,
            DateTime time运行的结束时间, string str程序消息, string str运行模式, string str运行状态, string str异常记录)
        {
            string str_SQL = string.Empty;
            DataTable dt = new DataTable();

            string str_RunTime;//--运行时间
            string str_StaTime_EndTime_Run_SumTime;//--运行程序的累计时间（段/分散）
            int int_Run_SumNum;//--累计次数
            // Run_TimeSpan text comes from Time_Common.Get_RunTime_Milliseconds and is separate
            // from the running total built below.
            str_RunTime = Time_Common.Get_RunTime_Milliseconds(time运行的开始时间, time运行的结束时间);

            #region ================== 算出累计次数与累计时间 ==================
            // Only the program code selects the previous row, so all plan names under one code
            // share a single count and total.
            str_SQL = " Select Top 1 *  From [0P_" + EnumDBSqlServer_CN_Common.任务计划管理_表名.Plan_RunRecord.ToString() + "] " +
                      " Where ProgramCode = '" + DbAccessCLS.Escape_Text(str程序编码) + "' "+
                      " Order By ID DESC ";
            dt = DB_SqlServer_CommSc.Execute_SQL_DT(
                 DbAccessCLS.DB_AppKey,
                 DbAccessCLS.DB_Uid,
                 DbAccessCLS.DB_Pwd,
                 str_SQL);
            TimeSpan t_StaTime_EndTime;
            // For example, a previous row with Run_SumNum 9 and Run_SumTime "02:00:00", plus a run
            // from 10:00 to 10:15, gives 10 and "02:15:00". The stored total must be TimeSpan
            // text, or Parse throws FormatException.
            if (dt.Rows.Count == 1)
            {
                int_Run_SumNum = Convert.ToInt32(dt.Rows[0]["Run_SumNum"])+1;
                t_StaTime_EndTime = TimeSpan.Parse(dt.Rows[0]["Run_SumTime"].ToString());
                t_StaTime_EndTime = t_StaTime_EndTime.Add(time运行的结束时间.Subtract(time运行的开始时间));
                str_StaTime_EndTime_Run_SumTime = t_StaTime_EndTime.ToString();
            }
            else
            {
                // The first run recorded for a code starts the count at 1 and the total at this
                // run's length.
                int_Run_SumNum = 1;
                t_StaTime_EndTime = time运行的结束时间.Subtract(time运行的开始时间);
                str_StaTime_EndTime_Run_SumTime = t_StaTime_EndTime.ToString();
            }
            #endregion

            // The start and end times are written as ISO 8601 text ("s"), which the database reads
            // the same way whatever the machine's culture.
            str_SQL = " Insert into [0P_" + EnumDBSqlServer_CN_Common.任务计划管理_表名.Plan_RunRecord.ToString() + "] " +
                      "(ProgramCode,PlanName,Run_BeginTime,Run_EndTime,Run_TimeSpan,Run_SumNum,Run_SumTime,ProgramMessage,RunModel,RunStatus,ErrorRecord)" +
                      " Values('" + DbAccessCLS.Escape_Text(str程序编码) + "'," +
                              "'" + DbAccessCLS.Escape_Text(str任务计划名称) + "'," +
                              "'" + time运行的开始时间.ToString("s") + "'," +
                              "'" + time运行的结束时间.ToString("s") + "'," +
                              "'" + DbAccessCLS.Escape_Text(str_RunTime) + "'," +
                              int_Run_SumNum.ToString() + "," +
                              "'" + str_StaTime_EndTime_Run_SumTime + "'," +
                              "'" + DbAccessCLS.Escape_Text(str程序消息) + "'," +
                              "'" + DbAccessCLS.Escape_Text(str运行模式) + "'," +
                              "'" + DbAccessCLS.Escape_Text(str运行状态) + "'," +
                              "'" + DbAccessCLS.Escape_Text(str异常记录) + "')";
            DB_SqlServer_CommSc.Execute_SQL_NonQuery(
                 DbAccessCLS.DB_AppKey,
                 DbAccessCLS.DB_Uid,
                 DbAccessCLS.DB_Pwd,
                 str_SQL);
        }
        #endregion
    }
}
