/*
 * Fills the shared static PPsc_Common_SafeInfo properties with one application's safe-code
 * settings before Judge_SafeCode reads them. The public path loads an assembly named after the
 * application abbreviation from the start directory. It then instantiates that assembly's
 * SafeCode_ class and copies each public field whose name is the abbreviation plus a fixed suffix.
 * The private methods assign the same kind of settings from literals, one method per application,
 * mirroring the SafeCode_ constant classes. All of them write the same static properties, so
 * whichever runs last determines the values.
 */
using System;

namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// 安全码运行数据的设置。
    /// </summary>
    public class Safe_CommCodeConfig
    {

        #region  安全码的赋值—按系统编号

        /// <summary>
        /// 按应用系统编号，将对应的安全码赋给属性。目前安全码可以设置4个属性，分别为密钥、插值向量、CPU批号、硬盘序列号。其他的安全码属性可根据需要添加。
        /// </summary>
        /// <param name="strAppSysAbbr">应用系统简称。</param>
        /// <returns></returns>
        public static bool Set_SafeCodeProperty(string strAppSysAbbr)
        {
            // Example: the abbreviation CBEMS resolves to AppDyn.SafeRun_CBEMS.dll in the start
            // directory and, below, to the type AppDyn.SafeRun_CBEMS.SafeCode_CBEMS.
            string dll完整路径名 = File_Common.Get_StartPathDirectory() + "\\AppDyn.SafeRun_" + strAppSysAbbr + ".dll";//AppDyn.SafeRun_CBEMS.SafeCode_CBEMS。
            System.Reflection.Assembly S_Assembly;
            // Assembly.LoadFile throws when the file is missing, so a missing assembly reaches the
            // caller as an exception rather than a false result.
            S_Assembly = System.Reflection.Assembly.LoadFile(dll完整路径名);

            Type S_Type;
            // GetType returns null when the name is not found, and CreateInstance then throws. The
            // class needs a public parameterless constructor, which rules out a static class.
            S_Type = S_Assembly.GetType("AppDyn.SafeRun_" + strAppSysAbbr + ".SafeCode_" + strAppSysAbbr);
            //以下是通过创建类的对象获取常量的方法。
            object S_object = System.Activator.CreateInstance(S_Type);
            // GetFields with no binding flags returns public instance and static fields, constants
            // included. GetValue on a constant ignores the instance, so the created object matters
            // only for instance fields.
            System.Reflection.FieldInfo[] arrAllround = S_Type.GetFields();  //所有常量。
            foreach (System.Reflection.FieldInfo fi in arrAllround)
            {
                // Each field is matched by its exact name, the abbreviation plus a suffix; only
                // the CPU suffix starts with an underscore, e.g. CBEMS_CPU批号 but CBEMS密钥. Fields
                // with no match are skipped, and a property whose field is absent keeps whatever
                // value it held before.
                if (fi.Name == strAppSysAbbr + "密钥")
                {
                    PPsc_Common_SafeInfo.PP_strSecretKey = fi.GetValue(S_object).ToString();
                }
                else if (fi.Name == strAppSysAbbr + "插值向量")
                {
                    PPsc_Common_SafeInfo.PP_strInnerVector = fi.GetValue(S_object).ToString();
                }
                else if (fi.Name == strAppSysAbbr + "_CPU批号")
                {
                    PPsc_Common_SafeInfo.PP_strCUP_BatchNum = fi.GetValue(S_object).ToString();
                }
                else if (fi.Name == strAppSysAbbr + "硬盘序列号")
                {
                    PPsc_Common_SafeInfo.PP_strHardDisk_SerialNum = fi.GetValue(S_object).ToString();
                }
                else if (fi.Name == strAppSysAbbr + "用户数量")
                {
                    // The user count is numeric and goes through Convert.ToInt32; every other
                    // field is read through ToString.
                    PPsc_Common_SafeInfo.PP_iUserSum = Convert.ToInt32(fi.GetValue(S_object));
                }
                else if (fi.Name == strAppSysAbbr + "版本状态")
                {
                    PPsc_Common_SafeInfo.PP_strVersionStatus = fi.GetValue(S_object).ToString();
                }
                else if (fi.Name == strAppSysAbbr + "周期范围")
                {
                    PPsc_Common_SafeInfo.PP_strCycleRange = fi.GetValue(S_object).ToString();
                }
            }

            // Always returns true; failures appear only as exceptions from loading, type lookup or
            // instantiation.
            return true;
        }

        #endregion



        #region  CBEMS与云平台

        //不再使用。
        private static bool Set_CBEMS_SafeProperty()
        {
            // Writes the CBEMS settings straight into the shared properties, the same values
            // SafeCode_CBEMS holds. PP_iUserSum is not touched, so it keeps its previous value.
            PPsc_Common_SafeInfo.PP_strSecretKey = "<KEY_A1>";
            PPsc_Common_SafeInfo.PP_strInnerVector = "<IV__A1>";

            PPsc_Common_SafeInfo.PP_strCUP_BatchNum = "BFEBFBFF000206A7";
            PPsc_Common_SafeInfo.PP_strHardDisk_SerialNum = "            5VJE2BV6";
            PPsc_Common_SafeInfo.PP_strVersionStatus = "开发期间";//版本状态：正式版、生产、开发期间、测试期间、试运行期间、展示期间       
            PPsc_Common_SafeInfo.PP_strCycleRange = "30";

            return true;
        }

        //不再使用。
        private static bool Set_CBEMS_YFW_SafeProperty()
        {
            // Same pattern for CBEMS_YFW, with status 正式版 and a cycle range of 90; PP_iUserSum
            // again stays as it was.
            PPsc_Common_SafeInfo.PP_strSecretKey = "<KEY_A1>";
            PPsc_Common_SafeInfo.PP_strInnerVector = "<IV__A1>";

            PPsc_Common_SafeInfo.PP_strCUP_BatchNum = "BFEBFBFF00040651";
            PPsc_Common_SafeInfo.PP_strHardDisk_SerialNum = "            W76477K4";


            PPsc_Common_SafeInfo.PP_strVersionStatus = "正式版";//版本状态：正式版、生产、开发期间、测试期间、试运行期间、展示期间       
            PPsc_Common_SafeInfo.PP_strCycleRange = "90";

            return true;
        }

        //不再使用。
        // CBEMS-Yun 云平台 测试期30天、正式版90天、生产
        private static bool Set_CBEMS_Yun_SafeProperty()
        {
            // CBEMS_Yun settings, equal to SafeCode_CBEMS_Yun. Status 展示期间 makes
            // Display_SafeCodeStatus show the 周期 label with the remaining count.
            PPsc_Common_SafeInfo.PP_strSecretKey = "<KEY_A1>";
            PPsc_Common_SafeInfo.PP_strInnerVector = "<IV__A1>";

            PPsc_Common_SafeInfo.PP_strCUP_BatchNum = "0F8BFBFF00050657";
            PPsc_Common_SafeInfo.PP_strHardDisk_SerialNum = "38959e1b-3376-4d6d-8";

            PPsc_Common_SafeInfo.PP_strVersionStatus = "展示期间";//展示期间、测试期间、正式版、生产、开发期间         
            PPsc_Common_SafeInfo.PP_strCycleRange = "30";

            return true;
        }

        //不再使用。
        private static bool Set_CBEMS_AppWork_SafeProperty()
        {
            // CBEMS_AppWork settings. These also set the user count, so a safe-code file for this
            // application must carry 5 as its fifth field.
            PPsc_Common_SafeInfo.PP_strSecretKey = "<KEY_A1>";
            PPsc_Common_SafeInfo.PP_strInnerVector = "<IV__A1>";

            PPsc_Common_SafeInfo.PP_strCUP_BatchNum = "BFEBFBFF00040651";
            PPsc_Common_SafeInfo.PP_strHardDisk_SerialNum = "            W76477K4";

            PPsc_Common_SafeInfo.PP_iUserSum = 5;
            PPsc_Common_SafeInfo.PP_strVersionStatus = "生产";//生产、试运行期间、展示期间、测试期间、开发期间、测试期间、试运行期间、展示期间   
            PPsc_Common_SafeInfo.PP_strCycleRange = "90";

            return true;
        }

        //不再使用。
        private static bool Set_CloudAppWork_SafeProperty()
        {
            // Uses the same CPU and disk values as CBEMS_Yun, but with a user count of 5 and a
            // cycle range of 180.
            PPsc_Common_SafeInfo.PP_strSecretKey = "<KEY_A1>";
            PPsc_Common_SafeInfo.PP_strInnerVector = "<IV__A1>";

            PPsc_Common_SafeInfo.PP_strCUP_BatchNum = "0F8BFBFF00050657";
            PPsc_Common_SafeInfo.PP_strHardDisk_SerialNum = "38959e1b-3376-4d6d-8";

            PPsc_Common_SafeInfo.PP_iUserSum = 5;
            PPsc_Common_SafeInfo.PP_strVersionStatus = "展示期间";//展示期间、测试期间、正式版、生产、开发期间         
            PPsc_Common_SafeInfo.PP_strCycleRange = "180";

            return true;
        }
        #endregion


        //参考示例===================================================================================
        private static bool Set_参考示例_SafeProperty()
        {
            // Reference settings with status 开发期间 and a range of 30. With these, Judge_SafeCode
            // fails once the run count exceeds 30, e.g. at 31.
            PPsc_Common_SafeInfo.PP_strSecretKey = "<KEY_A1>";
            PPsc_Common_SafeInfo.PP_strInnerVector = "<IV__A1>";

            PPsc_Common_SafeInfo.PP_strCUP_BatchNum = "BFEBFBFF000206A7";
            PPsc_Common_SafeInfo.PP_strHardDisk_SerialNum = "            5VJE2BV6";

            PPsc_Common_SafeInfo.PP_strVersionStatus = "开发期间";
            // 生产 //试运行期间  //展示期间  //测试期间   // 开发期间
            PPsc_Common_SafeInfo.PP_strCycleRange = "30";

            return true;
        }

        //个人信息系统 I20180081===================================================================================
        private static bool Set_个人信息系统_SafeProperty()
        {
            // 个人信息系统 settings. Status 正式版 is not 生产, so the range of 90 still limits the run
            // count.
            PPsc_Common_SafeInfo.PP_strSecretKey = "<KEY_A1>";
            PPsc_Common_SafeInfo.PP_strInnerVector = "<IV__A1>";

            PPsc_Common_SafeInfo.PP_strCUP_BatchNum = "BFEBFBFF000206A7";
            PPsc_Common_SafeInfo.PP_strHardDisk_SerialNum = "            5VJE2BV6";

            PPsc_Common_SafeInfo.PP_strVersionStatus = "正式版";
            // 生产 //试运行期间  //展示期间  //测试期间   // 开发期间
            PPsc_Common_SafeInfo.PP_strCycleRange = "90";

            return true;
        }

        //WelreTro（I2016081）
        private static bool Set_WelreTro_SafeProperty()
        {
            // WelreTro settings with 10 users and a range of 180, matching SafeCode_WelreTro.
            PPsc_Common_SafeInfo.PP_strSecretKey = "<KEY_A1>";
            PPsc_Common_SafeInfo.PP_strInnerVector = "<IV__A1>";

            PPsc_Common_SafeInfo.PP_strCUP_BatchNum = "BFEBFBFF00040651";
            PPsc_Common_SafeInfo.PP_strHardDisk_SerialNum = "            W76477K4";

            PPsc_Common_SafeInfo.PP_iUserSum = 10;
            PPsc_Common_SafeInfo.PP_strVersionStatus = "开发期间";//生产、试运行期间、展示期间、测试期间、开发期间
            PPsc_Common_SafeInfo.PP_strCycleRange = "180";

            return true;
        }

        //zenvevik-个人信息系统 I18081
        private static bool Set_zenvevik_SafeProperty()
        {
            // zenvevik settings use a key and IV different from the CBEMS ones. Its safe-code file
            // and AppRecord must therefore have been encrypted with this pair to decrypt.
            PPsc_Common_SafeInfo.PP_strSecretKey = "<KEY_B1>";
            PPsc_Common_SafeInfo.PP_strInnerVector = "<IV__B1>";

            PPsc_Common_SafeInfo.PP_strCUP_BatchNum = "BFEBFBFF000206A7";
            PPsc_Common_SafeInfo.PP_strHardDisk_SerialNum = "            5VJE2BV6";

            PPsc_Common_SafeInfo.PP_strVersionStatus = "开发期间";
            // 生产 //试运行期间  //展示期间  //测试期间   // 开发期间
            PPsc_Common_SafeInfo.PP_strCycleRange = "90";

            return true;
        }


        #region  aphoto

        /// <summary>
        /// Aphoto_Dev（I2016081）安全码属性的赋值
        /// </summary>
        /// <returns></returns>
        private static bool Set_Aphoto_Dev_SafeProperty()
        {
            // Aphoto_Dev uses a third key and IV pair. DES_Encryption and DES_Decryption require
            // each of them to give exactly 8 ASCII bytes.
            PPsc_Common_SafeInfo.PP_strSecretKey = "<KEY_C1>";
            PPsc_Common_SafeInfo.PP_strInnerVector = "<IV__C1>";

            PPsc_Common_SafeInfo.PP_strCUP_BatchNum = "BFEBFBFF000206A7";
            PPsc_Common_SafeInfo.PP_strHardDisk_SerialNum = "            5VJE2BV6";

            PPsc_Common_SafeInfo.PP_strVersionStatus = "开发期间";
            // 生产 //试运行期间  //展示期间  //测试期间   // 开发期间
            PPsc_Common_SafeInfo.PP_strCycleRange = "30";

            return true;
        }

        #endregion

    }



}
