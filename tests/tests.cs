/*
 * Exercises Form1 and the worker through real side effects: the current user's Run registry key,
 * the form's opacity, and a log file the worker writes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace tests
{
    public class tests
    {
        /// <summary>
        /// Pumps the message queue until the condition holds or 10 seconds pass, then checks once
        /// more, so timer-driven UI work can progress.
        /// </summary>
        static bool waitfor(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 10000)
                Application.DoEvents();
            return done();
        }

        [Fact]
        public void checkbox_adds_and_removes_the_logon_entry()
        {
            // CreateSubKey opens the key or creates it, so the lookups work on a fresh profile.
            RegistryKey run = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
            // Form1 adds the checkbox as its only control.
            CheckBox box = (CheckBox)new seldetra.Form1().Controls[0];
            box.Checked = true;
            Assert.Equal("D:\\xampp\\htdocs\\zenlelix-2019\\startup.exe", run.GetValue("ZENLELIX_Synch"));
            box.Checked = false;
            Assert.Null(run.GetValue("ZENLELIX_Synch"));
        }

        [Fact]
        public void form_fades_in_and_out()
        {
            Form form = new seldetra.Form1();
            Assert.Equal(0, form.Opacity);
            form.Show();
            Assert.True(waitfor(() => form.Opacity == 1));
            Thread.Sleep(100); // under Mono the fade-in runs on its own thread: let it end, as a user would
            form.Close();
            Assert.Equal(0, form.Opacity);
        }

        [Fact]
        public void worker_runs_synch_update()
        {
            string log = "/xampp/htdocs/zenlelix-2019/synch.log";
            // Removing the log first ensures the marker comes from this run.
            File.Delete(log);
            Process worker = Process.Start(new ProcessStartInfo("mono", "zenlelix-background-worker.exe") { UseShellExecute = false });
            try
            {
                Assert.True(waitfor(() => File.Exists(log) && File.ReadAllText(log).Contains("synch:update")));
            }
            finally
            {
                // Runs in finally so the worker is not left alive when the assertion fails.
                worker.Kill();
            }
        }
    }
}
