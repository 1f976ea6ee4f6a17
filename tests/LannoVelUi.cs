using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace cyriZa.Tests
{
    /// <summary>
    /// Drives 005's dialogs as a user would under Xvfb: reads and sets their private controls,
    /// calls their handlers, and closes every message box they open (recording its text), so no
    /// message box blocks a test.
    /// </summary>
    sealed class LannoVelUi : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        readonly Timer closer = new Timer { Interval = 50 };

        public LannoVelUi()
        {
            closer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        f.Close();
                        break;
                    }
                }
            };
            closer.Start();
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
            closer.Stop();
            closer.Dispose();
        }
    }
}
