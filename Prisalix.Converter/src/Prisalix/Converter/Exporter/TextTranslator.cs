using System;
using System.Collections.Generic;
using System.Text;

namespace Prisalix.Converter.Exporter
{
    /// <summary>
    /// This class provides exporting converted units or temperatures to a file with content in plain text format. 
    /// </summary>
    public class TextTranslator : BaseTranslator
    {
        /// <summary>
        /// Initializes a new instance of the TextTranslator class.
        /// </summary>
        /// <param name="exportInfo">Initial values and additional information to be exported.</param>
        public TextTranslator(ExportInfo exportInfo) :base(exportInfo){}
        /// <summary>
        /// Gets file extension for Text translator.
        /// </summary>
        public override string FileExtension
        {
            get { return UiStrings.ExporterTextDocExtension; }
        }

        /// <summary>
        /// Translates converted data for units or temperatures entered by the user 
        /// </summary>
        /// <param name="data">An enumerable list of converted data.</param>
        /// <returns>A string with full content of exported data.</returns>
        public override string Translate(IEnumerable<UnitData> data)
        {
            if (data == null) throw new NullReferenceException("data");

            StringBuilder sb = new StringBuilder();

            // Column titles go through the same entry format as the data rows so they line up with
            // them; {2} carries the line break.
            sb.Append(string.Format(UiStrings.ExporterTextEntry, UiStrings.ExporterTextColumnTitleLeft, UiStrings.ExporterTextColumnTitleRight, Environment.NewLine));

            foreach (UnitData unit in data)
            {
                sb.Append(string.Format(UiStrings.ExporterTextEntry, unit.Name, unit.Value, Environment.NewLine));
            }

            // Placeholders {0} to {6} have the same order as in the HTML translator, with {6} as
            // the accumulated rows.
            return string.Format(UiStrings.ExporterTextDocDefinition, AdditionalInfo.ProgramName, AdditionalInfo.ProgramVersion, AdditionalInfo.UnitCategory, AdditionalInfo.UnitsCount, AdditionalInfo.StartUnit, AdditionalInfo.StartValue, sb);
        }
    }
}
