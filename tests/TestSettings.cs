using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using BizDraw.Controls;
using Xunit;

// The tests run one at a time: Windows Forms on Mono and libgdiplus text layout are not safe on several threads at once,
// and the workspace keeps its state in Globel and Terminal.ini, shared by the test classes.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BizDraw.Tests
{
    /// <summary>
    /// The one STA thread every window of the tests lives on: Mono's Windows Forms crashes now and then when
    /// windows are made on many short-lived threads.
    /// </summary>
    static class UiThread
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static UiThread()
        {
            Thread thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>Runs the body on the UI thread and waits for it; the body keeps its own error handling.</summary>
        public static void Run(Action body)
        {
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try
                    {
                        body();
                        // Finalizers of the windows and drawings left behind run here, not while the next test draws.
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                done.Wait();
            }
        }

        /// <summary>
        /// Opens the main window with a timer calling answer for the dialogs the workspace shows, hands the body its
        /// workspace, and rethrows what the body threw.
        /// </summary>
        public static void WithWorkspace(Action answer, Action<TDocumentSpace> body)
        {
            Exception error = null;
            Run(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => answer();
                timer.Start();
                try
                {
                    Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Config"));
                    Globel.ProjectPathName_Simple = Globel.ProjectPathName.Trim('\\');
                    using (FrmMain main = new FrmMain())
                    {
                        main.Show();
                        Application.DoEvents();
                        body(main.Controls.OfType<TDocumentSpace>().First());
                    }
                }
                catch (Exception e)
                {
                    error = e;
                }
                timer.Dispose();
            });
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>A new project (its folder given by the screen-properties answer) with two 800×480 pages, the first shown.</summary>
        public static void TwoPages(TDocumentSpace ws, string folder)
        {
            ws.NewDocument();
            string output = Path.Combine(folder, Globel.ProjectPathName_Simple);
            foreach (string name in new[] { "0.bmp", "1.bmp" })
                new Bitmap(800, 480).Save(Path.Combine(output, name));
            ws.m_taskList.AddPictures(new[] { "0.bmp", "1.bmp" }.Select(p => Path.Combine(output, p)).ToArray());
            Application.DoEvents();
        }
    }
}
