/*
 * Saves and removes a local login file for each system. Storage_CommLoginInfo packs five fields
 * with File_Common.Compress_String and overwrites the file named after the system, in a fixed
 * folder on drive C. Delete_CommLoginInfo deletes that same file if it is present.
 */
namespace PELBENOR.AppCommon5
{
    //------业务模块：登录信息
    public class Login_SafeProcess
    {
        //------将“统一登录”的信息，记载在本地文件中
        public static void Storage_CommLoginInfo(string str登录名, string str登录密码, string str应用系统简称, string strUserSum)
        {
            // The fields are joined with ^ in the order that Right_CommProcess.Get_CommLoginInfo
            // reads back as items 1 to 5, so no field may contain ^.
            string strCompressLoginInfo = string.Empty;

            //------创建加密字符
            strCompressLoginInfo = File_Common.Compress_String(

                                   str登录名 + "^" +
                                   str登录密码 + "^" +
                                   PPsc_Common_LoginInfo.PP_strDBConnect + "^" +
                                   str应用系统简称 + "^" +
                                   strUserSum);

            File_Common.Create_Directory("C:\\RALLEVIA_Login_Local\\0-Right-统一登录");
            File_Common.Create_File("C:\\RALLEVIA_Login_Local\\0-Right-统一登录\\" + str应用系统简称 + ".login");
            File_Common.Write_FileContent("C:\\RALLEVIA_Login_Local\\0-Right-统一登录\\" + str应用系统简称 + ".login", strCompressLoginInfo, false);
        }

        public static void Delete_CommLoginInfo(string str应用系统简称)
        {
            File_Common.Delete_File("C:\\RALLEVIA_Login_Local\\0-Right-统一登录\\" + str应用系统简称 + ".login");
        }
    }
}
