/*
 * Helpers shared by all form tests. The static constructor runs on first use, starting a
 * background thread that records and closes every message box and a trace listener that collects
 * debug lines. Tests take both lists through the Take methods, which empty them. Start, or
 * OpenFormMain, must run before a form is shown, so that the thread has a Windows Forms
 * synchronization context and leftovers from earlier tests are dropped. WaitFor and Pump keep the
 * message loop running while tests wait, and Get and Click reach private fields and protected
 * handlers by reflection.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ImpulseVision.Tests
{
    /// <summary>Drives the forms as a user would: pumps their events, and answers every message box.</summary>
    static class Ui
    {
        public const string Connection = "Data Source=127.0.0.1,1433;Initial Catalog=ImpulseVisionApp;User ID=sa;Password=ImpulseVision";
        static readonly List<string> messages = new List<string>();
        static readonly List<string> debugLines = new List<string>();

        class DebugListener : TraceListener
        {
            public override void Write(string message) { }
            /// <summary>
            /// Only whole lines are kept; Write calls are dropped, so text written without a line
            /// ending never shows up.
            /// </summary>
            public override void WriteLine(string message) { lock (debugLines) debugLines.Add(message); }
        }

        static Ui()
        {
            new Thread(AnswerMessageBoxes) { IsBackground = true }.Start();
            Trace.Listeners.Add(new DebugListener());
        }

        static List<string> Take(List<string> lines)
        {
            lock (lines)
            {
                var res = lines.ToList();
                lines.Clear();
                return res;
            }
        }

        /// <summary>The texts of the message boxes shown since the last call.</summary>
        public static List<string> TakeMessages() { return Take(messages); }

        /// <summary>The lines written to the debug output since the last call.</summary>
        public static List<string> TakeDebugLines() { return Take(debugLines); }

        static void AnswerMessageBoxes()
        {
            var seen = new HashSet<Form>();
            while (true)
            {
                // Every 50 ms the open forms are scanned; a box may stay up that long before it is
                // answered.
                Thread.Sleep(50);
                Form[] open;
                // OpenForms can change while it is being copied, which throws; the scan is then
                // simply tried again.
                try { open = Application.OpenForms.Cast<Form>().ToArray(); }
                catch (InvalidOperationException) { continue; }
                // Message boxes are recognised by type name and read through the private
                // msgbox_text field, so this works only where the Windows Forms implementation has
                // that type and field. The seen set records each box once, even though it is still
                // open on the next scan.
                foreach (Form f in open.Where(f => f.GetType().Name == "MessageBoxForm" && f.IsHandleCreated && seen.Add(f)))
                {
                    lock (messages)
                        messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    // Close is posted to the box's own thread, since a form must be closed on the
                    // thread that created it.
                    f.BeginInvoke(new Action(f.Close));
                }
            }
        }

        public static void Start()
        {
            // Without this context, code that posts back to the UI thread would have nowhere to go
            // on the test thread.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            TakeMessages();
            TakeDebugLines();
        }

        public static FormMain OpenFormMain()
        {
            Start();
            var form = new FormMain();
            form.Show();
            // Gives the form 300 ms of message pumping, so its load work can run before the test
            // looks at it.
            Pump(300);
            return form;
        }

        public static void WaitFor(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // Pumps pending events every 20 ms until the condition holds, and fails with "timed
            // out" after the given seconds, by default 20.
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            WaitFor(() => DateTime.Now > end);
        }

        public static T Get<T>(object owner, string name)
        {
            // Only fields declared on the owner's own type are found; an unknown name makes
            // GetField give null, and the call then throws.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(owner);
        }

        /// <summary>A click on a control that has no PerformClick.</summary>
        public static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        public static void Sql(string text, params object[] values)
        {
            using (var con = new SqlConnection(Connection))
            {
                con.Open();
                var cmd = new SqlCommand(text, con);
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
