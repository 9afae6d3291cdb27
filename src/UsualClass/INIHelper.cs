/*
 * Reads and writes key=value lines in INI text files. Each call loads every line and uses Find to
 * locate the key. Find returns the key's line, or else the insertion point after the section's
 * last non-blank line. Writes then rewrite the whole file. Section and key names match
 * case-insensitively.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace RalroNix.UsualClass
{
    /// <summary>
    /// INI配置文件读写（托管实现，mono下没有Windows的Profile函数）
    /// </summary>
    public class INIHelper
    {
        /// <summary>
        /// 读取键值，文件、节或键不存在时返回空字符串
        /// </summary>
        public static string Read(string section, string key, string path)
        {
            if (!File.Exists(path)) return "";
            List<string> lines = new List<string>(File.ReadAllLines(path));
            int sectionEnd;
            int index = Find(lines, section, key, out sectionEnd);
            if (index < 0) return "";
            // The value is everything after the first '=', trimmed, so "a=b=c" read for key a
            // gives "b=c".
            return lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// 写入键值，没有的文件、节、键会新建，已有的键替换其值，文件其余内容不变
        /// </summary>
        public static void Write(string section, string key, string value, string path)
        {
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
            string line = key + "=" + value.Split('\0')[0]; //与Windows的WritePrivateProfileString一致，字符串到'\0'为止
            int sectionEnd;
            int index = Find(lines, section, key, out sectionEnd);
            if (index >= 0)
            {
                lines[index] = line;
            }
            else if (sectionEnd >= 0)
            {
                // Inserting at sectionEnd adds the key after the section's last non-blank line,
                // ahead of any trailing blank lines and the next header.
                lines.Insert(sectionEnd, line);
            }
            else
            {
                // A missing section is appended at the end of the file, followed by the key.
                lines.Add("[" + section + "]");
                lines.Add(line);
            }
            File.WriteAllLines(path, lines);
        }

        /// <summary>
        /// 查找键所在的行，没有时返回-1；sectionEnd为节中最后一行之后的位置，节不存在时为-1
        /// </summary>
        private static int Find(List<string> lines, string section, string key, out int sectionEnd)
        {
            sectionEnd = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // A header after the matched section ends the search, so a later repeat of the
                    // same section is never looked at.
                    if (inSection) return -1;
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    // sectionEnd starts just after the header, so a new key can still be inserted
                    // into an empty section.
                    if (inSection) sectionEnd = i + 1;
                }
                else if (inSection && line.Length > 0)
                {
                    sectionEnd = i + 1;
                    int equal = line.IndexOf('=');
                    // equal > 0 skips lines that start with '='. For example, " Port = 502"
                    // matches key "port".
                    if (equal > 0 && string.Equals(line.Substring(0, equal).Trim(), key, StringComparison.OrdinalIgnoreCase)) return i;
                }
            }
            return -1;
        }
    }
}
