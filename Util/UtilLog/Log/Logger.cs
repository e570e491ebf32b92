/*
 * Appends timestamped INFO or ERROR lines to Log/<module>.log under the application directory. One
 * static lock is shared by every Logger instance, so writes from different threads in this process
 * don't interleave.
 */
using System;
using System.IO;
using UtilCommon;
using UtilLog.Enum;

namespace UtilLog.Log
{
    /// <summary>
    /// 按模块写日志，文件在程序目录的Log下，多线程可同时调用
    /// </summary>
    public class Logger
    {
        private static readonly object writeLock = new object();
        private readonly string logFilePath;

        /// <summary>
        /// 初始化
        /// </summary>
        public Logger(ELogIdentify logIdentify)
        {
            // The enum name becomes the file name, so ELogIdentify.Bill gives Log\Bill.log, and
            // GetFullPath normalises the backslash.
            logFilePath = EnvironmentUtil.GetFullPath(@"Log\" + logIdentify + ".log");
        }

        /// <summary>
        /// 写信息日志
        /// </summary>
        public void Info(string message)
        {
            Write("INFO", message);
        }

        /// <summary>
        /// 写错误日志
        /// </summary>
        public void Error(string message)
        {
            Write("ERROR", message);
        }

        private void Write(string level, string message)
        {
            // The timestamp is local time to the millisecond, and each entry ends with the
            // platform newline.
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}{3}", DateTime.Now, level, message, Environment.NewLine);
            lock (writeLock)
            {
                // Creating the directory on every write recreates a deleted Log folder; if the
                // folder exists, nothing happens.
                Directory.CreateDirectory(Path.GetDirectoryName(logFilePath));
                File.AppendAllText(logFilePath, line);
            }
        }
    }
}
