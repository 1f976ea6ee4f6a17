namespace LannoVel
{
    /// <summary>
    /// The drawing tools whose drag guide LabelForm_Paint draws, by the tool codes
    /// DesignPanel_MouseDown/MouseUp use: 41 a horizontal or vertical line, 51 a free line, 61 a
    /// rectangle.
    /// </summary>
    public enum PointingDevice
    {
        RECTANGLE = 41,
        LINE = 51,
        ELLIPSE = 61
    }

    public class FormBase
    {
        /// <summary>LabelObject.lineDashStyle values (as LabelForm_Paint maps them to DashStyle).</summary>
        public static class EnumLineMode
        {
            public const int Solid = 0;
            public const int Dash = 1;
            public const int DashDot = 2;
            public const int DashDotDot = 3;
            public const int Dot = 4;
        }
    }

    /// <summary>PrinterDriverINFO.pageDirection values: 2 prints the page turned (landscape).</summary>
    public static class pageDirectionType
    {
        public const short PORTRAIT = 1;
        public const short LANDSCAPE = 2;
    }
}
