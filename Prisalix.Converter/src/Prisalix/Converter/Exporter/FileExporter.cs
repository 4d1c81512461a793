using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Prisalix.Converter.Exporter
{
    /// <summary>
    /// This class provides inteface for writing converted units and temperatures to specified destination.
    /// </summary>
    public class FileExporter
    {
        /// <summary>
        /// Not readonly because ExportDataToFile may append the translator's extension to it.
        /// </summary>
        private string _destination;
        private readonly ExportFormat _format;
        /// <summary>
        /// Initializes a new instance of the FileExporter class.
        /// </summary>
        /// <param name="destination">A full path with file name, where stream of converted data will be written.</param>
        /// <param name="format">Desired output format for exported  data.</param>
        public FileExporter(string destination, ExportFormat format)
        {
            if (string.IsNullOrEmpty(destination)) throw new ArgumentNullException("destination");

            _destination = destination;
            _format = format;
        }
        /// <summary>
        /// Exports converted program's data (unit and values) to specified destination (style and format).
        /// </summary>
        /// <param name="info">Information about the unit and values entered by the user.</param>
        /// <param name="data">Enumerable list of converted data.</param>
        /// <returns>true if the data is successfully exported; otherwise, false.</returns>
        public bool Export(ExportInfo info, IEnumerable<UnitData> data)
        {
            IDataTranslator translator;

            // Any format other than Rtf, Html or Xml falls back to plain text.
            switch (_format)
            {
                case ExportFormat.Rtf:
                    translator = new RtfTranslator(info);
                    break;
                case ExportFormat.Html:
                    translator = new HtmlTranslator(info);
                    break;
                case ExportFormat.Xml:
                    translator = new XmlTranslator(info);
                    break;
                default:
                    translator = new TextTranslator(info);
                    break;
            }

            return ExportDataToFile(translator, data);
        }


        private bool ExportDataToFile(IDataTranslator translator, IEnumerable<UnitData> data) 
        {
            try
            {
                string content = translator.Translate(data);

                // An extension is only added when the path has none, so a path that already ends
                // in another extension keeps it whatever the format.
                if (string.IsNullOrEmpty(Path.GetExtension(_destination)))
                {
                  _destination = Path.ChangeExtension(_destination, translator.FileExtension);
                }
                // An existing file is replaced only once the data is translated, and only the
                // file that is written.
                if (File.Exists(_destination)) File.Delete(_destination);

                using (FileStream stream =
                    new FileStream(this._destination, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                {
                    // RTF is written as code page 1252 and every other format as UTF-8, which
                    // matches the encoding declared in the XML header.
                    using (StreamWriter sw = new StreamWriter(stream, _format == ExportFormat.Rtf ? System.Text.Encoding.GetEncoding(1252) : System.Text.Encoding.UTF8))
                    {
                        sw.Write(content);
                    }
                }
                return true;
            }
            catch (Exception)
            {
                
                return false;
            }


        }
    }
}
