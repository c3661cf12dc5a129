using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SELVAZO.Tests
{
    /// <summary>
    /// The main window of a shop's administrator, started and signed in as Program.Main does;
    /// handlers are run as the designer wires them, closing the message boxes they show.
    /// </summary>
    public class Window : IDisposable
    {
        public readonly Shop Shop = new Shop();
        public readonly FrmCustomer Form = new FrmCustomer();

        public Window()
        {
            Start(Form, new List<bool>(), new[] { "txtEmail=" + Shop.Admin.Email, "txtPassword=pw" });
            Assert.True(Get<TabControl>("tabControl1").Enabled);
        }

        public static Control Find(Form form, string name)
        {
            return form.Controls.Find(name, true).Single();
        }

        public T Get<T>(string name) where T : Control
        {
            return (T)Find(Form, name);
        }

        public void Set(string name, string text)
        {
            Find(Form, name).Text = text;
        }

        /// <summary>A private member of the window, as its code reads it.</summary>
        public object Field(string name)
        {
            return typeof(FrmCustomer).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public void SetField(string name, object value)
        {
            typeof(FrmCustomer).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, value);
        }

        /// <summary>Runs a handler or method of the window; gives the texts of the message boxes it showed.</summary>
        public List<string> Do(string method, EventArgs args = null, Func<Form, bool> dialog = null)
        {
            return Call(method, new object[] { Form, args ?? EventArgs.Empty }, dialog);
        }

        /// <summary>Runs a method of the window with the arguments given.</summary>
        public List<string> Call(string method, object[] arguments, Func<Form, bool> dialog = null)
        {
            MethodInfo m = typeof(FrmCustomer).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
            if (m.GetParameters().Length == 0)
                arguments = new object[0];
            return Dialogs.Answer(() =>
            {
                try { m.Invoke(Form, arguments); }
                catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            }, dialog);
        }

        /// <summary>Shows the main window and answers its sign-in dialog with the texts given, in turn.</summary>
        public static List<string> Start(FrmCustomer form, List<bool> tabsWhenAsked, params string[][] answers)
        {
            int turn = 0;
            var unexpected = new List<string>();
            var seen = Dialogs.Answer(() => { form.Show(); Application.DoEvents(); }, f =>
            {
                if (!(f is SignIn))
                {
                    unexpected.Add(f.GetType().Name + ": " + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
                    return true;
                }
                // Under a message box the dialog is disabled; it is answered once the box is gone
                // and the dialog has dealt with it.
                if (turn < answers.Length && f.Enabled && !Application.OpenForms.Cast<Form>().Any(o => o.GetType().Name == "MessageBoxForm"))
                {
                    tabsWhenAsked.Add(Find(form, "tabControl1").Enabled);
                    foreach (string pair in answers[turn])
                        Find(f, pair.Split('=')[0]).Text = pair.Substring(pair.IndexOf('=') + 1);
                    turn++;
                    f.BeginInvoke((Action)(() => ((Button)Find(f, "btnOK")).PerformClick()));
                }
                return false;
            });
            Assert.Empty(unexpected);
            return seen;
        }

        public void Dispose()
        {
            Form.Close();
        }
    }
}
