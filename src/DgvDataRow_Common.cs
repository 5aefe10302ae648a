/*
 * Turns data into string arrays, one per grid row, whose order matches the column layouts built in
 * DgvColumns_Common: the hidden ID, the data state, a sequence number, then the content values.
 */
using System.Windows.Forms;

using System.Data;

using System.Drawing; //Color.Red

namespace PELBENOR.AppCommon5
{
    public static class DgvDataRow_Common
    {
        /// <summary>
        /// 应用模块菜单列表_DataRow
        /// </summary>
        public static string[] Rows_AppModule(DataRow dr, int i)
        {
            // The sequence is i + 1, so the first row (i = 0) shows 1. ToString turns DBNull into
            // an empty string, and a missing column name makes the DataRow indexer throw.
            return new string[] { dr["ID"].ToString(),
                                    EnumControl_CN_Common.数据状态.数据库.ToString(),
                                    (i + 1).ToString(),
                                    dr["ProgramName"].ToString(),
                                    dr["VersionCategory"].ToString(),
                                    dr["OrderCode"].ToString(),
                                 };
        }

        /// <summary>
        /// 分类加载_DataRow
        /// </summary>
        public static string[] Rows_Category(DataRow dr, int i, string strCategoryColName)
        {
            return new string[] { dr["ID"].ToString(),
                                    EnumControl_CN_Common.数据状态.数据库.ToString(),
                                    (i + 1).ToString(),
                                    dr[strCategoryColName].ToString(),

                                    //排序
                                    dr["OrderNumber"].ToString(),

                                    dr["Remark"].ToString(),
                                 };
        }

        /// <summary>
        /// 统计信息_DataRow
        /// </summary>
        public static string[] Rows_SummaryInfo(int iAppSeq, string strWorkName, string strDataCount)
        {
            // iAppSeq fills both the hidden ID slot and the visible sequence slot, and the state
            // is 统计 rather than 数据库.
            return new string[] { iAppSeq.ToString(),
                                    EnumControl_CN_Common.数据状态.统计.ToString(), 
                                    iAppSeq.ToString(),
                                    strWorkName,
                                    strDataCount,
                                 };
        }
    }
}
