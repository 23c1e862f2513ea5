/*
 * Counts an idle timeout down in minutes on a low-priority background thread and raises
 * TerminateApplication once the count reaches zero. Start launches the thread if it is not already
 * running. Restart reloads the minute count from settings (default 20) and restarts the current
 * minute, so calling it on user input postpones termination. Volatile shared fields carry the
 * state between callers and the thread.
 */
using CMP.Core.Windows.Enums;
using CMP.Core.Windows.Helpers;
using System;
using System.Threading;
using System.Windows.Forms;

namespace CaptureStartPoint.Helpers
{
    public static class TerminateHelper
    {
        private static volatile int Value = 0;
        private static volatile bool running = false;
        private static volatile int wait = 0;
        private static Thread thread;

        /// <summary>
        /// Terminate Application Event.
        /// </summary>
        public static event EventHandler TerminateApplication;

        /// <summary>
        /// Start counting to 20min.
        /// </summary>
        public static void Start()
        {
            if (running)
            {
                return;
            }

            // Waits for a thread left from an earlier Stop to leave its loop before a new thread
            // is started.
            thread?.Join();
            Restart();

            running = true;

            (thread = new Thread(() =>
            {
                while (running)
                {
                    // 600 sleeps of 100 ms make about one minute for each decrement of Value.
                    wait = 10 * 60;
                    while (running && wait > 0)
                    {
                        Thread.Sleep(100);
                        Interlocked.Decrement(ref wait);
                    }
                    if (Value > 0)
                    {
                        Interlocked.Decrement(ref Value);
                    }
                    // Once Value is zero, the event is raised again after every further minute
                    // until Stop is called.
                    if (Value == 0)
                    {
                        // This runs on the background thread, so handlers that touch forms must
                        // marshal to the UI thread.
                        TerminateApplication?.Invoke(null, null);
                    }
                }
            })
            { Priority = ThreadPriority.Lowest }).Start();
        }

        /// <summary>
        /// Stop Counting.
        /// </summary>
        public static void Stop()
        {
            if (!running)
            {
                return;
            }

            running = false;
        }

        /// <summary>
        /// Restart Counting.
        /// </summary>
        public static void Restart()
        {
            Value = AppSettingsHelper.Get<int>(SettingOption.TimeOutTime, 20);
            // Writes the value back, so the setting holds the default when it was not yet stored.
            AppSettingsHelper.Set(SettingOption.TimeOutTime, Value);
            // The current minute starts again too, so the count runs from the last input.
            wait = 10 * 60;
        }
    }
}
