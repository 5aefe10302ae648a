using System;
using System.Windows.Forms;
using PELBENOR.AppCommon5;

namespace PELBENOR.AppCommon5.Example
{
    /// <summary>
    /// A host program's help menu: opens the library's help list, from which the update notes
    /// (read from the database) and the general help open.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new Form_CommHelpList(
                Enum_CN_Common.权利类别.使用权.ToString(), "示例程序", "标准版", "5.0.2",
                "示例使用公司", "示例技术支持公司", "示例所有权公司", @"helpserver\help",
                EnumAppBasicConfig_DB_CBEMS_BasicApp.AppKey_SomeDB_Connect_CBEMS_AppService.ToString(),
                Enum_DBUser_CBEMS.basicapp.ToString(), "YOUR_DB_PASSWORD", "示例程序"));
        }
    }
}
