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
    /// A label design window made as mainForm makes one (NewFile: the layout properties, the eight
    /// events) and driven under Xvfb as a user drives it: mouse presses, drags and double-clicks on
    /// the design panel through the panel's own events (the panel holds the capture while a button
    /// is down, as Windows gives it), the modal property dialogs filled by the test when they open,
    /// message boxes answered Yes (MessageBoxes; their texts recorded), and the canvas painted into a bitmap.
    /// </summary>
    sealed class LabelFormUi : IDisposable
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        public readonly LabelForm Form;
        public readonly Control Canvas;
        public readonly List<string> Events = new List<string>();
        Action<Form> dialog;
        readonly MessageBoxes boxes = new MessageBoxes(DialogResult.Yes);
        readonly Timer filler = new Timer { Interval = 40 };

        public LabelFormUi()
        {
            if (!CommonClass.fontnamelist.Contains("DejaVu Sans"))
            {
                CommonClass.fontnamelist.Add("DejaVu Sans");
            }
            CommonClass.NeedCopyLabelObjectList.Clear();
            filler.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (dialog != null && f.Modal && f.Visible && f.GetType().Name != "MessageBoxForm")
                    {
                        Action<Form> fill = dialog;
                        dialog = null;
                        // Filled inside this tick: a message box the dialog opens meanwhile is
                        // answered by the message boxes' own timer.
                        fill(f);
                        return;
                    }
                }
            };
            filler.Start();

            Form = new LabelForm();
            Form.GraphicsDpi = 96;
            Form.PrinterDpi = 300;
            Form.PrinterName = "LabelPrinter";
            Form.PrintSpeed = 4;
            Form.PrintDarkness = 8;
            Form.LabelWidth = 60;
            Form.LabelHeight = 40;
            Form.LabelHaveGap = true;
            Form.LabelColumnGap = 2;
            Form.LabelRowGap = 3;
            Form.LabelColumnNum = 1;
            Form.LabelRowNum = 1;
            Form.Text = "Label 1";
            Form.ShowMousePosition += p => Events.Add("mouse");
            Form.ShowChildFormMessage += s => Events.Add("message");
            Form.SetDatabasetoolStripButton += b => Events.Add("database " + b);
            Form.SetUndotoolStripButton += b => Events.Add("undo " + b);
            Form.SetRedotoolStripButton += b => Events.Add("redo " + b);
            Form.SetCutCopytoolStripButton += b => Events.Add("cutcopy " + b);
            Form.SetPastetoolStripButton += b => Events.Add("paste " + b);
            Form.SetSavetoolStripButton += b => Events.Add("save " + b);
            // The real pointer is kept off the window, so that only the test's mouse events reach it.
            Cursor.Position = new Point(Screen.PrimaryScreen.Bounds.Right - 1, Screen.PrimaryScreen.Bounds.Bottom - 1);
            Form.Show();
            Pump();
            Canvas = Get<Control>("_labelDesignPanel");
        }

        public List<string> Messages
        {
            get { return boxes.Messages; }
        }

        public T Get<T>(string field)
        {
            return (T)typeof(LabelForm).GetField(field, Private).GetValue(Form);
        }

        public static T Field<T>(Form form, string field)
        {
            return (T)form.GetType().GetField(field, Private).GetValue(form);
        }

        public static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, Private).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        public List<LabelObject> Objects { get { return Get<List<LabelObject>>("_labelObjects"); } }
        public List<LabelObject> Selected { get { return Get<List<LabelObject>>("_selectedObjects"); } }
        public Rectangle Label { get { return Get<Rectangle>("_drawRectangle"); } }

        /// <summary>The canvas point of a place on the label, in millimetres from its top left.</summary>
        public Point At(float xMm, float yMm)
        {
            Rectangle r = Label;
            return new Point(r.Left + (int)Math.Round(xMm * r.Width / Form.LabelWidth), r.Top + (int)Math.Round(yMm * r.Height / Form.LabelHeight));
        }

        void Mouse(string what, Point p, int clicks = 1, MouseButtons button = MouseButtons.Left, int delta = 0)
        {
            Canvas.GetType().GetMethod("On" + what, Private).Invoke(Canvas, new object[] { new MouseEventArgs(button, clicks, p.X, p.Y, delta) });
        }

        public void Hover(Point p)
        {
            Mouse("MouseMove", p, 0, MouseButtons.None);
        }

        public void Press(Point p)
        {
            Mouse("MouseDown", p);
            Mouse("MouseUp", p);
            Pump();
        }

        /// <summary>Hover, press, move with the button held, release.</summary>
        public void Drag(Point from, Point to)
        {
            Hover(from);
            Mouse("MouseDown", from);
            Canvas.Capture = true;
            Mouse("MouseMove", new Point((from.X + to.X) / 2, (from.Y + to.Y) / 2));
            Mouse("MouseMove", to);
            Canvas.Capture = false;
            Mouse("MouseUp", to);
            Pump();
        }

        public void DoubleClick(Point p, Action<Form> fill)
        {
            dialog = fill;
            Mouse("MouseDown", p);
            Mouse("MouseUp", p);
            Mouse("MouseDoubleClick", p, 2);
            Pump();
        }

        public void Wheel(Point p, int delta)
        {
            Mouse("MouseWheel", p, 0, MouseButtons.None, delta);
            Pump();
        }

        /// <summary>Picks a drawing tool (the code DesignPanel_MouseDown reads) and clicks the label.</summary>
        public void Place(int tool, Point at, Action<Form> fill)
        {
            dialog = fill;
            Form.LabelObjectModel = tool;
            Press(at);
        }

        /// <summary>Picks the line or rectangle tool and drags it on the label.</summary>
        public void Draw(int tool, Point from, Point to)
        {
            Form.LabelObjectModel = tool;
            Mouse("MouseDown", from);
            Canvas.Capture = true;
            Mouse("MouseMove", to);
            Canvas.Capture = false;
            Mouse("MouseUp", to);
            Pump();
        }

        public Bitmap Paint()
        {
            Pump();
            Bitmap bitmap = new Bitmap(Canvas.Width, Canvas.Height);
            Canvas.DrawToBitmap(bitmap, new Rectangle(0, 0, Canvas.Width, Canvas.Height));
            return bitmap;
        }

        public static bool Dark(Color c)
        {
            return c.R + c.G + c.B < 200;
        }

        /// <summary>How many dark pixels the canvas has inside r.</summary>
        public static int DarkPixels(Bitmap canvas, Rectangle r)
        {
            int n = 0;
            for (int y = Math.Max(0, r.Top); y < Math.Min(canvas.Height, r.Bottom); y++)
            {
                for (int x = Math.Max(0, r.Left); x < Math.Min(canvas.Width, r.Right); x++)
                {
                    if (Dark(canvas.GetPixel(x, y))) n++;
                }
            }
            return n;
        }

        public static void Pump()
        {
            for (int i = 0; i < 8; i++)
            {
                Application.DoEvents();
            }
        }

        // The dialogs as a user fills them (defaults the hidden string table would give are set; the
        // circular-text boxes keep the starting values of TextPropertyForm.resx).
        public static Action<Form> Text(string value)
        {
            return f =>
            {
                Field<TextBox>(f, "variableTextBox").Text = value;
                Field<ComboBox>(f, "fontNameComboBox").Text = "DejaVu Sans";
                Field<ComboBox>(f, "fontSizeComboBox").Text = "10";
                Field<TextBox>(f, "charGapTextBox").Text = "0";
                Field<TextBox>(f, "lineGapTextBox").Text = "0";
                Field<TextBox>(f, "textWidthTextBox").Text = "20";
                Click(f, "OK_Click");
            };
        }

        public static Action<Form> Barcode(string kind, string value, string scale)
        {
            return f =>
            {
                Field<TextBox>(f, "textbox_leftspace").Text = value;
                Field<ComboBox>(f, "combobox_barcodekind").SelectedItem = kind;
                Field<ComboBox>(f, "combobox_scale").Text = scale;
                Field<ComboBox>(f, "combobox_ratio").Text = "2";
                Field<TextBox>(f, "textbox_height").Text = "8";
                Field<TextBox>(f, "textbox_offset").Text = "1";
                Field<ComboBox>(f, "combobox_fontsize").Text = "9";
                Field<TextBox>(f, "textbox_charspace").Text = "0";
                Field<TextBox>(f, "textbox_refX").Text = "0";
                Field<TextBox>(f, "textbox_refY").Text = "0";
                Click(f, "UpDown13_ValueChanged");
            };
        }

        public void Dispose()
        {
            filler.Stop();
            filler.Dispose();
            Form.Dispose();
            CommonClass.NeedCopyLabelObjectList.Clear();
            boxes.Dispose();
        }
    }
}
