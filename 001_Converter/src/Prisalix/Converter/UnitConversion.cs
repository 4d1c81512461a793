using System;

namespace Prisalix.Converter
{
    internal sealed partial class UnitConversion 
    {
        /// <summary>
        /// Each length is stored next to a flag saying whether it has been set, so a stored zero
        /// can be told apart from a value that was never filled in.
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
        /// The unit is picked by its name rather than by an enum, and the value is expressed in
        /// that unit.
        /// </summary>
        public UnitConversion(string name, double value)
        {
            // Both null and an empty name raise ArgumentNullException before any conversion is
            // attempted.
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }

            FromString(name, value);
        }

    }
}
