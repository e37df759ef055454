// Stand-in for Infragistics.Win (Appearance, the shared enums and the draw-filter interface),
// written on System.Windows.Forms/System.Drawing from the program's own calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum AutoCompleteMode { Default, None, Append, Suggest, SuggestAppend }
    public enum DropDownStyle { Default, DropDown, DropDownList }
    public enum GradientAlignment { Default, Element, Client, Form }
    public enum GradientStyle { Default, None, Horizontal, Vertical }
    public enum HeaderStyle { Default, Standard, WindowsXPCommand }
    public enum TextRenderingMode { Default, GDI, GDIPlus }
    public enum TextTrimming { Default, None, EllipsisCharacter }
    public enum UIElementBorderStyle { Default, None, Solid, Dotted }
    public enum HAlign { Default, Left, Center, Right }
    public enum VAlign { Default, Top, Middle, Bottom }

    /// <summary>Visual settings for a control or a grid element. One instance may serve several owners.</summary>
    public class Appearance
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public Color BorderColor { get; set; }
        public Color ForeColor { get; set; }
        public object Image { get; set; }
        public TextTrimming TextTrimming { get; set; }
        public HAlign TextHAlign { get; set; }
        public VAlign TextVAlign { get; set; }

        public string TextHAlignAsString
        {
            get { return TextHAlign.ToString(); }
            set { TextHAlign = (HAlign)Enum.Parse(typeof(HAlign), value, true); }
        }

        public string TextVAlignAsString
        {
            get { return TextVAlign.ToString(); }
            set { TextVAlign = (VAlign)Enum.Parse(typeof(VAlign), value, true); }
        }

        internal Image ImageValue { get { return Image as Image; } }

        /// <summary>The content alignment that the H/V alignments amount to.</summary>
        internal ContentAlignment ToContentAlignment(ContentAlignment fallback)
        {
            int h = TextHAlign == HAlign.Default ? -1 : (int)TextHAlign - 1;
            int v = TextVAlign == VAlign.Default ? -1 : (int)TextVAlign - 1;
            int fb = (int)Math.Log((int)fallback, 2);
            if (h < 0) h = fb % 4;
            if (v < 0) v = fb / 4;
            return (ContentAlignment)(1 << (v * 4 + h));
        }

        internal DataGridViewContentAlignment ToGridAlignment()
        {
            if (TextHAlign == HAlign.Default && TextVAlign == VAlign.Default) return DataGridViewContentAlignment.NotSet;
            return (DataGridViewContentAlignment)ToContentAlignment(ContentAlignment.MiddleLeft);
        }

        internal void ApplyTo(Label label)
        {
            if (!ForeColor.IsEmpty) label.ForeColor = ForeColor;
            if (!BackColor.IsEmpty) label.BackColor = BackColor;
            label.TextAlign = ToContentAlignment(label.TextAlign);
            if (TextTrimming == TextTrimming.EllipsisCharacter) label.AutoEllipsis = true;
        }

        internal void ApplyTo(DataGridViewCellStyle style)
        {
            if (!ForeColor.IsEmpty) style.ForeColor = ForeColor;
            if (!BackColor.IsEmpty) style.BackColor = BackColor;
            var a = ToGridAlignment();
            if (a != DataGridViewContentAlignment.NotSet) style.Alignment = a;
        }
    }

    /// <summary>
    /// Lets a program paint grid cells itself. The grid calls DrawCell for every cell it paints; returning true
    /// means the filter painted the cell.
    /// </summary>
    public interface IUIElementDrawFilter
    {
        bool DrawCell(UIElementDrawParams drawParams);
    }

    /// <summary>What a draw filter gets for one cell.</summary>
    public class UIElementDrawParams
    {
        readonly Action paintDefault;
        public UIElementDrawParams(Graphics graphics, Rectangle bounds, Infragistics.Win.UltraWinGrid.UltraGridCell cell, object value,
            Font font, Color foreColor, Color backColor, Action paintDefault)
        {
            Graphics = graphics; Bounds = bounds; Cell = cell; Value = value; Font = font; ForeColor = foreColor; BackColor = backColor;
            this.paintDefault = paintDefault;
        }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public Infragistics.Win.UltraWinGrid.UltraGridCell Cell { get; }
        public Infragistics.Win.UltraWinGrid.UltraGridRow Row { get { return Cell.Row; } }
        public Infragistics.Win.UltraWinGrid.UltraGridColumn Column { get { return Cell.Column; } }
        /// <summary>The cell's formatted value (as it would be shown).</summary>
        public object Value { get; }
        public Font Font { get; }
        public Color ForeColor { get; }
        public Color BackColor { get; }
        /// <summary>Paints the cell the way the grid would (background, border and value).</summary>
        public void PaintDefault() { paintDefault(); }
    }
}
