using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Prisalix.Converter
{
    /// <summary>
    /// This class provides the units of each category, from the program's own set or from the
    /// units file.
    /// </summary>
    public class UnitsManager
    {
        /// <summary>
        /// The units file, Units.xml in the folder that holds the program: CreateNewUnits writes
        /// the program's own set to it, and users may change it or add categories of their own.
        /// </summary>
        private static readonly string UnitsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Units.xml");

        private readonly XDocument _data;
        private List<string> _commonUnits = new List<string>();
        private List<string> _unitNames = new List<string>();

        /// <summary>
        /// Initializes a new instance of the UnitsManager class.
        /// </summary>
        /// <param name="unpackData">Whether to build the program's own units or read the units file.</param>
        /// <param name="language">The culture name of the unit and category names; empty for the UI culture.</param>
        public UnitsManager(UnpackData unpackData, string language)
        {
            if (!string.IsNullOrEmpty(language))
            {
                UiStrings.Culture = UnitNameStrings.Culture = new CultureInfo(language);
            }
            if (unpackData == UnpackData.CreateNewUnits)
            {
                _data = CreateNewUnits();
                _data.Save(UnitsFile);
            }
            else
            {
                _data = XDocument.Load(UnitsFile);
            }
        }

        /// <summary>
        /// Gets the names of the categories, in the order of the data.
        /// </summary>
        public List<string> Categories
        {
            get { return _data.Root.Elements("Category").Select(c => (string)c.Attribute("Name")).ToList(); }
        }

        /// <summary>
        /// Gets the names of the units marked as common in the category last read.
        /// </summary>
        public List<string> CommonUnits
        {
            get { return _commonUnits; }
        }

        /// <summary>
        /// Gets the names of the units of the category last read, in the order of the data.
        /// </summary>
        public List<string> UnitNames
        {
            get { return _unitNames; }
        }

        /// <summary>
        /// Reads the units of a category; a category that is not in the data has none.
        /// </summary>
        /// <returns>The units keyed by name.</returns>
        public Dictionary<string, UnitData> GetUnitsByCategory(string category)
        {
            var units = new Dictionary<string, UnitData>();
            _commonUnits = new List<string>();
            _unitNames = new List<string>();
            foreach (XElement element in _data.Root.Elements("Category").Where(c => (string)c.Attribute("Name") == category).Elements("Unit"))
            {
                var unit = new UnitData { Name = (string)element.Attribute("Name"), Rate = (double)element.Attribute("Rate"), IsBase = (bool?)element.Attribute("Base") == true };
                units.Add(unit.Name, unit);
                _unitNames.Add(unit.Name);
                if ((bool?)element.Attribute("Common") == true)
                {
                    _commonUnits.Add(unit.Name);
                }
            }
            return units;
        }

        /// <summary>
        /// Builds the program's own units: lengths in metres, masses in kilograms, and the size of
        /// a degree of each temperature scale in degrees Celsius.
        /// </summary>
        private static XDocument CreateNewUnits()
        {
            return new XDocument(new XElement("Units",
                new XElement("Category", new XAttribute("Name", UiStrings.LengthCategory),
                    Unit(UnitNameStrings.MillimetreName, UnitConversion.MillimetreSize, false, true),
                    Unit(UnitNameStrings.DecimetreName, UnitConversion.DecimetreSize, false, false),
                    Unit(UnitNameStrings.CentimetreName, UnitConversion.CentimetreSize, false, true),
                    Unit(UnitNameStrings.MetreName, 1, true, true),
                    Unit(UnitNameStrings.DikametreName, UnitConversion.DikametreSize, false, false),
                    Unit(UnitNameStrings.DekadecimetreName, UnitConversion.DekadecimetreSize, false, false),
                    Unit(UnitNameStrings.KilometreName, UnitConversion.KilometreSize, false, true),
                    Unit(UnitNameStrings.HektometreName, UnitConversion.HektometreSize, false, false),
                    Unit(UnitNameStrings.MyriametreName, UnitConversion.MyriametreSize, false, false),
                    Unit(UnitNameStrings.InchName, UnitConversion.InchSize, false, true),
                    Unit(UnitNameStrings.FootName, UnitConversion.FootSize, false, true),
                    Unit(UnitNameStrings.YardName, UnitConversion.YardSize, false, true),
                    Unit(UnitNameStrings.MilesName, UnitConversion.MileSize, false, true),
                    Unit(UnitNameStrings.FathomName, UnitConversion.FathomSize, false, false),
                    Unit(UnitNameStrings.FurlongName, UnitConversion.FurlongSize, false, false),
                    Unit(UnitNameStrings.NauticalMileName, UnitConversion.NauticalMileSize, false, true)),
                new XElement("Category", new XAttribute("Name", UiStrings.MassCategory),
                    Unit(UnitNameStrings.MilligramName, 0.000001, false, true),
                    Unit(UnitNameStrings.GramName, 0.001, false, true),
                    Unit(UnitNameStrings.KilogramName, 1, true, true),
                    Unit(UnitNameStrings.TonneName, 1000, false, true),
                    Unit(UnitNameStrings.CaratName, 0.0002, false, false),
                    Unit(UnitNameStrings.OunceName, 0.028349523125, false, true),
                    Unit(UnitNameStrings.PoundName, 0.45359237, false, true),
                    Unit(UnitNameStrings.StoneName, 6.35029318, false, false)),
                new XElement("Category", new XAttribute("Name", UiStrings.TemperatureCategory),
                    Unit(UnitNameStrings.CelsiusName, 1, true, true),
                    Unit(TemperatureConverter.FahrenheitName, 5.0 / 9, false, true),
                    Unit(TemperatureConverter.KelvinName, 1, false, true),
                    Unit(TemperatureConverter.RankineName, 5.0 / 9, false, false),
                    Unit(TemperatureConverter.DelisleName, 2.0 / 3, false, false),
                    Unit(TemperatureConverter.NewtonName, 100.0 / 33, false, false),
                    Unit(TemperatureConverter.ReaumurName, 1.25, false, false),
                    Unit(TemperatureConverter.RømerName, 40.0 / 21, false, false))));
        }

        private static XElement Unit(string name, double rate, bool isBase, bool isCommon)
        {
            return new XElement("Unit", new XAttribute("Name", name), new XAttribute("Rate", rate), new XAttribute("Base", isBase), new XAttribute("Common", isCommon));
        }
    }
}
