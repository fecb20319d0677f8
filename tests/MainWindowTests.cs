/*
 * Checks the captions of the main form. Captions opens FrmMain on the UI thread and reads the text
 * of every tab page, then the text of each named control. Any exception from the UI thread is
 * rethrown on the test thread. One test compares the captions with the built-in ones. The other
 * writes a language selection and a language file, reads the captions again, and then restores the
 * Language folder to the state it found.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BizDraw.Tests
{
    /// <summary>
    /// The xUnit collection keeps these tests from running in parallel with other classes in the
    /// same collection, which may also touch the Language folder.
    /// </summary>
    [Collection("Language files")]
    public class MainWindowTests
    {
        internal static string[] Captions(params string[] names)
        {
            string[] result = null;
            // The exception is captured inside the UI-thread delegate and thrown again below, so
            // that a failure there fails the calling test.
            Exception error = null;
            UiThread.Run(() =>
            {
                try
                {
                    using (FrmMain form = new FrmMain())
                    {
                        form.Show();
                        // Show raises Load. DoEvents then processes pending messages so the
                        // captions are in place before they are read.
                        Application.DoEvents();
                        // Find with searchAllChildren set to true looks inside nested containers.
                        // Indexing [0] throws if no control has that name.
                        TabControl tabs = (TabControl)form.Controls.Find("tabControl1", true)[0];
                        // The result holds all tab page texts first, then the named controls in
                        // argument order. With nine tabs, the first name is at index 9 and the
                        // second at index 10, which the next test relies on.
                        result = tabs.TabPages.Cast<TabPage>().Select(p => p.Text)
                            .Concat(names.Select(n => form.Controls.Find(n, true)[0].Text)).ToArray();
                    }
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            if (error != null)
            {
                throw error;
            }
            return result;
        }

        [Fact]
        public void ShowsTabsAndBuiltInCaptions()
        {
            Assert.Equal(new[] { "文件", "常用控件", "图标显示", "文本显示", "图形显示", "触控控件", "显示布局", "设置", "显示", "新建", "导入", "调试助手" },
                Captions("myButton1", "myButton62", "btnDebug"));
        }

        [Fact]
        public void LanguageFileProvidesCaptions()
        {
            // Built as the program builds it: the test host's ApplicationBase lacks the trailing separator.
            string dir = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "Language";
            string langIni = Path.Combine(dir, "Lang.ini");
            string testIni = Path.Combine(dir, "MainWindowTest.ini");
            bool hadDir = Directory.Exists(dir);
            // The current Lang.ini text is kept so the finally block can write it back.
            string saved = File.Exists(langIni) ? File.ReadAllText(langIni) : null;
            Directory.CreateDirectory(dir);
            try
            {
                // Language=MainWindowTest selects the MainWindowTest.ini written beside Lang.ini
                // in the same folder.
                File.WriteAllText(langIni, "[Language]\nLanguage=MainWindowTest\n");
                File.WriteAllText(testIni, "[FormMain]\ntabPage1=File\nmyButton1=New\n");
                string[] captions = Captions("myButton1", "myButton2");
                // Only tabPage1 and myButton1 are given in the file. The second tab and myButton2
                // must keep their built-in captions, which shows that keys missing from the file
                // fall back to the defaults.
                Assert.Equal(new[] { "File", "常用控件", "New", "打开" }, new[] { captions[0], captions[1], captions[9], captions[10] });
            }
            finally
            {
                File.Delete(testIni);
                // The folder is restored in one of three ways: the old Lang.ini is written back,
                // or the whole folder is removed if this test created it, or only the Lang.ini
                // written here is deleted.
                if (saved != null)
                {
                    File.WriteAllText(langIni, saved);
                }
                else if (!hadDir)
                {
                    Directory.Delete(dir, true);
                }
                else
                {
                    File.Delete(langIni);
                }
            }
        }
    }
}
