/*
 * An INI file (project .hmi, Config\Terminal.ini) read and written through ClassINI. Nothing is held here, so
 * calls on this object and the profile calls on the same file can be mixed freely.
 */
using System.Collections.Specialized;
using System.Text;

namespace BizDraw.Objects.Editors
{
    public class IniFiles
    {
        private string fileName;

        public IniFiles(string path)
        {
            fileName = path;
        }

        public string ReadString(string section, string key, string def)
        {
            StringBuilder sb = new StringBuilder();
            ClassINI.GetPrivateProfileString(section, key, def, sb, int.MaxValue, fileName);
            return sb.ToString();
        }

        /// <summary>
        /// Replaces the contents of keys with the key names of the section, in file order.
        /// </summary>
        public void ReadSection(string section, StringCollection keys)
        {
            StringBuilder sb = new StringBuilder();
            ClassINI.GetPrivateProfileString(section, null, "", sb, int.MaxValue, fileName);
            keys.Clear();
            foreach (string key in sb.ToString().Split(new[] { '\0' }, System.StringSplitOptions.RemoveEmptyEntries))
                keys.Add(key);
        }

        public void EraseSection(string section)
        {
            ClassINI.WritePrivateProfileString(section, null, null, fileName);
        }
    }
}
