/*
 * Adds one total row to a caller's DataTable, storing a column name and a value converted
 * according to the given number-type text.
 */
using System.Data;
using System.Windows.Forms;

namespace PELBENOR.AppCommon5
{
    public class SumDataCLS
    {
        /// <summary>
        /// 70_筛选并存储指定数据并返回结果=使用function返回数据的合计---20230603
        /// </summary>
        public static DataTable Return_SelectDataSum(DataTable dt查询数据的合计, int i行索引, string str列名称, string str数值类型, string str数值)
        {
            // A blank row is appended at the end, but the writes below go to Rows[i行索引]. The
            // caller must therefore pass the new row's index, for example 3 when the table held
            // three rows.
            dt查询数据的合计.Rows.Add();

            dt查询数据的合计.Rows[i行索引][Enum_CN_Common.数据合计.列名称.ToString()] = str列名称;

            if (str数值类型 == Enum_CN_Common.数值类型.整型.ToString())
            {
                dt查询数据的合计.Rows[i行索引][Enum_CN_Common.数据合计.合计数值.ToString()] = Exchange_Common.Create_DecalltalValue_Int(str数值);
            }
            else if (str数值类型 == Enum_CN_Common.数值类型.两位小数.ToString())
            {
                dt查询数据的合计.Rows[i行索引][Enum_CN_Common.数据合计.合计数值.ToString()] = Exchange_Common.Create_DecalltalValue_N2(str数值);
            }

            return dt查询数据的合计;
        }
    }
}
