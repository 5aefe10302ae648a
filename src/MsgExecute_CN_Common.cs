/*
 * Builds and shows Chinese-language WinForms message boxes for a desktop business application:
 * login and security-code failures, row-selection reminders, completion notices for loads,
 * conversions, saves, queries, reports, copies and backups, and numbered lists of rows that failed
 * cross-checks. Every public method is static, composes its text by string concatenation and calls
 * MessageBox.Show with an OK button only, using the Asterisk icon for information and the Warning
 * icon for problems. Timed notices take a begin and end DateTime and append the block built by
 * Sub_Return_TimeSpent_Milliseconds. Several titles are the member names of
 * EnumMsg_CN_Common.提示标题, obtained through ToString.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Compression;
using System.Management;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// Holds no mutable state, so callers can use the methods in any order; each call is modal and
    /// returns only after the user closes the box.
    /// </summary>
    public static class MsgExecute_CN_Common
    {
        private const string c_复制提示信息说明 = "请按 Ctrl + C 键复制此提示框内容，\n然后将其粘贴到TXT记事本中，进行选择查询处理。\n\n";

        /// <summary>
        /// Shows the caller's text unchanged under a fixed title with the information icon; nothing
        /// is added to it.
        /// </summary>
        public static void Show_Content_Info(string strContent)
        {
            MessageBox.Show(strContent, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Same as Show_Content_Info but with the Warning icon, so the text is presented as a
        /// problem rather than a notice.
        /// </summary>
        public static void Show_Error_Info(string strError)
        {
            MessageBox.Show(strError, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Chooses between two login-failure texts by an exact, case-sensitive comparison of
        /// strException with the marker "错误提示！". Only when strException differs is strExMsg
        /// appended under a summary-exception heading. When the marker matches, strExMsg is
        /// ignored, so callers pass the marker to show the plain retry instruction alone.
        /// </summary>
        public static void Show_Login_ErrInfo(string strException, string strExMsg)
        {
            if (strException == "错误提示！")
            {
                MessageBox.Show(

                    "用户名或密码不正确：" + "\n\n" +
                    "请先确认是否拥有此模块的登录权限，" + "\n" +
                    "且用户名与密码的内容不能为空白字符串，" + "\n" +
                    "然后重新输入！",

                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                MessageBox.Show(

                    "用户名或密码不正确：" + "\n\n" +
                    "请先确认是否拥有此模块的登录权限，" + "\n" +
                    "且用户名与密码的内容不能为空白字符串，" + "\n" +
                    "然后重新输入！" + "\n\n" +
                    "概要的异常提示：" + "\n" + strExMsg,

                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Always appends strException under a detailed-exception heading; there is no marker check
        /// here, and only a single line break separates the retry instruction from that heading.
        /// </summary>
        public static void Compatible_Show_Login_ErrInfo(string strException)
        {
            MessageBox.Show(

                "用户名或密码不正确：" + "\n\n" +
                "请先确认是否拥有此模块的登录权限，" + "\n" +
                "且用户名与密码的内容不能为空白字符串，" + "\n" +
                "然后重新输入！" + "\n" +
                "详细的异常提示：" + "\n" + strException,

                "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Fixed security-code failure text followed by contact lines; takes no input.
        /// </summary>
        public static void Show_SafeCode_FailIno()
        {
            MessageBox.Show(
                "安全码的状态，验证失败！" + "\n\n" +
                "请联系相关的开发人员。" + "\n" +
                "服务热线：400-000-0000",

                "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Overload that puts the caller's text on its own line between the failure sentence and
        /// the contact lines, separated from the latter by a blank line.
        /// </summary>
        public static void Show_SafeCode_FailIno(string strPromptContent)
        {
            MessageBox.Show(
                "安全码的状态，验证失败！" + "\n" +
                strPromptContent + "\n\n" +
                "请联系相关的应用软件开发商。" + "\n" +
                "服务热线：400-000-0000",

                "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Same layout as the overload above but for reaching the allowed number of users;
        /// strPromptContent is inserted on its own line.
        /// </summary>
        public static void Show_ToUserSum_Ino(string strPromptContent)
        {
            MessageBox.Show(
                "已达到用户数量！" + "\n" +
                strPromptContent + "\n\n" +
                "请联系相关的应用软件开发商。" + "\n" +
                "服务热线：400-000-0000",

                "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Tells the user to start the module from the dynamic permission list application instead;
        /// it has no parameters and adds no detail.
        /// </summary>
        public static void Show_PelbenorLogin_FailIno()
        {
            MessageBox.Show(
                "统一登录的权限，验证失败！" + "\n\n" +
                "请从“动态权限列表”应用程序中，" +
                "启动相关的应用程序模块。",

                "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Wraps strWorkContent in square brackets inside the sentence, so an empty string shows an
        /// empty bracket pair.
        /// </summary>
        public static void Show_SaveOnlyOne_RecordIno(string strWorkContent)
        {
            MessageBox.Show(
                "请仅保存一条 [" + strWorkContent + "] 记录！",

                "异常提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Warning asking for exactly one full row to be selected; the caller decides when the
        /// selection is wrong.
        /// </summary>
        public static void Show_SelectOneFullLine_RecordIno()
        {
            MessageBox.Show("请选择【1条】整行记录！", "选择提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Variant of the above that accepts one or more full rows.
        /// </summary>
        public static void Show_SelectOneOrSome_FullLine_RecordIno()
        {
            MessageBox.Show("请选择【1条 或 多条】整行记录！", "选择提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Warning shown when no matching contract information is found; it carries no detail about
        /// the lookup.
        /// </summary>
        public static void Show_NotFound_AgreementIno()
        {
            MessageBox.Show(
                "未找到对应的合同信息，" +
                "请与开发人员联系，查找问题原因！",

                "异常提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Fixed completion sentence plus the timing block; the title is the enum member's name
        /// text, because ToString on an enum value returns its member name.
        /// </summary>
        public static void Show_WorkData_LoadIno(DateTime timeBegin, DateTime timeEnd)
        {
            MessageBox.Show(
               "完成菜单中的业务数据加载。" + Sub_Return_TimeSpent_Milliseconds(timeBegin, timeEnd),

               EnumMsg_CN_Common.提示标题.菜单中的业务数据加载.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Caller text comes first and the timing block follows directly, so strMsgContent needs no
        /// trailing line break; the timing block begins with two of its own.
        /// </summary>
        public static void Show_ChangeData_Ino(string strMsgContent, DateTime timeBegin, DateTime timeEnd)
        {
            MessageBox.Show(
               strMsgContent + Sub_Return_TimeSpent_Milliseconds(timeBegin, timeEnd),
               EnumMsg_CN_Common.提示标题.数据转化的提示.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Same shape as Show_ChangeData_Ino, differing only in the enum member used as title.
        /// </summary>
        public static void Show_ResolveData_Ino(string strMsgContent, DateTime timeBegin, DateTime timeEnd)
        {
            MessageBox.Show(
               strMsgContent + Sub_Return_TimeSpent_Milliseconds(timeBegin, timeEnd),
               EnumMsg_CN_Common.提示标题.数据分解的提示.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Puts the two counts on separate lines before the timing block; for example iInsert 3 and
        /// iUpdate 5 give "新增数据：3 条。" then "更新数据：5 条。".
        /// </summary>
        public static void Show_SaveCurrentPage_DataIno(int iInsert, int iUpdate, DateTime timeBegin, DateTime timeEnd)
        {
            MessageBox.Show(

                "新增数据：" + iInsert.ToString() + " 条。" + "\n" +
                "更新数据：" + iUpdate.ToString() + " 条。" +
                Sub_Return_TimeSpent_Milliseconds(timeBegin, timeEnd),

                EnumMsg_CN_Common.提示标题.保存当前页数据的提示.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Reports iData as the number of rows found, followed by the timing block.
        /// </summary>
        public static void Show_Procedure_Ino(int iData, DateTime timeBegin, DateTime timeEnd)
        {
            MessageBox.Show(
               "查询到的数据：" + iData.ToString() + " 条。" + Sub_Return_TimeSpent_Milliseconds(timeBegin, timeEnd),
               EnumMsg_CN_Common.提示标题.存储过程的提示.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Same pattern as Show_Procedure_Ino, with iData counted as rows used to build a report.
        /// </summary>
        public static void 提示_生成报表(int iData, DateTime timeBegin, DateTime timeEnd)
        {
            MessageBox.Show(
               "生成报表的数据：" + iData.ToString() + " 条。" + Sub_Return_TimeSpent_Milliseconds(timeBegin, timeEnd),
               EnumMsg_CN_Common.提示标题.生成报表的提示.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Fixed sentence plus timing block; only the text and enum title differ from
        /// Show_AllData_LoadIno.
        /// </summary>
        public static void Show_TestData_LoadIno(DateTime timeBegin, DateTime timeEnd)
        {
            MessageBox.Show(
               "测试数据加载。" + Sub_Return_TimeSpent_Milliseconds(timeBegin, timeEnd),
               EnumMsg_CN_Common.提示标题.测试数据加载.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public static void Show_AllData_LoadIno(DateTime timeBegin, DateTime timeEnd)
        {
            MessageBox.Show(
               "全部数据加载。" + Sub_Return_TimeSpent_Milliseconds(timeBegin, timeEnd),
               EnumMsg_CN_Common.提示标题.全部数据加载.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Success notice for a database backup; the caller supplies the times measured around the
        /// backup.
        /// </summary>
        public static void Show_BackupDB_Ino(DateTime timeBegin, DateTime timeEnd)
        {
            MessageBox.Show(
               "成功备份数据库。" + Sub_Return_TimeSpent_Milliseconds(timeBegin, timeEnd),
               EnumMsg_CN_Common.提示标题.数据库备份的提示.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        #region 运行时间

        /// <summary>
        /// Unlike the private timing helpers, this one omits the start and end times and begins
        /// with four spaces instead of line breaks, so the result fits on one line after other
        /// text. For begin 10:00:00.000 and end 11:02:03.450 it reads 1 hour, 2 minutes, 3 seconds,
        /// 450 milliseconds. TimeSpan.Hours runs from 0 to 23, so whole days in a longer span do
        /// not appear; if timeEnd precedes timeBegin the parts come out negative.
        /// </summary>
        public static string Return_Title_TimeSpent_Milliseconds(DateTime timeBegin, DateTime timeEnd)
        {
            string m_strTimeSpent = string.Empty;

            // Subtract yields end minus begin, so the argument order decides the sign of every
            // part.
            TimeSpan ts = timeEnd.Subtract(timeBegin);

            m_strTimeSpent = "    〈 加载数据用时：" + ts.Hours.ToString() + " 小时，" +
                                                   ts.Minutes.ToString() + " 分钟，" +
                                                   ts.Seconds.ToString() + " 秒，" +
                                                   ts.Milliseconds.ToString() + " 毫秒。〉";
            return m_strTimeSpent;
        }

        #endregion

        /// <summary>
        /// Fixed notice with no column names; Show_SumData_SearchNote_ColName is the variant that
        /// lists them.
        /// </summary>
        public static void Show_SumData_SearchNote()
        {
            MessageBox.Show(

                  "合计检索出的列数据。",

                  "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Numbers the names from 1 in list order; for ["A", "B"] the list text is "1. A\n2. B\n".
        /// An empty list still shows the heading with nothing under it.
        /// </summary>
        public static void Show_SumData_SearchNote_ColName(List<string> lstSumColName)
        {
            int iNum = 0;
            string strMsg = string.Empty;

            foreach (string strItem in lstSumColName)
            {
                // Incrementing before use makes the first entry 1 rather than 0.
                iNum++;
                strMsg = strMsg + iNum.ToString() + ". " + strItem + "\n";
            }

            MessageBox.Show(

                  "合计检索出的列数据。" + "\n\n" +
                  "[列名如下]：" + "\n" +
                  strMsg,

                  "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Warns that some copied rows are not in the database state and asks the user to save
        /// before copying again.
        /// </summary>
        public static void Show_DataStatus_AbnormalInfo()
        {
            MessageBox.Show(

                "所复制的数据状态中包含非\"数据库\"的情况，" +
                "请将数据保存完成，然后再进行复制。",

                "异常提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// The count and the times come from the caller; this method does not check that anything
        /// was copied.
        /// </summary>
        public static void Show_CopyData_SuccessInfo(int iDataCount, DateTime timeBegin, DateTime timeEnd)
        {
            MessageBox.Show(

                "已成功复制：" + iDataCount.ToString() + " 条数据，请向Excel类型的文件粘贴。" + Sub_Return_TimeSpent_Milliseconds(timeBegin, timeEnd),

                "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Same as Show_CopyData_SuccessInfo, but the wording says only the current page was
        /// copied.
        /// </summary>
        public static void Show_CopyCurrentPageData_SuccessInfo(int iDataCount, DateTime timeBegin, DateTime timeEnd)
        {
            MessageBox.Show(

                "已成功复制当前页：" + iDataCount.ToString() + " 条数据，请向Excel类型的文件粘贴。" + Sub_Return_TimeSpent_Milliseconds(timeBegin, timeEnd),

                "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Fixed legend of the markers used in grid column headers and in sort tags such as [A1/2],
        /// plus notes on where to place the cursor before pasting or pressing Ctrl+S. It takes no
        /// input and only explains the markers; nothing here applies them.
        /// </summary>
        public static void Show_DGV_ColumnHeader_SymbolNote()
        {
            MessageBox.Show(

                "列头中包含(PG)：PG代表program，由程序做判断处理，为只读的模式。" + "\n" +
                "列头中包含(Copy)：Copy代表Ctrl+C，复制确定码，为只读的模式。" + "\n" +
                "列头中包含(-U)：-U代表update，为弹出新的界面，进行更新数据的处理。" + "\n" +
                "列头中包含(-C)：-C代表copy，为复制(粘贴)的数据都是从此列开始。" + "\n" +
                "列头中包含(R)：R代表read，为只读的意思(以简单引用数据值为主)。" + "\n" +
                "列头中包含(V-)：V-代表Ctrl+V，为可粘贴的意思。" + "\n" +
                "列头中包含(W)：W代表write，为可编辑的意思。" + "\n" +
                "列头中包含(S)：S代表select，为下拉项选择的意思。" + "\n" +
                "列头中包含(Ln)：L代表查询列，n代表列数。" + "\n" +
                "列头中包含(-Link)：-Link代表AppModule Link，为弹出新的应用程序模块，进行相关的业务数据处理。" + "\n" +
                "列头中包含[Am/n]：A代表ASC，为程序处理的正向排序的意思，m代表排序列的顺序号，n代表排序的总列数。" + "\n" +
                "列头中包含[Dm/n]：D代表DESC，为程序处理的倒向排序的意思，m代表排序列的顺序号，n代表排序的总列数。" + "\n" +
                "列头中包含[T]：T代表total，为合计、统计的意思。" + "\n" +
                "列头中包含(E)：E代表exchange，为数据转化的意思。" + "\n" +
                "列头中包含(M)：M代表match，为匹配数据的意思。" + "\n" +
                "列头中包含(*)：*代表check，为核对、检查的意思。" + "\n\n" +

                "----------------------------------------------------------------------" + "\n" +
                "补充说明：" + "\n" +
                "向表格列表中粘贴数据时，需要先把光标定位到列头中包含 [PG] [R] 标识的只读单元格中。" + "\n" +
                "不要定位到可编辑的单元格中。" +"\n\n" +

                "按 [Ctrl + S] 保存单元格数据时，也需要先把光标定位到列头中包含 [PG] [R] 标识的只读单元格中。" + "\n" +
                "不要定位到可编辑的单元格中。" + "\n\n" + 

                "按 [Ctrl + C] 复制单元格数据，向Excel类型文件中粘贴数据时，" + "\n" +
                "如果出现乱码现象，" + "\n" +
                "请用鼠标左键选择右键菜单中的 [复制] 按钮功能，然后再粘贴数据。",

                "表格列头的标识符说明", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Informs the user that the current account has every permission.
        /// </summary>
        public static void Show_AllRight_Info()
        {
            MessageBox.Show("此用户拥有所有的权限。", "权限提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// objValue must not be null, because ToString is called on it directly; Trim removes
        /// leading and trailing white space before the value is quoted.
        /// </summary>
        public static void ShowCheck_NotLeadList_SingleInfo(object objValue, string strPromptColumn)
        {
            MessageBox.Show(

                "[" + strPromptColumn + "] 列中的“" + objValue.ToString().Trim() + "”不在上级管理列表中，" +
                "请与上级管理人员联系添加，或修改此条数据内容！",

                "异常数据提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Reports a value that was split on chardiff into several items, naming the item
        /// strdiffItem that is missing from the list; the full original value is quoted as well.
        /// </summary>
        public static void ShowCheck_NotLeadList_SomeInfo(object objValue, char chardiff, string strPromptColumn, string strdiffItem)
        {
            MessageBox.Show(

                "[" + strPromptColumn + "] 列中的“" + objValue.ToString().Trim() + "”" +
                "采用“" + chardiff.ToString() + "”字符经过多项区分后，" +
                "“" + strdiffItem + "”不在上级管理列表中，" +
                "请与上级管理人员联系添加，或修改此条数据内容！",

                "异常数据提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    
        /// <summary>
        /// Builds two independently numbered lists and shows both under copy-and-paste
        /// instructions, with the timing block last. Either list may be empty, and its heading is
        /// still shown.
        /// </summary>
        public static void ShowCheck_AllData_MarketDept_PersonManage(DateTime timeBegin, DateTime timeEnd,
                                                                     List<string> lstInCompanyNum_NotInMarketDept, List<string> lstLeadUnit_NotIn_MarketDept)
        {
            string strMsg1 = string.Empty;
            string strMsg2 = string.Empty;

            int iNum = 0;

            foreach (string strItem in lstInCompanyNum_NotInMarketDept)
            {
                iNum++;
                strMsg1 = strMsg1 + iNum.ToString() + ". " + strItem + "\n";
            }

            // Resets the counter so the second list starts again at 1 instead of continuing from
            // the first list's count.
            iNum = 0;
            foreach (string strItem in lstLeadUnit_NotIn_MarketDept)
            {
                iNum++;
                strMsg2 = strMsg2 + iNum.ToString() + ". " + strItem + "\n";
            }

            MessageBox.Show(

                "请按 Ctrl + C 键复制此提示框内容，" + "\n" +
                "然后将其粘贴到TXT记事本中，进行选择查询处理。" + "\n\n" +

                "[在公司番号] 不在“营销部门”中的内容如下：" + "\n" + strMsg1 + "\n\n" +
                "[隶属单位]不在“营销部门”中的内容如下：" + "\n" + strMsg2 +
                Sub_Return_TimeSpent_Milliseconds(timeBegin, timeEnd),

                EnumMsg_CN_Common.提示标题.核对全部数据.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Same layout as ShowCheck_AllData_MarketDept_PersonManage; the second list holds agents
        /// missing from the operator list.
        /// </summary>
        public static void ShowCheck_AllData_AgreementManage(DateTime timeBegin, DateTime timeEnd,
                                                             List<string> lstInCompanyNum_NotInMarketDept, List<string> lstAgent_NotIn_Operator)
        {
            string strMsg1 = string.Empty;
            string strMsg2 = string.Empty;
                  
            int iNum = 0;

            foreach (string strItem in lstInCompanyNum_NotInMarketDept)
            {
                iNum++;
                strMsg1 = strMsg1 + iNum.ToString() + ". " + strItem + "\n";
            }

            // Restarts numbering for the second list, as in the method above.
            iNum = 0;
            foreach (string strItem in lstAgent_NotIn_Operator)
            {
                iNum++;
                strMsg2 = strMsg2 + iNum.ToString() + ". " + strItem + "\n";
            }

            MessageBox.Show(

                "请按 Ctrl + C 键复制此提示框内容，" + "\n" +
                "然后将其粘贴到TXT记事本中，进行选择查询处理。" + "\n\n" +

                "[在公司番号] 不在“营销部门”中的内容如下：" + "\n" + strMsg1 + "\n\n" +
                "[委托代理人]不在“经办人”中的内容如下：" + "\n" + strMsg2 +
                Sub_Return_TimeSpent_Milliseconds(timeBegin, timeEnd),

                EnumMsg_CN_Common.提示标题.核对全部数据.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Same two-list layout; here the first list holds marketing departments not found in the
        /// department list, and the second holds sales staff not found among agents.
        /// </summary>
        public static void ShowCheck_AllData_CostAllocation_BeginData(DateTime timeBegin, DateTime timeEnd,
                                                                      List<string> lstMarketDept_NotIn_MarketDept, List<string> lstWorker_NotIn_Agent)
        {
            string strMsg1 = string.Empty;
            string strMsg2 = string.Empty;

            int iNum = 0;

            foreach (string strItem in lstMarketDept_NotIn_MarketDept)
            {
                iNum++;
                strMsg1 = strMsg1 + iNum.ToString() + ". " + strItem + "\n";
            }

            // Restarts numbering so the second list begins at 1.
            iNum = 0;
            foreach (string strItem in lstWorker_NotIn_Agent)            
            {
                iNum++;
                strMsg2 = strMsg2 + iNum.ToString() + ". " + strItem + "\n";
            }

            MessageBox.Show(

                "请按 Ctrl + C 键复制此提示框内容，" + "\n" +
                "然后将其粘贴到TXT记事本中，进行选择查询处理。" + "\n\n" +

                "[营销部门] 不在“营销部门”中的内容如下：" + "\n" + strMsg1 + "\n\n" +
                "[业务员] 不在“委托代理人”中的内容如下：" + "\n" + strMsg2 +

                Sub_Return_TimeSpent_Milliseconds(timeBegin, timeEnd),

                EnumMsg_CN_Common.提示标题.核对全部数据.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }


        /// <summary>
        /// Informational placeholder box whose title comes from the development-notice enum member.
        /// </summary>
        public static void Show_NeedDev()
        {
            MessageBox.Show(

                "需要开发... ...",

               EnumMsg_CN_Common.提示标题.开发提示.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        #region 执行所用的时间

        /// <summary>
        /// Same as Sub_Return_TimeSpent_Milliseconds but ends after the seconds, with no
        /// millisecond part.
        /// </summary>
        private static string Sub_Return_TimeSpent_Seconds(DateTime timeBegin, DateTime timeEnd)
        {
            string m_strTimeSpent = string.Empty;

            TimeSpan ts = timeEnd.Subtract(timeBegin);

            m_strTimeSpent = "\n\n开始时间：" + Time_Common.ChangeTo_YYYY_MM_DD_HHmmss(timeBegin.ToString()) +
                              "\n结束时间：" + Time_Common.ChangeTo_YYYY_MM_DD_HHmmss(timeEnd.ToString()) +
                              "\n用时：" + ts.Hours.ToString() + " 小时，" +
                                        ts.Minutes.ToString() + " 分钟，" +
                                        ts.Seconds.ToString() + " 秒。";

            return m_strTimeSpent;
        }

        /// <summary>
        /// Builds the timing block appended by the timed notices. It starts with a blank line, then
        /// shows the start and end times as produced by Time_Common.ChangeTo_YYYY_MM_DD_HHmmss from
        /// each DateTime's default ToString text, then the elapsed hours, minutes, seconds and
        /// milliseconds. Because TimeSpan.Hours resets every 24 hours, a span of 25 hours shows 1
        /// hour.
        /// </summary>
        private static string Sub_Return_TimeSpent_Milliseconds(DateTime timeBegin, DateTime timeEnd)
        {
            string m_strTimeSpent = string.Empty;

            TimeSpan ts = timeEnd.Subtract(timeBegin);

            m_strTimeSpent = "\n\n开始时间：" + Time_Common.ChangeTo_YYYY_MM_DD_HHmmss(timeBegin.ToString()) +
                              "\n结束时间：" + Time_Common.ChangeTo_YYYY_MM_DD_HHmmss(timeEnd.ToString()) +
                              "\n用时：" + ts.Hours.ToString() + " 小时，" +
                                        ts.Minutes.ToString() + " 分钟，" +
                                        ts.Seconds.ToString() + " 秒，" +
                                        ts.Milliseconds.ToString() + " 毫秒。";

            return m_strTimeSpent;
        }

        #endregion
    }
}
