using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace cyriZa.Tests
{
    /// <summary>
    /// Answers the message boxes (Mono's MessageBoxForm) the code under test opens while it lives, so
    /// no box blocks a test: each box once, with Answer where the box offers it (else Yes/OK for a
    /// yes, No/Cancel for a no), its text recorded in Messages. The answer is set as the box's
    /// DialogResult, which ends its modal loop from the moment it is modal (a click needs a shown,
    /// selectable button, Close is ignored while another modal form is active), and a box whose
    /// DialogResult is set is never answered or recorded again. Only the newest one alive answers,
    /// and its timer does nothing else, so a box opened while another timer is busy (filling a
    /// dialog) is answered too.
    /// </summary>
    sealed class MessageBoxes : IDisposable
    {
        static readonly List<MessageBoxes> alive = new List<MessageBoxes>();
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer;
        readonly Timer timer = new Timer { Interval = 30 };

        public MessageBoxes(DialogResult answer)
        {
            Answer = answer;
            alive.Add(this);
            timer.Tick += delegate { AnswerOpenBoxes(); };
            timer.Start();
        }

        void AnswerOpenBoxes()
        {
            if (alive.Last() != this)
            {
                return;
            }
            Form[] forms;
            try
            {
                forms = Application.OpenForms.Cast<Form>().ToArray();
            }
            catch (InvalidOperationException)
            {
                return; // a form came or went on another thread meanwhile: the next tick looks again
            }
            foreach (Form box in forms)
            {
                if (box.GetType().Name != "MessageBoxForm" || !box.Modal || box.DialogResult != DialogResult.None)
                {
                    continue;
                }
                Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                List<DialogResult> offered = new List<DialogResult>();
                foreach (Button b in box.Controls.OfType<Button>())
                {
                    DialogResult r;
                    if (Enum.TryParse(b.Text, out r)) offered.Add(r);
                }
                bool yes = Answer == DialogResult.Yes || Answer == DialogResult.OK;
                box.DialogResult = offered.Contains(Answer) ? Answer : yes ? offered.First() : offered.Last();
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
            alive.Remove(this);
        }
    }
}
