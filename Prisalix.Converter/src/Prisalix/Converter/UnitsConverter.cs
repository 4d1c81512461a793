/*
 * Converts a value entered in one unit into every unit of a category. The constructor loads the
 * category's units from a UnitsManager and picks a conversion kind from the category name. Convert
 * then dispatches to a rate-based pass, to UnitConversion for lengths, or to TemperatureConverter
 * for temperatures. Each path writes its results into the Value of the UnitData objects held in
 * Units and adds those same objects to a fresh dictionary, so a later Convert call overwrites the
 * values seen through an earlier result.
 */
using System;
using System.Collections.Generic;
using Prisalix.Converter.Utils;

namespace Prisalix.Converter
{
    /// <summary>
    /// This class provides conversion methods. 
    /// </summary>
    public class UnitsConverter
    {
        private readonly UnitsManager _manager;
        private readonly ConversionKind _convertionType;
        /// <summary>
        /// Holds the chosen category's unit data keyed by unit name; every conversion path looks
        /// units up here by name.
        /// </summary>
        private Dictionary<string, UnitData> _units;

        private List<string> _commonUnits;

        public UnitsConverter(string category, string language, bool createNew)
        {
            // The flag only chooses which UnpackData option the manager is built with.
            UnpackData unpackData = createNew ? UnpackData.CreateNewUnits : UnpackData.GetExtternalUnits;
            _manager = new UnitsManager(unpackData, language);
            Units = _manager.GetUnitsByCategory(category);
            CommonUnits = _manager.CommonUnits;

            // The category is compared with localized category names; any other category falls
            // back to rate-based conversion.
            if (category == (UiStrings.TemperatureCategory))
            {
                _convertionType = ConversionKind.Temperature;
            }
            else if(category == (UiStrings.LengthCategory))
            {
                _convertionType = ConversionKind.Length;
            }
            else
            {
                _convertionType = ConversionKind.Unit;
            }

            // This check runs after the fields are set, so a category for which the manager
            // returns null or no units still ends the constructor with an ArgumentNullException.
            if (Units == null || Units.Count == 0) throw new ArgumentNullException(UiStrings.ExceptionCurrentCategoryMissingMessage, string.Format(UiStrings.ExceptionCurrentCategoryMissingInformation, category));
        }

        public Dictionary<string, UnitData> Units
        {
            get { return _units; }
            private set { _units = value; }
        }

        public List<string> CommonUnits
        {
            get { return _commonUnits; }
            private set { _commonUnits = value; }
        }

