using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FlexGuiLauncher.Tests
{
    /// <summary>
    /// Opens the real main window and drives it as a user does: controls by Name, messages pumped.
    /// </summary>
    static class FormDriver
    {
        public static Form1 Open()
        {
            Form1 form = new Form1();
            form.Show();
            Pump();
            return form;
        }

        /// <summary>Clears the stored project, target and history, so Load opens nothing.</summary>
        public static void ResetProject()
        {
            Properties.Settings settings = Properties.Settings.Default;
            settings.strProjectPath = "";
            settings.strTargetFile = "";
            settings.pathHistory = null;
        }

        public static string TempFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), "flexgui-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>An editor that appends its arguments, each in brackets, to its .log file.</summary>
        public static string EditorScript()
        {
            string path = Path.Combine(TempFolder(), "editor.sh");
            File.WriteAllText(path, "#!/bin/sh\nfor a in \"$@\"; do printf '[%s]' \"$a\"; done >> \"$0.log\"\necho >> \"$0.log\"\n");
            Process.Start("chmod", "+x " + path).WaitForExit();
            return path;
        }

        /// <summary>Waits until the editor's log holds the given number of finished lines and returns them.</summary>
        public static string[] EditorLog(string editor, int lines)
        {
            string log = editor + ".log";
            PumpUntil(() => File.Exists(log) && File.ReadAllText(log).Count(c => c == '\n') == lines);
            return File.ReadAllLines(log);
        }

        /// <summary>Runs the action and presses OK on the modal dialog it opens; returns the dialog's caption.</summary>
        public static string AnswerDialog(Action action)
        {
            string caption = null;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (!form.Modal)
                    {
                        continue;
                    }
                    foreach (Button button in form.Controls.OfType<Button>())
                    {
                        if (button.Text == "OK")
                        {
                            timer.Stop();
                            caption = form.Text;
                            button.PerformClick();
                            return;
                        }
                    }
                }
            };
            timer.Start();
            action();
            timer.Stop();
            timer.Dispose();
            return caption;
        }

        /// <summary>Raises a control event through its protected On... method, as the control does.</summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            Control[] found = parent.Controls.Find(name, true);
            Assert.Single(found);
            return (T)found[0];
        }

        public static void Pump()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
            }
        }

        /// <summary>Pumps messages until the condition holds, failing after a timeout.</summary>
        public static void PumpUntil(Func<bool> done, int timeoutMs = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < timeoutMs, "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }
}
