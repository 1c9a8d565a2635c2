using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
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
        /// Runs action; each dialog that opens meanwhile is handed to answer on the second tick
        /// that sees it (Mono can tick while a dialog is shown, before its loop runs), and again
        /// every 2 s while it stays open.
        /// </summary>
        public static void Answer(Action action, Action<Form> answer)
        {
            Dictionary<Form, int> ticks = new Dictionary<Form, int>();
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !(f is MainForm)).ToList())
                    {
                        ticks.TryGetValue(f, out int n);
                        ticks[f] = ++n;
                        if (n % 20 == 2) answer(f);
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

        /// <summary>
        /// A shown MainForm behind the registration check: its RegForm is cancelled and the
        /// refusal cleared before CheckRegistration acts on it.
        /// </summary>
        public static MainForm OpenMainForm()
        {
            Registry.CurrentUser.DeleteSubKeyTree(MainForm.RegKey, false);
            MainForm form = null;
            Answer(() => form = new MainForm(), f => Click(f, "Cancel"));
            typeof(MainForm).GetField("m_registrationFailed", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(form, false);
            form.Show();
            return form;
        }

        /// <summary>
        /// Calls one of MainForm's event handlers; the texts of the message boxes it shows are
        /// returned, each answered with its first button. Other dialogs go to answer.
        /// </summary>
        public static List<string> Call(MainForm form, string handler, Action<Form> answer = null)
        {
            List<string> messages = new List<string>();
            Answer(Handler(form, handler), f =>
            {
                string message = Message(f);
                if (message == null)
                {
                    answer(f);
                    return;
                }
                messages.Add(message);
                f.Controls.OfType<Button>().OrderBy(b => b.Left).First().PerformClick();
            });
            return messages;
        }

        public static Action Handler(MainForm form, string handler)
        {
            return () => typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Chooses setFile in the set dialog that handler opens; OK in ProgressFileUpdateForm.
        /// </summary>
        public static List<string> Load(MainForm form, string handler, string setFile)
        {
            return Call(form, handler, Choose(setFile));
        }

        public static Action<Form> Choose(string setFile)
        {
            return f =>
            {
                if (f is ProgressFileUpdateForm)
                {
                    Click(f, "OK");
                    return;
                }
                ((ComboBox)f.Controls["selectSetComboBox"]).SelectedItem = setFile;
                Click(f, "Select");
            };
        }

        public static T Get<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>
        /// The chapter installers' sets, run in the program folder if their marker is missing.
        /// </summary>
        public static void Install()
        {
            foreach (string chapters in new[] { "3_4", "5_6" })
            {
                if (!File.Exists(chapters + ".txt")) Process.Start("CH" + chapters + ".exe").WaitForExit();
            }
        }

        public static readonly string DocPath =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "HWA");

        public static void RunProgram()
        {
            typeof(MainForm).Assembly.GetType("HWA.Program")
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            // Mono leaves one quit message after Application.Exit; it would end the next dialog.
            Application.DoEvents();
        }
    }
}
