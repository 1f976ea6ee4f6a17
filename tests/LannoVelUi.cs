using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace cyriZa.Tests
{
    /// <summary>
    /// Drives 005's dialogs as a user would under Xvfb: reads and sets their private controls,
    /// calls their handlers, and answers every message box they open with Cancel (No, or OK on a box
    /// with OK only; its text recorded), so no message box blocks a test.
    /// </summary>
    sealed class LannoVelUi : IDisposable
    {
        readonly MessageBoxes boxes = new MessageBoxes(DialogResult.Cancel);

        public List<string> Messages
        {
            get { return boxes.Messages; }
        }

        public static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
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

        public void Dispose()
        {
            boxes.Dispose();
        }
    }
}
