using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LannoVel;

namespace cyriZa.Tests
{
    /// <summary>
    /// The label designer started as the README starts it (LannoVelMainUi: the main window and a new
    /// label), with what the file and database jobs open answered as a user would: the next modal
    /// dialog (a property dialog, DatabaseSetupForm, DatabaseSelectRecordForm) gets the filler the
    /// test gives, and a file dialog whose answer is set gets that path typed in and Open/Save
    /// clicked. Objects are placed on the active label by its drawing tools and the mouse, as
    /// LabelFormUi places them.
    /// </summary>
    sealed class LannoVelFileUi : IDisposable
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        public readonly LannoVelMainUi Main = new LannoVelMainUi();
        readonly Queue<Action<Form>> dialogs = new Queue<Action<Form>>();
        readonly Dictionary<FileDialog, string> files = new Dictionary<FileDialog, string>();
        readonly HashSet<Form> filled = new HashSet<Form>();
        readonly Timer timer = new Timer { Interval = 40 };
        public readonly List<string> Errors = new List<string>();

        public LannoVelFileUi()
        {
            timer.Tick += delegate { Answer(); };
            timer.Start();
            Main.Start();
        }

        void Answer()
        {
            foreach (KeyValuePair<FileDialog, string> file in files.ToArray())
            {
                Form form = (Form)typeof(CommonDialog).GetField("form", Private).GetValue(file.Key);
                if (form != null && form.Visible)
                {
                    files.Remove(file.Key);
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(file.Key)).Text = file.Value;
                    try
                    {
                        ((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(file.Key)).PerformClick();
                    }
                    catch (Exception ex)
                    {
                        // E.g. Mono's list of recently used files (~/.recently-used) spoilt by another process.
                        Errors.Add("file dialog: " + ex.Message);
                        form.Close();
                    }
                    return;
                }
            }
            if (dialogs.Count == 0)
            {
                return;
            }
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                // Filled once its Load is over (Mono's Form.shown_raised): a Load that pumps messages
                // must not be met half way.
                if (f.Modal && f.Visible && f.GetType().Assembly == typeof(LabelForm).Assembly && !(f is LabelSetupForm)
                    && (bool)typeof(Form).GetField("shown_raised", Private).GetValue(f) && filled.Add(f))
                {
                    Action<Form> fill = dialogs.Dequeue();
                    // Run after this tick: the filler may open a nested modal dialog. A filler that
                    // fails closes its dialog, so the test goes on to its assertion.
                    f.BeginInvoke((Action)delegate
                    {
                        try
                        {
                            fill(f);
                        }
                        catch (Exception ex)
                        {
                            Errors.Add(f.GetType().Name + ": " + ex);
                            f.Close();
                        }
                    });
                    return;
                }
            }
        }

        /// <summary>The next modal dialog the program opens gets fill.</summary>
        public void Dialog(Action<Form> fill)
        {
            dialogs.Enqueue(fill);
        }

        /// <summary>The next time dialog shows, path is typed in and Open/Save clicked.</summary>
        public void File(FileDialog dialog, string path)
        {
            // The dialog opens in an empty folder beside the file (Mono would start in the last folder a
            // dialog of any run used, ~/.mono/mwf_config, which may be gone; a listed picture's
            // thumbnail thread can deadlock the dialog's closing, see RFIDCalibrationUi).
            dialog.InitialDirectory = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(path), "empty")).FullName;
            files[dialog] = path;
        }

        public LabelForm Label { get { return Main.Active; } }

        public List<LabelObject> Objects { get { return Field<List<LabelObject>>(Label, "_labelObjects"); } }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Private).GetValue(o);
        }

        public static void Click(object o, string handler)
        {
            o.GetType().GetMethod(handler, Private).Invoke(o, new object[] { o, EventArgs.Empty });
        }

        /// <summary>The canvas point of a place on the active label, in millimetres from its top left.</summary>
        public Point At(float xMm, float yMm)
        {
            Rectangle r = Field<Rectangle>(Label, "_drawRectangle");
            return new Point(r.Left + (int)Math.Round(xMm * r.Width / Label.LabelWidth), r.Top + (int)Math.Round(yMm * r.Height / Label.LabelHeight));
        }

        void Mouse(string what, Point p)
        {
            Control canvas = Field<Control>(Label, "_labelDesignPanel");
            canvas.GetType().GetMethod("On" + what, Private).Invoke(canvas, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) });
        }

        /// <summary>Picks a drawing tool (the code DesignPanel_MouseDown reads), clicks the label, fills its dialog.</summary>
        public void Place(int tool, Point at, Action<Form> fill)
        {
            Dialog(fill);
            Label.LabelObjectModel = tool;
            Mouse("MouseDown", at);
            Mouse("MouseUp", at);
            Pump();
        }

        /// <summary>Picks the line tool and drags it on the label.</summary>
        public void Draw(int tool, Point from, Point to)
        {
            Label.LabelObjectModel = tool;
            Control canvas = Field<Control>(Label, "_labelDesignPanel");
            Mouse("MouseDown", from);
            canvas.Capture = true;
            Mouse("MouseMove", to);
            canvas.Capture = false;
            Mouse("MouseUp", to);
            Pump();
        }

        public static void Pump()
        {
            LannoVelMainUi.Pump();
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
            Main.Dispose();
        }
    }
}
