/*
 * Holds one length in sixteen units and computes most of them only when they are read. The
 * constructor sets the given unit's field and the metres through Set. Every property except Metres
 * goes through Length, which divides the metres by that unit's size in metres the first time it is
 * read and keeps the result behind a flag. Metres is therefore the shared value that all the other
 * units derive from. For example, 10 Foot sets feet to 10 and metres to 3.048, and a later read of
 * Inches gives 3.048 / 0.0254, which is 120 up to floating-point rounding.
 */
using System;

namespace Prisalix.Converter
{
    internal sealed partial class UnitConversion 
    {
        /// <summary>
        /// Each length is paired with a flag that tells whether it holds its final value; a field
        /// whose flag is false stays zero until Length fills it.
        /// </summary>
        private double _millimetres;
        private bool _millimetresIsValueSet;
        private double _decimetres;
        private bool _decimetresIsValueSet;
        private double _centimetres;
        private bool _centimetresIsValueSet;
        private double _metres;
        private bool _metresIsValueSet;
        private double _dikametres;
        private bool _dikametresIsValueSet;
        private double _dekadecimetres;
        private bool _dekadecimetresIsValueSet;
        private double _kilometres;
        private bool _kilometresIsValueSet;
        private double _hektometres;
        private bool _hektometresIsValueSet;
        private double _myriametres;
        private bool _myriametresIsValueSet;
        private double _inches;
        private bool _inchesIsValueSet;
        private double _feet;
        private bool _feetIsValueSet;
        private double _yards;
        private bool _yardsIsValueSet;
        private double _miles;
        private bool _milesIsValueSet;
        private double _fathoms;
        private bool _fathomsIsValueSet;
        private double _furlongs;
        private bool _furlongsIsValueSet;
        private double _nauticalMiles;
        private bool _nauticalMilesIsValueSet;

        /// <summary>
        /// A null or empty name throws; any other name goes to FromString, so the metres are set
        /// before any property is read.
        /// </summary>
        public UnitConversion(string name, double value)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }

