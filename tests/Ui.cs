using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Answers the message boxes and dialogs that a call opens, from a WinForms timer that ticks inside their modal loops.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Runs the call; each message box is read and answered with the result that answer gives for its text
        /// (OK when answer is null); any other dialog is handed to dialog, which must close it.
        /// Returns the texts of the message boxes in the order they showed.
        /// </summary>
        public static List<string> Answer(Action call, Func<string, DialogResult> answer = null, Action<Form> dialog = null, Form owner = null)
        {
            List<string> texts = new List<string>();
            HashSet<Form> known = new HashSet<Form>();
            foreach (Form f in Application.OpenForms) known.Add(f);
            if (owner != null) known.Add(owner);
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                List<Form> open = new List<Form>();
                foreach (Form f in Application.OpenForms) open.Add(f);
                foreach (Form f in open)
                {
                    if (known.Contains(f) || !f.Visible) continue;
                    if (f.GetType().FullName.Contains("MessageBox"))
                    {
                        known.Add(f);
                        string text = MessageText(f);
                        texts.Add(text);
                        f.DialogResult = answer == null ? DialogResult.OK : answer(text);
                    }
                    else if (dialog != null && f.Modal)
                    {
                        known.Add(f);
                        dialog(f);
                    }
                }
            };
            timer.Start();
            try { call(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        static string MessageText(Form box)
        {
            // Mono's MessageBoxForm draws its text itself and keeps it in a private field.
            var field = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            return field == null ? box.Text : (string)field.GetValue(box);
        }
    }
}
