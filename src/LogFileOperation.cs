/*
 * Appends timestamped, level-tagged lines to text files in a Log folder under
 * ConfigConst.StartupPath, and can also rewrite, read, size or delete those files. Every method
 * maps a name to a path the same way: a name without a dot gets ".log" added, so "app" becomes
 * Log\app.log while "run.sql" stays as it is. The writing methods open, append to and close the
 * file on each call and swallow every error, so logging never throws. ReadFile and GetFileSize
 * rethrow their failures instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace Brisalin.IBOSS.PRD.WCF.Hosting
{
    public static class LogFileOperation
    {
        /// <summary>
        /// Writes only when p_logType is true and the name is non-empty, producing one line of the
        /// form "timestamp(Debug) - text".
        /// </summary>
        public static void Debug(string p_fileName,bool p_logType,string p_info)
        {
            try
            {
                if (p_logType)
                {
                    if (!string.IsNullOrEmpty(p_fileName))
                    {
                        string v_now = GetNowDateTime();
                        string v_filePath = GetCreateFile(p_fileName);

                        // With append set to true, a missing file is created. Encoding.UTF8 writes
                        // a byte-order mark only at the start of a new or empty file, not before
                        // appended lines.
                        using (StreamWriter v_sw = new StreamWriter(v_filePath, true, Encoding.UTF8))
                        {
                            v_sw.WriteLine(v_now + "(Debug) - " + p_info);
                            v_sw.Close();
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Uses the same gate and line format as Debug, tagged "(Info)".
        /// </summary>
        public static void Info(string p_fileName, bool p_logType, string p_info)
        {
            try
            {
                if (p_logType)
                {
                    if (!string.IsNullOrEmpty(p_fileName))
                    {
                        string v_now = GetNowDateTime();
                        string v_filePath = GetCreateFile(p_fileName);

                        using (StreamWriter v_sw = new StreamWriter(v_filePath, true, Encoding.UTF8))
                        {
                            v_sw.WriteLine(v_now + "(Info) - " + p_info);
                            v_sw.Close();
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Uses the same gate and line format as Debug, tagged "(Warn)".
        /// </summary>
        public static void Warn(string p_fileName, bool p_logType, string p_info)
        {
            try
            {
                if (p_logType)
                {
                    if (!string.IsNullOrEmpty(p_fileName))
                    {
                        string v_now = GetNowDateTime();
                        string v_filePath = GetCreateFile(p_fileName);

                        using (StreamWriter v_sw = new StreamWriter(v_filePath, true, Encoding.UTF8))
                        {
                            v_sw.WriteLine(v_now + "(Warn) - " + p_info);
                            v_sw.Close();
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Error and Fatal take no p_logType flag, so they write whenever the file name is
        /// non-empty.
        /// </summary>
        public static void Error(string p_fileName, string p_info)
        {
            try
            {
                if (!string.IsNullOrEmpty(p_fileName))
                {
                    string v_now = GetNowDateTime();
                    string v_filePath = GetCreateFile(p_fileName);

                    using (StreamWriter v_sw = new StreamWriter(v_filePath, true, Encoding.UTF8))
                    {
                        v_sw.WriteLine(v_now + "(Error) - " + p_info);
                        v_sw.Close();
                    }
                }
            }
            catch { }
        }

        public static void Fatal(string p_fileName, string p_info)
        {
            try
            {
                if (!string.IsNullOrEmpty(p_fileName))
                {
                    string v_now = GetNowDateTime();
                    string v_filePath = GetCreateFile(p_fileName);

                    using (StreamWriter v_sw = new StreamWriter(v_filePath, true, Encoding.UTF8))
                    {
                        v_sw.WriteLine(v_now + "(Fatal) - " + p_info);
                        v_sw.Close();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Replaces the file's content with one line per string: the old file is deleted first, and
        /// the writer then opens with append set to false. A null list throws after the writer has
        /// already created the file, so an empty file is left behind and the error is swallowed.
        /// </summary>
        public static void CreateSqlFile(string p_fileName, List<string> p_sql)
        {
            try
            {
                if (!string.IsNullOrEmpty(p_fileName))
                {
                    DeleteFile(p_fileName);

                    string v_filePath = GetCreateFile(p_fileName);

                    using (StreamWriter v_sw = new StreamWriter(v_filePath, false, Encoding.UTF8))
                    {
                        foreach(string v_sql in p_sql)
                        {
                            v_sw.WriteLine(v_sql);
                        }
                        v_sw.Close();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Uses the same name-to-path rule as the writers. A missing file and any error are both
        /// ignored.
        /// </summary>
        public static void DeleteLogFile(string p_fileName)
        {
            DeleteFile(p_fileName);
        }

        /// <summary>
        /// Returns the raw bytes of the whole file. If the file does not exist, it returns the
        /// UTF-8 bytes of the full path followed by a not-found message. Unlike the writers, it
        /// does not create the Log folder, and a null name throws.
        /// </summary>
        public static byte[] ReadFile(string p_fileName)
        {
            string v_path = ConfigConst.StartupPath + @"\Log\";
            try
            {
                string v_fileName = p_fileName;
                if (!p_fileName.Contains(".")) v_fileName = p_fileName + ".log";
                v_path += v_fileName;
                if (File.Exists(v_path))
                {
                    // This constructor shares the file for reading only, so opening fails with an
                    // IOException while a log call holds the file open for writing. That exception
                    // is rethrown.
                    FileStream v_fs = new FileStream(v_path, FileMode.Open,FileAccess.Read);
                    // The buffer is sized from the file length at open time. The BinaryReader's
                    // encoding plays no part in reading raw bytes.
                    byte[] v_buffer = new byte[v_fs.Length];
                    BinaryReader v_br = new BinaryReader(v_fs, Encoding.UTF8);
                    v_br.Read(v_buffer, 0, v_buffer.Length);
                    v_br.Close();

                    v_fs.Close();
                    v_fs.Dispose();

                    return v_buffer;
                }
            }
            catch (Exception ee) { throw ee; }

            return Encoding.UTF8.GetBytes(v_path + " 日志文件不存在！");
        }

        /// <summary>
        /// Returns 0 both for a missing file and for an empty one, so a caller cannot tell the two
        /// apart.
        /// </summary>
        public static long GetFileSize(string p_fileName)
        {
            string v_path = ConfigConst.StartupPath + @"\Log\";
            try
            {
                string v_fileName = p_fileName;
                if (!p_fileName.Contains(".")) v_fileName = p_fileName + ".log";
                v_path += v_fileName;
                if (File.Exists(v_path))
                {
                    FileStream v_fs = new FileStream(v_path, FileMode.Open, FileAccess.Read);
                    long v_length = v_fs.Length;

                    v_fs.Close();
                    v_fs.Dispose();

                    return v_length;
                }
            }
            catch (Exception ee) { throw ee; }

            return 0;
        }

        #region 私有方法

        /// <summary>
        /// 获取当前系统时间（yyyy-MM-dd HH:mm:ss,fff）
        /// </summary>
        /// <returns></returns>
        private static string GetNowDateTime()
        {
            // Milliseconds follow a comma, as in 13:05:09,042.
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss,fff");
        }

        /// <summary>
        /// 获得文件完整的地址
        /// </summary>
        /// <param name="p_fileName"></param>
        /// <returns></returns>
        private static string GetCreateFile(string p_fileName)
        {
            // Creates the Log folder on demand so the writers never fail because the directory is
            // missing.
            string v_strpath = ConfigConst.StartupPath + @"\Log\";

            DirectoryInfo v_info = new DirectoryInfo(v_strpath);
            if (!v_info.Exists)
            {
                v_info.Create();
            }

            string v_fileName = p_fileName;
            if (!p_fileName.Contains("."))
            {
                v_fileName = p_fileName + ".log";
            }

            return v_strpath + v_fileName;
        }

        private static void DeleteFile(string p_fileName)
        {
            try
            {
                string v_path = ConfigConst.StartupPath + @"\Log\";
                string v_fileName = p_fileName;
                if (!p_fileName.Contains(".")) v_fileName = p_fileName + ".log";
                v_path += v_fileName;
                // A missing file is skipped, and any error, including one from a null name, is
                // swallowed.
                if (File.Exists(v_path)) File.Delete(v_path);
            }
            catch { }
        }

        #endregion
    }
}
