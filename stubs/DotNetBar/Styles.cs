// Stand-in for DevComponents.DotNetBar (commercial WinForms library, not served): the enums and style
// settings the warehouse program's designers set. Style values are plain settable properties; the
// stand-in's controls draw with WinForms' own look.
using System;
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public enum eButtonStyle { Default, ImageAndText }

    public enum eBorderType { None, SingleLine, RaisedInner }

    public enum eSymbolSet { Awesome, Material }

    public enum eCornerType { Square, Rounded }

    [Flags]
    public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8 }

    public enum eDotNetBarStyle { StyleManagerControlled, Office2007 }

    public enum eColorSchemePart
    {
        None, BarBackground, BarBackground2, BarDockedBorder, ItemHotBackground, ItemHotBorder, ItemHotText,
        ItemPressedBackground, ItemPressedBackground2, ItemPressedBorder, ItemPressedText, ItemSeparator, ItemText,
        PanelBackground, PanelBackground2, PanelBorder, PanelText
    }

    public enum eStyleBorderType { None, Solid }

    /// <summary>Keyboard shortcut; the values are WinForms key combinations.</summary>
    public enum eShortcut { None = 0, AltDown = 0x40000 | 0x28 }

    public enum eTabStripStyle { Office2007Document }

    public enum eTabStripAlignment { Top, Bottom }

    public enum eTabLayoutType { SingleLine }

    public enum eSideBarAppearance { Flat }

    public enum eCollapseDirection { TopToBottom }

    public enum eBarImageSize { Default, Medium }

    public enum eStyleTextAlignment { Near, Center }

    public enum eButtonColor { Default, OrangeWithBackground }

    /// <summary>A colour given directly or as a part of the colour scheme.</summary>
    public class ColorSetting
    {
        public Color Color { get; set; } = Color.Empty;
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>Header/background style of side bar panels and expandable panels.</summary>
    public class ItemStyle
    {
        public StringAlignment Alignment { get; set; }
        public ColorSetting BackColor1 { get; } = new ColorSetting();
        public ColorSetting BackColor2 { get; } = new ColorSetting();
        public ColorSetting ForeColor { get; } = new ColorSetting();
        public ColorSetting BorderColor { get; } = new ColorSetting();
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; }
        public int GradientAngle { get; set; }
        public Font Font { get; set; }
    }

    /// <summary>Box style of group panels and date inputs.</summary>
    public class BoxStyle
    {
        public string Class { get; set; } = "";
        public eCornerType CornerType { get; set; }
        public int CornerDiameter { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public eColorSchemePart BorderTopColorSchemePart { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
    }
}
