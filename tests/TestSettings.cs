using System;
using System.Collections.Concurrent;
using System.Threading;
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
    }
}
