using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SELVAZO.Tests
{
    /// <summary>
    /// Runs code that shows message boxes, closing each one as a user would press OK (Yes when
    /// it asks), and returns their texts.
    /// </summary>
    public static class Dialogs
    {
        /// <summary>How a box with OK and Cancel is answered; a test that declines one puts OK back.</summary>
        public static DialogResult OkCancelAnswer = DialogResult.OK;

        public static List<string> Answer(Action action, Func<Form, bool> handle = null)
        {
            var seen = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.Modal && f.GetType().Name == "MessageBoxForm")
                    {
                        seen.Add(string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)) + " " + f.Text + " " + MessageText(f));
                        bool yesNo = f.Controls.OfType<Button>().Any(b => b.Text.Replace("&", "") == "Yes");
                        f.DialogResult = yesNo ? DialogResult.Yes : OkCancelAnswer;
                        f.Close();
                    }
                    else if (f.Modal && handle != null && handle(f))
                    {
                        f.Close();
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        private static string MessageText(Form f)
        {
            var field = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            return field == null ? "" : field.GetValue(f) as string;
        }
    }
}
