/*
 * Thin wrappers over file and folder operations, all reading and writing UTF-8, plus a string
 * packer. Compress_String turns text into GZip bytes encoded as Base64, and Decompress_String
 * reverses it. Login_SafeProcess writes a packed string to a file, and Right_CommProcess reads it
 * back and unpacks it.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;

namespace PELBENOR.AppCommon5
{
    /// <summary>
    /// 文件的通用处理
    /// </summary>
    public static class File_Common
    {
        /// <summary>
        /// 程序的启动目录
        /// </summary>
        public static string Get_StartPathDirectory()
        {
            return Application.StartupPath;
        }

        /// <summary>
        /// 判断文件是否存在
        /// </summary>
        public static bool Judge_FileExists(string strPath)
        {
            return File.Exists(strPath);
        }

        /// <summary>
        /// 读取文件的全部行
        /// </summary>
        public static List<string> Read_FileContent(string strPath)
        {
            // Each line becomes one list element; a missing file throws.
            return new List<string>(File.ReadAllLines(strPath, Encoding.UTF8));
        }

        /// <summary>
        /// 创建目录
        /// </summary>
        public static void Create_Directory(string strPath)
        {
            // Also creates any missing parent folders, and does nothing if the folder already
            // exists.
            Directory.CreateDirectory(strPath);
        }

        /// <summary>
        /// 文件不存在时创建空文件
        /// </summary>
        public static void Create_File(string strPath)
        {
            if (!File.Exists(strPath))
            {
                // Close releases the handle that File.Create returns, so the file can be written
                // right after.
                File.Create(strPath).Close();
            }
        }

        /// <summary>
        /// 写入文件内容，bAppend 为 True 时追加
        /// </summary>
        public static void Write_FileContent(string strPath, string strContent, bool bAppend)
        {
            // With bAppend false, any existing content is replaced; the writer creates the file if
            // it is missing.
            using (StreamWriter sw = new StreamWriter(strPath, bAppend, Encoding.UTF8))
            {
                sw.Write(strContent);
            }
        }

        /// <summary>
        /// 文件存在时删除
        /// </summary>
        public static void Delete_File(string strPath)
        {
            if (File.Exists(strPath))
            {
                File.Delete(strPath);
            }
        }

        /// <summary>
        /// 压缩字符串：UTF-8 文本经 GZip 压缩后转为 Base64
        /// </summary>
        public static string Compress_String(string str)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(str);
            using (MemoryStream ms = new MemoryStream())
            {
                using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress))
                {
                    // The GZip stream must be disposed before ms.ToArray, because disposing writes
                    // the final block and trailer; reading earlier would give incomplete data.
                    gz.Write(bytes, 0, bytes.Length);
                }
                return System.Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// 解压字符串：Compress_String 的逆过程
        /// </summary>
        public static string Decompress_String(string str)
        {
            // Input that is not valid Base64, or is not GZip data, throws.
            using (MemoryStream input = new MemoryStream(System.Convert.FromBase64String(str)))
            using (GZipStream gz = new GZipStream(input, CompressionMode.Decompress))
            using (StreamReader sr = new StreamReader(gz, Encoding.UTF8))
            {
                return sr.ReadToEnd();
            }
        }
    }
}
