// Stand-in for the DevComponents UI control suite (namespaces DevComponents.DotNetBar and
// DevComponents.DotNetBar.Metro.ColorTables), written for this project on Windows Forms: the
// style objects and enumerations. They keep the values they are given; there is no theming.
using System.ComponentModel;
using System.Drawing;

namespace DevComponents.DotNetBar
{
    public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, All = 15 }

    public enum eBorderType { None, SingleLine }

    public enum eButtonColor { BlueWithBackground, Office2007WithBackground, Orange, OrangeWithBackground }

    public enum eButtonStyle { Default, ImageAndText }

    public enum eCheckBoxStyle { CheckBox, RadioButton }

    public enum eCircularProgressType { Line, Donut }

    public enum eColorSchemePart { None, PanelBackground, PanelBorder, PanelText }

    public enum eCornerType { Square, Rectangular }

    public enum eDotNetBarStyle { OfficeXP, Office2007, StyleManagerControlled }

    public enum eMenuVisibility { VisibleAlways, VisibleIfRecentlyUsed }

    public enum eOrientation { Horizontal, Vertical }

    public enum eScrollBarAppearance { Default }

    public enum eShortcut { None, F1 }

    public enum eStyle { Office2007Black, Office2010Black, Office2016, Metro }

    public enum eStyleBorderType { None, Solid }

    public enum eTabLayoutType { FixedWithNavigationBox }

    /// <summary>A border, colour and padding style; kept as given.</summary>
    public class ElementStyle : Component
    {
        public string Name { get; set; }
        public string Class { get; set; }
        public eCornerType CornerType { get; set; }
        public Color BackColor { get; set; }
        public Color TextColor { get; set; }
        public Color BorderColor { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
    }

    public class ColorEx
    {
        public Color Color { get; set; }
        /// <summary>
        /// ColorSchemePart is only kept, and ItemStyle.Paint reads Color alone. A colour given only
        /// as a scheme part therefore paints nothing, whereas DotNetBar takes it from the current
        /// colour scheme.
        /// </summary>
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>The panel style of PanelEx and TabControlPanel: a gradient and a border line.</summary>
    public class ItemStyle
    {
        /// <summary>
        /// Alignment and ForeColor are not used by Paint, which draws no text; DotNetBar uses them
        /// for the panel's text.
        /// </summary>
        public StringAlignment Alignment { get; set; }
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; } = eBorderSide.All;
        public int GradientAngle { get; set; }

        internal void Paint(Graphics g, Rectangle r)
        {
            Color c1 = this.BackColor1.Color;
            Color c2 = this.BackColor2.Color.IsEmpty ? c1 : this.BackColor2.Color;
            if (!c1.IsEmpty && r.Width > 0 && r.Height > 0)
            {
                using (Brush b = new System.Drawing.Drawing2D.LinearGradientBrush(r, c1, c2, this.GradientAngle))
                {
                    g.FillRectangle(b, r);
                }
            }
            if (this.Border == eBorderType.SingleLine)
            {
                Color bc = this.BorderColor.Color.IsEmpty ? SystemColors.ControlDark : this.BorderColor.Color;
                using (Pen p = new Pen(bc))
                {
                    if ((this.BorderSide & eBorderSide.Left) != 0) g.DrawLine(p, r.Left, r.Top, r.Left, r.Bottom - 1);
                    if ((this.BorderSide & eBorderSide.Right) != 0) g.DrawLine(p, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
                    if ((this.BorderSide & eBorderSide.Top) != 0) g.DrawLine(p, r.Left, r.Top, r.Right - 1, r.Top);
                    if ((this.BorderSide & eBorderSide.Bottom) != 0) g.DrawLine(p, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
                }
            }
        }
    }

    /// <summary>Application theme settings; kept as given, nothing is themed.</summary>
    public class StyleManager : Component
    {
        public StyleManager(IContainer container)
        {
            container?.Add(this);
        }

        public eStyle ManagerStyle { get; set; }
        public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    public struct MetroColorGeneratorParameters
    {
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor)
        {
            this.CanvasColor = canvasColor;
            this.BaseColor = baseColor;
        }

        public Color CanvasColor { get; }
        public Color BaseColor { get; }
    }
}
