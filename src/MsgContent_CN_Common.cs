/*
 * Holds Chinese message texts as compile-time constants for confirmation prompts, version-mismatch
 * notices and count fragments. Because they are const, each value is copied into every calling
 * assembly at build time, so editing one requires rebuilding those callers.
 */
namespace PELBENOR.AppCommon5
{
    public static class MsgContent_CN_Common
    {
        public const string 提示 = "提示";
        /// <summary>
        /// Both version labels end in a space so the version number can be appended directly.
        /// </summary>
        public const string 服务器上的版本号 = "服务器上的版本号为 ";
        public const string 当前程序的版本号 = "当前程序的版本号为 ";
        public const string 版本号不一致_用户版 = "版本号不一致，请从服务器上获取最新版本的程序！";
        public const string 版本号不一致_决策版与管理版 = "版本号不一致，请从管理员或开发人员处获取最新版本的程序！";
        public const string 版本号不一致_处理提示 = "版本号不一致，请告知管理员或开发人员处理！";

        public const string 进程运行中 = "此程序已在运行中！";

        public const string 重新登录的提示 = "确认要重新登录吗？";
        public const string 关闭窗口的提示 = "确认要关闭此窗口吗？";
        public const string DPS刷屏与开灯的提示 = "确认要刷屏与点亮列表中的标签灯吗？";
        public const string DPS关灯的提示 = "确认要关闭列表中的标签灯吗？";
        public const string DPS刷新标签屏幕的提示 = "确认要刷新列表中的标签的屏幕数据吗？";
        public const string 统计所有年份的数据 = "(统计所有年份的数据)";
        public const string 显示所有年份的数据 = "(显示所有年份的数据)";
        public const string 单页数据条数 = "单页数据条数：";
        public const string 列数据条数 = "列数据条数：";

        public const string 条 = "条";
        /// <summary>
        /// The leading space separates it from a count placed after 新增数据 or 更新数据, e.g. 新增数据：10 条。
        /// </summary>
        public const string 条_带标点 = " 条。";
        public const string 新增数据 = "新增数据："; //如：新增数据：10 条。
        public const string 更新数据 = "更新数据："; //如：更新数据：3 条。
        /// <summary>
        /// Wraps a count together with 数据表中的记录: 删除 + 10 + 数据表中的记录 gives the full message, hence the
        /// trailing space here and the leading space there.
        /// </summary>
        public const string 删除 = "删除 ";        //如：删除 10 条数据表中的记录。
        public const string 数据表中的记录 = " 条数据表中的记录。";

        public const string 存储过程的提示 = "确定要执行存储过程吗？";
        public const string 生成报表的提示 = "确定要生成报表吗？";
        public const string 转化数据的提示 = "确定要对表格列表中的数据进行转化处理吗？";
        public const string 数据分解的提示 = "确定要进行数据分解吗？";
        public const string 保存数据的提示 = "确定要对表格列表中的数据进行更新与保存吗？";
        public const string 更换清单类别的提示 = "确定要更换清单类别吗？";
        public const string 删除行数据的提示 = "确定要删除选中的行数据吗？";
        public const string 清空多项数据的提示 = "确定要清空表格列表中的数据吗？";
        public const string 手工备份数据库的提示 = "确定要备份数据库吗？";
        public const string 修改列数据的提示 = "确定要修改列数据吗？";
        /// <summary>
        /// The embedded \n puts the note in parentheses on its own line in the dialog.
        /// </summary>
        public const string 删除重复数据的提示 = "确定要删除当前的重复数据吗？\n(删除数据前，可以先用Excel保存全部的数据。)";
        public const string 数据库_只读 = "只读数据表、视图";
        public const string 数据库_可编缉 = "维护数据表、视图、存储过程";

        public const string 业务数据处理_关闭窗口_提示 = "确认要关闭此窗口吗？\n\n请确定数据已被保存。\n即“保存”按钮的文本中不含“*”的状态。";

        public const string 批量修改处理_关闭窗口_提示 = "确认要关闭此窗口吗？";
    }

   
}
