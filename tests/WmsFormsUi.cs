using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace cyriZa.Tests
{
    /// <summary>
    /// Drives the warehouse program's forms under Xvfb as a user would: reads and sets their private
    /// controls, calls their handlers, answers every message box (MessageBoxes, recording its text;
    /// OK/Yes unless Answer says otherwise) and hands modal dialogs to the test, so nothing blocks a test.
    /// </summary>
    sealed class WmsFormsUi : IDisposable
    {
        readonly MessageBoxes boxes = new MessageBoxes(DialogResult.OK);
        readonly Dictionary<Type, Action<Form>> dialogs = new Dictionary<Type, Action<Form>>();
        readonly HashSet<Form> handled = new HashSet<Form>();
        readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };

        public WmsFormsUi()
        {
            closer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (f.Visible && f.Modal && dialogs.ContainsKey(f.GetType()) && handled.Add(f))
                    {
                        dialogs[f.GetType()](f);
                    }
                }
            };
            closer.Start();
        }

        public List<string> Messages
        {
            get { return boxes.Messages; }
        }

        public DialogResult Answer
        {
            get { return boxes.Answer; }
            set { boxes.Answer = value; }
        }

        /// <summary>What to do with a modal dialog of type T once it shows.</summary>
        public void OnDialog<T>(Action<T> action) where T : Form
        {
            dialogs[typeof(T)] = f => action((T)f);
        }

        public string LastMessage
        {
            get { return Messages.LastOrDefault(); }
        }

        public static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static void Set(object form, string field, object value)
        {
            form.GetType().GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value);
        }

        public static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        public static void Pump()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
            }
        }

        /// <summary>Pumps messages until done() holds (at most 20 s).</summary>
        public static void PumpUntil(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Xunit.Assert.True(done(), "timed out waiting for the form");
        }

        public void Dispose()
        {
            closer.Stop();
            closer.Dispose();
            boxes.Dispose();
        }
    }
}
