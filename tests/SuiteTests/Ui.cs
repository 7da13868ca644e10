using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SuiteTests
{
    /// <summary>
    /// Drives the forms as a user would: answers message boxes and file dialogs from a queue,
    /// records what the message boxes said, and hands every other new form to OnForm.
    /// Answers are taken in order: a file path (or Cancel) for a file dialog, a button's text for a
    /// message box (OK or Yes when the next answer is not one of its buttons).
    /// </summary>
    public class Ui : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public readonly Queue<string> Answers = new Queue<string>();
        public Action<Form> OnForm;
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly HashSet<Form> seen = new HashSet<Form>();

        public Ui()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            timer.Tick += (s, e) => Answer();
            timer.Start();
        }

        private void Answer()
        {
            // A dialog shown again (the same file dialog, say) is answered again.
            seen.RemoveWhere(f => !f.Visible || f.IsDisposed);
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible || form.IsDisposed)
                    continue;
                string kind = form.GetType().Name;
                List<Control> controls = All(form).ToList();
                if (kind == "MessageBoxForm")
                {
                    if (!seen.Add(form))
                        continue;
                    Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    List<Button> buttons = controls.OfType<Button>().ToList();
                    Button choice = Answers.Count > 0 ? buttons.FirstOrDefault(b => b.Text == Answers.Peek()) : null;
                    if (choice != null)
                        Answers.Dequeue();
                    (choice ?? buttons.First(b => b.Text == "OK" || b.Text == "Yes")).PerformClick();
                }
                else if (kind == "DialogForm")
                {
                    if (!seen.Add(form))
                        continue;
                    string path = Answers.Dequeue();
                    if (path == "Cancel")
                        controls.OfType<Button>().First(b => b.Text == "Cancel").PerformClick();
                    else
                    {
                        controls.OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = path;
                        controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
                    }
                }
                else if (OnForm != null && seen.Add(form))
                    // Run from the form's message loop, not inside this tick: the timer does not
                    // tick again until its handler returns.
                    form.BeginInvoke(OnForm, form);
            }
        }

        private static IEnumerable<Control> All(Control c)
        {
            foreach (Control k in c.Controls)
            {
                yield return k;
                foreach (Control g in All(k))
                    yield return g;
            }
        }

        /// <summary>
        /// Lets the forms run until the condition holds.
        /// </summary>
        public static void Until(Func<bool> condition, int seconds = 120)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "timed out waiting for the form");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs the action as on a machine set to the culture, new threads included.
        /// </summary>
        public static void InCulture(string name, Action action)
        {
            CultureInfo before = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = new CultureInfo(name);
            try
            {
                action();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = before;
                CultureInfo.DefaultThreadCurrentCulture = null;
            }
        }

        /// <summary>
        /// A private field of a form.
        /// </summary>
        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Clicks a menu item or button of a form.
        /// </summary>
        public static void Click(object form, string name)
        {
            object item = Get<object>(form, name);
            if (item is ToolStripItem)
                ((ToolStripItem)item).PerformClick();
            else
                ((Button)item).PerformClick();
        }

        /// <summary>
        /// The rows of a grid's table.
        /// </summary>
        public static List<DataRow> Rows(object form, string grid)
        {
            return ((DataTable)Get<DataGridView>(form, grid).DataSource).Rows.Cast<DataRow>().ToList();
        }

        /// <summary>
        /// A file under the repository's root.
        /// </summary>
        public static string Repo(string path)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "RfPlanningSuite.slnx")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return Path.Combine(dir, path);
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
