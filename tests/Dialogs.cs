using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PelnoNix.Tests
{
    /// <summary>
    /// Answers the modal dialogs (message boxes, file dialogs, the program's own dialogs) that a job opens
    /// on the test's thread, so that no test waits on one: each is recorded in Seen, then handed to the
    /// test's own answer, else accepted (its AcceptButton, as Enter would) or closed.
    /// Create it on the thread that runs the job; Dispose stops answering.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        public readonly List<string> Seen = new List<string>();
        private readonly Func<Form, bool> answer;
        /// <summary>
        /// A Windows Forms timer ticks on the thread that created it, and only while a message loop
        /// runs; a modal dialog's own loop pumps it, so answers run inside ShowDialog.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 150 };

        public Dialogs(Func<Form, bool> answer = null)
        {
            this.answer = answer;
            timer.Tick += delegate { AnswerOpen(); };
            timer.Start();
        }

        private void AnswerOpen()
        {
            // ToArray takes a snapshot because accepting or closing a form removes it from
            // OpenForms. Only modal, visible forms are answered, so a window opened with Show is
            // left alone.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray())
            {
                Seen.Add(Describe(form));
                // An answer that returns true has dealt with the dialog itself. False lets the
                // dialog be accepted after the answer's changes, such as typed file names.
                if (answer != null && answer(form)) continue;
                if (form.AcceptButton != null) form.AcceptButton.PerformClick();
                else form.Close();
            }
        }

        /// <summary>The caption, the message of a message box and every control's text.</summary>
        public static string Describe(Form form)
        {
            // Forms without this field add an empty message, which the join below drops.
            FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            var texts = new List<string> { form.Text, message == null ? "" : (string)message.GetValue(form) };
            var pending = new Stack<Control>(form.Controls.Cast<Control>());
            while (pending.Count > 0)
            {
                Control c = pending.Pop();
                texts.Add(c.Text);
                foreach (Control child in c.Controls) pending.Push(child);
            }
            // Empty texts are left out, so a caption "Done." and its message join as "Done. |
            // Successfully converted ...".
            return string.Join(" | ", texts.Where(t => !string.IsNullOrEmpty(t)));
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
