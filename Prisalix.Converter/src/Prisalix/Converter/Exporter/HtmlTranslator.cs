using System;
using System.Collections.Generic;
using System.Text;

namespace Prisalix.Converter.Exporter
{
    /// <summary>
    /// This class provides exporting converted units or temperatures to a file with content in HTML format (See http://www.w3.org/TR/2011/WD-html5-20110525/).
    /// </summary>
    public class HtmlTranslator : BaseTranslator
    {
        /// <summary>
        /// Initializes a new instance of the HtmlTranslator class.
        /// </summary>
        /// <param name="exportInfo">Initial values and additional information to be exported.</param>
        public HtmlTranslator(ExportInfo exportInfo) : base(exportInfo){}
        /// <summary>
        /// Gets file extension for Html translator.
        /// </summary>
        public override string FileExtension
        {
            get { return UiStrings.ExporterHtmlDocExtension; }
        }
        /// <summary>
        /// Translates converted data for units or temperatures entered by the user 
        /// </summary>
        /// <param name="data">An enumerable list of converted data.</param>
        /// <returns>A string with full content of exported data.</returns>
        public override string Translate(IEnumerable<UnitData> data)
        {
            // The formats in UiStrings are expected to produce well-formed HTML.
            if (data == null) throw new NullReferenceException("data");

            StringBuilder sb = new StringBuilder();

            foreach (UnitData unit in data)
            {
                // Names and values are inserted as they are, with no HTML escaping.
                sb.Append(string.Format(UiStrings.ExporterHtmlEntry, unit.Name, unit.Value));
            }

            // Placeholders {0} to {6} in ExporterHtmlDocDefinition map to program name, version,
            // category, units count, start unit, start value, and the rows in that order.
            return string.Format(UiStrings.ExporterHtmlDocDefinition, AdditionalInfo.ProgramName, AdditionalInfo.ProgramVersion, AdditionalInfo.UnitCategory, AdditionalInfo.UnitsCount, AdditionalInfo.StartUnit, AdditionalInfo.StartValue, sb);

        }
    }
}
