/*
 * Holds a single static bool flag, false until some code sets it.
 */
using System.Windows.Forms;

using System.Data.SqlClient;

using System.Drawing; //Color.Red

namespace PELBENOR.AppCommon5
{
    public class Debug_Common
    {
        public static bool ps_是否_弹出调试信息 = false;
    }
}
