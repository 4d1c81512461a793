/*
 * Converts one temperature into eight scales. The constructor picks a From method for the given
 * unit. Each From method turns the value into Celsius and hands it to FromCelsius, which fills all
 * eight fields at once, and the read-only properties return those fields. For example, 212
 * Fahrenheit gives Celsius (212 − 32) × 5 / 9 = 100, then Kelvin 373.15, Rankine 671.67, Delisle
 * 0, Newton 33, Réaumur 80 and Rømer 60.
 */
using System;

namespace Prisalix.Converter
{
    internal sealed partial class TemperatureConverter
    {
        /// <summary>
        /// The unit names of the scales other than Celsius, whose name comes from UnitNameStrings.
        /// </summary>
        public const string FahrenheitName = "Fahrenheit";
        public const string KelvinName = "Kelvin";
        public const string RankineName = "Rankine";
        public const string DelisleName = "Delisle";
        public const string NewtonName = "Newton";
        public const string ReaumurName = "Réaumur";
        public const string RømerName = "Rømer";

        /// <summary>
        /// Each scale's value is written only by FromCelsius and stays zero until it runs.
        /// </summary>
        private double _celsius;
        private double _delisle;
        private double _fahrenheit;
        private double _kelvin;
        private double _newton;
        private double _rankine;
        private double _reaumur;
        private double _rømer;

        public TemperatureConverter(TemperatureUnit unit, double value)
        {
            // A unit outside these eight cases runs no From method, so every property reads zero.
            switch (unit)
            {
                case TemperatureUnit.Celsius:
                    FromCelsius(value);
                    break;
                case TemperatureUnit.Delisle:
                    FromDelisle(value);
                    break;
                case TemperatureUnit.Fahrenheit:
                    FromFahrenheit(value);
                    break;
                case TemperatureUnit.Kelvin:
                    FromKelvin(value);
                    break;
                case TemperatureUnit.Newton:
                    FromNewton(value);
                    break;
                case TemperatureUnit.Rankine:
                    FromRankine(value);
                    break;
                case TemperatureUnit.Reaumur:
                    FromReaumur(value);
                    break;
                case TemperatureUnit.Rømer:
                    FromRomer(value);
                    break;
            }
        }

        public double Celsius { get { return _celsius; } }
        public double Delisle { get { return _delisle; } }
        public double Fahrenheit { get { return _fahrenheit; } }
        public double Kelvin { get { return _kelvin; } }
        public double Newton { get { return _newton; } }
        public double Rankine { get { return _rankine; } }
        public double Reaumur { get { return _reaumur; } }
        public double Rømer { get { return _rømer; } }

        /// <summary>
        /// Fills every scale from a Celsius value; the other From methods go through it.
        /// </summary>
        private void FromCelsius(double value)
        {
            _celsius = value;
            // Delisle counts downward from the boiling point: 100 °C gives 0 and 0 °C gives 150.
            _delisle = (100 - value) * 3 / 2;
            _fahrenheit = value * 9 / 5 + 32;
            _kelvin = value + 273.15;
            _newton = value * 33 / 100;
            _rankine = (value + 273.15) * 9 / 5;
            _reaumur = value * 4 / 5;
            _rømer = value * 21 / 40 + 7.5;
        }

        private void FromDelisle(double value)
        {
            // Inverts the Delisle formula in FromCelsius: 150 Delisle gives 100 − 150 × 2 / 3 = 0
            // °C.
            FromCelsius(100 - value * 2 / 3);
        }

        private void FromFahrenheit(double value)
        {
            FromCelsius((value - 32) * 5 / 9);
        }

        private void FromKelvin(double value)
        {
            FromCelsius(value - 273.15);
        }

        private void FromNewton(double value)
        {
            FromCelsius(value * 100 / 33);
        }

        private void FromRankine(double value)
        {
            // Rankine is Kelvin scaled by 9/5, so this undoes the scale and then the 273.15
            // offset: 491.67 gives 273.15 − 273.15 = 0 °C.
            FromCelsius(value * 5 / 9 - 273.15);
        }

        private void FromReaumur(double value)
        {
            FromCelsius(value * 5 / 4);
        }

        private void FromRomer(double value)
        {
            // Removes the 7.5 offset before scaling: 60 Rømer gives 52.5 × 40 / 21 = 100 °C.
            FromCelsius((value - 7.5) * 40 / 21);
        }
    }
}
