using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Prisalix.Text.Rtf
{
    /// <summary>
    /// This class builds an RTF document of paragraphs and table rows.
    /// </summary>
    public class RtfBuilder : RtfBuilderBase
    {
        /// <summary>
        /// The width between the default margins of a Letter page, in twips.
        /// </summary>
        private const int TextWidth = 8640;

        /// <summary>
        /// The font table, in the order of <see cref="RtfFont"/>.
        /// </summary>
        private static readonly string[] FontNames = { "Arial Unicode MS" };

        /// <summary>
        /// The colour table; index 0 of RTF's table is the automatic colour, so a colour's RTF
        /// index is its position here plus one.
        /// </summary>
        private readonly List<Color> _colors = new List<Color>();

        /// <summary>
        /// Initializes a new instance of the RtfBuilder class.
        /// </summary>
        public RtfBuilder() : base(new StringBuilder())
        {
        }

        /// <summary>
        /// Ends the paragraph.
        /// </summary>
        public RtfBuilder AppendPara()
        {
            Content.Append(@"\par ");
            return this;
        }

        /// <summary>
        /// Writes a table row and yields one builder per cell, in order; what is appended to a
        /// cell's builder before the next one is asked for is that cell's text.
        /// </summary>
        public IEnumerable<RtfBuilderBase> EnumerateCells(RtfRowDefinition rowDefinition, RtfCellDefinition[] cellDefinitions)
        {
            int rowWidth = TextWidth * rowDefinition.Width / 100;
            int cellsWidth = cellDefinitions.Sum(cell => cell.Width);
            int left = 0;
            Content.Append(@"\trowd");
            if (rowDefinition.Alignment == RtfAlignment.Center) Content.Append(@"\trqc");
            AppendBorders(@"\trbrdr", rowDefinition);
            AppendPadding(@"\trpadd", rowDefinition.Padding);
            foreach (RtfCellDefinition cell in cellDefinitions)
            {
                left += cell.Width;
                if (cell.Alignment == RtfAlignment.VerticallyCenter) Content.Append(@"\clvertalc");
                AppendBorders(@"\clbrdr", cell);
                AppendPadding(@"\clpad", cell.Padding);
                Content.Append(@"\cellx").Append(rowWidth * left / cellsWidth);
            }
            for (int i = 0; i < cellDefinitions.Length; i++)
            {
                Content.Append(@"\pard\intbl ");
                yield return new RtfBuilderBase(Content);
                Content.Append(@"\cell ");
            }
            Content.Append(@"\row\pard ");
        }

        private void AppendBorders(string prefix, RtfRowDefinition definition)
        {
            int color = _colors.FindIndex(c => c.ToArgb() == definition.BorderColor.ToArgb()) + 1;
            if (color == 0)
            {
                _colors.Add(definition.BorderColor);
                color = _colors.Count;
            }
            foreach (char side in "tlbr")
            {
                Content.Append(prefix).Append(side).Append(@"\brdrs\brdrw").Append(definition.BorderWidth).Append(@"\brdrcf").Append(color);
            }
        }

        private void AppendPadding(string prefix, Padding padding)
        {
            Content.Append(prefix).Append('l').Append(padding.Left).Append(prefix).Append("fl3")
                .Append(prefix).Append('t').Append(padding.Top).Append(prefix).Append("ft3")
                .Append(prefix).Append('r').Append(padding.Right).Append(prefix).Append("fr3")
                .Append(prefix).Append('b').Append(padding.Bottom).Append(prefix).Append("fb3");
        }

        /// <summary>
        /// Gets the whole document: the font and colour tables, then the content.
        /// </summary>
        public override string ToString()
        {
            var document = new StringBuilder(@"{\rtf1\ansi\ansicpg1252\deff0{\fonttbl");
            for (int i = 0; i < FontNames.Length; i++)
            {
                document.Append(@"{\f").Append(i).Append(@"\fnil\fcharset0 ").Append(FontNames[i]).Append(";}");
            }
            document.Append(@"}{\colortbl;");
            foreach (Color color in _colors)
            {
                document.Append(@"\red").Append(color.R).Append(@"\green").Append(color.G).Append(@"\blue").Append(color.B).Append(';');
            }
            return document.Append(@"}\fs").Append(DefaultFontSize).Append(' ').Append(Content).Append('}').ToString();
        }
    }
}
