using System.Drawing;
using System.Windows.Forms;

namespace Prisalix.Text.Rtf
{
    /// <summary>
    /// Represents the layout of a table row; its width is in percent of the text width.
    /// </summary>
    public class RtfRowDefinition
    {
        /// <summary>
        /// Initializes a new instance of the RtfRowDefinition class.
        /// </summary>
        /// <param name="width">The width.</param>
        /// <param name="alignment">The alignment.</param>
        /// <param name="borderSide">The sides that get a border.</param>
        /// <param name="borderWidth">The border width, in twips.</param>
        /// <param name="borderColor">The border colour.</param>
        /// <param name="padding">The space around the text, in twips.</param>
        public RtfRowDefinition(int width, RtfAlignment alignment, RtfBorderSide borderSide, int borderWidth, Color borderColor, Padding padding)
        {
            Width = width;
            Alignment = alignment;
            BorderSide = borderSide;
            BorderWidth = borderWidth;
            BorderColor = borderColor;
            Padding = padding;
        }

        public int Width { get; private set; }
        public RtfAlignment Alignment { get; private set; }
        public RtfBorderSide BorderSide { get; private set; }
        public int BorderWidth { get; private set; }
        public Color BorderColor { get; private set; }
        public Padding Padding { get; private set; }
    }

    /// <summary>
    /// Represents the layout of a table cell, given by the same values as a row; the cells of a
    /// row share its width in proportion to their widths.
    /// </summary>
    public class RtfCellDefinition : RtfRowDefinition
    {
        /// <summary>
        /// Initializes a new instance of the RtfCellDefinition class.
        /// </summary>
        public RtfCellDefinition(int width, RtfAlignment alignment, RtfBorderSide borderSide, int borderWidth, Color borderColor, Padding padding)
            : base(width, alignment, borderSide, borderWidth, borderColor, padding)
        {
        }
    }
}
