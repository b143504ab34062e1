using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MyControls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Template_Self_Print.Tests
{
    /// <summary>
    /// Drives the program's windows as a user would: a timer answers each modal box in turn.
    /// A message box is read and closed; an input box or file dialog gets the next queued answer
    /// and its accept button (no answer left: it is cancelled); any other modal window is closed.
    /// Each window answered is listed in Opened by its type name.
    /// </summary>
    public static class Harness
    {
        public static readonly List<string> Messages = new List<string>();
        public static readonly Queue<string> Answers = new Queue<string>();
        public static readonly List<string> Opened = new List<string>();

        private static readonly Timer Closer = new Timer { Interval = 100 };

        static Harness()
        {
            Closer.Tick += delegate { Answer(); };
        }

        private static void Answer()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Modal || !f.Visible)
                    continue;
                Opened.Add(f.GetType().Name);
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null)
                    Messages.Add((string)text.GetValue(f));
                Control box = Find(f).FirstOrDefault(c => c is TextBox || (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown));
                if (text == null && box != null && Answers.Count > 0 && f.AcceptButton != null)
                {
                    box.Text = Answers.Dequeue();
                    f.AcceptButton.PerformClick();
                }
                else
                    f.Close();
            }
        }

        private static IEnumerable<Control> Find(Control c)
        {
            foreach (Control k in c.Controls)
            {
                yield return k;
                foreach (Control g in Find(k))
                    yield return g;
            }
        }

        /// <summary>
        /// Runs act while the boxes it opens are answered with answers, in order.
        /// </summary>
        public static void Run(Action act, params string[] answers)
        {
            Messages.Clear();
            Answers.Clear();
            Opened.Clear();
            foreach (string a in answers)
                Answers.Enqueue(a);
            Closer.Start();
            try
            {
                act();
                Application.DoEvents();
            }
            finally
            {
                Closer.Stop();
            }
        }

        /// <summary>
        /// The main window as Program creates it, shown, so its Load has run.
        /// </summary>
        public static TemplateSetting Start()
        {
            TemplateSetting form = new TemplateSetting();
            Run(delegate { form.Show(); });
            return form;
        }

        public static object Call(object target, string method, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            MethodInfo m = type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .First(x => x.Name == method && x.GetParameters().Length == args.Length);
            return m.Invoke(target is Type ? null : target, args);
        }

        /// <summary>A handler called as its control calls it.</summary>
        public static void Click(object target, string handler)
        {
            Call(target, handler, null, EventArgs.Empty);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }
    }

    /// <summary>
    /// A test with the main window started behind the refusing licence check, closed after.
    /// </summary>
    public abstract class FormTests : IDisposable
    {
        protected readonly TemplateSetting form = Harness.Start();

        protected PaperPB Paper { get { return (PaperPB)Harness.Get<Panel>(form, "pnBG").Controls[0]; } }

        public virtual void Dispose()
        {
            form.Close();
        }

        /// <summary>Arms a toolbar kind and clicks the paper; returns the element placed.</summary>
        protected ImagePB Place(string button, int x, int y, params string[] answers)
        {
            Harness.Call(form, "tsbtMake_Click", Harness.Get<ToolStripButton>(form, button), EventArgs.Empty);
            Harness.Run(() => Harness.Call(Paper, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)), answers);
            return (ImagePB)Paper.Controls[0];
        }
    }
}
