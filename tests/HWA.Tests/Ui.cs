using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HWA.Tests
{
    /// <summary>
    /// Drives the program's windows from a timer that ticks inside their message loops.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Runs action; each dialog that opens meanwhile is handed once to answer.
        /// </summary>
        public static void Answer(Action action, Action<Form> answer)
        {
            HashSet<Form> seen = new HashSet<Form>();
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f.Visible && !(f is MainForm) && seen.Add(f)) answer(f);
                    }
                };
                timer.Start();
                action();
            }
        }

        public static void Click(Control parent, string text)
        {
            parent.Controls.OfType<Button>().Single(b => b.Text == text).PerformClick();
        }

        /// <summary>
        /// The text of a MessageBox window (Mono keeps it in a private field).
        /// </summary>
        public static string Message(Form box)
        {
            FieldInfo f = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return f == null ? null : (string)f.GetValue(box);
        }

        public static void RunProgram()
        {
            typeof(MainForm).Assembly.GetType("HWA.Program")
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            // Mono leaves one quit message after Application.Exit; it would end the next dialog.
            Application.DoEvents();
        }
    }
}
