/*
 * Reads and edits an INI file by loading all its lines on every call. FindSection then finds a
 * section's line range, and SplitKeyValue parses the key=value lines within it. Only the path is
 * kept between calls, so each WriteValue rereads the file and rewrites it whole.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UtilFile.INI
{
    /// <summary>
    /// ini文件读写：[节]下为键=值，分号或井号开头为注释，文件为UTF-8
    /// </summary>
    public class IniFile
    {
        private readonly string path;

        /// <summary>
        /// 初始化，path为ini文件全路径
        /// </summary>
        public IniFile(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// 读取一节的全部键值，按文件中的顺序；文件或节不存在时为空
        /// </summary>
        public Dictionary<string, string> GetAllKeyValue(string section)
        {
            Dictionary<string, string> keyValues = new Dictionary<string, string>();
            List<string> lines = ReadLines();
            int end;
            // FindSection returns -1 for an absent section, so the i >= 0 test skips the loop and
            // an empty dictionary comes back.
            for (int i = FindSection(lines, section, out end); i >= 0 && i < end; i++)
            {
                string key, value;
                if (SplitKeyValue(lines[i], out key, out value))
                {
                    // Indexer assignment means a key repeated in the section keeps its last value
                    // instead of throwing.
                    keyValues[key] = value;
                }
            }
            return keyValues;
        }

        /// <summary>
        /// 写入一个键值：键已有则改写该行，否则加在节末；节不存在时新建于文件末
        /// </summary>
        public void WriteValue(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            string line = key + "=" + value;
            int end;
            // start is the first line after the header; end is the next header's index or the line
            // count.
            int start = FindSection(lines, section, out end);
            if (start < 0)
            {
                lines.Add("[" + section + "]");
                lines.Add(line);
            }
            else
            {
                // The search covers only lines start to end-1, with an exact, case-sensitive match
                // on the trimmed key; an empty section at the file's end gives count 0 and so -1.
                int at = lines.FindIndex(start, end - start, l => { string k, v; return SplitKeyValue(l, out k, out v) && k == key; });
                if (at >= 0)
                {
                    lines[at] = line;
                }
                else
                {
                    // 插在节内最后一个非空行之后
                    while (end > start && lines[end - 1].Trim().Length == 0)
                    {
                        end--;
                    }
                    // In that example the new line goes in at index 4, and the blank line moves to
                    // 5, just above the next header.
                    lines.Insert(end, line);
                }
            }
            // UTF8Encoding(false) writes no byte order mark; the file is created here if ReadLines
            // found none.
            File.WriteAllLines(path, lines, new UTF8Encoding(false));
        }

        private List<string> ReadLines()
        {
            // A missing file reads as no lines, so a first WriteValue builds the file from the new
            // section alone.
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.UTF8)) : new List<string>();
        }

        /// <summary>
        /// 节内第一行的下标（无此节为-1），end为下一节头的下标或行数
        /// </summary>
        private static int FindSection(List<string> lines, string section, out int end)
        {
            int start = -1;
            // end defaults to the line count so the last section in the file runs to its end.
            end = lines.Count;
            for (int i = 0; i < lines.Count; i++)
            {
                string trimmed = lines[i].Trim();
                // Any trimmed line wrapped in brackets counts as a header; once the section has
                // been found, the next header closes its range.
                if (trimmed.StartsWith("[") && trimmed.EndsWith("]"))
                {
                    if (start >= 0)
                    {
                        end = i;
                        break;
                    }
                    // Inner spaces are trimmed, so "[ Main ]" matches "Main"; the match is
                    // case-sensitive, and a later section with the same name is never reached.
                    if (trimmed.Substring(1, trimmed.Length - 2).Trim() == section)
                    {
                        start = i + 1;
                    }
                }
            }
            return start;
        }

        private static bool SplitKeyValue(string line, out string key, out string value)
        {
            string trimmed = line.Trim();
            int equal = trimmed.IndexOf('=');
            // equal > 0 rejects lines without '=' and lines that start with '=', so a key is never
            // empty; the value may be empty, as in "k=".
            key = equal > 0 ? trimmed.Substring(0, equal).Trim() : null;
            value = equal > 0 ? trimmed.Substring(equal + 1).Trim() : null;
            // The comment test comes after the split, so "; a=b" fills key and value but still
            // returns false.
            return equal > 0 && !trimmed.StartsWith(";") && !trimmed.StartsWith("#");
        }
    }
}