        public Dictionary<string, UnitData> Convert(string unitName, double value)
        {
            var result = new Dictionary<string, UnitData>();
            switch (_convertionType)
            {
                case ConversionKind.Unit:
                    Convert(unitName, value, result);
                    break;
                case ConversionKind.Length:
                    ApplyLength(unitName, value, result);
                    break;
                case ConversionKind.Temperature:
                    ApplyTemperature(unitName, value, result);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Rate is the number of base units per unit: the entered value is turned into base units,
        /// then divided by each unit's rate. With a unit of rate 1000 and an entry of 2, the base
        /// value is 2000, and a unit of rate 0.001 gets 2,000,000. An unknown name throws
        /// KeyNotFoundException from the indexer.
        /// </summary>
        private void Convert(string name, double value, IDictionary<string, UnitData> results)
        {
            double baseValue;
            // A base unit skips the multiplication, so its own Rate is not used on input.
            if (Units[name].IsBase)
            {
                baseValue = value;
            }
            else
            {
                baseValue = Units[name].Rate * value;
            }
            foreach (UnitData unit in Units.Values)
            {
                // This is double division, so a rate of zero yields infinity, or NaN when the base
                // value is also zero, rather than an exception.
                unit.Value = baseValue / unit.Rate;
                results.Add(unit.Name, unit);
            }
        }

        private void ApplyLength(string name, double value, IDictionary<string, UnitData> results) 
        {
            // UnitConversion throws on a null or empty name; every other name reaches the check
            // below.
            var converter = new UnitConversion(name, value);

            // A name of no length unit leaves every length zero, so the method returns early and
            // the result dictionary stays empty; an input of 0 lists zero for every unit.
            if (converter.Dikametres == 0 && value != 0) return;

            // Each of the sixteen length names must be a key in Units, or the indexer throws
            // KeyNotFoundException partway through, after earlier units have already had their
            // Value changed.
            UnitData unit = Units[UnitNameStrings.MillimetreName];
            unit.Value = converter.Millimetres;
            results.Add(unit.Name, unit);

            unit = Units[UnitNameStrings.DecimetreName];
            unit.Value = converter.Decimetres;
            results.Add(unit.Name, unit);

            unit = Units[UnitNameStrings.CentimetreName];
            unit.Value = converter.Centimetres;
            results.Add(unit.Name, unit);

            unit = Units[UnitNameStrings.MetreName];
            unit.Value = converter.Metres;
            results.Add(unit.Name, unit);

            unit = Units[UnitNameStrings.DikametreName];
            unit.Value = converter.Dikametres;
            results.Add(unit.Name, unit);

            unit = Units[UnitNameStrings.DekadecimetreName];
            unit.Value = converter.Dekadecimetres;
            results.Add(unit.Name, unit);

            unit = Units[UnitNameStrings.KilometreName];
            unit.Value = converter.Kilometres;
            results.Add(unit.Name, unit);

            unit = Units[UnitNameStrings.HektometreName];
            unit.Value = converter.Hektometres;
            results.Add(unit.Name, unit);

            unit = Units[UnitNameStrings.MyriametreName];
            unit.Value = converter.Myriametres;
            results.Add(unit.Name, unit);

            unit = Units[UnitNameStrings.InchName];
            unit.Value = converter.Inches;
            results.Add(unit.Name, unit);

            unit = Units[UnitNameStrings.FootName];
            unit.Value = converter.Feet;
            results.Add(unit.Name, unit);

            unit = Units[UnitNameStrings.YardName];
            unit.Value = converter.Yards;
            results.Add(unit.Name, unit);

            unit = Units[UnitNameStrings.MilesName];
            unit.Value = converter.Miles;
            results.Add(unit.Name, unit);

            unit = Units[UnitNameStrings.FathomName];
            unit.Value = converter.Fathoms;
            results.Add(unit.Name, unit);

            unit = Units[UnitNameStrings.FurlongName];
            unit.Value = converter.Furlongs;
            results.Add(unit.Name, unit);

            unit = Units[UnitNameStrings.NauticalMileName];
            unit.Value = converter.NauticalMiles;
            results.Add(unit.Name, unit);


        }
        
        private void ApplyTemperature(string name, double value, IDictionary<string, UnitData> results)
        {
            // The name is passed through RemoveDiacritics and must then match a TemperatureUnit
            // member name exactly, or Enum.Parse throws ArgumentException.
            TemperatureUnit tUnit = (TemperatureUnit)Enum.Parse(typeof(TemperatureUnit), name.RemoveDiacritics());
            var converter = new TemperatureConverter(tUnit, value);

            // Celsius is keyed by its localized resource name, while the other scales use the
            // fixed names in TemperatureConverter, so Units must hold all eight keys.
            UnitData unit = Units[UnitNameStrings.CelsiusName];
            unit.Value = converter.Celsius;
            results.Add(unit.Name, unit);

            unit = Units[TemperatureConverter.FahrenheitName];
            unit.Value = converter.Fahrenheit;
            results.Add(unit.Name, unit);

            unit = Units[TemperatureConverter.KelvinName];
            unit.Value = converter.Kelvin;
            results.Add(unit.Name, unit);

            unit = Units[TemperatureConverter.RankineName];
            unit.Value = converter.Rankine;
            results.Add(unit.Name, unit);

            unit = Units[TemperatureConverter.DelisleName];
            unit.Value = converter.Delisle;
            results.Add(unit.Name, unit);

            unit = Units[TemperatureConverter.NewtonName];
            unit.Value = converter.Newton;
            results.Add(unit.Name, unit);

            unit = Units[TemperatureConverter.ReaumurName];
            unit.Value = converter.Reaumur;
            results.Add(unit.Name, unit);

            unit = Units[TemperatureConverter.RømerName];
            unit.Value = converter.Rømer;
            results.Add(unit.Name, unit);

        }

        public string[] GetUnitNames() 
        {
            return _manager.UnitNames.ToArray();
        }
    }
}
