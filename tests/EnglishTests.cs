/*
 * Checks the English language file against the program: switching Lang.ini between English and
 * Chinese changes the main window and pane captions, and loading English.ini through every
 * change_language_ method leaves no East Asian text in any caption field. Both tests change the
 * shared ClassINI.FilePath and language files, so they reset FilePath to null when done.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace BizDraw.Tests
{
    /// <summary>
    /// xUnit runs classes in the same collection one after another, which keeps these tests from
    /// racing IniTests on the static FilePath.
    /// </summary>
    [Collection("Language files")]
    public class EnglishTests
    {
        /// <summary>
        /// The Language folder beside the test assembly, used as the source of the shipped files.
        /// </summary>
        static readonly string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language");

        [Fact]
        public void MainWindowSwitchesBetweenEnglishAndBuiltInTexts()
        {
            // Built as the program builds it: the test host's ApplicationBase lacks the trailing separator.
            string dir = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "Language";
            string langIni = Path.Combine(dir, "Lang.ini");
            // The program's own folder may lack the shipped files (the test host's one does): copy the missing ones in.
            string[] copied = Directory.GetFiles(shipped).Select(f => Path.Combine(dir, Path.GetFileName(f))).Where(f => !File.Exists(f)).ToArray();
            Directory.CreateDirectory(dir);
            foreach (string file in copied)
            {
                File.Copy(Path.Combine(shipped, Path.GetFileName(file)), file);
            }
            // The current Lang.ini is kept and written back in finally, whatever the assertions
            // do.
            string saved = File.ReadAllText(langIni);
            try
            {
                File.WriteAllText(langIni, "[Language]\nLanguage=English\n");
                Assert.Equal(new[] { "File", "Common controls", "Icon display", "Text display", "Graphics display", "Touch controls", "Layout",
                    "Settings", "View", "New", "Import", "Debug assistant" }, MainWindowTests.Captions("myButton1", "myButton62", "btnDebug"));
                Assert.Equal(new[] { "Welcome", "Parameter configuration" }, WorkspaceAndPane());
                File.WriteAllText(langIni, "[Language]\nLanguage=Chinese\n");
                // Indexes 0 and 9 are the File and New captions in the English list above.
                Assert.Equal(new[] { "文件", "新建" }, MainWindowTests.Captions("myButton1").Where((c, i) => i == 0 || i == 9));
                Assert.Equal(new[] { "欢迎使用", "参数配置" }, WorkspaceAndPane());
            }
            finally
            {
                File.WriteAllText(langIni, saved);
                foreach (string file in copied)
                {
                    File.Delete(file);
                }
                ClassINI.FilePath = null;
            }
        }

        /// <summary>The workspace's start page caption and a property pane's caption.</summary>
        static string[] WorkspaceAndPane()
        {
            string[] result = null;
            UiThread.Run(() =>
            {
                using (FrmMain main = new FrmMain())
                using (BizDraw.Controls.frm_ParamConfig pane = new BizDraw.Controls.frm_ParamConfig())
                {
                    result = new[] { main.Controls.OfType<BizDraw.Controls.TDocumentSpace>().First().m_DGUS.TabText, pane.Text };
                }
            });
            return result;
        }

        [Fact]
        public void EnglishFileHoldsEveryKeyTheCodeReads()
        {
            ClassINI.FilePath = Path.Combine(shipped, "English.ini");
            ClassLanguage lang = new ClassLanguage();
            try
            {
                // Every public parameterless method named change_language_ is called, so a newly
                // added one is checked without changing the test.
                foreach (MethodInfo m in typeof(ClassLanguage).GetMethods().Where(m => m.Name.StartsWith("change_language_") && m.GetParameters().Length == 0))
                {
                    m.Invoke(lang, null);
                }
            }
            finally
            {
                ClassINI.FilePath = null;
            }
            // Each public struct field of ClassLanguage is opened and its public string fields
            // scanned for CJK symbols, kana, ideographs or fullwidth forms; any hit is reported as
            // holder.field=text, pointing at a caption that kept non-English text.
            var chinese = from holder in typeof(ClassLanguage).GetFields()
                          where holder.FieldType.IsValueType
                          from field in holder.FieldType.GetFields()
                          let text = field.GetValue(holder.GetValue(lang)) as string
                          where text != null && Regex.IsMatch(text, @"[\u3000-\u9fff\uff00-\uffef]")
                          select holder.Name + "." + field.Name + "=" + text;
            Assert.Empty(chinese);
        }
    }
}
