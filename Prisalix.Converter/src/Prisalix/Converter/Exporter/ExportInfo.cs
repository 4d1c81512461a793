namespace Prisalix.Converter.Exporter
{
    /// <summary>
    /// This class represents the program and the operation (performed with that program) information.
    /// </summary>
    public class ExportInfo
    {
        private int _unitsCount;
        private string _unitCategory;
        private string _programName;
        private string _programVersion;
        private string _startUnit;
        private double _startValue;
        /// <summary>
        /// Initializes a new instance of the ExportInfo class.
        /// </summary>
        public ExportInfo(){}

        /// <summary>
        /// Plain settable fields with no validation; a string left unset reaches the report as
        /// null, and StartValue defaults to zero.
        /// </summary>
        public int UnitsCount { get { return _unitsCount; } set { _unitsCount = value; } }
        public string UnitCategory { get { return _unitCategory; } set { _unitCategory = value; } }
        public string ProgramName { get { return _programName; } set { _programName = value; } }
        public string ProgramVersion { get { return _programVersion; } set { _programVersion = value; } }
        public string StartUnit { get { return _startUnit; } set { _startUnit = value; } }
        public double StartValue { get { return _startValue; } set { _startValue = value; } }

    }
}
