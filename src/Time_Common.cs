/*
 * Reformats date text, measures elapsed time, pads month numbers and reads the current time of the
 * database server.
 */
using System;
using System.Data;

namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// 时间的通用处理
    /// </summary>
    public static class Time_Common
    {
        /// <summary>
        /// 时间文本转为 yyyy-MM-dd
        /// </summary>
        public static string ChangeTo_YYYY_MM_DD(string strTime)
        {
            // Parsing follows the current culture; text it cannot read throws FormatException.
            return Convert.ToDateTime(strTime).ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// 时间文本转为 yyyy-MM-dd HH:mm:ss
        /// </summary>
        public static string ChangeTo_YYYY_MM_DD_HHmmss(string strTime)
        {
            return Convert.ToDateTime(strTime).ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 运行的时长（毫秒）
        /// </summary>
        public static string Get_RunTime_Milliseconds(DateTime timeBegin, DateTime timeEnd)
        {
            // The result is negative when timeEnd is earlier; for example, 1.5 seconds apart gives
            // "1500 毫秒".
            return timeEnd.Subtract(timeBegin).TotalMilliseconds.ToString() + " 毫秒";
        }

        /// <summary>
        /// 获取数据库服务器的时间
        /// </summary>
        public static DateTime Get_ServerTime()
        {
            DataTable dt = DB_SqlServer_CommSc.Execute_SQL_DT(DbAccessCLS.DB_AppKey, DbAccessCLS.DB_Uid, DbAccessCLS.DB_Pwd, " Select GETDATE() ");
            // The first cell of the first row holds the server's GETDATE() value.
            return Convert.ToDateTime(dt.Rows[0][0]);
        }

        /// <summary>
        /// 月份转为两位文本，如 1 为 "01"
        /// </summary>
        public static string Return_Month_DoubleStr(int iMonth)
        {
            // The "00" format pads to at least two digits: 3 gives "03", and 12 stays "12".
            return iMonth.ToString("00");
        }
    }
}
