/*
 * Parses number text with the invariant culture ('.' as the decimal point) and rounds halves away
 * from zero, either to a whole number or to two places.
 */
using System;
using System.Globalization;

namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// 数值的转换
    /// </summary>
    public static class Exchange_Common
    {
        /// <summary>
        /// 数值文本转为整数
        /// </summary>
        public static decimal Create_DecalltalValue_Int(string strValue)
        {
            return Math.Round(Convert.ToDecimal(strValue, CultureInfo.InvariantCulture), 0, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 数值文本转为两位小数
        /// </summary>
        public static decimal Create_DecalltalValue_N2(string strValue)
        {
            // For example, "1.005" becomes 1.01; text that is not a number throws.
            return Math.Round(Convert.ToDecimal(strValue, CultureInfo.InvariantCulture), 2, MidpointRounding.AwayFromZero);
        }
    }
}
