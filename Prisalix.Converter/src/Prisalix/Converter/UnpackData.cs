namespace Prisalix.Converter
{
    /// <summary>
    /// Where a <see cref="UnitsManager"/> takes its units from.
    /// </summary>
    public enum UnpackData
    {
        /// <summary>
        /// Builds the program's own unit set, and writes it to the units file.
        /// </summary>
        CreateNewUnits,
        /// <summary>
        /// Reads the units file.
        /// </summary>
        GetExtternalUnits
    }
}
