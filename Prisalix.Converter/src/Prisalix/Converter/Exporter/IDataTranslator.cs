using System.Collections.Generic;

namespace Prisalix.Converter.Exporter
{
    /// <summary>
    /// Represents a translator of converted data into the content of a file of one format.
    /// </summary>
    public interface IDataTranslator
    {
        /// <summary>
        /// Gets the extension of the files of the translator's format.
        /// </summary>
        string FileExtension { get; }

        /// <summary>
        /// Translates converted data for units or temperatures entered by the user.
        /// </summary>
        /// <param name="data">An enumerable list of converted data.</param>
        /// <returns>A string with full content of exported data.</returns>
        string Translate(IEnumerable<UnitData> data);
    }
}
