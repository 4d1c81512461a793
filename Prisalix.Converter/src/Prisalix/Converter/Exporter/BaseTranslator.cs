using System;
using System.Collections.Generic;

namespace Prisalix.Converter.Exporter
{
    /// <summary>
    /// This class provides the implementation of some common methods for units and temperatures converted data translators.
    /// </summary>
    public abstract class BaseTranslator : IDataTranslator
    {

        /// <summary>
        /// Set once in the constructor and never null afterwards, so derived translators can read
        /// AdditionalInfo without checking it.
        /// </summary>
        private ExportInfo _additionalInfo;

        /// <summary>
        /// Gets a value represeting the extension for translated data file. This value is introduced to the constructors of <see cref="Prisalix.Converter.Exporter.FileExporter"/> in order to establish data format.
        /// </summary>
        public abstract string FileExtension { get;}
        /// <summary>
        /// Translates converted data for units or temperatures entered by the user 
        /// </summary>
        /// <param name="data">An enumerable list of converted data.</param>
        /// <returns>A string with full content of exported data.</returns>
        public abstract string Translate(IEnumerable<UnitData> data);
        /// <summary>
        /// Initializes a new instance of the BaseTranslator class.
        /// </summary>
        /// <param name="exportInfo">Initial values and additional information to be exported.</param>
        protected BaseTranslator(ExportInfo exportInfo)
        {
            // Rejecting null here means a translator can never be created without the header data
            // it formats into its output.
            if (exportInfo == null) throw new ArgumentNullException("exportInfo");
            _additionalInfo = exportInfo;
        }
        /// <summary>
        /// Gets additional information to be exported.
        /// </summary>
        /// <returns>An <see cref="Prisalix.Converter.Exporter.ExportInfo"/> instance.</returns>
        public ExportInfo AdditionalInfo { get { return _additionalInfo; }  }
    }
}
