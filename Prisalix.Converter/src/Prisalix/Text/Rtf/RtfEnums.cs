namespace Prisalix.Text.Rtf
{
    /// <summary>
    /// The fonts of the document's font table.
    /// </summary>
    public enum RtfFont
    {
        ArialUnicode
    }

    /// <summary>
    /// The alignments of a table row or cell.
    /// </summary>
    public enum RtfAlignment
    {
        /// <summary>
        /// A row centred between the margins.
        /// </summary>
        Center,
        /// <summary>
        /// A cell whose text is centred between its top and bottom.
        /// </summary>
        VerticallyCenter
    }

    /// <summary>
    /// The sides of a row or cell that get a border.
    /// </summary>
    public enum RtfBorderSide
    {
        All
    }
}
