/*
 * Exercises the INI reading and writing behind the language captions, project files and system
 * configuration. xUnit builds a new instance for each test, so the constructor makes a unique
 * temporary folder per test, and Dispose deletes it and resets the static ClassINI.FilePath. The
 * cases cover parsing details, defaults for a missing file, section or key, code page 936 text,
 * writes through ClassINI mixed with reads through IniFiles, a failing write, and a SysCfgDoc save
 * and reopen.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using BizDraw.Objects.Editors;
using BizDraw.SysConfig;
using Xunit;

namespace BizDraw.Tests
{
    [Collection("Language files")]
    public class IniTests : IDisposable
    {
        /// <summary>
        /// A GUID-named folder under the temp path, so separate runs do not share files.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "initest_" + Guid.NewGuid().ToString("N"));

        public IniTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
            ClassINI.FilePath = null;
        }

        [Fact]
        public void LanguageFileFillsCaptions()
        {
            ClassINI.FilePath = dir + "\\English.ini";
            // A comment line, a section name padded with spaces and in different case, a quoted
            // value with a trailing space, and a commented-out key.
            File.WriteAllText(Path.Combine(dir, "English.ini"),
                "; captions\r\n[ formmain ]\r\nTABPAGE1 = \"Files \"\r\nString_1=Save the project?\r\n;myButton1=New\r\n");
            ClassLanguage lang = new ClassLanguage();

            lang.change_language_formmain();

            // Quotes are expected to be stripped while the space inside them is kept, and TABPAGE1
            // is expected to match tabPage1.
            Assert.Equal("Files ", lang.myFormMain.tabPage1);
            Assert.Equal("Save the project?", lang.myFormMain.string_1);
            // myButton1 appears only in a comment and tabPage14 not at all, so both keep their
            // built-in defaults.
            Assert.Equal("新建", lang.myFormMain.myButton1);
            Assert.Equal("文本显示", lang.myFormMain.tabPage14);
        }

        [Fact]
        public void MissingFileOrSectionGivesTheDefault()
        {
            ClassINI.FilePath = Path.Combine(dir, "none.ini");
            // With no file, the default comes back without its trailing space.
            Assert.Equal("文本显示", ClassINI.GetIniKeyValue("FormMain", "tabPage14", "文本显示 "));
            File.WriteAllText(ClassINI.FilePath, "[FormMain]\r\ntabPage1=\r\n");
            // A key that is present with an empty value gives the empty string, not the default; a
            // missing section gives the default.
            Assert.Equal("", ClassINI.GetIniKeyValue("FormMain", "tabPage1", "文件"));
            Assert.Equal("文件", ClassINI.GetIniKeyValue("DummyTaskList", "tabPage1", "文件"));
        }

        [Fact]
        public void GbkFileWithChineseKey()
        {
            ClassINI.FilePath = Path.Combine(dir, "gbk.ini");
            // The key itself contains Chinese characters, and the file is in code page 936, so the
            // reader must decode it that way to match the key.
            File.WriteAllBytes(ClassINI.FilePath, Encoding.GetEncoding(936).GetBytes("[DummyTaskList]\r\n删除ToolStripMenuItem=Delete selected\r\n"));
            ClassLanguage lang = new ClassLanguage();

            lang.change_language_DummyTaskList();

            Assert.Equal("Delete selected", lang.myDummy.删除ToolStripMenuItem);
            Assert.Equal("删除所有", lang.myDummy.删除所有ToolStripMenuItem);
        }

        [Fact]
        public void ProjectFileWritesMixWithIniFiles()
        {
            string prj = dir + "\\prj\\a.hmi";
            // 1 means success; the prj folder does not exist yet, so this write is expected to
            // create both the folder and the file.
            Assert.Equal(1, ClassINI.WritePrivateProfileString("INIT", "Version", "1", prj));
            File.AppendAllText(Path.Combine(dir, "prj", "a.hmi"), "; keep me\r\n[IMG]\r\n0=page0\r\n1=page1\r\n");
            IniFiles ini = new IniFiles(prj);
            // keys starts with a stale entry that ReadSection is expected to replace, not append
            // to.
            StringCollection keys = new StringCollection { "stale" };

            // Written after ini was built, so the read below checks that IniFiles sees later
            // writes, through a differently cased key.
            ClassINI.WritePrivateProfileString("INIT", "SPADDRESS", "4096", prj);
            ini.ReadSection("IMG", keys);
            // Erasing IMG and then writing key 2 recreates the section with only that key, so keys
            // 0 and 1 fall back to their defaults.
            ini.EraseSection("IMG");
            ClassINI.WritePrivateProfileString("IMG", "2", "page2", prj);

            Assert.Equal("4096", ini.ReadString("INIT", "SPAddress", "16384"));
            Assert.Equal("1", ini.ReadString("init", "version", "0"));
            Assert.Equal(new[] { "0", "1" }, new[] { keys[0], keys[1] });
            Assert.Equal(2, keys.Count);
            Assert.Equal("gone", ini.ReadString("IMG", "0", "gone"));
            Assert.Equal("", ini.ReadString("IMG", "1", ""));
            Assert.Equal("page2", ini.ReadString("IMG", "2", ""));
            // The comment line added by hand must survive the erase and the rewrites.
            Assert.Contains("; keep me", File.ReadAllText(Path.Combine(dir, "prj", "a.hmi")));
        }

        [Fact]
        public void WriteToUnwritablePlaceFails()
        {
            File.WriteAllText(Path.Combine(dir, "file"), "");
            // The parent path is a file, so the folder cannot exist and the write must return 0.
            Assert.Equal(0, ClassINI.WritePrivateProfileString("Language", "Language", "Chinese", Path.Combine(dir, "file", "Lang.ini")));
        }

        [Fact]
        public void SysCfgDocSavedAndReopened()
        {
            // The configuration is expected to be written to CONFIG.txt inside ProjectPath\P, so
            // that folder is created first.
            Globel.ProjectPath = dir;
            Globel.ProjectPathName_Simple = "P";
            Directory.CreateDirectory(Path.Combine(dir, "P"));
            SysCfgDoc doc = new SysCfgDoc { R3 = "12", RC = "1234", RunOS = true };
            doc.CreatR1("9600");
            doc.CreatR2(1, 0, 0, 0, 0, 0, 3);
            doc.Save();

            SysCfgDoc back = new SysCfgDoc();
            back.Open();

            // The 9600 passed to CreatR1 is expected back as "03"; TP_CORRECT is never set and
            // reads back as false.
            Assert.Equal("03", back.R1);
            Assert.Equal(doc.R2, back.R2);
            Assert.Equal("12", back.R3);
            Assert.True(File.Exists(Path.Combine(dir, "P", "CONFIG.txt")));
            Assert.Equal("1234", back.RC);
            Assert.True(back.RunOS);
            Assert.False(back.TP_CORRECT);
        }
    }
}
