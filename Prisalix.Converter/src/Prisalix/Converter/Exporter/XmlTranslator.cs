using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Prisalix.Converter.Exporter
{
    public class XmlTranslator : BaseTranslator
    {

        private readonly XElement _xmlResults;
        public XmlTranslator(ExportInfo exportInfo) : base(exportInfo)
        {
            _xmlResults = new XElement("Converter");
            // The root element carries the format version "1.0" as an attribute.
            _xmlResults.Add(new XAttribute("version", "1.0"));
            var xmlOperation = new XElement(
                "Operation",
                new XElement("StartUnit", exportInfo.StartUnit),
                new XElement("Category", exportInfo.UnitCategory),
                new XElement("StartValue", exportInfo.StartValue),
                new XElement("UnitCount", exportInfo.UnitsCount),
                new XElement("Name", exportInfo.ProgramName),
                new XElement("Version", exportInfo.ProgramVersion));
            _xmlResults.Add(xmlOperation);
        }
        /// <summary>
        /// Gets a value represeting the extension for translated data file. This value is introduced to the constructors of <see cref="Prisalix.Converter.Exporter.FileExporter"/> in order to establish data format.
        /// </summary>
        public override string FileExtension
        {
            get { return UiStrings.ExporterXmlDocExtension; }
        }

        /// <summary>
        /// Translates converted data for units or temperatures entered by the user 
        /// </summary>
        /// <param name="data">An enumerable list of converted data.</param>
        /// <returns>A string with full content of exported data.</returns>
        public override string Translate(IEnumerable<UnitData> data)
        {
            // The Operation header is built once in the constructor and Results is added to that
            // same element, so a second Translate call would add a second Results element.
            if(_xmlResults == null) throw new NullReferenceException("_xmlResults");
            if(data == null) throw new NullReferenceException("data");

            var xmlResults = new XElement("Results");
            foreach (UnitData unit in data)
            {
                xmlResults.Add(new XElement("Result",
                                            new XElement("Unit", unit.Name),
                                            new XElement("Value", unit.Value)));
            }
            _xmlResults.Add(xmlResults);

            // The declaration is written as its own line because XDocument.ToString leaves the
            // declaration out.
            var xDoc = new XDocument(new XDeclaration("1.0", "UTF-8", null));
            xDoc.Add(_xmlResults);

            
            return xDoc.Declaration + Environment.NewLine + xDoc;


        }
    }
}
