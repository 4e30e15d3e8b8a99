using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TorveLix.Tests
{
    // Drives the program's forms as a user would: reaches their private controls and handlers, and answers the modal
    // boxes (MessageBox, the mb stand-in, the program's own dialogs) that a step opens.
    public static class Ui
    {
        public static T Get<T>(object form, string name)
        {
            // Only fields are looked up: designer controls are fields, not properties.
            return (T)Find(form.GetType(), name).GetValue(form);
        }

        public static void Set(object form, string name, object value)
        {
            Find(form.GetType(), name).SetValue(form, value);
        }

        private static FieldInfo Find(Type t, string name)
        {
            // GetField does not return private fields declared on a base class, so each base type
            // is asked in turn.
            for (; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return f;
            }
            throw new MissingFieldException(name);
        }

        public static object Call(object form, string method, params object[] args)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                // DeclaredOnly, so every type is searched once. The first method with the right
                // name and parameter count wins, derived types first.
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == method && m.GetParameters().Length == args.Length)
                    {
                        try { return m.Invoke(m.IsStatic ? null : form, args); }
                        catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
                    }
                }
            }
            throw new MissingMethodException(method);
        }

        // Runs a button's Click handler as a click would.
        public static void Click(object form, string handler)
        {
            // The form itself is the sender.
            Call(form, handler, form, EventArgs.Empty);
        }

        // Runs action while each modal window it opens is answered in turn: the answers are the DialogResults to
        // give, or an Action<Form> that fills the dialog and closes it (it is run again while the window stays open).
        // Returns the texts the boxes showed.
        public static List<string> Answer(Action action, params object[] answers)
        {
            List<string> seen = new List<string>();
            Queue<object> queue = new Queue<object>(answers);
            HashSet<Form> before = new HashSet<Form>();
            // Windows open before the action are never answered.
            foreach (Form f in Application.OpenForms) before.Add(f);
            // A Windows Forms timer ticks on the UI thread, and ShowDialog's own message loop
            // keeps it ticking while the action is blocked.
            Timer timer = new Timer { Interval = 50 };
            Form last = null;
            object a = null;
            timer.Tick += delegate
            {
                Form[] open;
                try { open = Application.OpenForms.Cast<Form>().ToArray(); }
                catch (InvalidOperationException) { return; } // a job's own thread opened or closed a window meanwhile: the next tick looks again
                foreach (Form f in open)
                {
                    if (before.Contains(f) || !f.Visible || !f.Modal) continue;
                    // Stopped while a window is handled, so an answer that pumps events cannot
                    // start a second tick inside the first.
                    timer.Stop();
                    if (f != last)
                    {
                        seen.Add(f.Text + ": " + AllText(f));
                        last = f;
                        // Once the answers run out, every further window gets OK.
                        a = queue.Count > 0 ? queue.Dequeue() : DialogResult.OK;
                    }
                    // given again while the window stays open: a result set before ShowDialog's loop starts is reset by
                    // it, and a window still in its Load (which pumps events) may not be ready for an action yet
                    if (a is Action<Form>) ((Action<Form>)a)(f);
                    else f.DialogResult = (DialogResult)a;
                    timer.Start();
                    return;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        // Closes the windows an earlier test left open, among them splash windows whose thread a failed step never
        // stopped: under Mono a second thread pumping X events can deadlock the next test's window.
        public static void CloseLeftovers()
        {
            // Copied first, because closing a form changes Application.OpenForms during the loop.
            foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
            {
                // A form of another thread is closed on that thread; only this thread's forms are
                // disposed here.
                if (f.InvokeRequired) f.BeginInvoke((MethodInvoker)f.Close);
                else f.Dispose();
            }
            // Waits up to 100 × 50 ms, about 5 s, for the windows to go.
            for (int i = 0; i < 100 && Application.OpenForms.Count > 0; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        private static string AllText(Control c)
        {
            FieldInfo text = c.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            string s = text != null ? text.GetValue(c) + " " : "";
            // Recurses, so text inside nested panels is collected too.
            foreach (Control x in c.Controls) s += x.Text + " " + AllText(x);
            return s;
        }
    }
}
