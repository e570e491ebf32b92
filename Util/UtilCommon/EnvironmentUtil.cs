/*
 * Turns a path relative to the application's base directory into a full path, accepting either
 * slash as separator.
 */
using System;
using System.IO;

namespace UtilCommon
{
    /// <summary>
    /// 程序运行环境
    /// </summary>
    public static class EnvironmentUtil
    {
        /// <summary>
        /// 程序目录下的相对路径转为全路径；'\'与'/'均可作分隔符
        /// </summary>
        public static string GetFullPath(string relativePath)
        {
            // Normalising both slashes lets a string such as @"Log\x.log" resolve on Windows and
            // Unix-like systems alike.
            string path = relativePath.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
            // Path.Combine returns a rooted argument unchanged and ignores the base directory.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
        }
    }
}
