/*
 * Static helpers for a WinForms app: they split menu tags, reshape tab-separated clipboard text
 * for grids, format status-bar captions and read single values from SQL Server tables through
 * DB_SqlServer_CommSc.Execute_SQL_DT. The clipboard helpers assume a grid layout where column 0
 * holds the key and column 1 the data status. One set strips those leading columns before a copy.
 * Another puts a status and a sequence number back into pasted rows. Each lookup builds its query
 * by concatenation through EscapeSqlValue and EscapeSqlName, reads only the first row and returns
 * an empty string when nothing matches; the methods keep no shared state.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Net.Sockets;         // 提供了.Net的套接字类

namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// 处理通用的共性方法
    /// </summary>
    public static class Method_Common
    {
        /// <summary>
        /// 获取 菜单编码列表
        /// </summary>
        public static List<string> Get_MenuCodeList(string strMenuTag)
        {
            // Empty segments are kept, so "A^^B" gives "A", "", "B"; a null tag throws on Split.
            List<string> lst_MenuCodeList = new List<string>();
            string[] lst_MenuCodeArray = strMenuTag.Split('^');
            foreach (string strItem in lst_MenuCodeArray)
            {
                lst_MenuCodeList.Add(strItem);
            }
            return lst_MenuCodeList;
        }
        /// <summary>
        /// 生成 表格列头的剪贴板格式
        /// </summary>
        /// <param name="lst列头"></param>
        /// <returns></returns>
        public static string 生成_表格列头的剪贴板格式(List<string> lst列头)
        {
            string str表格列头的剪贴板格式 = string.Empty;
            int iCount = 0;
            // The leading tab puts an empty cell before the first name, so {"A","B"} yields
            // "\tA\tB\r\n" and an empty list yields "\t\r\n".
            str表格列头的剪贴板格式 += "\t";

            foreach (string item in lst列头)
            {
                iCount += 1;
                // The test compares a running count with the list size, so only the last position
                // skips the trailing tab, even when names repeat.
                if (iCount == lst列头.Count)
                {
                    str表格列头的剪贴板格式 += item;
                }
                else
                {
                    str表格列头的剪贴板格式 += item + "\t";
                }
            }
            str表格列头的剪贴板格式 += "\r\n";

            return str表格列头的剪贴板格式;
        }
        /// <summary>
        /// 获取 去掉主键与数据状态2列之后的剪贴板内容
        /// </summary>
        public static string 获取_去掉主键与数据状态2列之后的剪贴板内容(string str剪贴板内容)
        {
            string str去掉主键与数据状态2列之后的剪贴板内容 = string.Empty;
            string str每行内容 = string.Empty;
            List<string> lst每行内容中的数据状态 = new List<string> { };

            // Null or empty input returns an empty string and skips the status check.
            if (string.IsNullOrEmpty(str剪贴板内容)) { return str去掉主键与数据状态2列之后的剪贴板内容; }

            // Splitting on '\r' and '\n' separately leaves an empty entry between each CR and LF;
            // the blank-line test below drops those, along with whitespace-only lines.
            string[] rows = str剪贴板内容.Split(new[] { '\r', '\n' });
            foreach (string row in rows)
            {
                str每行内容 = string.Empty;
                if (!string.IsNullOrEmpty(row.Trim()))
                {
                    string[] cells = row.Split(new[] { '\t' });
                    // Each non-blank row needs at least two tab-separated cells; with fewer, the
                    // array size is negative and the call throws.
                    string[] keptCells = new string[cells.Length - 2];

                    //获取 去除主键与数据状态2列之后的数据
                    for (int i = 2; i < cells.Length; i++)
                    {
                        keptCells[i - 2] = cells[i];
                        // For "12\tS\tA\tB" the loop gathers "A\tB\t", and the TrimEnd below
                        // removes the final tab.
                        str每行内容 = str每行内容 + cells[i] + "\t";
                    }

                    //2023-07-19 增加 数据状态的校验比较
                    lst每行内容中的数据状态.Add(cells[1]);

                    // TrimEnd strips every trailing tab, so empty cells at the end of a row vanish
                    // too: "1\tS\tA\t\t" becomes "A". Every kept row, including the last, ends
                    // with CRLF.
                    str去掉主键与数据状态2列之后的剪贴板内容 = str去掉主键与数据状态2列之后的剪贴板内容 + str每行内容.TrimEnd(new[] { '\t' }) + "\r\n";
                }
            }

            //2023-07-19 增加 数据状态的校验比较
            if (lst每行内容中的数据状态.Contains(EnumControl_CN_Common.数据状态.程序内粘贴.ToString()) || lst每行内容中的数据状态.Contains(EnumControl_CN_Common.数据状态.Excel类型粘贴.ToString()) || lst每行内容中的数据状态.Contains(EnumControl_CN_Common.数据状态.新增.ToString()))
            {
                // If any row's status cell exactly equals the 程序内粘贴, Excel类型粘贴 or 新增 name, the
                // whole result becomes the 警告 name. Callers must compare the return value with it
                // before using it as clipboard text.
                str去掉主键与数据状态2列之后的剪贴板内容 = EnumMsg_CN_Common.消息状态.警告.ToString();
            }

            return str去掉主键与数据状态2列之后的剪贴板内容;
        }
        /// <summary>
        /// 获取 去掉主键与数据状态及确定码3列之后的剪贴板内容
        /// </summary>
        public static string 获取_去掉主键与数据状态及确定码3列之后的剪贴板内容(string str剪贴板内容)
        {
            string str去掉主键与数据状态及确定码3列之后的剪贴板内容 = string.Empty;
            string str每行内容 = string.Empty;
            List<string> lst每行内容中的数据状态 = new List<string> { };

            // Null or empty input returns an empty string and skips the status check.
            if (string.IsNullOrEmpty(str剪贴板内容)) { return str去掉主键与数据状态及确定码3列之后的剪贴板内容; }

            string[] rows = str剪贴板内容.Split(new[] { '\r', '\n' });
            foreach (string row in rows)
            {
                str每行内容 = string.Empty;
                if (!string.IsNullOrEmpty(row.Trim()))
                {
                    string[] cells = row.Split(new[] { '\t' });
                    // Each non-blank row needs at least three cells, or the array size goes
                    // negative and the call throws. The status is still read from column 1.
                    string[] keptCells = new string[cells.Length - 3];

                    //获取 去除主键与数据状态及确定码3列之后的数据
                    for (int i = 3; i < cells.Length; i++)
                    {
                        // For "12\tS\tC\tA\tB" only "A" and "B" are kept, giving "A\tB" after
                        // trimming.
                        keptCells[i - 3] = cells[i];
                        str每行内容 = str每行内容 + cells[i] + "\t";
                    }

                    //2023-07-19 增加 数据状态的校验比较
                    lst每行内容中的数据状态.Add(cells[1]);

                    str去掉主键与数据状态及确定码3列之后的剪贴板内容 = str去掉主键与数据状态及确定码3列之后的剪贴板内容 + str每行内容.TrimEnd(new[] { '\t' }) + "\r\n";
                }
            }

            //2023-07-19 增加 数据状态的校验比较
            if (lst每行内容中的数据状态.Contains(EnumControl_CN_Common.数据状态.程序内粘贴.ToString()) || lst每行内容中的数据状态.Contains(EnumControl_CN_Common.数据状态.Excel类型粘贴.ToString()) || lst每行内容中的数据状态.Contains(EnumControl_CN_Common.数据状态.新增.ToString()))
            {
                // Same rule as the two-column variant: one row with a pasted or new status
                // replaces the whole result with the 警告 name.
                str去掉主键与数据状态及确定码3列之后的剪贴板内容 = EnumMsg_CN_Common.消息状态.警告.ToString();
            }

            return str去掉主键与数据状态及确定码3列之后的剪贴板内容;
        }
        /// <summary>
        /// 获取 去掉主键1列之后的剪贴板内容
        /// </summary>
        public static string 获取_去掉主键1列之后的剪贴板内容(string str剪贴板内容)
        {
            string str去掉主键1列之后的剪贴板内容 = string.Empty;
            string str每行内容 = string.Empty;
            List<string> lst每行内容中的数据状态 = new List<string> { };

            // Null or empty input returns an empty string. This variant reads no status and never
            // returns the warning.
            if (string.IsNullOrEmpty(str剪贴板内容)) { return str去掉主键1列之后的剪贴板内容; }

            string[] rows = str剪贴板内容.Split(new[] { '\r', '\n' });
            foreach (string row in rows)
            {
                str每行内容 = string.Empty;
                if (!string.IsNullOrEmpty(row.Trim()))
                {
                    string[] cells = row.Split(new[] { '\t' });
                    // A row with no tab gives a zero-length array. The loop adds nothing, so that
                    // row becomes an empty line "\r\n".
                    string[] keptCells = new string[cells.Length - 1];

                    //获取 去除主键1列之后的数据
                    for (int i = 1; i < cells.Length; i++)
                    {
                        keptCells[i - 1] = cells[i];
                        str每行内容 = str每行内容 + cells[i] + "\t";
                    }

                    // "12\tA\t\tB" becomes "A\t\tB"; inner empty cells survive and only trailing
                    // tabs are trimmed.
                    str去掉主键1列之后的剪贴板内容 = str去掉主键1列之后的剪贴板内容 + str每行内容.TrimEnd(new[] { '\t' }) + "\r\n";
                }
            }

            return str去掉主键1列之后的剪贴板内容;
        }
        /// <summary>
        /// 返回_剪贴板中的新数组值_自动排列序号值(普通项目)
        /// </summary>
        public static string[] 返回_剪贴板中的新数组值_自动排列序号值(string str剪贴板中的行数据, int i序号值)
        {
            string[] rowItem = str剪贴板中的行数据.Split(new[] { '\t' });
            // A row that starts with a tab has an empty key cell, so it is treated as copied from
            // the program's own grid; any other first character means Excel. An empty row throws
            // here.
            string strTab = str剪贴板中的行数据.Substring(0, 1);

            if (strTab == '\t'.ToString())
            {
                // The in-program branch needs at least three cells and overwrites the status and
                // sequence columns in place.
                rowItem[1] = EnumControl_CN_Common.数据状态.程序内粘贴.ToString();
                rowItem[2] = i序号值.ToString();
                return rowItem;
            }
            else
            {
                // The Excel row is shifted right by two to make room for the key and status
                // columns. Index 2 then receives the old first cell and is overwritten with the
                // sequence, so "x\tA\tB" with 5 becomes {"", Excel类型粘贴 name, "5", "A", "B"}.
                string[] excelRowItem = new string[rowItem.Length + 2];
                for (int j = 0; j < rowItem.Length; j++) { excelRowItem[j + 2] = rowItem[j]; }
                excelRowItem[0] = string.Empty;
                excelRowItem[1] = EnumControl_CN_Common.数据状态.Excel类型粘贴.ToString();
                excelRowItem[2] = i序号值.ToString();

                return excelRowItem;
            }
        }
        /// <summary>
        /// 返回_剪贴板中的新数组值_自动排列序号值(兼容双重序号项目)
        /// </summary>
        public static string[] 返回_剪贴板中的新数组值_自动排列序号值(string str剪贴板中的行数据, int i序号值, string str分页类别)
        {
            string[] rowItem = str剪贴板中的行数据.Split(new[] { '\t' });
            string strTab = str剪贴板中的行数据.Substring(0, 1);

            if (strTab == '\t'.ToString())
            {
                rowItem[1] = EnumControl_CN_Common.数据状态.程序内粘贴.ToString();

                // 单页 puts the sequence in column 2. 多页 clears column 2 and puts it in column 3, so
                // those rows need at least four cells. Any other category leaves both columns
                // unchanged.
                if (str分页类别 == Enum_CN_Common.分页类别.单页.ToString())
                {
                    rowItem[2] = i序号值.ToString();
                }
                else if (str分页类别 == Enum_CN_Common.分页类别.多页.ToString())
                {
                    rowItem[2] = string.Empty;
                    rowItem[3] = i序号值.ToString();
                }

                return rowItem;
            }
            else
            {
                // The Excel branch ignores the page category and always writes the sequence into
                // column 2, as in the single-argument overload.
                string[] excelRowItem = new string[rowItem.Length + 2];
                for (int j = 0; j < rowItem.Length; j++) { excelRowItem[j + 2] = rowItem[j]; }
                excelRowItem[0] = string.Empty;
                excelRowItem[1] = EnumControl_CN_Common.数据状态.Excel类型粘贴.ToString();
                excelRowItem[2] = i序号值.ToString();

                return excelRowItem;
            }
        }
        /// <summary>
        /// 显示 当前执行程序的版本信息
        /// </summary>
        public static string Display_FormVersion(string str应用版本类别, string str当前执行程序的版本号)
        {
            string FormVersion = string.Empty;
            // ("A","B") yields "  [A B]", with two leading spaces as a separator for a caption.
            FormVersion = "  [" + str应用版本类别 + " " + str当前执行程序的版本号 + "]";

            return FormVersion;
        }
        /// <summary>
        /// 显示 当前的日期及循环日
        /// </summary>
        public static string Display_Date_CycleDay()
        {
            string Date_CycleDay = string.Empty;
            // Month and day are not zero-padded, and the text from CommUtil.Get_CycleDay follows
            // two spaces after 日.
            Date_CycleDay = "    " + DateTime.Now.Year.ToString() + "年" + DateTime.Now.Month.ToString() + "月" + DateTime.Now.Day.ToString() + "日  " + CommUtil.Get_CycleDay();

            return Date_CycleDay;
        }
        /// <summary>
        /// 显示 应用系统类型
        /// </summary>
        public static string 显示_应用系统类型(string str应用系统类型)
        {
            string str应用系统类型信息 = string.Empty;
            // The result is only wrapped in a four-space prefix and parentheses, e.g. "
            // (应用系统类型：A)".
            str应用系统类型信息 = "    (应用系统类型：" + str应用系统类型 + ")";

            return str应用系统类型信息;
        }
        /// <summary>
        /// 兼容_显示_应用系统类型_决策库的IP地址
        /// </summary>
        public static string 兼容_显示_应用系统类型_决策库的IP地址(string str应用系统类型, string str决策库的IP地址)
        {
            string str应用系统类型信息 = string.Empty;
            // Same shape as 显示_应用系统类型 with the IP text appended after a full-width comma.
            str应用系统类型信息 = "    (应用系统类型：" + str应用系统类型 + "，服务端IP地址：" + str决策库的IP地址 + ")";

            return str应用系统类型信息;
        }
        /// <summary>
        /// 显示 应用系统类型与状态_数据库地址
        /// </summary>
        /// <param name="str应用系统类型">例如：单机 或者 网络</param>
        /// <param name="str应用系统状态">例如：测试 或者 正式 </param>
        /// <param name="str数据库地址">例如：DataSource=127.0.0.1,1433 或者 DataSource=172.16.1.98,1433</param>
        public static string Display_AppSysTypeAndStatus_DbIP(string str应用系统类型, string str应用系统状态, string str数据库地址)
        {
            string str应用系统状态信息 = string.Empty;
            // ("A","B","C") yields "    (应用系统类型：A  [B] ，数据库地址：C)".
            str应用系统状态信息 = "    (应用系统类型：" + str应用系统类型 + "  [" + str应用系统状态 + "] ，数据库地址：" + str数据库地址 + ")";

            return str应用系统状态信息;
        }
        /// <summary>
        /// 将 动态转换_C盘的版本控制目录
        /// </summary>
        public static string 动态转换_C盘的版本控制目录(string strC盘的版本控制目录)
        {
            string str版本控制目录 = string.Empty;
            string strDiffDir_3 = string.Empty;
            string strDiffDir_4 = string.Empty;

            // The path is only rewritten when the directory configured under
            // "AppKey_C盘的服务器IP地址的目录" exists; otherwise the input is returned unchanged.
            if (Directory.Exists(Config_Common.Get_KeyValue("AppKey_C盘的服务器IP地址的目录")))
            {
                //如果 当前的版本控制目录是绝对路径的目录
                if (strC盘的版本控制目录.Substring(0, 2) == "C:") { str版本控制目录 = strC盘的版本控制目录; }
                //如果 当前的版本控制目录是相对路径的目录
                else
                {
                    // Only the fourth and fifth backslash segments are kept, so X\Y\Z\P\Q\R
                    // becomes C:\P\Q. A path with fewer than five segments throws.
                    strDiffDir_3 = strC盘的版本控制目录.Split('\\')[3];
                    strDiffDir_4 = strC盘的版本控制目录.Split('\\')[4];

                    str版本控制目录 = "C:\\" + strDiffDir_3 + "\\" + strDiffDir_4;
                }
            }
            else
            {
                str版本控制目录 = strC盘的版本控制目录;
            }

            return str版本控制目录;
        }
        /// <summary>
        /// 获取 排序编码_程序编码
        /// </summary>
        public static string 获取_排序编码_程序编码(string str应用程序模块,string strTableName)
        {
            string str排序编码 = string.Empty;
            DataTable dtTemp = new DataTable();
            string sqlTemp = string.Empty;

            // The table name goes inside brackets with ] doubled, and the module name goes inside
            // quotes with ' doubled. Only OrderCode from the first matching row is returned.
            sqlTemp = " Select * From [" + EscapeSqlName(strTableName) + "]  Where ProgramName = '" + EscapeSqlValue(str应用程序模块) + "'";
            dtTemp = DB_SqlServer_CommSc.Execute_SQL_DT("AppKey_SomeDB_Connect_CBEMS_AppService", "basicapp", DbAccessCLS.DB_Pwd, sqlTemp);
            if (dtTemp.Rows.Count > 0)
            {
                str排序编码 = dtTemp.Rows[0]["OrderCode"].ToString();
            }
            return str排序编码;
        }
        /// <summary>
        /// 获取_人员类别编码
        /// </summary>
        public static string Get_HumanCategory(string strAppKey, string str登录名, string str表名, string str应用程序模块)
        {
            string str人员类别编码 = string.Empty;
            DataTable dtTemp = new DataTable();
            string sqlTemp = string.Empty;

            // When several rows share the module and login, the first row returned decides the
            // category; no ordering is applied.
            sqlTemp = " Select * From [" + EscapeSqlName(str表名) + "]  Where AppProgramModule = '" + EscapeSqlValue(str应用程序模块) + "'  AND LoginName = '" + EscapeSqlValue(str登录名) + "'";
            dtTemp = DB_SqlServer_CommSc.Execute_SQL_DT(strAppKey, "basicapp", DbAccessCLS.DB_Pwd, sqlTemp);
            if (dtTemp.Rows.Count > 0)
            {
                str人员类别编码 = dtTemp.Rows[0]["HumanCategory"].ToString();
            }
            return str人员类别编码;
        }
        /// <summary>
        /// 获取登录后未删除的ID，依靠当前用户名与更新时间
        /// </summary>
        public static string 获取ID_根据_登录名与更新时间(string strAppKey, string str表名, string str登录名, DateTime str更新时间)
        {
            string strID = string.Empty;
            DataTable dtTemp = new DataTable();
            string sqlTemp = string.Empty;

            // The DateTime is turned to text with the current culture's default format, which
            // omits fractional seconds, so a match depends on how the server parses that text.
            // ORDER BY ID DESC makes the highest matching ID win.
            sqlTemp = " Select * From [" + EscapeSqlName(str表名) + "]  Where 当前的用户名 = '" + EscapeSqlValue(str登录名) + "' AND 更新时间 = '" + str更新时间.ToString() + "' Order By ID DESC";
            dtTemp = DB_SqlServer_CommSc.Execute_SQL_DT(strAppKey, "basicapp", DbAccessCLS.DB_Pwd, sqlTemp);
            if (dtTemp.Rows.Count > 0)
            {
                strID = dtTemp.Rows[0]["ID"].ToString();
            }
            return strID;
        }
        /// <summary>
        /// 返回优先级的排序值
        /// </summary>
        public static int Return_Priority_SortInt(string strPriority)
        {
            int intSort = 0;
            // 高 maps to 1, 中 to 2 and 低 to 3. Any other value, null included, stays 0 and so sorts
            // ahead of 高 in ascending order.
            if (strPriority == EnumDrp_CN_Common.优先级.高.ToString()) { intSort = 1; }
            if (strPriority == EnumDrp_CN_Common.优先级.中.ToString()) { intSort = 2; }
            if (strPriority == EnumDrp_CN_Common.优先级.低.ToString()) { intSort = 3; }

            return intSort;
        }
        /// <summary>
        /// 1_获取 排序码的第1项
        /// </summary>
        public static string 获取_排序码的第1项(string str排序码组合串)
        {
            string str最终码 = string.Empty;
            // "A,3" yields "A". Input without a comma returns the whole string, and a null input
            // throws.
            str最终码 = str排序码组合串.Split(',')[0];

            return str最终码;
        }
        /// <summary>
        /// 2_获取 排序码的第2项
        /// </summary>
        public static string 获取_排序码的第2项(string str排序码组合串)
        {
            string str最终码 = string.Empty;
            // Input without a comma throws. If the content part itself contains a comma, this
            // returns a piece of the content rather than the number.
            str最终码 = str排序码组合串.Split(',')[1];

            return str最终码;
        }
        /// <summary>
        /// 根据 应用程序模块、“类别区分”、“类别内容” 获取 类别排序
        /// </summary>
        /// <param name="str应用程序模块"></param>
        /// <param name="str类别区分"></param>
        /// <param name="str类别内容"></param>
        public static string Get_Category_OrderCollectCode(string str应用程序模块, string str类别区分, string str类别内容 )
        {
            string str最终码 = string.Empty;
            DataTable dtTemp = new DataTable();
            string sqlTemp = string.Empty;

            // The table name is built from the fixed "0C_" prefix and an enum name, so it is not
            // escaped; the three filter values are.
            sqlTemp = " Select * From [0C_" + EnumDBSqlServer_CN_Common.全局库_决策_表名.Global_Judge_Category.ToString() + "]  Where AppProgramModule = '" + EscapeSqlValue(str应用程序模块) + "' AND CategoryDiff = '" + EscapeSqlValue(str类别区分) + "' AND CategoryContent = '" + EscapeSqlValue(str类别内容) + "'";
            dtTemp = DB_SqlServer_CommSc.Execute_SQL_DT("AppKey_SomeDB_Connect_CBEMS_AppService", "basicapp", DbAccessCLS.DB_Pwd, sqlTemp);
            if (dtTemp.Rows.Count > 0)
            {
                // The result has the form "content,order", e.g. "A,3", which 获取_排序码的第1项 and
                // 获取_排序码的第2项 split. When no row matches, the empty result makes 获取_排序码的第2项 throw.
                str最终码 = dtTemp.Rows[0]["CategoryContent"].ToString() + "," + dtTemp.Rows[0]["OrderNumber"].ToString();
            }

            return str最终码;
        }
        /// <summary>
        /// 转义 SQL 字符串值中的单引号
        /// </summary>
        private static string EscapeSqlValue(string strValue)
        {
            // Doubling each quote keeps the value inside its literal, e.g. "O'K" becomes "O''K".
            // Null passes through, and concatenating it adds nothing, so the filter compares with
            // ''.
            return strValue == null ? null : strValue.Replace("'", "''");
        }
        /// <summary>
        /// 转义 SQL 方括号标识符中的右方括号
        /// </summary>
        private static string EscapeSqlName(string strName)
        {
            // Doubling ] keeps the name inside its brackets, e.g. "a]b" becomes "[a]]b]".
            return strName == null ? null : strName.Replace("]", "]]");
        }
    }
}
