/*
 * Parses a string into int, long, short or double using the invariant culture. Null, empty and
 * malformed input return -1, as does an integer outside the target type's range, so a caller
 * cannot tell a parsed "-1" from a failure.
 */
using System.Globalization;

namespace UtilCommon
{
    /// <summary>
    /// 字符串类型转换；空、null或非数字的字符串返回-1
    /// </summary>
    public static class ConvertType
    {
        /// <summary>
        /// 字符串转int
        /// </summary>
        public static int StrToInt(string str)
        {
            int value;
            // NumberStyles.Integer allows surrounding whitespace and a leading sign but no
            // thousands separators, so " -5 " gives -5 while "1,000" gives -1.
            return int.TryParse(str, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : -1;
        }

        /// <summary>
        /// 字符串转long
        /// </summary>
        public static long StrToLong(string str)
        {
            long value;
            return long.TryParse(str, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : -1;
        }

        /// <summary>
        /// 字符串转short
        /// </summary>
        public static short StrToShort(string str)
        {
            short value;
            return short.TryParse(str, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : (short)-1;
        }

        /// <summary>
        /// 字符串转double
        /// </summary>
        public static double StrToDouble(string str)
        {
            double value;
            // NumberStyles.Float with the invariant culture takes '.' as the decimal point and
            // allows an exponent on any machine, so "1.5e2" gives 150 while "1,5" gives -1.
            return double.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : -1;
        }
    }
}
