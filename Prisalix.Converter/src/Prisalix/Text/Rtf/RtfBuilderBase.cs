using System.Text;

namespace Prisalix.Text.Rtf
{
    /// <summary>
    /// This class appends formatted text to an RTF document, in its body or in a table cell.
    /// </summary>
    public class RtfBuilderBase
    {
        /// <summary>
        /// The size of the text until FontSize changes it, in half points as RTF counts them.
        /// </summary>
        internal const int DefaultFontSize = 20;

        private readonly StringBuilder _content;
        private int _fontSize = DefaultFontSize;
        private System.Drawing.FontStyle _fontStyle;
        private RtfFont _font;

        internal RtfBuilderBase(StringBuilder content)
        {
            _content = content;
        }

        /// <summary>
        /// Gets the document's content written so far.
        /// </summary>
        internal StringBuilder Content
        {
            get { return _content; }
        }

        /// <summary>
        /// Sets the size of the text appended next, in half points.
        /// </summary>
        public RtfBuilderBase FontSize(int size)
        {
            _fontSize = size;
            return this;
        }

        /// <summary>
        /// Sets the style of the text appended next.
        /// </summary>
        public RtfBuilderBase FontStyle(System.Drawing.FontStyle style)
        {
            _fontStyle = style;
            return this;
        }

        /// <summary>
        /// Sets the font of the text appended next.
        /// </summary>
        public RtfBuilderBase Font(RtfFont font)
        {
            _font = font;
            return this;
        }

        /// <summary>
        /// Sets the font, size and style back to those the document starts with.
        /// </summary>
        public RtfBuilderBase Reset()
        {
            _fontSize = DefaultFontSize;
            _fontStyle = System.Drawing.FontStyle.Regular;
            _font = RtfFont.ArialUnicode;
            return this;
        }

        /// <summary>
        /// Appends text in the current font, size and style. Braces and backslashes are escaped,
        /// and every character beyond ASCII is written as \u, so the text survives any code page.
        /// </summary>
        public RtfBuilderBase Append(string text)
        {
            _content.Append(@"{\f").Append((int)_font).Append(@"\fs").Append(_fontSize);
            if ((_fontStyle & System.Drawing.FontStyle.Bold) != 0) _content.Append(@"\b");
            if ((_fontStyle & System.Drawing.FontStyle.Italic) != 0) _content.Append(@"\i");
            if ((_fontStyle & System.Drawing.FontStyle.Underline) != 0) _content.Append(@"\ul");
            if ((_fontStyle & System.Drawing.FontStyle.Strikeout) != 0) _content.Append(@"\strike");
            _content.Append(' ');
            foreach (char c in text)
            {
                if (c == '\\' || c == '{' || c == '}')
                {
                    _content.Append('\\').Append(c);
                }
                else if (c > 127)
                {
                    _content.Append(@"\u").Append((short)c).Append('?');
                }
                else
                {
                    _content.Append(c);
                }
            }
            _content.Append('}');
            return this;
        }

        /// <summary>
        /// Appends text and a line break.
        /// </summary>
        public RtfBuilderBase AppendLine(string text)
        {
            Append(text);
            _content.Append(@"\line ");
            return this;
        }
    }
}