            FromString(name, value);
        }

        public double Millimetres { get { return Length(ref _millimetres, ref _millimetresIsValueSet, MillimetreSize); } }
        public double Decimetres { get { return Length(ref _decimetres, ref _decimetresIsValueSet, DecimetreSize); } }
        public double Centimetres { get { return Length(ref _centimetres, ref _centimetresIsValueSet, CentimetreSize); } }
        /// <summary>
        /// Reads the field directly, with no flag check, because Set writes the metres for every
        /// recognised name.
        /// </summary>
        public double Metres { get { return _metres; } }
        public double Dikametres { get { return Length(ref _dikametres, ref _dikametresIsValueSet, DikametreSize); } }
        public double Dekadecimetres { get { return Length(ref _dekadecimetres, ref _dekadecimetresIsValueSet, DekadecimetreSize); } }
        public double Kilometres { get { return Length(ref _kilometres, ref _kilometresIsValueSet, KilometreSize); } }
        public double Hektometres { get { return Length(ref _hektometres, ref _hektometresIsValueSet, HektometreSize); } }
        public double Myriametres { get { return Length(ref _myriametres, ref _myriametresIsValueSet, MyriametreSize); } }
        public double Inches { get { return Length(ref _inches, ref _inchesIsValueSet, InchSize); } }
        public double Feet { get { return Length(ref _feet, ref _feetIsValueSet, FootSize); } }
        public double Yards { get { return Length(ref _yards, ref _yardsIsValueSet, YardSize); } }
        public double Miles { get { return Length(ref _miles, ref _milesIsValueSet, MileSize); } }
        public double Fathoms { get { return Length(ref _fathoms, ref _fathomsIsValueSet, FathomSize); } }
        public double Furlongs { get { return Length(ref _furlongs, ref _furlongsIsValueSet, FurlongSize); } }
        public double NauticalMiles { get { return Length(ref _nauticalMiles, ref _nauticalMilesIsValueSet, NauticalMileSize); } }

        /// <summary>
        /// The size of each unit in metres; a dekadecimetre is ten decimetres.
        /// </summary>
        internal const double MillimetreSize = 0.001;
        internal const double DecimetreSize = 0.1;
        internal const double CentimetreSize = 0.01;
        internal const double DikametreSize = 10;
        internal const double DekadecimetreSize = 1;
        internal const double KilometreSize = 1000;
        internal const double HektometreSize = 100;
        internal const double MyriametreSize = 10000;
        /// <summary>
        /// The imperial sizes follow from 0.0254 m per inch: a foot is 12 inches (0.3048), a yard
        /// 36 (0.9144), a fathom 72 (1.8288), a furlong 7,920 (201.168) and a mile 63,360
        /// (1609.344).
        /// </summary>
        internal const double InchSize = 0.0254;
        internal const double FootSize = 0.3048;
        internal const double YardSize = 0.9144;
        internal const double MileSize = 1609.344;
        internal const double FathomSize = 1.8288;
        internal const double FurlongSize = 201.168;
        internal const double NauticalMileSize = 1852;

        /// <summary>
        /// Sets the length of the unit that the name stands for, and the metres from it; a name
        /// of no length unit sets nothing, so every length stays zero.
        /// </summary>
        private void FromString(string name, double value)
        {
            // Names are compared with == against the localized resource strings, so a name must
            // match the resource text exactly, case included.
            if (name == UnitNameStrings.MillimetreName) Set(ref _millimetres, ref _millimetresIsValueSet, value, MillimetreSize);
            else if (name == UnitNameStrings.DecimetreName) Set(ref _decimetres, ref _decimetresIsValueSet, value, DecimetreSize);
            else if (name == UnitNameStrings.CentimetreName) Set(ref _centimetres, ref _centimetresIsValueSet, value, CentimetreSize);
            else if (name == UnitNameStrings.MetreName) Set(ref _metres, ref _metresIsValueSet, value, 1);
            else if (name == UnitNameStrings.DikametreName) Set(ref _dikametres, ref _dikametresIsValueSet, value, DikametreSize);
            else if (name == UnitNameStrings.DekadecimetreName) Set(ref _dekadecimetres, ref _dekadecimetresIsValueSet, value, DekadecimetreSize);
            else if (name == UnitNameStrings.KilometreName) Set(ref _kilometres, ref _kilometresIsValueSet, value, KilometreSize);
            else if (name == UnitNameStrings.HektometreName) Set(ref _hektometres, ref _hektometresIsValueSet, value, HektometreSize);
            else if (name == UnitNameStrings.MyriametreName) Set(ref _myriametres, ref _myriametresIsValueSet, value, MyriametreSize);
            else if (name == UnitNameStrings.InchName) Set(ref _inches, ref _inchesIsValueSet, value, InchSize);
            else if (name == UnitNameStrings.FootName) Set(ref _feet, ref _feetIsValueSet, value, FootSize);
            else if (name == UnitNameStrings.YardName) Set(ref _yards, ref _yardsIsValueSet, value, YardSize);
            else if (name == UnitNameStrings.MilesName) Set(ref _miles, ref _milesIsValueSet, value, MileSize);
            else if (name == UnitNameStrings.FathomName) Set(ref _fathoms, ref _fathomsIsValueSet, value, FathomSize);
            else if (name == UnitNameStrings.FurlongName) Set(ref _furlongs, ref _furlongsIsValueSet, value, FurlongSize);
            else if (name == UnitNameStrings.NauticalMileName) Set(ref _nauticalMiles, ref _nauticalMilesIsValueSet, value, NauticalMileSize);
        }

        /// <summary>
        /// Stores the entered value as that unit's length so that reading it back skips the
        /// division, and sets the metres to value × size; the metre case passes a size of 1.
        /// </summary>
        private void Set(ref double length, ref bool isValueSet, double value, double size)
        {
            length = value;
            isValueSet = true;
            _metres = value * size;
            _metresIsValueSet = true;
        }

        /// <summary>
        /// Computes a length from the metres the first time it is read, and keeps it.
        /// </summary>
        private double Length(ref double length, ref bool isValueSet, double size)
        {
            // Once the flag is set, the stored value is returned without being recomputed, so it
            // reflects the metres as they were at its first read.
            if (!isValueSet)
            {
                // Dividing by a size smaller than one gives a larger count: 2 metres read as
                // millimetres is 2 / 0.001 = 2000.
                length = _metres / size;
                isValueSet = true;
            }
            return length;
        }
    }
}
