/*
 * Drives the serial download window end to end on the shared UI thread, setting its private
 * controls by reflection and raising clicks through Control.OnClick. Download opens the main
 * window, and a 50 ms timer collects and closes every message box. Once the serial window is
 * visible, the timer fills in its settings, feeds the files through the window's file-picker
 * handler and posts the Download click. The run ends when a message follows that click, or after a
 * minute. Tests then compare the collected messages with what the ScreenStandIn recorded, keyed by
 * file position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BizDraw.Tests
{
    public class SerialTests
    {
        /// <summary>
        /// Covers instance members of either visibility, so private fields and the protected
        /// OnClick are both found.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// A wrong name fails with a NullReferenceException, because GetField returns null; a wrong
        /// T fails with an InvalidCastException.
        /// </summary>
        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

        static void Click(Control control)
        {
            // OnClick is protected, so invoking it raises Click on any Control type, including
            // ones with no public PerformClick.
            typeof(Control).GetMethod("OnClick", Any).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Opens the serial tool from the main window on project; once it shows, points it at the stand-in, lists files
        /// through its own file-picker handler, ticks the 13-file box and presses Download. A timer closes each message box
        /// (its text is Mono's msgbox_text); the first one ends the run, or a minute does. Returns the message texts.
        /// </summary>
        static List<string> Download(ScreenStandIn screen, string project, bool crc, params string[] files)
        {
            // Filled by the timer on the UI thread and read here only after Run has returned.
            List<string> messages = new List<string>();
            // Carries an exception out of the UI thread so it surfaces on the test thread.
            Exception error = null;
            UiThread.Run(() =>
            {
                try
                {
                    // Set before FrmMain is built, so the windows opened from it use this project
                    // folder.
                    Globel.ProjectPath = project;
                    using (FrmMain main = new FrmMain())
                    using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
                    {
                        // A box stays in OpenForms until its posted Close runs, possibly over
                        // several ticks, so each box is counted only once.
                        HashSet<Form> closed = new HashSet<Form>();
                        // started guards the one-time setup; clicked turns true only after the
                        // Download click handler has returned.
                        bool started = false, clicked = false;
                        System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
                        timer.Interval = 50;
                        timer.Tick += (s, e) =>
                        {
                            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                            {
                                // Add returns false for a box already seen, so its text is not
                                // added twice.
                                if (closed.Add(box))
                                {
                                    messages.Add(Field<string>(box, "msgbox_text"));
                                    box.BeginInvoke((Action)box.Close);
                                }
                            }
                            frmTextA form = Application.OpenForms.OfType<frmTextA>().FirstOrDefault();
                            if (form == null || !form.Visible)
                            {
                                return;
                            }
                            if (!started)
                            {
                                started = true;
                                Field<ToolStripComboBox>(form, "cboSerialName").Text = screen.AppPort;
                                Field<ToolStripComboBox>(form, "cboSerialBaud").SelectedIndex = 3;
                                Field<ToolStripTextBox>(form, "Ed_Pack1").Text = "5A";
                                Field<ToolStripTextBox>(form, "Ed_Pack").Text = "A5";
                                Field<CheckBox>(form, "checkBox1").Checked = crc;
                                Field<CheckBox>(form, "checkBox3").Checked = true;
                                foreach (string file in files)
                                {
                                    using (OpenFileDialog dlg = new OpenFileDialog())
                                    {
                                        dlg.FileName = file;
                                        // Each path goes through the window's own FileOk handler
                                        // with a dialog whose FileName is that path, so files are
                                        // listed in the order given here.
                                        typeof(frmTextA).GetMethod("ofdTextFont_FileOk", Any).Invoke(form, new object[] { dlg, new CancelEventArgs() });
                                    }
                                }
                                // Posted, so that the timer goes on ticking while the download waits and shows its messages.
                                form.BeginInvoke((Action)(() =>
                                {
                                    Click(Field<Button>(form, "button1"));
                                    clicked = true;
                                }));
                            }
                            else if (clicked && messages.Count > 0 || watch.Elapsed.TotalMinutes > 1)
                            {
                                // Ends the serial window's modal loop, so the click on myButton97
                                // returns and the using blocks dispose the timer and the main
                                // window.
                                form.DialogResult = DialogResult.Cancel;
                            }
                        };
                        // Started before the window opens, so its ticks keep running inside the
                        // serial window's modal loop.
                        timer.Start();
                        main.Show();
                        Click(main.Controls.Find("myButton97", true)[0]);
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
            return messages;
        }

        /// <summary>Opened from 设置 → 串口工具, the window shows its one tab left, Files, with the file grid and its buttons.</summary>
        [Fact]
        public void FilesTabShowsItsGridAndButtons()
        {
            string[] names = { "dgvPictureList", "brnPictureChoose", "btnPictureDelOne", "btnPictureDelAll", "btnPictureUp", "btnPictureDown", "progressBar1", "button1" };
            string tab = null;
            string[] hidden = null;
            // answer runs on every tick; the body's click on myButton58 opens the window, and
            // answer records it and then cancels it.
            UiThread.WithWorkspace(() =>
            {
                frmTextA form = Application.OpenForms.OfType<frmTextA>().FirstOrDefault();
                if (form == null || !form.Visible)
                    return;
                tab = Field<TabControl>(form, "tabControl1").SelectedTab.Text;
                // Collects the names of any listed controls that are not visible, so a failure
                // names them.
                hidden = names.Where(n => !Field<Control>(form, n).Visible).ToArray();
                form.DialogResult = DialogResult.Cancel;
            }, ws => Click(ws.FindForm().Controls.Find("myButton58", true)[0]));
            // If the window was never seen visible, tab and hidden stay null and these asserts
            // fail.
            Assert.Equal("Files", tab);
            Assert.Empty(hidden);
        }

        /// <summary>
        /// A given seed yields the same bytes on every run, and the three seeds keep the test files
        /// distinct.
        /// </summary>
        static byte[] Bytes(int count, int seed)
        {
            byte[] bytes = new byte[count];
            new Random(seed).NextBytes(bytes);
            return bytes;
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void DownloadPutsEachChunkAtItsPosition(bool crc)
        {
            // A fresh folder per run, so leftovers from other runs cannot mix in.
            string project = Path.Combine(Path.GetTempPath(), "serial" + Guid.NewGuid().ToString("N"));
            // Where the window looks for the project's 13 file (other tests change the folder name).
            string path13 = Path.Combine(project, Globel.ProjectPathName_Simple, Globel.FileName_13.TrimStart('\\'));
            Directory.CreateDirectory(Path.GetDirectoryName(path13));
            // big is 600 << 10 = 614400 bytes, which splits into 262144 + 262144 + 90112, i.e.
            // three 256 KiB chunks.
            byte[] file13 = Bytes(3000, 1), big = Bytes(600 << 10, 2), small = Bytes(100, 3);
            File.WriteAllBytes(path13, file13);
            File.WriteAllBytes(Path.Combine(project, "big.bin"), big);
            File.WriteAllBytes(Path.Combine(project, "small.bin"), small);
            try
            {
                // Declared outside the using so Received can still be read after the screen is
                // disposed.
                ScreenStandIn screen = new ScreenStandIn(false);
                using (screen)
                {
                    // Exactly one message is expected, the completion text; any extra box fails
                    // the test.
                    Assert.Equal(new[] { "文件下发完成" }, Download(screen, project, crc, Path.Combine(project, "big.bin"), Path.Combine(project, "small.bin")));
                }
                // The big file takes 0x24-0x26, so the next file picked gets 0x27.
                Assert.Equal(new Dictionary<int, byte[]> { { 13, file13 }, { 0x24, big.Take(256 << 10).ToArray() },
                    { 0x25, big.Skip(256 << 10).Take(256 << 10).ToArray() }, { 0x26, big.Skip(512 << 10).ToArray() }, { 0x27, small } },
                    screen.Received);
            }
            finally
            {
                Directory.Delete(project, true);
            }
        }

        [Fact]
        public void SilentScreenEndsInNoResponse()
        {
            // GetTempFileName creates the file, which is then filled with 10 bytes.
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, Bytes(10, 4));
            try
            {
                using (ScreenStandIn screen = new ScreenStandIn(true))
                {
                    // With an empty project path and a silent screen, the only message is the
                    // no-response text and nothing arrives, not even the 13 file.
                    Assert.Equal(new[] { "终端无响应，请重新尝试下载" }, Download(screen, "", false, file));
                    Assert.Empty(screen.Received);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
