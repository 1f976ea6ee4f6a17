// Stand-in for DevComponents.DotNetBar (commercial WinForms library, not served): group panel, combo
// box, data grid, combo item and date input, built on WinForms' own controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A GroupBox with its caption (Text).</summary>
    public class GroupPanel : GroupBox
    {
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color DisabledBackColor { get; set; }
        public BoxStyle Style { get; } = new BoxStyle();
        public BoxStyle StyleMouseDown { get; } = new BoxStyle();
        public BoxStyle StyleMouseOver { get; } = new BoxStyle();
    }

    /// <summary>A ComboBox that draws its items' text itself (the designers set DrawMode.OwnerDrawFixed).</summary>
    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    /// <summary>A plain DataGridView.</summary>
    public class DataGridViewX : DataGridView
    {
    }
}

namespace DevComponents.Editors
{
    /// <summary>An item of a ComboBoxEx; shows its Text.</summary>
    public class ComboItem
    {
        public string Text { get; set; } = "";

        public override string ToString()
        {
            return Text;
        }
    }

    public enum eDateTimePickerFormat { Custom, ShortDate }
}

namespace DevComponents.Editors.DateTimeAdv
{
    /// <summary>Settings of the drop-down button.</summary>
    public class DropDownButtonSettings
    {
        public eShortcut Shortcut { get; set; }
        public bool Visible { get; set; }
    }

    /// <summary>Settings of the drop-down calendar.</summary>
    public class CalendarSettings
    {
        public BoxStyle BackgroundStyle { get; } = new BoxStyle();
        public BoxStyle CommandsBackgroundStyle { get; } = new BoxStyle();
        public BoxStyle NavigationBackgroundStyle { get; } = new BoxStyle();
        public Size CalendarDimensions { get; set; }
        public bool ClearButtonVisible { get; set; }
        public bool TodayButtonVisible { get; set; }
        public DateTime DisplayMonth { get; set; }
        public DayOfWeek FirstDayOfWeek { get; set; }
    }

    /// <summary>
    /// A date picker that may be empty: it starts empty (unchecked) and Text is "" while empty, else the
    /// date in Format (Custom: CustomFormat). Setting Text to a date fills it, to "" empties it.
    /// </summary>
    public class DateTimeInput : DateTimePicker, ISupportInitialize
    {
        private eDateTimePickerFormat format;

        public DateTimeInput()
        {
            ShowCheckBox = true;
            Checked = false;
            Format = eDateTimePickerFormat.Custom;
        }

        public new eDateTimePickerFormat Format
        {
            get { return format; }
            set
            {
                format = value;
                base.Format = value == eDateTimePickerFormat.Custom ? DateTimePickerFormat.Custom : DateTimePickerFormat.Short;
            }
        }

        public override string Text
        {
            get
            {
                if (!Checked)
                {
                    return "";
                }
                return format == eDateTimePickerFormat.Custom && !string.IsNullOrEmpty(CustomFormat)
                    ? Value.ToString(CustomFormat, CultureInfo.CurrentCulture)
                    : Value.ToShortDateString();
            }
            set
            {
                DateTime date;
                if (string.IsNullOrEmpty(value))
                {
                    Checked = false;
                }
                else if (DateTime.TryParse(value, out date))
                {
                    Value = date;
                    Checked = true;
                }
                OnTextChanged(EventArgs.Empty);
            }
        }

        public BoxStyle BackgroundStyle { get; } = new BoxStyle();
        public DropDownButtonSettings ButtonDropDown { get; } = new DropDownButtonSettings();
        public CalendarSettings MonthCalendar { get; } = new CalendarSettings();
        public bool IsPopupCalendarOpen { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
