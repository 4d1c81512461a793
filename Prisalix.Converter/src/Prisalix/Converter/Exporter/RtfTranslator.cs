using Prisalix.Text.Rtf;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Prisalix.Converter.Exporter
{
    /// <summary>
    /// This class provides exporting converted units or temperatures to a file with content in RTF format (See http://www.biblioscape.com/rtf15_spec.htm).
    /// </summary>
    public class RtfTranslator : BaseTranslator
    {
        /// <summary>
        /// The builder is created with the title already in it, and Translate appends to it, so one
        /// instance should be translated only once; a second call would repeat the body.
        /// </summary>
        private readonly RtfBuilder _rtf;
        /// <summary>
        /// Initializes a new instance of the RtfTranslator class.
        /// </summary>
        /// <param name="exportInfo">Initial values and additional information to be exported.</param>
        public RtfTranslator(ExportInfo exportInfo) : base(exportInfo)
        {
            _rtf = new RtfBuilder();
            _rtf.
                FontSize(40).
                Font(RtfFont.ArialUnicode).
                AppendLine(string.Format(UiStrings.ExporterRtfDocTitle, exportInfo.ProgramName));
            _rtf.AppendPara();
            // Reset is applied after the title so the large font set for it does not carry into
            // the body.
            _rtf.Reset();
        }
        /// <summary>
        /// Gets file extension for Rtf translator.
        /// </summary>
        public override string FileExtension
        {
            get { return UiStrings.ExporterRtfDocExtension;}
        }

        private void AddTableEntries(bool isHeader, string first, string second)
        {
            // Row and cell definitions are built again for every row, so each row gets identical
            // geometry, two cells of width 30 each.
            Padding pd = new Padding { All = 50 };
            var rowDef = new RtfRowDefinition(88, RtfAlignment.Center, RtfBorderSide.All, 15, SystemColors.WindowText, pd);

            var cellDefs = new[]
                               {
                                   new RtfCellDefinition(30, RtfAlignment.VerticallyCenter, RtfBorderSide.All, 0, Color.Black, Padding.Empty),
                                   new RtfCellDefinition(30, RtfAlignment.VerticallyCenter, RtfBorderSide.All, 0, Color.Black, Padding.Empty)
                               };


            int i = 0;
            foreach (RtfBuilderBase rb in _rtf.EnumerateCells(rowDef, cellDefs))
            {
                if (isHeader)
                {
                    rb.FontSize(24);
                }
                // Header rows are bold in both cells; data rows are bold only in the first cell,
                // the unit name.
                if (isHeader || i == 0)
                {
                    rb.FontStyle(FontStyle.Bold);
                }

                // The counter moves on after each cell, so the first cell gets first and every
                // later cell gets second.
                rb.Append(i++ == 0 ? first : second);
            }
        }
        /// <summary>
        /// Translates converted data for units or temperatures entered by the user 
        /// </summary>
        /// <param name="data">An enumerable list of converted data.</param>
        /// <returns>A string with full content of exported data.</returns>
        public override string Translate(IEnumerable<UnitData> data)
        {
            if (data == null) throw new NullReferenceException("data");
            if (_rtf == null) throw new NullReferenceException("_rtf");

            _rtf.AppendLine(string.Format(UiStrings.ExporterRtfDocSubtitle, AdditionalInfo.ProgramName, AdditionalInfo.ProgramVersion));
            _rtf.AppendLine(UiStrings.ExporterRtfDocQuote);
            _rtf.AppendPara();
            _rtf.AppendLine(string.Format(UiStrings.ExporterRtfDocTableKind, AdditionalInfo.UnitCategory));
            _rtf.AppendLine(string.Format(UiStrings.ExporterRtfDocTableUnitsCount, AdditionalInfo.UnitsCount));
            _rtf.AppendPara();
            _rtf.AppendLine(string.Format(UiStrings.ExporterRtfDocTableStart, AdditionalInfo.StartUnit, AdditionalInfo.StartValue));
            _rtf.AppendPara();
            _rtf.AppendLine(UiStrings.ExporterRtfDocTableHeader);
            _rtf.AppendPara();

            // Header row first, then one row per unit in the order data enumerates.
            AddTableEntries(true, UiStrings.ExporterTextColumnTitleLeft, UiStrings.ExporterTextColumnTitleRight);

            foreach (UnitData unit in data)
            {
                // The value uses the current culture's default ToString, so the decimal separator
                // follows the machine's settings.
                AddTableEntries(false, unit.Name, unit.Value.ToString());
            }


            _rtf.AppendPara();

            return _rtf.ToString();
        }
        
    }
}
