/*
 * Returns today's weekday in Chinese by the local clock; DayOfWeek counts Sunday as 0, so the
 * array starts with 星期日.
 */
using System;

namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// 通用的小功能
    /// </summary>
    public static class CommUtil
    {
        /// <summary>
        /// 获取今天是星期几，如 星期一
        /// </summary>
        public static string Get_CycleDay()
        {
            string[] arrDay = { "星期日", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六" };
            return arrDay[(int)DateTime.Now.DayOfWeek];
        }
    }
}
