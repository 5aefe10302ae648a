/*
 * Validates an application's safe-code file and tracks how long the application has run.
 * Judge_SafeCode first loads the expected settings through Safe_CommCodeConfig, decrypts the
 * file's first line with DES and compares its five '^'-separated fields with those settings. It
 * then calls Get_AppRecord, which advances an encrypted date-and-count record in the database and
 * returns it. The result list Judge_SafeCode builds is what Display_SafeCodeStatus and
 * Display_UserSum format for display. Separate WMI helpers read processor and disk identifiers
 * from the local machine.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;


namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// 安全码模块：加解密算法、获取CPU批号或硬盘序列号
    /// </summary>
    public class Safe_Common
    {
        /// <summary>
        /// 字符串的加密方法：加密后的密文形式为二进制转为16进制。
        /// </summary>
        public static string DES_Encryption(string str需加密的字符串, string str密钥, string str插值向量)
        {
            // DESCryptoServiceProvider defaults to CBC mode with PKCS7 padding, so the ciphertext
            // is always a whole number of 8-byte blocks.
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();//定义一个DESCryptoServiceProvider实例
            // The plaintext uses Encoding.Default while the key and IV use ASCII. DES_Decryption
            // uses the same pair, so a round trip needs the same default code page on both sides.
            byte[] inputByteArray = Encoding.Default.GetBytes(str需加密的字符串);//将需加密的字符串转为字节数组
            // DES needs an 8-byte key and IV; a string giving any other byte count makes the
            // setter throw.
            des.Key = Encoding.ASCII.GetBytes(str密钥);//设置密钥及密钥向量
            des.IV = Encoding.ASCII.GetBytes(str插值向量);
            MemoryStream ms = new MemoryStream();//实例化内存流对象
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);//使用内存流实例化加密流对象
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // FlushFinalBlock writes the padded last block; without it the memory stream would
            // lack the final block.
            cs.FlushFinalBlock();
            StringBuilder sb = new StringBuilder();
            // Example: a 10-byte plaintext pads to 16 bytes and comes out as 32 uppercase hex
            // characters, two per byte; an 8-byte plaintext also gains a full padding block.
            foreach (byte b in ms.ToArray())//通过循环将加密结果转为16进制字符串
            {
                sb.AppendFormat("{0:X2}", b);
            }

            return sb.ToString();

        }


        /// <summary>
        /// 字符串的解密方法：将16进制形式的密文还原为字符串，解密失败时返回空字符串。
        /// </summary>
        public static string DES_Decryption(string str需解密的字符串, string str密钥, string str插值向量)
        {
            // Any failure, from bad hex to a wrong key or padding, returns an empty string.
            // Callers then split that string into a single empty field.
            try
            {
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                // Each ciphertext byte is two hex characters; integer division drops an odd
                // trailing character.
                byte[] bytes = new byte[str需解密的字符串.Length / 2];//数组byte[] bytes用于保存密文对应的字节，为字符串的一半长度。
                for (int i = 0; i < str需解密的字符串.Length / 2; i++)
                {
                    // Base-16 conversion accepts upper or lower case; a non-hex pair throws and
                    // lands in the catch.
                    int values = Convert.ToInt32(str需解密的字符串.Substring(i * 2, 2), 16);
                    bytes[i] = (byte)values;
                }

                des.Key = Encoding.ASCII.GetBytes(str密钥);
                des.IV = Encoding.ASCII.GetBytes(str插值向量);


                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);
                cs.Write(bytes, 0, bytes.Length);
                // With a wrong key the padding check usually fails here and throws. It does not
                // always fail, so a wrong key can also yield meaningless text, which then fails
                // the field comparisons.
                cs.FlushFinalBlock();

                return Encoding.Default.GetString(ms.ToArray());
            }
            catch
            {

                return "";
            }

        }


        /// <summary>
        /// 获取CPU ID
        /// </summary>
        /// <returns></returns>
        public static string Get_CPU_BatchID()
        {
            // Stays empty when WMI returns no processor.
            string str_CPU_ID = string.Empty;

            ManagementObjectSearcher managementObjectSearcher_CPU_ID = new ManagementObjectSearcher("Select * From Win32_Processor");
            // With several processors, each iteration overwrites the value, so the last one
            // returned is kept.
            foreach (ManagementObject managementObject in managementObjectSearcher_CPU_ID.Get())
            {
                str_CPU_ID = managementObject["ProcessorId"].ToString();
            }

            return str_CPU_ID;
        }

        /// <summary>
        /// 获取硬盘ID（第一个有序列号的物理介质）
        /// </summary>
        /// <returns></returns>
        public static string Get_HardDisk_SerialID()
        {
            string str_HardDisk_ID = string.Empty;

            ManagementClass managementClass_HardDisk_ID = new ManagementClass("Win32_PhysicalMedia");
            // Instances without a serial number are skipped. The first non-null serial ends the
            // loop, and the empty default is returned if none has one.
            foreach (ManagementObject managementObject in managementClass_HardDisk_ID.GetInstances())
            {
                if (managementObject.Properties["SerialNumber"].Value != null)
                {
                    // The serial is returned as WMI reports it, without trimming.
                    str_HardDisk_ID = managementObject.Properties["SerialNumber"].Value.ToString();
                    break;
                }
            }

            return str_HardDisk_ID;
        }

        /// <summary>
        /// 获取所有磁盘驱动器的型号
        /// </summary>
        /// <returns></returns>
        public static string Get_HardDisk_SerialID(string str重载2)
        {
            string sHDModel1 = string.Empty;
            ManagementClass mc = new ManagementClass("win32_DiskDrive");//磁盘驱动器的WMI类应为：win32_DiskDrive
            foreach (ManagementObject mo in mc.GetInstances())
            {
                // Each model is followed by a full-width comma, the last one included; for
                // example, two drives give "A，B，".
                sHDModel1 = sHDModel1 + mo.Properties["Model"].Value.ToString() + "，";
            }

            return sHDModel1;
        }

        /// <summary>
        /// This overload reads the SerialNumber property of Win32_Processor rather than any disk
        /// value, keeping the last processor's value.
        /// </summary>
        public static string Get_HardDisk_SerialID(string str重载2, string str重载3)
        {
            string str_CPU_ID = string.Empty;
            ManagementObjectSearcher cpu_ID = new ManagementObjectSearcher("Select * From Win32_Processor");
            foreach (ManagementObject mo in cpu_ID.Get())
            {
                str_CPU_ID = mo["SerialNumber"].ToString();
            }

            return str_CPU_ID;
        }


        /// <summary>
        /// 安全码判断：如果第1个元素为“验证通过”，则表示应用系统处于正常运行状态。如果第1个元素为“验证失败”，则表示应用系统处于禁止运行状态。
        /// 验证通过：List-[0]验证状态，[1]版本状态，[2]限期内正常运行周期，[3]当前已运行周期，[4]用户数量。
        /// 验证失败：List-[0]验证状态。
        /// </summary>
        ///<returns>返回字符串的容器。</returns>
        public static List<string> Judge_SafeCode(string strSafeCodePath, string strAppSysAbbr)
        {
            List<string> lstSafeCodeInfo = new List<string>();

            List<string> lst安全码数据 = new List<string>();


            string strTemp读取到的密钥 = string.Empty, strTemp读取到的软件配置的CPU批号 = string.Empty, strTemp读取到的软件配置的硬盘序列号_Scp = string.Empty, strTemp读取到的软件配置的硬盘序列号_Sql = string.Empty, strTemp读取到的软件配置的版本状态 = string.Empty, strTemp读取到的软件配置的周期范围 = string.Empty, strTemp读取到的软件配置的用户数量 = string.Empty;

            int iTemp软件已运行的周期 = 0;


            // This call must run first, because it fills the key, IV and expected values that
            // every comparison below uses. It also runs before the file check, so a missing
            // application assembly throws even when the safe-code file is absent.
            Safe_CommCodeConfig.Set_SafeCodeProperty(strAppSysAbbr);
            if (File_Common.Judge_FileExists(strSafeCodePath))
            {
                lst安全码数据 = File_Common.Read_FileContent(strSafeCodePath);

                if (lst安全码数据.Count > 0)
                {
                    // Only the first line is decrypted. If decryption fails, the empty result
                    // splits into one field, the five fields stay empty, and the comparison below
                    // reports 安全码已损坏.
                    strTemp读取到的密钥 = DES_Decryption(lst安全码数据[0], PPsc_Common_SafeInfo.PP_strSecretKey, PPsc_Common_SafeInfo.PP_strInnerVector);
                    // Exactly five '^'-separated fields are required, in this order: CPU, disk,
                    // version status, cycle range and user count.
                    if (strTemp读取到的密钥.Split('^').Length == 5)
                    {
                        strTemp读取到的软件配置的CPU批号 = strTemp读取到的密钥.Split('^')[0];
                        strTemp读取到的软件配置的硬盘序列号_Scp = strTemp读取到的密钥.Split('^')[1];
                        strTemp读取到的软件配置的版本状态 = strTemp读取到的密钥.Split('^')[2];
                        strTemp读取到的软件配置的周期范围 = strTemp读取到的密钥.Split('^')[3];
                        strTemp读取到的软件配置的用户数量 = strTemp读取到的密钥.Split('^')[4];
                    }

                    // Get_AppRecord runs whenever the file has a line, even if the fields did not
                    // parse, so the database run record advances before validity is known.
                    strTemp读取到的软件配置的硬盘序列号_Sql = Get_AppRecord(PPsc_Common_SafeInfo.PP_strSecretKey, PPsc_Common_SafeInfo.PP_strInnerVector);

                    // All four strings must match exactly, including leading spaces in the disk
                    // value; for the cycle range, "30" against "030" fails.
                    if (strTemp读取到的软件配置的CPU批号 == PPsc_Common_SafeInfo.PP_strCUP_BatchNum && strTemp读取到的软件配置的硬盘序列号_Scp == PPsc_Common_SafeInfo.PP_strHardDisk_SerialNum &&
                        strTemp读取到的软件配置的版本状态 == PPsc_Common_SafeInfo.PP_strVersionStatus && strTemp读取到的软件配置的周期范围 == PPsc_Common_SafeInfo.PP_strCycleRange)
                    {
                        // The user count is compared as text against the integer's ToString, so
                        // "05" does not match 5.
                        if (strTemp读取到的软件配置的用户数量 == PPsc_Common_SafeInfo.PP_iUserSum.ToString())
                        {
                            // The returned AppRecord is decrypted again, and its second field is
                            // the accumulated run count. If the record does not decrypt, indexing
                            // [1] of the single empty field throws.
                            iTemp软件已运行的周期 = Convert.ToInt32(DES_Decryption(strTemp读取到的软件配置的硬盘序列号_Sql, PPsc_Common_SafeInfo.PP_strSecretKey, PPsc_Common_SafeInfo.PP_strInnerVector).Split('^')[1]);


                            // Only 生产 skips the expiry check. For other statuses the limit is
                            // inclusive: a range of 30 passes at run count 30 and fails at 31.
                            if (strTemp读取到的软件配置的版本状态 != EnumSafe_CN_Common.版本状态.生产.ToString() && iTemp软件已运行的周期 > Convert.ToInt32(strTemp读取到的软件配置的周期范围))
                            {
                                lstSafeCodeInfo.Add(EnumSafe_CN_Common.验证状态.验证失败.ToString());
                                MsgExecute_CN_Common.Show_SafeCode_FailIno("安全码已到期！");
                            }
                            else
                            {
                                // The expected version and range returned here equal the file's
                                // values, since they matched above.
                                lstSafeCodeInfo.Add(EnumSafe_CN_Common.验证状态.验证通过.ToString());
                                lstSafeCodeInfo.Add(PPsc_Common_SafeInfo.PP_strVersionStatus);
                                lstSafeCodeInfo.Add(PPsc_Common_SafeInfo.PP_strCycleRange);
                                lstSafeCodeInfo.Add(iTemp软件已运行的周期.ToString());
                                lstSafeCodeInfo.Add(strTemp读取到的软件配置的用户数量);
                            }
                        }
                        else
                        {
                            lstSafeCodeInfo.Add(EnumSafe_CN_Common.验证状态.验证失败.ToString());
                            MsgExecute_CN_Common.Show_SafeCode_FailIno("安全码已损坏！");
                        }
                    }
                    else
                    {
                        lstSafeCodeInfo.Add(EnumSafe_CN_Common.验证状态.验证失败.ToString());
                        MsgExecute_CN_Common.Show_SafeCode_FailIno("安全码已损坏！");
                    }


                }
                else
                {
                    // An empty file is reported as damaged, not as missing.
                    lstSafeCodeInfo.Add(EnumSafe_CN_Common.验证状态.验证失败.ToString());
                    MsgExecute_CN_Common.Show_SafeCode_FailIno("安全码已损坏！");
                }

            }
            else
            {
                // A missing file is the only case reported as 安全码不存在.
                lstSafeCodeInfo.Add(EnumSafe_CN_Common.验证状态.验证失败.ToString());
                MsgExecute_CN_Common.Show_SafeCode_FailIno("安全码不存在！");
            }


            return lstSafeCodeInfo;
        }

        /// <summary>
        /// 安全码状态的显示
        /// </summary>
        ///<returns></returns>
        public static string Display_SafeCodeStatus(List<string> lst安全信息)
        {
            string strName = string.Empty;
            string strTemp版本状态 = string.Empty;
            int iTemp周期范围 = 0, iTemp运行周期 = 0;

            // Only a passing list has elements 1 to 3, while a failing one holds just the status,
            // so those elements are read only in this branch. An empty list throws on [0].
            if (lst安全信息[0] == EnumSafe_CN_Common.验证状态.验证通过.ToString())
            {
                strTemp版本状态 = lst安全信息[1];
                iTemp周期范围 = Convert.ToInt32(lst安全信息[2]);
                iTemp运行周期 = Convert.ToInt32(lst安全信息[3]);


                // Remaining is the range minus the run count, e.g. a range of 30 and a run count
                // of 12 give 18. For non-生产 statuses, Judge_SafeCode has already failed any count
                // above the range, so the result is zero or more.
                if (strTemp版本状态 == EnumSafe_CN_Common.版本状态.展示期间.ToString())
                {
                    strName = "  " + EnumSafe_CN_Common.版本状态.展示期间.ToString() + "  " + "( 周期：" + iTemp周期范围.ToString() + " 天，剩余：" + (iTemp周期范围 - iTemp运行周期).ToString() + " 天 )";
                }
                else if (strTemp版本状态 == EnumSafe_CN_Common.版本状态.开发期间.ToString())
                {
                    strName = "  " + EnumSafe_CN_Common.版本状态.开发期间.ToString() + "  " + "( 周期：" + iTemp周期范围.ToString() + " 天，剩余：" + (iTemp周期范围 - iTemp运行周期).ToString() + " 天 )";
                }
                else if (strTemp版本状态 == EnumSafe_CN_Common.版本状态.测试期间.ToString())
                {
                    strName = "  " + EnumSafe_CN_Common.版本状态.测试期间.ToString() + "  " + "( 周期：" + iTemp周期范围.ToString() + " 天，剩余：" + (iTemp周期范围 - iTemp运行周期).ToString() + " 天 )";
                }
                else if (strTemp版本状态 == EnumSafe_CN_Common.版本状态.试运行期间.ToString())
                {
                    // 试运行期间 differs from the previous branches only in labelling the range 运行期.
                    strName = "  " + EnumSafe_CN_Common.版本状态.试运行期间.ToString() + "  " + "( 运行期：" + iTemp周期范围.ToString() + " 天，剩余：" + (iTemp周期范围 - iTemp运行周期).ToString() + " 天 )";
                }
                else if (strTemp版本状态 == EnumSafe_CN_Common.版本状态.生产.ToString())
                {
                    int iTemp维护天 = 0;
                    iTemp维护天 = iTemp周期范围 - iTemp运行周期;
                    // 生产 never expires, so the run count can exceed the range. A negative
                    // remainder, e.g. a range of 90 and a run count of 95, switches to the 已完成维护
                    // text.
                    if (iTemp维护天 >= 0)
                    {
                        strName = "  " + EnumSafe_CN_Common.版本状态.生产.ToString() + "  " + "( 维护期：" + iTemp周期范围.ToString() + " 天，剩余：" + iTemp维护天.ToString() + " 天 )";
                    }
                    else
                    {
                        strName = "  " + EnumSafe_CN_Common.版本状态.生产.ToString() + "  " + "( 维护期：" + iTemp周期范围.ToString() + " 天，已完成维护。)";
                    }
                }
                else
                {
                    // Any status text other than the five enum names handled above lands here.
                    strName = "应用系统的版本状态异常！";
                }

            }
            else
            {
                strName = "安全码运行异常！";
            }

            return strName;
        }


        /// <summary>
        /// 安全码包含的用户数量的显示
        /// </summary>
        ///<returns></returns>
        public static string Display_UserSum(List<string> lst安全信息)
        {
            string strTemp验证状态 = string.Empty;
            // Element [0] is read unconditionally, so the list must not be empty.
            strTemp验证状态 = lst安全信息[0];
            int iTemp用户数量 = 0;
            string strTemp = string.Empty;

            if (strTemp验证状态 == EnumSafe_CN_Common.验证状态.验证通过.ToString())
            {
                // Index 4 exists only on a passing list.
                iTemp用户数量 = Convert.ToInt32(lst安全信息[4]);
                // Five or fewer users, e.g. 5, is labelled 免费版; six or more, e.g. 10, is labelled
                // 正式版.
                if (iTemp用户数量 <= 5)
                {
                    strTemp = "  " + iTemp用户数量.ToString() + " 用户 (免费版)"; ;
                }
                else if (iTemp用户数量 > 5)
                {
                    strTemp = "  " + iTemp用户数量.ToString() + " 用户 (正式版)";
                }
            }
            else
            {
                strTemp = "安全码运行异常！"; ;
            }

            return strTemp;
        }

        /// <summary>
        /// 更新应用程序的使用记录；操作应用系统数据库里的应用程序);
        /// </summary>
        /// <returns></returns>
        private static string Get_AppRecord(string strSecretKey, string strInterVector)
        {
            // Holds the AppRecord column of row ID 1, which is encrypted text of the form
            // date^count, where the date is the last day the count was advanced.
            string strTemp读取到的软件配置的硬盘序列号_Sql = string.Empty;

            DataTable dt = new DataTable();
            string sqlStr = string.Empty;
            string strTemp安装日期 = string.Empty;
            string strTemp系统日期 = string.Empty;
            int iTemp已运行的周期 = 0;

            int iTemp周期天数 = 0;
            TimeSpan ts;

            string strTemp写入到数据库的密钥 = string.Empty;
            string strTemp写入到数据库的明文 = string.Empty;

            // If the query does not return exactly one row, the value stays empty.
            sqlStr = " Select *  From [0A_AppDB_AppToDo]  Where ID = 1 ";
            dt = DB_SqlServer_CommSc.Execute_SQL_DT("AppKey_SomeDB_Connect_CBEMS_AppService", "basicapp", DbAccessCLS.DB_Pwd, sqlStr);
            if (dt.Rows.Count == 1)
            {
                strTemp读取到的软件配置的硬盘序列号_Sql = dt.Rows[0]["AppRecord"].ToString();
            }

            // Uses the server's time rather than the local clock, reduced to a date string, so
            // counting is by whole days.
            strTemp系统日期 = Time_Common.ChangeTo_YYYY_MM_DD(Time_Common.Get_ServerTime().ToString());

            // When the stored value is exactly "ABC", it is replaced by the encrypted text of
            // today's date and a count of 1.
            if (strTemp读取到的软件配置的硬盘序列号_Sql == "ABC")
            {
                strTemp写入到数据库的明文 = strTemp系统日期 + "^" + "1";
                strTemp写入到数据库的密钥 = DES_Encryption(strTemp写入到数据库的明文, strSecretKey, strInterVector);
                sqlStr = " Update [0A_AppDB_AppToDo]  Set AppRecord = '" + strTemp写入到数据库的密钥 + "'  Where ID = 1 ";
                DB_SqlServer_CommSc.Execute_SQL_NonQuery("AppKey_SomeDB_Connect_CBEMS_AppService", "basicapp", DbAccessCLS.DB_Pwd, sqlStr);
            }
            else
            {
                // Otherwise the record must decrypt to date^count; an empty or undecryptable value
                // gives a single empty field, and indexing [1] throws.
                strTemp写入到数据库的明文 = DES_Decryption(strTemp读取到的软件配置的硬盘序列号_Sql, strSecretKey, strInterVector);
                strTemp安装日期 = strTemp写入到数据库的明文.Split('^')[0];
                iTemp已运行的周期 = Convert.ToInt32(strTemp写入到数据库的明文.Split('^')[1]);

                ts = Convert.ToDateTime(strTemp系统日期).Subtract(Convert.ToDateTime(strTemp安装日期));
                iTemp周期天数 = ts.Days;
                // Only a positive whole-day gap advances the count and moves the stored date to
                // today, so repeated runs on one day add nothing. Example: a stored count of 3 two
                // days ago writes today^5. A server date earlier than the stored one leaves the
                // record unchanged.
                if (iTemp周期天数 > 0)
                {
                    iTemp已运行的周期 = iTemp已运行的周期 + iTemp周期天数;

                    strTemp写入到数据库的明文 = strTemp系统日期 + "^" + iTemp已运行的周期.ToString();
                    strTemp写入到数据库的密钥 = DES_Encryption(strTemp写入到数据库的明文, strSecretKey, strInterVector);
                    sqlStr = " Update [0A_AppDB_AppToDo]  Set AppRecord = '" + strTemp写入到数据库的密钥 + "'  Where ID = 1 ";
                    DB_SqlServer_CommSc.Execute_SQL_NonQuery("AppKey_SomeDB_Connect_CBEMS_AppService", "basicapp", DbAccessCLS.DB_Pwd, sqlStr);
                }
            }

            // The row is read again so the caller receives exactly what is now stored, still
            // encrypted; Judge_SafeCode decrypts it itself.
            sqlStr = " Select *  From [0A_AppDB_AppToDo]  Where ID = 1 ";
            dt = DB_SqlServer_CommSc.Execute_SQL_DT("AppKey_SomeDB_Connect_CBEMS_AppService", "basicapp", DbAccessCLS.DB_Pwd, sqlStr);
            if (dt.Rows.Count == 1)
            {
                strTemp读取到的软件配置的硬盘序列号_Sql = dt.Rows[0]["AppRecord"].ToString();
            }

            return strTemp读取到的软件配置的硬盘序列号_Sql;

        }

    }
}
