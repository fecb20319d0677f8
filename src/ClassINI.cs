/*
 * Managed INI (profile) access with the behaviour of the kernel32 profile functions: section and key names
 * are trimmed and matched ignoring case, ';' starts a comment line, values are trimmed and lose one pair of
 * outer quotes, a missing file, section or key gives the default without its trailing spaces. Files may be
 * UTF-16LE (BOM FF FE), UTF-8 (with or without BOM) or GBK; a write keeps the file's encoding and other lines.
 * '\' in paths is mapped to the platform separator. Parsed files are cached by path, write time and length.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace BizDraw
{
    public static class ClassINI
    {
        /// <summary>
        /// Language file read by GetIniKeyValue; while null or missing every lookup gives its default.
        /// </summary>
        public static string FilePath { get; set; }

        /// <summary>
        /// Parsed snapshot of one file. Time and Length decide whether the snapshot can be reused.
        /// Lines keeps the raw text so Edit can rewrite it. Names keeps the section order of first
        /// appearance. Sections maps names, ignoring case, to [key, value] pairs in file order, and
        /// duplicate keys are kept.
        /// </summary>
        class IniFile
        {
            public DateTime Time;
            public long Length;
            public Encoding Encoding;
            public List<string> Lines;
            public List<string> Names = new List<string>();
            public Dictionary<string, List<string[]>> Sections = new Dictionary<string, List<string[]>>(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Keyed by the normalised path with the default, case-sensitive comparer, so two spellings
        /// of the same path are parsed and cached separately.
        /// </summary>
        static readonly Dictionary<string, IniFile> cache = new Dictionary<string, IniFile>();

        public static string GetIniKeyValue(string section, string key, string def)
        {
            // A null FilePath makes Load return null, so every lookup falls back to def.
            return Lookup(section, key, def, FilePath);
        }

        /// <summary>
        /// As kernel32: a null section gives the section names, a null key the key names of the section, each
        /// ended by '\0'. Returns the number of characters put into ret (at most size - 1).
        /// </summary>
        public static int GetPrivateProfileString(string section, string key, string def, StringBuilder ret, int size, string file)
        {
            IniFile ini = Load(file);
            if (section == null)
                return Fill(ret, Join(ini == null ? new List<string>() : ini.Names), size);
            // Key names come out in file order, and a key repeated in the file is listed each time
            // it appears.
            if (key == null)
                return Fill(ret, Join(Pairs(ini, section).Select(p => p[0])), size);
            return Fill(ret, Lookup(section, key, def, file), size);
        }

        public static int GetPrivateProfileInt(string section, string key, int def, string file)
        {
            string value = Lookup(section, key, null, file);
            // Only a leading sign and digits count. For example, "12abc" gives 12 and "abc" gives
            // 0. A missing key or an empty value gives def, and a number too large for int fails
            // TryParse and gives 0.
            Match m = Regex.Match(value, @"^[-+]?\d+");
            int n;
            return value == "" ? def : m.Success && int.TryParse(m.Value, out n) ? n : 0;
        }

        /// <summary>
        /// The section's entries as "key=value", each ended by '\0'.
        /// </summary>
        public static int GetPrivateProfileSection(string section, StringBuilder ret, int size, string file)
        {
            return Fill(ret, Join(Pairs(Load(file), section).Select(p => p[0] + "=" + p[1])), size);
        }

        public static int GetPrivateProfileSectionNamesA(byte[] buffer, int iLen, string file)
        {
            IniFile ini = Load(file);
            byte[] names = Encoding.Default.GetBytes(Join(ini == null ? new List<string>() : ini.Names));
            // Leaves room for a terminating zero within the smaller of iLen and the buffer length.
            // For example, names "A\0B\0" (4 bytes) with iLen 3 copy 2 bytes and set buffer[2] to
            // 0. An iLen of 0 or less copies nothing.
            int count = Math.Max(Math.Min(names.Length, Math.Min(iLen, buffer.Length) - 1), 0);
            Array.Copy(names, buffer, count);
            if (count < buffer.Length)
                buffer[count] = 0;
            return count;
        }

        /// <summary>
        /// As kernel32: a null key removes the section, a null value removes the key. Returns 0 on failure, never throws.
        /// </summary>
        public static int WritePrivateProfileString(string section, string key, string value, string file)
        {
            return Edit(section, key, value, null, file);
        }

        /// <summary>
        /// Replaces the section's entries with the '\0'-separated "key=value" pairs in value.
        /// </summary>
        public static int WritePrivateProfileSection(string section, string value, string file)
        {
            // An empty or null value gives an empty body, which clears the section's lines but
            // keeps its header.
            return Edit(section, null, null, (value ?? "").Split(new[] { '\0' }, StringSplitOptions.RemoveEmptyEntries), file);
        }

        static string Lookup(string section, string key, string def, string file)
        {
            // Only spaces are trimmed from key. When a key appears more than once in the section,
            // the first entry wins.
            string[] pair = key == null ? null : Pairs(Load(file), section)
                .FirstOrDefault(p => string.Equals(p[0], key.Trim(' '), StringComparison.OrdinalIgnoreCase));
            return pair != null ? pair[1] : (def ?? "").TrimEnd(' ');
        }

        static IEnumerable<string[]> Pairs(IniFile ini, string section)
        {
            List<string[]> pairs = null;
            return ini != null && section != null && ini.Sections.TryGetValue(section.Trim(' '), out pairs) ? pairs : new List<string[]>();
        }

        static string Join(IEnumerable<string> items)
        {
            // Each item is followed by '\0', so a non-empty result ends with '\0' and an empty
            // list gives "".
            return string.Concat(items.Select(i => i + "\0"));
        }

        static int Fill(StringBuilder ret, string result, int size)
        {
            // Truncates to size - 1 characters, so the returned count is always below size. For
            // example, "abcdef" with size 4 stores "abc" and returns 3, and a size of 0 or less
            // stores "". No terminator is appended to ret.
            if (result.Length >= size)
                result = result.Substring(0, Math.Max(size - 1, 0));
            ret.Length = 0;
            ret.Append(result);
            return result.Length;
        }

        static string HeaderName(string line)
        {
            line = line.Trim();
            int close = line.IndexOf(']');
            // For example, "[ Main ] x" gives "Main". A line that starts with '[' but has no ']'
            // is neither a header nor a key, so it is ignored.
            return line.StartsWith("[") && close > 0 ? line.Substring(1, close - 1).Trim() : null;
        }

        static string KeyName(string line)
        {
            line = line.Trim();
            int eq = line.IndexOf('=');
            // A line such as "=x" has '=' at index 0 and is not a key. Comment lines and header
            // lines are never keys.
            return eq > 0 && !line.StartsWith(";") && !line.StartsWith("[") ? line.Substring(0, eq).Trim() : null;
        }

        static string Normalise(string file)
        {
            return string.IsNullOrEmpty(file) ? null : file.Replace('\\', Path.DirectorySeparatorChar);
        }

        static IniFile Load(string file)
        {
            file = Normalise(file);
            if (file == null)
                return null;
            // Edit calls Load while already holding this lock. The C# lock is re-entrant for the
            // same thread, so that nested call does not block.
            lock (cache)
            {
                try
                {
                    FileInfo fi = new FileInfo(file);
                    IniFile ini;
                    if (!fi.Exists)
                        return null;
                    if (cache.TryGetValue(file, out ini) && ini.Time == fi.LastWriteTimeUtc && ini.Length == fi.Length)
                        return ini;
                    byte[] data = File.ReadAllBytes(file);
                    ini = new IniFile { Time = fi.LastWriteTimeUtc, Length = fi.Length };
                    bool utf8 = true;
                    try
                    {
                        // A strict decoder throws on any byte sequence that is not valid UTF-8.
                        // That is the only test separating UTF-8 without a BOM from code page 936,
                        // and plain ASCII passes as UTF-8.
                        new UTF8Encoding(false, true).GetCharCount(data);
                    }
                    catch (DecoderFallbackException)
                    {
                        utf8 = false;
                    }
                    // The BOMs are checked before the byte validity, so a UTF-16LE file is never
                    // taken as UTF-8 or 936.
                    ini.Encoding = data.Length >= 2 && data[0] == 0xFF && data[1] == 0xFE ? Encoding.Unicode
                        : data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF ? new UTF8Encoding(true)
                        : utf8 ? new UTF8Encoding(false) : Encoding.GetEncoding(936);
                    // Skips the BOM bytes: 2 for UTF-16LE, 3 for UTF-8 with BOM, and 0 otherwise.
                    int bom = ini.Encoding.GetPreamble().Length;
                    string text = ini.Encoding.GetString(data, bom, data.Length - bom);
                    // Both line endings are accepted. Edit writes the lines back joined by "\r\n",
                    // so after a write every line ends in CRLF. Keys that come before the first
                    // header are skipped because pairs is still null.
                    ini.Lines = text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None).ToList();
                    List<string[]> pairs = null;
                    foreach (string line in ini.Lines)
                    {
                        string name = HeaderName(line), key = KeyName(line);
                        // A repeated header finds its existing list, so its keys are appended to
                        // the first occurrence and its name is listed only once.
                        if (name != null && !ini.Sections.TryGetValue(name, out pairs))
                        {
                            ini.Sections[name] = pairs = new List<string[]>();
                            ini.Names.Add(name);
                        }
                        else if (key != null && pairs != null)
                        {
                            // The value is everything after the first '=' and may itself contain
                            // '='. One pair of matching outer quotes is removed: 'a' gives a, ""
                            // gives an empty value, and "a' is left unchanged.
                            string value = line.Substring(line.IndexOf('=') + 1).Trim(' ', '\t');
                            if (value.Length >= 2 && (value[0] == '"' || value[0] == '\'') && value[value.Length - 1] == value[0])
                                value = value.Substring(1, value.Length - 2);
                            pairs.Add(new[] { key, value });
                        }
                    }
                    return cache[file] = ini;
                }
                catch (Exception)
                {
                    // A file that cannot be read or decoded is treated the same as a missing one.
                    return null;
                }
            }
        }

        /// <summary>
        /// One change to the file's lines: a key set or removed, a section removed, or a section's body replaced.
        /// </summary>
        static int Edit(string section, string key, string value, string[] body, string file)
        {
            file = Normalise(file);
            if (file == null || section == null)
                return 0;
            lock (cache)
            {
                try
                {
                    IniFile old = Load(file);
                    // A new file starts as one blank line. Setting k=v in section s then gives the
                    // lines "[s]", "k=v", "", which are written as "[s]\r\nk=v\r\n".
                    List<string> lines = old == null ? new List<string> { "" } : new List<string>(old.Lines);
                    section = section.Trim(' ');
                    int s = lines.FindIndex(l => string.Equals(HeaderName(l), section, StringComparison.OrdinalIgnoreCase));
                    int e = s + 1;
                    while (s >= 0 && e < lines.Count && HeaderName(lines[e]) == null)
                        e++;
                    // e is backed over the section's trailing blank lines, so keys are inserted
                    // right after its last non-blank line and the blank separator stays. For
                    // example, with "[a]", "x=1", "", "[b]", inserting y=2 puts it at index 2.
                    while (e - 1 > s && lines[e - 1].Trim().Length == 0)
                        e--;
                    if (s < 0)
                    {
                        // Removing a key or a section that does not exist counts as success and
                        // writes nothing.
                        if (body == null && (key == null || value == null))
                            return 1;
                        // A new section goes after the last non-blank line, ahead of any trailing
                        // blank lines.
                        for (s = lines.Count; s > 0 && lines[s - 1].Trim().Length == 0; s--) ;
                        lines.Insert(s, "[" + section + "]");
                        e = s + 1;
                    }
                    if (body != null)
                    {
                        // The body strings are inserted as given, with no trimming or parsing.
                        // Comment lines inside the old body are removed along with the entries.
                        lines.RemoveRange(s + 1, e - s - 1);
                        lines.InsertRange(s + 1, body);
                    }
                    else if (key == null)
                        lines.RemoveRange(s, e - s);
                    else
                    {
                        key = key.Trim(' ');
                        // The search covers only the section's own lines, and only the first
                        // matching key is replaced or removed. The new line is written as
                        // key=value with no quotes or spaces, and it uses the given key's
                        // spelling.
                        int k = lines.FindIndex(s + 1, e - s - 1, l => string.Equals(KeyName(l), key, StringComparison.OrdinalIgnoreCase));
                        if (value == null && k >= 0)
                            lines.RemoveAt(k);
                        else if (value != null && k >= 0)
                            lines[k] = key + "=" + value;
                        else if (value != null)
                            lines.Insert(e, key + "=" + value);
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
                    // An existing file keeps its encoding and its BOM, while a new file is written
                    // as UTF-8 without a BOM.
                    File.WriteAllText(file, string.Join("\r\n", lines), old == null ? new UTF8Encoding(false) : old.Encoding);
                    // The entry is dropped so that the next Load parses the new text, even if the
                    // time and length checks would still match the old entry.
                    cache.Remove(file);
                    return 1;
                }
                catch (Exception)
                {
                    // Any I/O or encoding error during the rewrite returns 0 instead of throwing.
                    return 0;
                }
            }
        }
    }
}
