/*
 * Tests logging in through Right_BasicCLS.Access_Right and the unified login file. A successful
 * login fills the static fields of PPsc_Common_LoginInfo, so values can carry over from one test
 * to the next. Each test seeds its own rows first or clears the fields it checks. L2 writes and
 * reads a file at a fixed Windows path, and L3 checks that the licence check throws when its
 * assembly is absent.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using Xunit;

namespace PELBENOR.AppCommon5.Tests
{
    public class LoginTests
    {
        /// <summary>
        /// The programs table passed to every Access_Right call. L1_ViewUserLoginByStatus seeds it
        /// with its module code.
        /// </summary>
        private const string Programs = "Global_Version_ProgramModuleControl";

        [Fact]
        public void L1_AgentLoginByDatabaseAccount()
        {
            Right_BasicCLS right = new Right_BasicCLS();
            // Cleared first, so the assertions show that this login set them.
            PPsc_Common_LoginInfo.PP_strUserName = PPsc_Common_LoginInfo.PP_strHumanCategory = "";

            // No row is seeded for "agent" here, so that account must already exist. A success
            // sets the user name, the category 授权管理 and ps_LoginName.
            Assert.True(right.Access_Right("L1分系统", "L1代理模块", "agent", "Agent-Test-1", Programs));
            Assert.Equal("agent", PPsc_Common_LoginInfo.PP_strUserName);
            Assert.Equal("授权管理", PPsc_Common_LoginInfo.PP_strHumanCategory);
            Assert.Equal("agent", Right_BasicCLS.ps_LoginName);

            Assert.False(right.Access_Right("L1分系统", "L1代理模块", "agent", "Agent-Wrong", Programs));
        }

        [Fact]
        public void L1_ViewUserLoginByStatus()
        {
            Ui.Sql("INSERT INTO [Global_Version_ProgramModuleControl] (ProgramName, OrderCode) VALUES ('L1测试模块', 'L1-07')");
            Ui.Sql("INSERT INTO [Global_RES_HumanResource] (SubSys, AppProgramModule, LoginName, LoginPassword, UserStatus, UserName, HumanCategory) " +
                   "VALUES ('L1分系统', 'L1测试模块', 'l1open', 'p''w1', '开启', '张一', '经理')");
            Ui.Sql("INSERT INTO [Global_RES_HumanResource] (SubSys, AppProgramModule, LoginName, LoginPassword, UserStatus, UserName, HumanCategory) " +
                   "VALUES ('L1分系统', 'L1测试模块', 'l1stop', 'pw2', '停用', '李二', '职员')");
            Right_BasicCLS right = new Right_BasicCLS();

            Assert.True(right.Access_Right("L1分系统", "L1测试模块", "l1open", "p'w1", Programs));
            Assert.Equal("张一", PPsc_Common_LoginInfo.PP_strUserName);
            Assert.Equal("经理", PPsc_Common_LoginInfo.PP_strHumanCategory);
            Assert.Equal("L1-07", PPsc_Common_LoginInfo.PP_strProgramCode);
            Assert.Equal("L1分系统", PPsc_Common_LoginInfo.PP_strSubSys);
            Assert.Equal("L1测试模块", PPsc_Common_LoginInfo.PP_strAppModule);

            // A user with status 停用 is refused even with the right password.
            Assert.False(right.Access_Right("L1分系统", "L1测试模块", "l1stop", "pw2", Programs));
        }

        [Fact]
        public void L1_EmptyLoginNameRefused()
        {
            Ui.Sql("INSERT INTO [Global_RES_HumanResource] (AppProgramModule, LoginName, LoginPassword, UserStatus, UserName, HumanCategory) " +
                   "VALUES ('L1空名模块', '', 'pw', '开启', '无名', '职员')");
            // A stored row with an empty login name does not let an empty login through.
            Assert.False(new Right_BasicCLS().Access_Right("L1分系统", "L1空名模块", "", "pw", Programs));
        }

        [Fact]
        public void L2_StoreReadDeleteUnifiedLoginFile()
        {
            string path = "C:\\RALLEVIA_Login_Local\\0-Right-统一登录\\L2测试.login";
            PPsc_Common_LoginInfo.PP_strDBConnect = "Data Source=L2";
            Login_SafeProcess.Storage_CommLoginInfo("l2old-longer-name", "old", "L2测试", "1");
            Login_SafeProcess.Storage_CommLoginInfo("l2user", "l2pwd", "L2测试", "8");
            // The password is not stored as plain text.
            Assert.DoesNotContain("l2pwd", File.ReadAllText(path));

            // Reading returns the status, then the user, password, connection string from
            // PP_strDBConnect, module and the last stored value.
            Assert.Equal(new[] { "验证通过", "l2user", "l2pwd", "Data Source=L2", "L2测试", "8" }, Right_CommProcess.Get_CommLoginInfo(path));

            Login_SafeProcess.Delete_CommLoginInfo("L2测试");
            List<string> info = null;
            // After the delete, reading yields only the failed status and shows one box.
            List<string> boxes = Ui.Boxes(() => info = Right_CommProcess.Get_CommLoginInfo(path));
            Assert.Equal(new[] { "验证失败" }, info);
            Assert.StartsWith("统一登录的权限，验证失败！", Assert.Single(boxes));
        }

        [Fact]
        public void L3_LicenceCheckRefusedWithoutItsAssembly()
        {
            // A missing assembly ends in a FileNotFoundException without a message box.
            List<string> boxes = Ui.Boxes(() =>
                Assert.Throws<FileNotFoundException>(() => Safe_Common.Judge_SafeCode("L3测试.scp", "L3测试")));
            Assert.Empty(boxes);

            DataTable dt = Ui.Rows("Select AppRecord From [0A_AppDB_AppToDo] Where ID = 1");
            // Row 1 of 0A_AppDB_AppToDo is expected to read ABC after the refused check.
            Assert.Equal("ABC", dt.Rows[0]["AppRecord"].ToString());
        }
    }
}
