using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FilmBrowser.Tests
{
    /// <summary>
    /// Drives forms as a person would: their handlers, with the message loop pumped while the
    /// program works, and message boxes answered.
    /// </summary>
    public static class Ui
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>Calls a form's private method, such as an event handler.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, Members).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, Members).GetValue(target);
        }

        /// <summary>Pumps the message loop until the task has finished.</summary>
        public static void Wait(Task task, int seconds = 30)
        {
            Until(() => task.IsCompleted, seconds);
            task.GetAwaiter().GetResult();
        }

        public static T Run<T>(Task<T> task)
        {
            Wait(task);
            return task.Result;
        }

        /// <summary>Pumps the message loop until the condition holds.</summary>
        public static void Until(Func<bool> condition, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs the action, answering every message box it shows; returns how many it showed.
        /// </summary>
        public static int Answering(DialogResult answer, Action action)
        {
            return Answering(box => box.DialogResult = answer, action);
        }

        /// <summary>
        /// Runs the action, answering every dialog that it opens with answer; returns how many it
        /// opened.
        /// </summary>
        public static int Answering(Action<Form> answer, Action action)
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            var answered = new List<Form>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !before.Contains(f) && !answered.Contains(f)).ToList())
                    {
                        answered.Add(dialog);
                        answer(dialog);
                    }
                };
                timer.Start();
                action();
            }
            return answered.Count;
        }

        /// <summary>Types a path into a file dialog's file name box and presses its Save or Open button.</summary>
        public static void ChooseFile(Form dialog, string path)
        {
            List<Control> all = Descendants(dialog).ToList();
            all.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            all.OfType<Button>().Single(b => b.Text == "Save" || b.Text == "Open").PerformClick();
        }

        private static IEnumerable<Control> Descendants(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        /// <summary>Types text into the dialog's text box and presses OK.</summary>
        public static void TypeAndOK(Form dialog, string text)
        {
            dialog.Controls.OfType<TextBox>().Single().Text = text;
            dialog.DialogResult = DialogResult.OK;
        }
    }
}
